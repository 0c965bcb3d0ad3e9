/*
 * Three-branch closure atom selected by closureid: 0 returns the empty-string atom, 1 the
 * NotShadowable keyword atom, and 2 whatever the NotShadowableKey function in its environment
 * returns when called with no arguments. A branch fires only for an empty argument list; otherwise
 * apply's closing block decides between the empty stream, the symbol itself or an exception.
 * EmptyPatternConstructor.execbody registers ids 0 to 2 under GetStr, Lprint and ToRes.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    [Serializable]
    public class StatusClosure : ClosureAtom {

        /// <summary>
        /// Chooses the switch branch in apply, and getcopy keeps it.
        /// </summary>
        public int closureid = 0;

        public StatusClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable newEnv=null;
            switch (closureid) {
                case 0:
                    // Only a call with no arguments is served; arguments set newEnv to
                    // theEmptyStream so the check below handles them.
                    if (args == Compound.nil) {
                        newEnv = PairFrame.nil;
                        ret = EmptyResult(env.adjoin((Frame)newEnv.getHead()), globals);
                    } else {
                        newEnv = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil) {
                        newEnv = PairFrame.nil;
                        ret = KeywordResult(env.adjoin((Frame)newEnv.getHead()), globals);
                    } else {
                        newEnv = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil) {
                        newEnv = PairFrame.nil;
                        ret = ModifierResult(env.adjoin((Frame)newEnv.getHead()), globals);
                    } else {
                        newEnv = KStream.theEmptyStream;
                    }
                    break;
                default:
                    break;
            }
            // An exp equal to Callxoperator returns the empty stream, another SymbolAtom is
            // echoed, and any other value throws OutOfTheLanguageException. Ids outside 0 to 2
            // match no case and return null.
            if (newEnv == KStream.theEmptyStream) {
                if (exp == MigrationSymbols.Callxoperator) {
                    ret = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    ret = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;

        }

        public Flowable EmptyResult(Environment env, Globals globals) {
            return VbUpgradeAtoms.EmptyString;
        }

        public Flowable KeywordResult(Environment env, Globals globals) {
            return VbUpgradeAtoms.NotShadowableKeyword;
        }

        public Flowable ModifierResult(Environment env, Globals globals) {
            return env.lookupVariable(MigrationSymbols.NotShadowableKey).apply(Compound.nil, null, globals);
        }

		/// <summary>
		/// Rebuilds the closure with the same closureid over a new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StatusClosure(this.closureid, env, null);
		}

	}
}
