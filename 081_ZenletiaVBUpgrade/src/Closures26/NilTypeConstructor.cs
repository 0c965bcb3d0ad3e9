/*
 * Defines a type constructor whose pattern matches only the empty list and whose instances get two
 * FlagClosure methods. The constructor binds itself under AutoShowChildrenSymbol, and
 * DefineTypeConstructor also binds it under the given functor.
 */
namespace Zenletia.VBUpgrade.Closures26 {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	[System.Serializable()]
	public class NilTypeConstructor: TypeConstructor {
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals){ 
			return env.defineVariable(functor, new NilTypeConstructor(env, globals));
		} //end DefineTypeConstructor
		public override void execbody(Environment env, Globals globals){
			// The IsInitialized guard stops repeated execbody calls from redefining the methods.
			// GetStr gets the empty-string closure (id 0) and SkeletonEval gets the flag-setting
			// one (id 1).
			if (!(env.IsInitialized())) {
				env.defineMethod(WellKnownSymbols.GetStrSymbol, new FlagClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.SkeletonEvalSymbol, new FlagClosure(1, env, globals));
			} //end if
		} //end execbody
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			// Matching binds nothing: nil yields the empty frame as its single result, and
			// anything else yields the empty stream, meaning no match.
			if (exp == Compound.nil){
				return cframe;
			}else {
				return KStream.theEmptyStream;
			} 
		} //end match
		public NilTypeConstructor(Environment e, Globals g): base(WellKnownSymbols.MdiFormAutoShowChildrenSymbol){
			env = e;
			globals = g;
			type = WellKnownSymbols.AutoShowChildrenSymbol;
			e.defineVariable(WellKnownSymbols.AutoShowChildrenSymbol, this);
		} //end NilTypeConstructor
	} //end NilTypeConstructor
}
