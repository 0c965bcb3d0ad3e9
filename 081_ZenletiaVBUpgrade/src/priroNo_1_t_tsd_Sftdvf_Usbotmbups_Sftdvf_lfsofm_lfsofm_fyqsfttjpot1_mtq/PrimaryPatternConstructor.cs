/*
 * Registers a type constructor under ParserSymbols.OrElse that matches a non-empty compound only
 * when each of its elements passes AMHelper.isType against ParserSymbols.RExpression. It also
 * installs three methods on its environment. match tests the head element, then resumes through a
 * GenericInternalFunction continuation into call, which runs MatchSegments over the rest of the
 * list. MatchSegments walks the tail one element at a time. When an element test yields more than
 * one frame, it hands the remaining walk back to the same continuation. Every continuation state
 * array holds the remaining list, the segment start, the environment and globals in that order,
 * and call relies on that layout.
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
    public class PrimaryPatternConstructor : TypeConstructor
    {
        
        
        /// <summary>
        /// Creates the constructor and binds it to functor. The constructor also binds itself under
        /// ParserSymbols.RLogicExpression, so one call leaves two bindings in env.
        /// </summary>
        public static Flowable DefinePrimary(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PrimaryPatternConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // The guard stops the three methods being defined again once env is initialised. The
            // integer given to each PrimaryClosureAtom selects which of its behaviours runs.
            if ((env.IsInitialized() == false))
            {
                env.defineMethod(ParserSymbols.ExpressionType, new PrimaryClosureAtom(0, env, globals));
                env.defineMethod(ParserSymbols.SqlPrintl, new PrimaryClosureAtom(1, env, globals));
                env.defineMethod(ParserSymbols.ResTo, new PrimaryClosureAtom(2, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame, so no bindings from outside take part.
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // The head is tested alone. Each frame it yields goes to call with label 1, which
                // resumes at MatchSegments with exp.cdr as the remaining list and the whole exp as
                // the segment start.
                return MatchHeadElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            exp,
                            env,
                            globals}));
            }
            else
            {
                // An empty compound never matches.
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame curframe = cframe;
            // The segment runs from iseg to exp and is bound as Parametros before the loop starts.
            // setEnd moves its end forward as elements pass. For (a b c), iseg is the whole list
            // and exp starts at (b c). After b passes, the end moves to (c); after c passes, it
            // moves to nil.
            SegmentAtom xsegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, xsegment));
            while ((exp != Compound.nil))
            {
                if ((result = MatchElement(exp.car, curframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame lets the loop carry on in place. Several frames mean
                    // branching, so the rest of the walk is resumed through label 0 once per
                    // frame.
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
                    // A failing element ends the walk. Because exp is not nil at that point,
                    // FinishMatch returns the empty stream.
                    return FinishMatch(exp, cframe, env, globals);
                }
                xsegment.setEnd(exp);
            }
            return FinishMatch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Returns the incoming frame itself, with no new bindings, when the element is of type
        /// RExpression, and the empty stream otherwise.
        /// </summary>
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when the whole list has been consumed, and then returns the frame passed
        /// in.
        /// </summary>
        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Both labels read state as remaining list, segment start, environment and globals, and
        /// take the frame to resume from as arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _result = null;
            switch (label)
            {
                case 1:
                    _result = MatchSegments(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 0:
                    _result = MatchSegments(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return _result;
        }
        
        /// <summary>
        /// Construction records RLogicExpression as the type and binds the new instance under that
        /// symbol in e as a side effect.
        /// </summary>
        public PrimaryPatternConstructor(Environment e, Globals g) : 
                base(ParserSymbols.OrElse)
        {
            env = e;
            globals = g;
            type = ParserSymbols.RLogicExpression;
            e.defineVariable(ParserSymbols.RLogicExpression, this);
        }
    }
}
