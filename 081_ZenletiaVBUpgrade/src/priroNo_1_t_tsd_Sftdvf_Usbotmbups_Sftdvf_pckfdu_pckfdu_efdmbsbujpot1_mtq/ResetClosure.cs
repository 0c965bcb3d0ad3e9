/*
 * A closure that, called with no arguments, applies the value bound to IsTypeArrow to an argument
 * list built from Exp and TypeSymbol, the names BinaryTypeConstructor.match binds. Any arguments
 * make it skip its body and fall back: the empty stream for CallXOperator, the expression itself
 * when it is a symbol, otherwise OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    [Serializable]
    public class ResetClosure : ClosureAtom
    {
        public int closureid = 0;

        public ResetClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable temp_exp = null;
            if (closureid == 0)
            {
                if (args == Compound.nil)
                {
                    temp_exp = PairFrame.nil;
                    res = ApplyBody(env.adjoin((Frame)temp_exp.getHead()), globals);
                }
                else
                {
                    temp_exp = KStream.theEmptyStream;
                }
            }

            // Reached only after a failed argument match; a successful one leaves temp_exp as
            // PairFrame.nil, so the body's result is kept.
            if (temp_exp == KStream.theEmptyStream)
            {
                if (exp == ParserSymbols.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return res;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new ResetClosure(closureid, env, null);
        }

        public Flowable ApplyBody(Environment env, Globals globals)
        {
            // crossCons builds the list (Exp TypeSymbol) onto Compound.nil, and null is passed as
            // the call's expression.
            return env.lookupVariable(ParserSymbols.IsTypeArrow).apply(
                env.lookupVariable(ParserSymbols.Exp).crossCons(
                    env.lookupVariable(ParserSymbols.TypeSymbol).crossCons(Compound.nil)), null, globals);
        }
    }
}
