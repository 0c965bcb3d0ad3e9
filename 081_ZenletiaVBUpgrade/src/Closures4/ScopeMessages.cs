/*
 * Holds fixed message atoms for failed scope-information operations. It also loads the core
 * library by binding, in order, a stream function, the scope information manager type, one
 * instance of that type, and the definition type constructor into the given environment. Each
 * definition returns a lazy Flowable, so initialize calls forceAllSolutions on it at once, making
 * the binding take effect before the next step relies on it.
 */
using System;
using _i = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using _e = Zenletia.Kablok.Runtime.exceptions;
using _env = Zenletia.Kablok.Runtime.evaluator.environments;
using _str = Zenletia.Kablok.Runtime.evaluator.streams;
using _glob = Zenletia.Kablok.Runtime.evaluator.Globals;
using _p = Zenletia.Kablok.Runtime.parser;
using _sx = Zenletia.Kablok.Runtime.parser.sexpressions;
using _a = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using _c = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using _u = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures4
{
[Serializable()]
public class ScopeMessages {
	public ScopeMessages() {
	}
	/// <summary>
	/// The message atoms are built once, when the class is first used, and every reader of these
	/// static fields gets the same atom objects.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MismatchedKeysErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Missmatching keys in remove-sub-info");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddInfoNilScopeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error adding information to scope manager: scope is nil");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveInfoTopScopeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error removing information from scope manager: top scope is nil");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetInfoTypeNotFoundErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error getting information from scope manager: requested scope type not found.");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetInfoTopScopeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error getting information from scope manager: top scope is nil");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveScopeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error removing scope in TScopeInfoManager");
	/// <summary>
	/// These compound fields start as null, and nothing in this class assigns them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddInfoScope = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RemoveInfoScope = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetInfoScope = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TopScope = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RemoveScope = null;
}

[Serializable()]
public class CoreLibraryLoader : Zenletia.Kablok.Runtime.utils.FileBase {
	/// <summary>
	/// The order of steps matters here: the instance step looks up ScopeInfoManagerType, so the
	/// type must be defined and forced first. The method returns 1 only after all four definitions
	/// have been forced.
	/// </summary>
	public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ScopeSymbols.StreamFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(0, env, globals))).forceAllSolutions();
		ScopeInfoManager.Define(ScopeSymbols.ScopeInfoManagerType, env, globals).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ScopeSymbols.ScopeInfoManagerInstance, env.lookupVariable(ScopeSymbols.ScopeInfoManagerType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
		DefinitionConstructor.DefineConstructor(ScopeSymbols.DefinitionType, env, globals).forceAllSolutions();
		return 1;
	}
}
}
