/*
 * Recognises a dimensions list: a run of elements, each of type RRangeExpression, bound as a
 * segment to Parametros. The constructor registers itself under RDimensions, the type the array
 * constructors test each of their elements against. match begins with an empty frame, and
 * MatchSequence consumes range expressions greedily while widening the segment. MatchRest accepts
 * only when no elements are left, so an empty list also matches with an empty Parametros segment.
 * Multi-frame element results continue through flatmap and call label 0. execbody installs
 * AppendBodyClosure as ResTo on first initialization.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    [Serializable()]
    public class DimensionsConstructor : TypeConstructor
    {
        
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            // The constructor also binds the instance under RDimensions, so after Define it is
            // reachable under both names.
            return env.defineVariable(functor, new DimensionsConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // Guarded by IsInitialized so the ResTo method is installed only once.
            if (!env.IsInitialized())
            {
                env.defineMethod(ParserSymbols.ResTo, new AppendBodyClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // The frame starts empty and the input doubles as the segment start passed to
            // MatchSequence.
            Frame cframe = PairFrame.nil;
            return this.MatchSequence(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = null;
            Frame org = cframe;
            // Parametros is bound to sa before any element is read. Each setEnd below widens that
            // same object, so the bound segment grows with the match.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, sa));
            while (((object)exp) != ((object)Compound.nil))
            {
                // The element test uses org, which lacks the Parametros binding. Parametros is
                // carried only in cframe.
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
                        DimensionsConstructor inst = this;
                        // The order exp, iseg, env, globals must stay in step with the indexes
                        // used in call.
                        return theStream.flatmap(new GenericInternalFunction(inst, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // The first element that is not a range expression stops the loop, and
                    // MatchRest then rejects the match because elements remain. For example, [r1,
                    // r2, x] fails at x.
                    return this.MatchRest(exp, cframe, env, globals);
                }
                // After each accepted element the segment end advances to the unconsumed rest. For
                // [r1, r2] it ends at nil, covering both.
                sa.setEnd(exp);
            }
            return this.MatchRest(exp, cframe, env, globals);
        }
        
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RRangeExpression, exp, env, globals)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a fully consumed list is accepted.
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
                    // Continuation for flatmap. The frame arg replaces the starting frame, and the
                    // saved remainder and segment start let matching resume where it split. Other
                    // labels give null.
                    retval = this.MatchSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return retval;
        }
        
        public DimensionsConstructor(Environment e, Globals g) : 
                base(ParserSymbols.Dimensions)
        {
            this.env = e;
            this.globals = g;
            this.type = ParserSymbols.RDimensions;
            // This binding is what makes RDimensions resolve to this constructor in e.
            e.defineVariable(ParserSymbols.RDimensions, this);
        }
    }
}
