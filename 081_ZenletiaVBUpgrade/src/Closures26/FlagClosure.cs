/*
 * Implements the two methods that NilTypeConstructor installs, and closureid selects which one
 * runs. Id 0 returns the empty string atom, and id 1 sets AutoShowChildrenStarSymbol to TRUE. Both
 * fail when given arguments, and apply then turns that failure into a result.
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
	public class FlagClosure: ClosureAtom {
		public Flowable SetTrueVariable(Environment env, Globals globals){
			return env.setVariable(WellKnownSymbols.AutoShowChildrenStarSymbol, (Flowable)Globals.TRUE);
		} //end SetTrueVariable
		public Flowable GetBaseResult(Environment env, Globals globals){
			return VbUpgradeNameAtoms.EmptyString;
		} //end GetBaseResult
		/// <summary>
		/// Set at construction and carried over by getcopy; apply dispatches on it.
		/// </summary>
		public int closureid = 0;
		public FlagClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid; 
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frame = null;
			switch(closureid) {
				case 1: {
					// Both ids accept only an empty argument list; any argument marks the call as
					// failed by leaving the empty stream in frame.
					if (args == Compound.nil){
						frame = PairFrame.nil;
						result = SetTrueVariable(env.adjoin((Frame)frame.getHead()), globals);
					}else {
						frame = KStream.theEmptyStream;
					} 
				} break;
				case 0: {
					if (args == Compound.nil){
						frame = PairFrame.nil;
						result = GetBaseResult(env.adjoin((Frame)frame.getHead()), globals);
					}else {
						frame = KStream.theEmptyStream;
					} 
				} break;
			} //end switch
			// On failure the CallX operator gets an empty stream, any other symbol is returned
			// unchanged, and a non-symbol raises OutOfTheLanguageException.
			if (frame == KStream.theEmptyStream){
				if (exp == WellKnownSymbols.CallXOperatorSymbol){
					result = KStream.theEmptyStream;
				}else {
					if (exp is SymbolAtom){
						result = exp;
					}else {
						throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} 
				} 
			} 
			return result;
		} //end apply
		public override ClosureAtom getcopy(Environment env){
			// Keeps the same closure id but binds it to the new environment; the constructor does
			// not store globals, so null is passed.
			return new FlagClosure(closureid, env, null);
		}
	} //end FlagClosure
}
