/*
 * Recognises an array type made only of dimension elements and binds the whole run to ADim.
 * MatchSequence walks the list while each element is of type RDimensions, widening the ADim
 * segment as it goes. MatchRest succeeds only if nothing is left. When an element test yields
 * several frames, matching resumes per frame via flatmap and call label 0. execbody installs
 * ArrayDimensionsClosure as the ResTo method on first initialization.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    [System.Serializable()]
    public class ArrayTypeConstructor : TypeConstructor
    {
        
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            // Besides being bound under functor, the new instance binds itself under RType in its
            // constructor.
            return env.defineVariable(functor, new ArrayTypeConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Defined only while the environment is not yet initialized, so ResTo is set once.
                env.defineMethod(ParserSymbols.ResTo, new ArrayDimensionsClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // An empty input matches here too. The loop is skipped, MatchRest sees nil, and ADim
            // is bound to an empty segment.
            Frame cframe = PairFrame.nil;
            return this.MatchSequence(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = null;
            Frame org = cframe;
            // The segment starts at iseg and ends at exp. In the first call both are the input
            // head, so it is empty. In a call re-entry iseg is the original start, so the segment
            // still covers the elements already consumed.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.ADim, sa));
            while (((object)exp) != ((object)Compound.nil))
            {
                // Each element is checked against org, which never carries the ADim binding. ADim
                // lives only in cframe.
                if (((object)(head = this.MatchElement(exp.car, org, env, globals))) != ((object)KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (head.isSingletonStream())
                    {
                        org = ((Frame)(head.getHead()));
                    }
                    else
                    {
                        Flowable theStream = head;
                        ArrayTypeConstructor inst = this;
                        // The saved state order (exp, iseg, env, globals) must match the indexes
                        // that call reads.
                        return theStream.flatmap(new GenericInternalFunction(inst, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // A non-dimension element ends the run. MatchRest then fails because exp is
                    // not nil, so for [d1, x] the whole match is rejected.
                    return this.MatchRest(exp, cframe, env, globals);
                }
                // Because sa was already bound, moving its end here updates the ADim binding seen
                // by later steps.
                sa.setEnd(exp);
            }
            return this.MatchRest(exp, cframe, env, globals);
        }
        
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RDimensions, exp, env, globals)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Success requires every element to have been consumed as a dimension.
            if (((object)exp) == ((object)Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 0:
                    // Resumes MatchSequence for one frame of a multi-frame element result, using
                    // the state saved when flatmap was set up. Other labels give null.
                    retval = this.MatchSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return retval;
        }
        
        public ArrayTypeConstructor(Environment e, Globals g) : 
                base(ParserSymbols.ArrayKeyword)
        {
            this.env = e;
            this.globals = g;
            this.type = ParserSymbols.RType;
            // Registering under RType makes the instance visible under that name in e as well as
            // under the Define functor.
            e.defineVariable(ParserSymbols.RType, this);
        }
    }
}
