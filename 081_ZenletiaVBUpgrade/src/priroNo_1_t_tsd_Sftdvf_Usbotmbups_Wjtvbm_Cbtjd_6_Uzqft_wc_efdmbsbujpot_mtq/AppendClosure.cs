/*
 * Closure atom with two behaviours chosen by closureid: 0 answers with the empty-string atom, and
 * 1 builds a value from the Subscripts variable in its environment. Both succeed only on an empty
 * argument list, and other calls go to apply's shared failure handling.
 * SegmentPatternConstructor.execbody creates id 0 for GetStr and id 1 for ToRes.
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
    public class AppendClosure : ClosureAtom {

        /// <summary>
        /// Picks the branch taken in apply, and getcopy passes it on to the copy.
        /// </summary>
        public int closureid = 0;

        public AppendClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable newEnv=null;
            switch (closureid) {
                case 0:
                    // A non-empty argument list does not return at once; it marks failure by
                    // putting theEmptyStream in newEnv.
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
                        ret = SubscriptsResult(env.adjoin((Frame)newEnv.getHead()), globals);
                    } else {
                        newEnv = KStream.theEmptyStream;
                    }
                    break;
                default:
                    break;
            }
            // On failure, the Callxoperator symbol gives the empty stream, any other SymbolAtom is
            // returned as is, and anything else throws OutOfTheLanguageException. An unknown id
            // leaves newEnv null, so apply returns null.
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

        /// <summary>
        /// Read from the inside out: Subscripts is crossCons'ed with nil and handed to the ArrowRes
        /// function, then that result is crossAppend'ed with nil and handed to the DimensionsKey
        /// function, each apply getting a null exp.
        /// </summary>
        public Flowable SubscriptsResult(Environment env, Globals globals) {
            return env.lookupVariable(MigrationSymbols.DimensionsKey).apply(
                env.lookupVariable(MigrationSymbols.ArrowRes).apply(
                    env.lookupVariable(MigrationSymbols.Subscripts).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil),
                null, globals);
        }

		public override ClosureAtom getcopy(Environment env) {
			return new AppendClosure(this.closureid, env, null);
		}

	}
}
