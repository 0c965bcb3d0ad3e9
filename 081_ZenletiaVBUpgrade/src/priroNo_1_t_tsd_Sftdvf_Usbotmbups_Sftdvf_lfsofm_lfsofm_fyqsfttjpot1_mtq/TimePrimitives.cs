/*
 * Registers a type constructor under the MultiplySimp functor, typed as an arithmetic expression,
 * that accepts a non-empty argument list whose every element is an RExpression and binds the
 * matched span under Parametros. Define stores an instance, and execbody attaches method closures
 * 0 to 2 when the environment is not yet initialised. match tests the head and continues into
 * MatchArguments through a GenericInternalFunction, and call dispatches each continuation back
 * there. A leftover or rejected argument ends in the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
    [System.Serializable]
    public class TimePrimitives : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new TimePrimitives(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // The guard keeps a rerun of execbody from defining the methods twice. Ids 0, 1 and 2
            // pick GetExpressionType, PrintSql and TranslateTo in TimePrimitivesMethods.
            if(!env.IsInitialized()){
                
            env.defineMethod(ParserSymbols.ExpressionType, new TimePrimitivesMethods(0, env, globals));
            env.defineMethod(ParserSymbols.SqlPrintl, new TimePrimitivesMethods(1, env, globals));
            env.defineMethod(ParserSymbols.ResTo, new TimePrimitivesMethods(2, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame genv = PairFrame.nil;
            // Nil input fails at once. For (x y z), x is tested here, and the continuation state
            // is {(y z), (x y z), env, globals}: the tail to scan, then the segment start.
            if (exp != Compound.nil)
            {
                return MatchFirstArgument(exp.car,genv,env,globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, exp, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable MatchArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable g = null;
            Frame genv = cframe;
            // The segment begins at iseg and is stretched to the current tail after each accepted
            // argument. It is added to cframe before the loop, so the frame holds that same
            // object.
            SegmentAtom i = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, i));
            while (exp != Compound.nil)
            {
                // A single frame keeps the loop running in place. Several frames are flatmapped
                // with label 0 and the advanced tail, so each one carries on from the next
                // argument.
                if ((g=MatchArgument(exp.car, genv, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if(g.isSingletonStream()) genv = (Frame)g.getHead();
                    else return g.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                }
                else return MatchRest(exp, cframe, env, globals);
                i.setEnd(exp);
            }
            return MatchRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only an RExpression, as judged by AMHelper.isType, and returns the incoming
        /// frame unchanged; MatchFirstArgument tests the head the same way.
        /// </summary>
        public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Returns the frame only when nothing is left. When an argument fails, the loop still
        /// holds a non-empty tail, so the result is the empty stream.
        /// </summary>
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil){
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// state is unpacked as tail, segment start, environment and globals, and arg is the frame
        /// from the step before. Labels 0 and 1 both go to MatchArguments, and others give null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable resultrunForValue = null;
            switch(label)
            {
                case 0: resultrunForValue = MatchArguments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
                case 1: resultrunForValue = MatchArguments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
                default: break;
            }
            return resultrunForValue;
        }
        
        /// <summary>
        /// The instance is also bound under RArithmeticExpression in e, alongside the functor
        /// binding made by Define.
        /// </summary>
        public TimePrimitives(Environment e, Globals g) : base(ParserSymbols.MultiplySimp)
        {
            env = e;
            globals = g;
            type = ParserSymbols.RArithmeticExpression;
            e.defineVariable(ParserSymbols.RArithmeticExpression, this);
        }
    }
}
