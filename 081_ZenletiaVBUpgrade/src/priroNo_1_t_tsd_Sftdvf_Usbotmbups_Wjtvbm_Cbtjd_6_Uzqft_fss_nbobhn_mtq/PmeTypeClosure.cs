/*
 * Provides two no-argument closures selected by closure id: id 0 reads the current Pme type from
 * the migration log, and id 1 classifies the Pme type. Classification fetches the type once
 * through RsGetPmeType and tests it against three reserved atoms in a fixed order, mapping the
 * first match to its own result atom and anything else to a fallback atom.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq {
	/// <summary> Closure </summary>
	[Serializable()] 
	public class PmeTypeClosure : ClosureAtom {
		public Flowable ClassifyPmeTypeBody(Environment env, Globals globals) {
			return ClassifyPmeType(env, globals);
		}
		public Flowable ClassifyPmeType(Environment env, Globals globals) {
			// RsGetPmeType is called with no arguments and only the head of its result is
			// compared, so any later solutions are ignored.
			Sexp pmeType = env.lookupVariable(SymbolCatalog.RsGetPmeType).apply(Compound.nil, null, globals).getHead();
			Flowable match = null;
			// The matchers are tried first, second, third; the first to return the frame rather
			// than the empty stream picks the result, and match is not read afterwards.
			if ((match = MatchFirstPmeType(pmeType, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return ReservedAtoms.m143766;
			} else if ((match = MatchSecondPmeType(pmeType, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return ReservedAtoms.m143854;
			} else if ((match = MatchThirdPmeType(pmeType, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return ReservedAtoms.z1144083;
			} else {
				return ReservedAtoms.m144198;
			}
		}
		/// <summary>
		/// Returns the caller's frame unchanged on an equalp match and the empty stream otherwise;
		/// env and globals are not used.
		/// </summary>
		public Flowable MatchThirdPmeType(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ReservedAtoms.m144792)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSecondPmeType(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ReservedAtoms.m144790)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFirstPmeType(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ReservedAtoms.m144788)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable GetCurrentPmeTypeBody(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentPmeType).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(Compound.nil), null, globals);
		}
        public int closureid = 0;
        public PmeTypeClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			switch (closureid) {
				case 1:
					// Both ids accept only an empty argument list; any argument leaves frames as
					// the empty stream and goes to the fallback below.
					if (args == Compound.nil) {
						frames = PairFrame.nil;
						result = ClassifyPmeTypeBody(env.adjoin((Frame)frames.getHead()), globals);
					} else {
						frames = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil) {
						frames = PairFrame.nil;
						result = GetCurrentPmeTypeBody(env.adjoin((Frame)frames.getHead()), globals);
					} else {
						frames = KStream.theEmptyStream;
					}
					break;
			}
			// On an arity mismatch, a CallXOperator exp yields the empty stream, a symbol exp is
			// returned as is, and any other exp throws.
			if (frames == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
        }
        public override ClosureAtom getcopy(Environment env) {
            // Rebinds the copy to the given environment while keeping the closure id.
            return new PmeTypeClosure(this.closureid, env, null);
        }
	}
}
