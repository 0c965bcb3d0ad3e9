/*
 * Supplies the three closures that ThreadPrimitives attaches, and closureid chooses the behaviour.
 * Id 0 asks GetMaximumType for the expression type, 1 builds printed SQL text, and 2 translates
 * through DivideSimpArrow. Each one reads Parametros, the name the matcher binds the argument
 * segment to, turns it into a list and applies a function looked up by name. apply runs a body
 * only for calls with no arguments; otherwise it falls back to a rule on exp.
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
    public class ThreadPrimitivesMethods : ClosureAtom
    {
        /// <summary>
        /// Applies the function bound to DivideSimpArrow to the Parametros value made into a list
        /// by crossAppend with nil, passing null as the expression.
        /// </summary>
        public Flowable TranslateTo(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.DivideSimpArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Applies Concat to the list (OpenParen, S, CloseParen), where S is UseSeparator applied
        /// to the divide operator consed onto the parameter list. With parameters a and b,
        /// UseSeparator receives (DivideOperator a b).
        /// </summary>
        public Flowable PrintSql(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.Concat).apply((OperatorTokens.OpenParen).crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply((OperatorTokens.DivideOperator).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)), null, globals).crossCons((OperatorTokens.CloseParen).crossCons(Compound.nil))), null, globals);
        }
        public Flowable GetExpressionType(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.GetMaximumType).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Set by the constructor and kept by getcopy. Values other than 0, 1 and 2 reach the
        /// default branch and leave the result null.
        /// </summary>
        public int closureid = 0;
        public ThreadPrimitivesMethods(int cid, Environment env, Globals globals): base(env) 
        {
          closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable resultrunForValue = null;
            Flowable guard = null;
            switch (closureid)
            {
                case 2:
                    // Only an empty argument list runs a body. The head of PairFrame.nil is
                    // adjoined to the closure's environment as a fresh frame first.
                    if(args==Compound.nil){
                        guard = PairFrame.nil;
                        resultrunForValue = TranslateTo(env.adjoin((Frame)guard.getHead()), globals);
                    }
                    else guard = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if(args==Compound.nil){
                        guard = PairFrame.nil;
                        resultrunForValue = PrintSql(env.adjoin((Frame)guard.getHead()), globals);
                    }
                    else guard = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if(args==Compound.nil){
                        guard = PairFrame.nil;
                        resultrunForValue = GetExpressionType(env.adjoin((Frame)guard.getHead()), globals);
                    }
                    else guard = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                default: break;
            }
            // When arguments were supplied, the outcome depends on exp. CallXOperator gives the
            // empty stream, any other symbol is returned as the result, and anything else throws
            // OutOfTheLanguageException.
            if (guard==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == ParserSymbols.CallXOperator) resultrunForValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) resultrunForValue = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return resultrunForValue;
        }
        /// <summary>
        /// Gives the same closureid a new environment. globals is passed as null, which the
        /// constructor never reads.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ThreadPrimitivesMethods(closureid,env,null);
        }
    }
}
