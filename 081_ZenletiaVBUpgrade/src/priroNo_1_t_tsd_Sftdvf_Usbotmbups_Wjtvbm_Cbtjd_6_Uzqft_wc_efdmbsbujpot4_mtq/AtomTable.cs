/*
 * Fills a Kablok Environment with bindings in a fixed order, and keeps a table of shared atom
 * instances. Bootstrapper.initialize first runs RegisterVariablesAndEvaluate, which binds an
 * indentation variable and two EvalDepthFirst rule closures, then looks up Segment and applies it.
 * After that come the module, extension, form-event and control setups plus several symbol
 * definitions. Each step's result is forced with forceAllSolutions before the next call starts, so
 * the call sequence is the order in which env changes. The same Environment and Globals are passed
 * to every step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{

/// <summary>
/// Static atom instances shared by all callers, so code that reads a field gets the same object
/// each time. The fields are public and not readonly, so an assignment anywhere changes the value
/// for the whole process. [Serializable] does not cover static fields, so none of them travel with
/// a serialized instance.
/// </summary>
[Serializable]
	public class AtomTable
	{
		public static StringAtom FromOADateName = new StringAtom("FromOADate");
		public static StringAtom DateTimeName = new StringAtom("DateTime");
		public static StringAtom EmptyStringName = new StringAtom("System.String.Empty");
		public static StringAtom DatabaseConstantsName = new StringAtom("Databaseconstants");
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
		public static StringAtom UnderscoreAtom = new StringAtom("_");
		public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
		/// <summary>
		/// CharR and CharCapitalE hold upper-case letters and the rest hold lower-case ones; char
		/// values differ by case.
		/// </summary>
		public static CharacterAtom CharD = new CharacterAtom('d');
		public static CharacterAtom CharM = new CharacterAtom('m');
		public static CharacterAtom CharA = new CharacterAtom('a');
		public static CharacterAtom CharR = new CharacterAtom('R');
		public static CharacterAtom CharUnderscore = new CharacterAtom('_');
		public static CharacterAtom CharT = new CharacterAtom('t');
		public static CharacterAtom CharN = new CharacterAtom('n');
		public static CharacterAtom CharE = new CharacterAtom('e');
		public static CharacterAtom CharV = new CharacterAtom('v');
		public static CharacterAtom CharCapitalE = new CharacterAtom('E');
		public static StringAtom KeyDownName = new StringAtom("KeyDown");
		public static StringAtom KeyUpName = new StringAtom("KeyUp");
		public static StringAtom KeyPressName = new StringAtom("KeyPress");
		public static StringAtom MouseMoveName = new StringAtom("MouseMove");
		public static StringAtom MouseDownName = new StringAtom("MouseDown");
		public static StringAtom MouseUpName = new StringAtom("MouseUp");
		public static StringAtom HandlerName = new StringAtom("Handler");
		public static StringAtom UserControlTypeName = new StringAtom("VB.UserControl");
		public static StringAtom ParameterEName = new StringAtom("e");
		public static StringAtom SenderName = new StringAtom("Sender");
		public static StringAtom ObjectTypeName = new StringAtom("System.Object");
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		public static StringAtom MeName = new StringAtom("Me");
		public static StringAtom NewName = new StringAtom("New");
		public static StringAtom EventArgsTypeName = new StringAtom("System.EventArgs");
		public static StringAtom EventArgsName = new StringAtom("EventArgs");
		/// <summary>
		/// Differs from UserControlPrefixCased only in the casing of "UserControl", so the two are
		/// distinct strings.
		/// </summary>
		public static StringAtom UserControlPrefix = new StringAtom("vb.usercontrol.");
		public static StringAtom RenamesName = new StringAtom("RENAMES");
		public static StringAtom EventKeyword = new StringAtom("event");
		public static StringAtom DotAtom = new StringAtom(".");
		public static StringAtom EventsSuffix = new StringAtom("~Events");
		public static StringAtom RenamedMarker = new StringAtom("@Renamed");
		public static StringAtom UserControlPrefixCased = new StringAtom("vb.UserControl.");
		public static StringAtom EventName = new StringAtom("Event");
		/// <summary>
		/// Bound as the initial value of DeffIdentation in RegisterVariablesAndEvaluate.
		/// </summary>
		public static StringAtom EmptyAtom = new StringAtom("");
		/// <summary>
		/// Ten Compound slots that start as null. Nothing in this class fills them, so a reader
		/// must check for null before use.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
	}

		/// <summary>
		/// Runs the environment set-up; initialize is the entry point and returns 1 once every step
		/// has been forced.
		/// </summary>
		[Serializable]
		public class Bootstrapper : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// env and globals go unchanged to every step, so all steps work on the same env. Nothing
		/// here catches exceptions: one thrown by a step propagates, the earlier steps have already
		/// run, and the later ones are skipped.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Runs first. Its returned Flowable comes from applying Segment, and forcing it here
			// completes that call before the module setup starts.
			RegisterVariablesAndEvaluate(env, globals).forceAllSolutions();
			((Sexp)new ModuleSetup(
			env
			,
			globals
			)).forceAllSolutions();
			((Sexp)new ExtensionSetup(
			env
			,
			globals
			)).forceAllSolutions();
			((Sexp)env.defineVariable(
			MigrationSymbols.EventDeclType
			,
			new RuleClosure(
			3
			,
			env
			,
			globals
			)
			)).forceAllSolutions();
			// ColonType gets an empty-match definition; the returned value is forced like the
			// closures above.
			EmptyMatchType.DefineEmptyMatch(
			MigrationSymbols.ColonType
			,
			env
			,
			globals
			).forceAllSolutions();
			((Sexp)env.defineVariable(
			MigrationSymbols.VbArgumentKeepInternalProperties
			,
			new PairClosure(
			0
			,
			env
			,
			globals
			)
			)).forceAllSolutions();
			((Sexp)new FormEventSetup(
			env
			,
			globals
			)).forceAllSolutions();
			((Sexp)new ControlSetup(
			env
			,
			globals
			)).forceAllSolutions();
			// ArgParamarrayType is installed as a segment matcher only after the form-event and
			// control setups have been forced.
			SegmentMatcherType.Install(
			MigrationSymbols.ArgParamarrayType
			,
			env
			,
			globals
			).forceAllSolutions();
			// Both this call and the next use ArgMarker. Define is forced before Install runs, so
			// Install sees env after Define's changes.
			PropertyBindings.Define(
			MigrationSymbols.ArgMarker
			,
			env
			,
			globals
			).forceAllSolutions();
			SegmentPatternConstructor.Install(
			MigrationSymbols.ArgMarker
			,
			env
			,
			globals
			).forceAllSolutions();
			// A constant 1; the method reports no failure through its result.
			return 1;
		}
		/// <summary>
		/// Forces a run of Compound.nil values, binds DeffIdentation to EmptyAtom, then binds
		/// EvalDepthFirst twice, first to rule closure 0 and then to rule closure 1. It returns the
		/// Flowable from applying Segment. How the second binding relates to the first depends on
		/// defineVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterVariablesAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(
			MigrationSymbols.DeffIdentation
			,
			AtomTable.EmptyAtom
			)).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(
			MigrationSymbols.EvalDepthFirst
			,
			new RuleClosure(
			0
			,
			env
			,
			globals
			)
			)).forceAllSolutions();
			((Sexp)env.defineVariable(
			MigrationSymbols.EvalDepthFirst
			,
			new RuleClosure(
			1
			,
			env
			,
			globals
			)
			)).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			// Nothing in this method binds Segment, so env must already hold a binding for it. It
			// is applied with Compound.nil as its arguments and null as its second parameter, and
			// the caller forces the result.
			return env.lookupVariable(
			MigrationSymbols.Segment
			).apply(
			Compound.nil
			, null, globals);
		}
	}
}
