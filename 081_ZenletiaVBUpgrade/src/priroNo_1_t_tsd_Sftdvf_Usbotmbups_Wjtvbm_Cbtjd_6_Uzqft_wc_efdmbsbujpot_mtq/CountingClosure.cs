/*
 * Closure atom with three behaviours chosen by closureid: 0 gives the empty-string atom, 1 the
 * Shadows keyword atom, and 2 the result of calling the ShadowsModifierKey function from its
 * environment. Each needs an empty argument list, and any other call takes the failure path at the
 * end of apply. NilPatternConstructor.execbody creates ids 0, 1 and 2 for GetStr, Lprint and
 * ToRes.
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
    public class CountingClosure : ClosureAtom {

        /// <summary>
        /// Branch selector for apply, fixed at construction and copied by getcopy.
        /// </summary>
        public int closureid = 0;

        public CountingClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable newEnv=null;
            switch (closureid) {
                case 0:
                    if (args == Compound.nil) {
                        newEnv = PairFrame.nil;
                        // The closure's captured env is extended with the frame taken from
                        // PairFrame.nil's head before the result method runs.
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
            // Reached when arguments were given. Callxoperator yields the empty stream, another
            // SymbolAtom is handed back unchanged, and any other exp throws
            // OutOfTheLanguageException. With an id above 2, newEnv stays null and apply returns
            // null.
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
            return VbUpgradeAtoms.ShadowsKeyword;
        }

        /// <summary>
        /// Calls the function bound to ShadowsModifierKey with no arguments and a null exp, and
        /// returns its result.
        /// </summary>
        public Flowable ModifierResult(Environment env, Globals globals) {
            return env.lookupVariable(MigrationSymbols.ShadowsModifierKey).apply(Compound.nil, null, globals);
        }

		public override ClosureAtom getcopy(Environment env) {
			return new CountingClosure(this.closureid, env, null);
		}

	}
}
