/*
 * A closure atom whose behaviour is chosen by an integer id. apply matches the argument list with
 * the matcher for that id and, on success, runs the paired body in the closure's environment
 * extended with the matched frame. On failure, the result depends on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    public partial class SpecialFormClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the case in apply; only 0 to 3 have a branch.
        /// </summary>
        public int closureid = 0;

        public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// For an id outside 0 to 3, no case runs and result stays null. The fallback is skipped
        /// because null is not the empty stream, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable rv = null;
            Flowable result = null;
            switch (closureid)
            {
                case 3:
                    result = MatchNoArgs(args, env, globals);
                    if (!ReferenceEquals(result, KStream.theEmptyStream))
                    {
                        // The head of the match result is cast to Frame and adjoined to env, so
                        // the body can look up the bound variable.
                        rv = ReturnFalse(env.adjoin((Frame)result.getHead()), globals);
                    }
                    break;
                case 2:
                    result = MatchSingleArg(args, env, globals);
                    if (!ReferenceEquals(result, KStream.theEmptyStream))
                    {
                        rv = Check(env.adjoin((Frame)result.getHead()), globals);
                    }
                    break;
                case 1:
                    result = MatchSingleVar(args, env, globals);
                    if (!ReferenceEquals(result, KStream.theEmptyStream))
                    {
                        rv = ApplyQuery(env.adjoin((Frame)result.getHead()), globals);
                    }
                    break;
                case 0:
                    result = MatchSingleTerm(args, env, globals);
                    if (!ReferenceEquals(result, KStream.theEmptyStream))
                    {
                        rv = ApplyForced(env.adjoin((Frame)result.getHead()), globals);
                    }
                    break;
            }
            if (ReferenceEquals(result, KStream.theEmptyStream))
            {
                // When exp is the Callxoperator symbol itself, a failed match yields the empty
                // stream.
                if (ReferenceEquals(exp, SymbolAtoms.Callxoperator))
                {
                    rv = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned unchanged; anything that is not a symbol raises
                    // OutOfTheLanguageException.
                    if (exp is SymbolAtom)
                    {
                        rv = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// The copy keeps the id but is built over the given environment. globals is passed as
        /// null, which the constructor does not read.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure2(closureid, env, null);
        }
    }
}
