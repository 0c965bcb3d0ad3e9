/*
 * A closure that, called with no arguments, applies the value bound to GenericConstraintWhereArrow
 * to the values of Name and Constraints, the names SegmentTypeConstructor.match binds. When
 * arguments are given it does not run its body. Instead it returns the empty stream for
 * CallXOperator, returns the expression itself if that is a symbol, and throws
 * OutOfTheLanguageException otherwise.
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
    public class LookupClosure : ClosureAtom
    {
        public int closureid = 0;

        public LookupClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable temp_exp = null;
            // Only id 0 has a body; with any other id temp_exp stays null, neither branch runs and
            // null is returned.
            if (closureid == 0)
            {
                if (args == Compound.nil)
                {
                    temp_exp = PairFrame.nil;
                    // The closure's own environment is extended with the frame taken from
                    // PairFrame.nil before the body looks up its variables.
                    res = ApplyBody(env.adjoin((Frame)temp_exp.getHead()), globals);
                }
                else
                {
                    temp_exp = KStream.theEmptyStream;
                }
            }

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
            // The copy keeps the id but binds to the given environment; globals are not carried
            // over.
            return new LookupClosure(closureid, env, null);
        }

        public Flowable ApplyBody(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.GenericConstraintWhereArrow).apply(
                env.lookupVariable(ParserSymbols.Name).crossCons(
                    env.lookupVariable(ParserSymbols.Constraints).crossCons(Compound.nil)), null, globals);
        }
    }
}
