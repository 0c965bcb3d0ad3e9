/*
 * Defines a type constructor whose instances match only the empty list and set up their own
 * environment. The first time execbody runs in an environment it installs four LookupProcedure
 * closures with ids 0 to 3. On every run it resets TypeKeyword to the result of calling the
 * AmpInteger procedure with no arguments. Those closures read and write that variable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	 [Serializable]
	public class NilMatcher : TypeConstructor {
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbols.GetStr, new LookupProcedure(0,env,globals));
				env.defineMethod(VbSymbols.SetType, new LookupProcedure(1,env,globals));
				env.defineMethod(VbSymbols.GetTypeSymbol, new LookupProcedure(2,env,globals));
				env.defineMethod(VbSymbols.ToRes, new LookupProcedure(3,env,globals));
			}
			env.defineVariable(VbSymbols.TypeKeyword,env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil,null,globals));
		}
		public static Flowable DefineNilMatcher(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new NilMatcher(env,globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Only the empty list matches, and it gives an empty frame with no bindings; a list
			// with any element fails.
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers itself in the given environment under VbFileLock, the same type symbol that
		/// SegmentMatcher.MatchOptionalType tests elements against.
		/// </summary>
		public NilMatcher(Environment e, Globals g):base(VbSymbols.AmpLockWrite) {
		env=e;
		globals=g;
		type=VbSymbols.VbFileLock;
		e.defineVariable(VbSymbols.VbFileLock,this);
		}
	}
}
