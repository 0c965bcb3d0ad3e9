/*
 * Recognises an array type written as a run of dimension elements followed by exactly one object
 * expression. It binds the run to ADim and the trailing expression to AType. match starts an empty
 * frame and MatchSequence consumes elements greedily while each one is of type RDimensions.
 * MatchRest then requires exactly one remaining element of type RObjectExpression. When an element
 * test yields more than one frame, matching continues per frame through flatmap, which calls back
 * into call with label 0. execbody installs ArrayOfTypeClosure as the ResTo method the first time
 * the environment is initialized.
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
    public class ArrayOfTypeConstructor : TypeConstructor
    {
        
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            // The constructor also registers the instance under RType, so after Define it is
            // reachable under both functor and RType.
            return env.defineVariable(functor, new ArrayOfTypeConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // The guard keeps ResTo from being defined again once the environment is initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(ParserSymbols.ResTo, new ArrayOfTypeClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The whole input is both the remaining list and the segment start, so ADim begins as
            // an empty segment at the front.
            return this.MatchSequence(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = null;
            Frame org = cframe;
            // sa is bound into cframe before the loop and then widened in place by setEnd. The
            // binding therefore ends up covering every dimension element consumed.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.ADim, sa));
            while (((object)exp) != ((object)Compound.nil))
            {
                // Elements are tested against org, the frame without the ADim binding. Only
                // cframe, which holds ADim, is handed to MatchRest.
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
                        ArrayOfTypeConstructor inst = this;
                        // For a multi-frame result, the remaining list, the segment start, env and
                        // globals are saved in this order; call reads them back by index, so the
                        // two must stay in step.
                        return theStream.flatmap(new GenericInternalFunction(inst, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // There is no backtracking. For [d1, d2, T], d1 and d2 pass as dimensions, T
                    // fails that test and goes to MatchRest as the single remaining element. If T
                    // were also of type RDimensions it would be consumed, leaving nil, and the
                    // match would fail.
                    return this.MatchRest(exp, cframe, env, globals);
                }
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
            // Fails on an empty remainder (no type given) and on two or more remaining elements.
            // Only a single trailing element can become AType.
            if ((((object)exp) == ((object)Compound.nil)) 
                        || (((object)exp.cdr) != ((object)Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RObjectExpression, exp.car, env, globals)))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.AType, exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 0:
                    // This is the flatmap continuation. arg is one frame from the element stream
                    // and becomes the new starting frame. Labels other than 0 return null.
                    retval = this.MatchSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return retval;
        }
        
        public ArrayOfTypeConstructor(Environment e, Globals g) : 
                base(ParserSymbols.ArrayKeyword)
        {
            this.env = e;
            this.globals = g;
            this.type = ParserSymbols.RType;
            // The instance registers itself under RType in e, in addition to whatever name Define
            // uses.
            e.defineVariable(ParserSymbols.RType, this);
        }
    }
}
