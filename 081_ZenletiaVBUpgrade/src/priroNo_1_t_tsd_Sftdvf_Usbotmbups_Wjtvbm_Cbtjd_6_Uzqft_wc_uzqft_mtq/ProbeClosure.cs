/*
 * Provides the three zero-argument methods AssignType.execbody installs for GetStr, Lprint and
 * ToResult, with closureid 0, 1 and 2 choosing which body apply runs. GetStr and Lprint both
 * return the variant type name constant. ToResult returns the result of applying the
 * VariantKeyword value to no arguments. The logic matches ControlClosure2 cases 1 to 3, with each
 * id one lower.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// Argument-less methods of the assign type: get its string, print it
    /// and convert it to a result.
    /// </summary>
    [System.Serializable]
    public class ProbeClosure : ClosureAtom
    {
        /// <summary>
        /// An id outside 0 to 2 matches no case, so apply returns null without using the fallback.
        /// </summary>
        public int closureid = 0;

        public ProbeClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // The VariantKeyword value is looked up in the environment apply passes in, then
            // applied with an empty argument list and a null exp.
            return env.lookupVariable(SymbolCatalog.VariantKeyword).apply((Compound)Compound.nil, null, globals);
        }

        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.VariantTypeName;
        }

        public Flowable GetStrBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.VariantTypeName;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;

            switch (closureid)
            {
                case 0:
                    // A call with any argument is a failed match, and an empty list runs the body
                    // against an empty frame.
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = GetStrBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = LprintBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = ToResultBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }

            // On a failed match, the Callxoperator symbol yields the empty stream, other symbols
            // come back unchanged, and other expressions throw OutOfTheLanguageException.
            if (ReferenceEquals(frame, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolCatalog.Callxoperator))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id and uses the new environment. The constructor ignores globals,
            // so null has no effect.
            return new ProbeClosure(closureid, env, null);
        }
    }
}
