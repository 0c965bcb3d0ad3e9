/*
 * Sets up a module's global bindings in an environment, then installs an interfaces manager.
 * initialize first calls defineAndCheckNodes, which binds an indentation global to an empty string
 * and binds two ClauseClosure objects under the EvalDepthFirst symbol. It then applies the
 * function bound to Segment to an empty argument list and returns the resulting Flowable.
 * initialize forces every solution of that Flowable, applies the function bound to
 * InterfacesManagerSetter, and binds its result to InterfacesManagerGlobal. Both Segment and
 * InterfacesManagerSetter must already be bound in env, because both are looked up, cast to Sexp
 * and applied. ClassSymbols holds shared atom constants and four compound fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	[Serializable()]
	public partial class ClassSymbols
	{
	/// <summary>
	/// These are public static fields without readonly, so any code can reassign them. Every reader
	/// shares the same atom instance rather than building its own.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumerableTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.IEnumerable");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~unresolved");
	/// <summary>
	/// One and Zero are integer atoms holding long values (1L and 0L), not int.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.UserControl.");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamedSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Renamed");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Underscore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharG = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('g');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassInitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Initialize");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassTerminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Terminate");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
	/// <summary>
	/// The text ends with a colon, so it reads as a prefix to which an expression can be appended.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedExpressionMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("load-class-with-interface received an unexpected expression:");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FalseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FALSE");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoTyperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoTyper");
	/// <summary>
	/// defineAndCheckNodes binds this instance as the initial value of the indentation global.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	/// <summary>
	/// These four compound fields start as null, and nothing in this class assigns them. A reader
	/// that runs before some other code sets them gets null.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumerableTypeList = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ClassMemberList = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AccessorList = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnexpectedExpressionList = null;
	}
	/// <summary>
	/// Serializable covers instance state only. The static ClassSymbols fields are never part of a
	/// serialized ModuleLoader.
	/// </summary>
	[Serializable()]
	public class ModuleLoader:FileBase
	{
		/// <summary>
		/// The result is the constant 1. All real effects are bindings made in env, so callers
		/// learn nothing from the return value.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// The Flowable returned by defineAndCheckNodes is lazy. Forcing all its solutions here
			// makes the Segment function's work happen before the manager is installed, and the
			// stream itself is then discarded.
			this.defineAndCheckNodes(env,globals).forceAllSolutions();
			// The setter is applied to the empty list Compound.nil, with null as the Flowable
			// argument. Its result, not the setter function itself, becomes the value of
			// InterfacesManagerGlobal.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp managerDefinition = ((Sexp)env.defineVariable(MigrationSymbols.InterfacesManagerGlobal, (((Sexp) env.lookupVariable(MigrationSymbols.InterfacesManagerSetter)).apply(((Compound) Compound.nil), ((Flowable) null), globals))));
			// defineVariable's return value is forced so that its stream is evaluated rather than
			// left pending.
			managerDefinition.forceAllSolutions();
			// The method returns 1 on every path that reaches this line.
			return 1;
		} //End of method initialize
		/// <summary>
		/// Bindings are made first, and the Segment function is applied last. This lets Segment's
		/// body see the indentation global and the EvalDepthFirst closures. The returned Flowable
		/// is not forced here; initialize forces it.
		/// </summary>
		public Flowable defineAndCheckNodes(Environment env, Globals globals)
		{
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			// The global starts as the shared EmptyString atom instance from ClassSymbols, not a
			// fresh atom.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp indentationDefinition = ((Sexp)env.defineVariable(MigrationSymbols.DeffIdentationGlobal, ((Flowable)(ClassSymbols.EmptyString))));
			// The result of each definition is forced immediately, so each binding is evaluated
			// before the next step.
			indentationDefinition.forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			// The closure captures the same env and globals passed in, with clause index 0.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp firstEvalDefinition = ((Sexp)env.defineVariable(MigrationSymbols.EvalDepthFirst, ((Flowable) new ClauseClosure(0, env, globals))));
			firstEvalDefinition.forceAllSolutions();
			// This closure, with clause index 1, is bound under the same EvalDepthFirst symbol
			// after the index-0 closure. The order of these two definitions therefore decides
			// which one a later lookup finds.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp secondEvalDefinition = ((Sexp)env.defineVariable(MigrationSymbols.EvalDepthFirst, ((Flowable) new ClauseClosure((int) 1, env, globals))));
			// This forcing mirrors the one after the index-0 definition.
			secondEvalDefinition.forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			// Segment is looked up at call time, so whatever is bound to it in env when this line
			// runs is applied. The call gets an empty argument list and a null Flowable.
			return ((Sexp) env.lookupVariable(MigrationSymbols.Segment)).apply(((Compound) Compound.nil), ((Flowable) null), globals);
		} //End of method defineAndCheckNodes
	}
}
