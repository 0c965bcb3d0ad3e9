/*
 * Sets up a script environment for the upgrade runtime. SexpConstants holds shared static atoms
 * for other code to reuse. ScriptLoader.initialize drives the load: EvaluateBootstrap binds an
 * empty-string variable and query closures in the given environment, then applies the main
 * procedure found there. initialize forces that result before running a SequenceForm with the same
 * environment and globals, so bindings made during bootstrap are already in place for that step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures21 {
	/// <summary>
	/// Every field is static, so instances carry no state and serializing an instance stores none
	/// of these values; the atoms are created once when the class is first used.
	/// </summary>
	[Serializable]
	public class SexpConstants {
		public SexpConstants() {
		}
		public static StringAtom CTypeAtom = new StringAtom("CType");
		/// <summary>
		/// Starts as null like the other Compound fields here, so any reader has to check for null
		/// before use.
		/// </summary>
		public static Compound CachedCompoundOne = null;
		public static Compound CachedCompoundTwo = null;
		public static StringAtom DefInstanceAtom = new StringAtom("DefInstance");
		public static Compound CachedCompoundThree = null;
		public static StringAtom UserControlPrefixAtom = new StringAtom("vb.UserControl.");
		public static StringAtom UserControlLowerPrefixAtom = new StringAtom("vb.usercontrol.");
		public static Compound CachedCompoundFour = null;
		public static StringAtom RenamesAtom = new StringAtom("RENAMES");
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		public static StringAtom LayoutAtom = new StringAtom("(Layout)");
		public static CharacterAtom DotCharAtom = new CharacterAtom('.');
		public static Compound CachedCompoundFive = null;
		public static StringAtom EnumAtom = new StringAtom("enum");
		public static Compound CachedCompoundSix = null;
		public static StringAtom WebItemAtom = new StringAtom("WebItem");
		public static CharacterAtom UnderscoreCharAtom = new CharacterAtom('_');
		public static StringAtom UnderscoreAtom = new StringAtom("_");
		public static StringAtom DotAtom = new StringAtom(".");
		public static StringAtom DollarAtom = new StringAtom("$");
		public static StringAtom RenamedSuffixAtom = new StringAtom("_Renamed");
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
		/// <summary>
		/// Takes its value from WellKnownAtoms in the Evaluation2 namespace instead of building a
		/// new atom; EvaluateBootstrap binds it to the empty-string variable.
		/// </summary>
		public static StringAtom EmptyStringAtom = Zenletia.VBUpgrade.Evaluation2.WellKnownAtoms.EmptyStringAtom;
	}
	[Serializable]
	public class ScriptLoader : FileBase {
		/// <summary>
		/// Forcing the bootstrap flow before constructing SequenceForm makes its definitions and
		/// the main procedure's effects complete first; the method returns 1 whatever the
		/// evaluation produced.
		/// </summary>
		public int initialize(Environment env, Globals globals) {
			EvaluateBootstrap(env, globals).forceAllSolutions();
			new SequenceForm(env, globals).forceAllSolutions();
			return 1;
		}
		/// <summary>
		/// Returns the flow from applying the main procedure without forcing it, leaving that to
		/// the caller, which is initialize here.
		/// </summary>
		public Flowable EvaluateBootstrap(Environment env, Globals globals) {
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			env.defineVariable(Symbols.EmptyStringVariable, SexpConstants.EmptyStringAtom).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// The same symbol is defined twice, first with closure 0 and then with closure 1, so
			// the binding that later lookups see depends on how defineVariable treats a repeated
			// name.
			env.defineVariable(Symbols.QueryVariable, new QueryClosure2(0, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.QueryVariable, new QueryClosure2(1, env, globals)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// MainProcedure is not defined in this method, so env must already bind it before this
			// call; it is applied with an empty argument list and a null flowable.
			return env.lookupVariable(Symbols.MainProcedure).apply(Compound.nil, (Flowable)null, globals);
		}
	}
}
