/*
 * Defines a type constructor that registers itself in the environment and, when its body first
 * runs, installs three zero-argument methods backed by TerminalClosure ids 0, 1 and 2. Its matcher
 * accepts any argument list and binds the whole list as Params, the name TerminalClosure's id 2
 * body looks up.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;

	[System.Serializable]
	public class ObjectType: TypeConstructor {
		/// <summary>
		/// Binds functor to a new instance; the constructor also defines VbPredefinedStatement, so
		/// one call creates two bindings.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, (Flowable)(new ObjectType(env, globals)));
		}
		
		public override void execbody(Environment env, Globals globals){
			// The IsInitialized check keeps the three methods from being defined again when
			// execbody runs for the same environment.
			if (!(env.IsInitialized())) {
				env.defineMethod(VbSymbols.GetStr, (Flowable)(new TerminalClosure(0, env, globals)));
				env.defineMethod(VbSymbols.Lprint, (Flowable)(new TerminalClosure(1, env, globals)));
				env.defineMethod(VbSymbols.ToRes, (Flowable)(new TerminalClosure(2, env, globals)));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			cframe = PairFrame.nil;
			return MatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This match never fails: () and (a b c) alike become a Params segment from exp to nil.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(VbSymbols.Params, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}
		
		public ObjectType(Environment e, Globals g): base(VbSymbols.AmpDebugAssert) {
			env = e;
			globals = g;
			type = VbSymbols.VbPredefinedStatement;
			e.defineVariable(VbSymbols.VbPredefinedStatement, (Flowable)this);
		}
	}
}
