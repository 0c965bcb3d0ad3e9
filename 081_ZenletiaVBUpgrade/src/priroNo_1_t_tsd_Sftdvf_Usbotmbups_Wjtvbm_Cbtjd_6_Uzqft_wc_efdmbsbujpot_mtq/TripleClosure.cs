/*
 * Closure atom whose closureid selects one of three answers: 0 the empty-string atom, 1 the
 * NotOverridable keyword atom, and 2 the value of calling the NotOverridableKey function found in
 * its environment. Every branch requires an empty argument list; a call with arguments skips the
 * branch and reaches the failure check at the end of apply. EmptyPatternMatcher.execbody creates
 * ids 0, 1 and 2 for GetStr, Lprint and ToRes.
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
    public class TripleClosure : ClosureAtom {

        /// <summary>
        /// Branch number used by apply's switch, copied by getcopy.
        /// </summary>
        public int closureid = 0;

        public TripleClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable newEnv=null;
            switch (closureid) {
                case 0:
                    if (args == Compound.nil) {
                        newEnv = PairFrame.nil;
                        // The result is computed in the captured env adjoined with the head of
                        // PairFrame.nil, cast to Frame.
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
            // Failure handling: Callxoperator gives the empty stream, any other SymbolAtom comes
            // back as the result, and a non-symbol exp throws OutOfTheLanguageException. An id
            // with no case returns null.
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
            return VbUpgradeAtoms.NotOverridableKeyword;
        }

        /// <summary>
        /// Looks up NotOverridableKey and applies it to an empty argument list with a null exp.
        /// </summary>
        public Flowable ModifierResult(Environment env, Globals globals) {
            return env.lookupVariable(MigrationSymbols.NotOverridableKey).apply(Compound.nil, null, globals);
        }

		public override ClosureAtom getcopy(Environment env) {
			return new TripleClosure(this.closureid, env, null);
		}

	}
}
