/*
 * Picks what apply does from an integer closure id. For id 0, an empty argument list extends the
 * environment with the head of the nil pair frame and calls the closure held in the scope-info
 * variable. A non-empty list is answered from exp instead. getcopy rebinds the same id to another
 * environment.
 */
namespace Zenletia.VBUpgrade.Closures4 {
    [System.Serializable]
    public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Looks up the scope-info variable in env and applies it with an empty argument list and a
        /// null exp, returning that call's stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
	return env.lookupVariable(ScopeSymbols.ScopeInfoVariable).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
}
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored; only env reaches the base closure.
/// </summary>
public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
	closureid = cid;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
	bool isDifferent; bool isSame;

	if (closureid == 0) {
		// This is a reference comparison, so only the shared nil instance counts as an empty
		// argument list.
		isDifferent = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		isSame = !isDifferent;
		if (isSame) {
			stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = this.LookupAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)stream.getHead()), globals);
		}
		else {
			stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	// Holds when args was non-empty. Then exp decides the result: the fail symbol yields the empty
	// stream, any other symbol is returned unchanged, and anything else throws.
	isDifferent = !((object)stream == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	isSame = !isDifferent;
	if (isSame) {
		isDifferent = !((object)exp == (object)ScopeSymbols.FailSymbol);
		isSame = !isDifferent;
		if (isSame) {
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else {
			isDifferent = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
			isSame = !isDifferent;
			if (isSame) {
				result = exp;
			}
			else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
	}
	return result;
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
	// Passes null for globals, which the constructor ignores anyway.
	return new StreamClosure(closureid, env, null);
}
    }
}
