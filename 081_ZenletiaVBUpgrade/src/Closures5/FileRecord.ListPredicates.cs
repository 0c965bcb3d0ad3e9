/*
 * Binds eight variables in the given environment, each to the result of applying the procedure
 * stored under SymbolTable4.m6778 to a two-element list. Each list holds an integer atom and the
 * current value of another variable, for example (1, value of m4202) for z16777 and (12, value of
 * z15935) for z16785. The first seven results are forced with forceAllSolutions as they are
 * defined, and the eighth is returned to the caller without forcing.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.Closures5 {
	[Serializable()]
	public partial class FileRecord : FileBase {


		/// <summary>
		/// The environment must already bind m6778 and all eight argument symbols, because each is
		/// looked up at the moment its definition runs. The definitions run in source order, so
		/// each later one can see the bindings made by the earlier ones.
		/// </summary>
		public Flowable DefineListPredicates(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

((Sexp)env.defineVariable(SymbolTable4.z16777, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer1Atom)).crossCons(env.lookupVariable(SymbolTable4.m4202).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

((Sexp)env.defineVariable(SymbolTable4.z16779, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer4Atom)).crossCons(env.lookupVariable(SymbolTable4.m4422).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

((Sexp)env.defineVariable(SymbolTable4.m6780, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer6Atom)).crossCons(env.lookupVariable(SymbolTable4.z15055).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

((Sexp)env.defineVariable(SymbolTable4.z16781, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer7Atom)).crossCons(env.lookupVariable(SymbolTable4.m5048).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

((Sexp)env.defineVariable(SymbolTable4.m6782, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer9Atom)).crossCons(env.lookupVariable(SymbolTable4.m6654).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

((Sexp)env.defineVariable(SymbolTable4.z16783, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer10Atom)).crossCons(env.lookupVariable(SymbolTable4.z15285).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

((Sexp)env.defineVariable(SymbolTable4.m6784, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer11Atom)).crossCons(env.lookupVariable(SymbolTable4.z15681).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

// This last definition is not forced here; the returned Flowable leaves that evaluation to the
// caller.
return env.defineVariable(SymbolTable4.z16785, env.lookupVariable(SymbolTable4.m6778).apply(((Sexp)(AtomConstants.Integer12Atom)).crossCons(env.lookupVariable(SymbolTable4.z15935).crossCons((Flowable)Compound.nil)), null, globals));
}
	}
}
