/*
 * Registers a type constructor under ParserSymbols.Or that accepts a non-empty compound only if
 * every element passes AMHelper.isType against ParserSymbols.RExpression. It also installs three
 * SegmentClosureAtom methods (ids 0, 1 and 2) on its environment. match tests the head, then
 * continues through a GenericInternalFunction that calls back into call, which runs
 * MatchSegmentsAlt over the tail. MatchSegmentsAlt steps through the tail and re-enters the same
 * continuation whenever an element yields several frames. The continuation state is always ordered
 * as remaining list, segment start, environment and globals, and call depends on that order.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{

    using System;
    using System.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    [Serializable()]
    public class SecondaryPatternConstructor : TypeConstructor
    {
        
        
        /// <summary>
        /// Binds a new constructor to functor. The constructor also binds itself under
        /// RLogicExpression, so env gains two entries.
        /// </summary>
        public static Flowable DefineSecondary(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SecondaryPatternConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // Defining the methods only while env is uninitialised keeps them from being
            // redefined. ExpressionType maps to id 0, SqlPrintl to id 1 and ResTo to id 2.
            if ((env.IsInitialized() == false))
            {
                env.defineMethod(ParserSymbols.ExpressionType, new SegmentClosureAtom(0, env, globals));
                env.defineMethod(ParserSymbols.SqlPrintl, new SegmentClosureAtom(1, env, globals));
                env.defineMethod(ParserSymbols.ResTo, new SegmentClosureAtom(2, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // The walk starts from the empty frame.
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // Each frame produced for the head resumes through label 1 with exp.cdr still to
                // check and the full exp as the segment start.
                return MatchHeadElementAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            exp,
                            env,
                            globals}));
            }
            else
            {
                // An empty compound yields no frames.
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentsAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame curframe = cframe;
            // Parametros is bound to a segment from iseg to exp, and the loop advances its end.
            // With iseg = (x y) and exp = (y), a passing y moves the end to nil.
            SegmentAtom xsegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, xsegment));
            while ((exp != Compound.nil))
            {
                if ((result = MatchElementAlt(exp.car, curframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // One frame continues the loop directly. Several frames are each resumed
                    // through label 0 with the list left after this element.
                    if (result.isSingletonStream() == true)
                    {
                        curframe = ((Frame)result.getHead());
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else
                {
                    // Stops at the first element that fails. Because exp is non-nil there, the
                    // result is the empty stream.
                    return FinishMatchAlt(exp, cframe, env, globals);
                }
                xsegment.setEnd(exp);
            }
            return FinishMatchAlt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes the frame through unchanged when the element is an RExpression, and returns the
        /// empty stream otherwise.
        /// </summary>
        public Flowable MatchElementAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchHeadElementAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Returns cframe only when nothing is left in the list.
        /// </summary>
        public Flowable FinishMatchAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Both labels rebuild the MatchSegmentsAlt arguments from the state array and use arg as
        /// the frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _result = null;
            switch (label)
            {
                case 1:
                    _result = MatchSegmentsAlt(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 0:
                    _result = MatchSegmentsAlt(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return _result;
        }
        
        /// <summary>
        /// Sets RLogicExpression as the type and binds this instance under that symbol in e.
        /// </summary>
        public SecondaryPatternConstructor(Environment e, Globals g) : 
                base(ParserSymbols.Or)
        {
            env = e;
            globals = g;
            type = ParserSymbols.RLogicExpression;
            e.defineVariable(ParserSymbols.RLogicExpression, this);
        }
    }
}
