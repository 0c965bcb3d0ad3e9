#pragma warning disable 108,162

using System;
using KRLib = Zenletia.Kablok.Runtime;
using KS = Zenletia.Kablok.Runtime.parser.sexpressions;
using KET = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
	
	/// <summary>
	/// Holds StringAtom and CharacterAtom instances shared by every caller. The fields are public,
	/// static and not readonly, so any code can reassign them. Each is built once, by its static
	/// initializer, before the class is first used.
	/// </summary>
	[Serializable] 
	public class VisualBasicKeywordAtoms {
		/// <summary>
		/// Constructing an instance does nothing and stores nothing, because every member of the
		/// class is static.
		/// </summary>
		public VisualBasicKeywordAtoms() { }
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForEachAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("For Each"  	);
		/// <summary>
		/// The text ends in a space, so this atom is not equal in text to one holding only the bare
		/// keyword; keep the space when editing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set "  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleExceptionIdAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle Exception id"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotoAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Goto"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GoSubAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoSub"  	);
		/// <summary>
		/// The three Resume atoms are separate instances whose text differs: this one ends in a
		/// space, ResumeNextAtom adds Next, and ResumeAtom is the bare word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeWithLabelAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume "  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeNextAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume Next"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume"  	);
		/// <summary>
		/// Holds the whole four-word phrase as a single atom rather than as a sequence of separate
		/// keyword atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnErrorResumeNextAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On Error Resume Next"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnErrorGotoAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On Error Goto"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EraseAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Erase"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("End"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsgBoxAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBox"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RaiseEventAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaiseEvent"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DelegateAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delegate"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Event"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sub"  	);
		/// <summary>
		/// A CharacterAtom rather than a StringAtom, so it holds one char; DotCharAtom below works
		/// the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreCharAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_'  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.'  	);
		/// <summary>
		/// Holds the literal text System.String.Empty as a string of characters; it is a different
		/// atom from EmptyStringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringEmptyAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArgAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Arg"  	);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArgParamArrayAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Arg-Paramarray"  	);
		/// <summary>
		/// EvaluatePrelude binds DeffIndentation to this shared instance, so reassigning the field
		/// before the prelude runs changes the value that binding starts with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(""  	);
		/// <summary>
		/// These three compounds start as null, and any code that reads one gets null until
		/// something assigns it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompoundOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompoundTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompoundThree = null;
	}


	/// <summary>
	/// Carries the registration steps for one environment. It derives from FileBase and declares no
	/// fields of its own, so everything it sets up lives in the env passed to its methods.
	/// </summary>
	[Serializable] 
	public class KeywordRegistrar : FileBase {

		/// <summary>
		/// Performs the whole setup against env in a fixed order and returns 1 once every step has
		/// run. There is no catch, so an exception from any step propagates to the caller, and env
		/// then holds only the definitions made before that step.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

			// Runs the prelude first and forces its Flowable result, so DeffIndentation and
			// EvalDepthFirst are bound and the Segment call has run before
			// IsGeneratingInternalReturnQuery is bound to Globals.FALSE on the next line.
			EvaluatePrelude(env,globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSyntaxSymbols.IsGeneratingInternalReturnQuery,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))).forceAllSolutions();
			// Each helper below takes a VbSyntaxSymbols member plus env and globals and returns a
			// value. forceAllSolutions is called on that value at once, so each step finishes
			// before the next starts. VbArgParamArray is handled here, before VbArg.
			PairForm.Define(VbSyntaxSymbols.VbArgParamArray,env,globals).forceAllSolutions();
			DefineForm.Define(VbSyntaxSymbols.VbArg,env,globals).forceAllSolutions();
			PatternConstructor.DefineConstructor(VbSyntaxSymbols.VbArgOptional,env,globals).forceAllSolutions();
			SyntaxPatternMatcher.DefineMatcher(VbSyntaxSymbols.VbEventDecl,env,globals).forceAllSolutions();
			QuadrupleConstructor.Define(VbSyntaxSymbols.VbDelegateDecl,env,globals).forceAllSolutions();
			ExecutionConstructor.Define(VbSyntaxSymbols.RaiseEvent,env,globals).forceAllSolutions();
			ConsSegmentConstructor.Define(VbSyntaxSymbols.VbMsgBox,env,globals).forceAllSolutions();
			// From here on, several helpers are called through Install, Create or Register instead
			// of Define, but every call still takes the same symbol, env and globals triple and is
			// forced straight away.
			NilMatchConstructor.Install(VbSyntaxSymbols.VbEnd,env,globals).forceAllSolutions();
			SegmentConstructor.Install(VbSyntaxSymbols.VbErase,env,globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new  TypeCheckProperty(env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new  UniqueValueProperty(env,globals))).forceAllSolutions();
			// The two On Error symbols come right after TypeCheckProperty and UniqueValueProperty,
			// which are constructed directly from env and globals rather than through a static
			// helper that takes a symbol.
			UnaryBindingConstructor.Install(VbSyntaxSymbols.VbOnErrorGoto,env,globals).forceAllSolutions();
			FlagConstructor.Install(VbSyntaxSymbols.VbOnErrorResumeNext,env,globals).forceAllSolutions();
			// Resume is passed to two helpers: this NullListTypeConstructor.Create, and
			// PairTypeConstructor.Create after ResumeNext. Both run against the same symbol, in
			// that order.
			NullListTypeConstructor.Create(VbSyntaxSymbols.Resume,env,globals).forceAllSolutions();
			NullTypeConstructor.Create(VbSyntaxSymbols.ResumeNext,env,globals).forceAllSolutions();
			PairTypeConstructor.Create(VbSyntaxSymbols.Resume,env,globals).forceAllSolutions();
			ObjectTypeConstructor.Create(VbSyntaxSymbols.VbGosub,env,globals).forceAllSolutions();
			SingleValueConstructor.Define(VbSyntaxSymbols.VbGoto,env,globals).forceAllSolutions();
			SingleArgConstructor.Define(VbSyntaxSymbols.VbHandleException,env,globals).forceAllSolutions();
			PairConstructor.Define(VbSyntaxSymbols.VbSetDateTime,env,globals).forceAllSolutions();
			TwoArgConstructor.Define(VbSyntaxSymbols.With,env,globals).forceAllSolutions();
			ConsConstructor.Define(VbSyntaxSymbols.ForElem,env,globals).forceAllSolutions();
			// ForEach follows ForElem and comes before ForControlMarker. SpliceForm and
			// InterleaveForm are then constructed directly with env and globals rather than
			// through a helper keyed by a symbol.
			PairSegmentPatternConstructor.Register(VbSyntaxSymbols.ForEach,env,globals).forceAllSolutions();
			PairSegmentTypeConstructor.Register(VbSyntaxSymbols.ForControlMarker,env,globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new  SpliceForm(env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new  InterleaveForm(env,globals))).forceAllSolutions();
			// The Exit symbols for For, Do, Function, Sub, the KeyPress variant and Property each
			// go to a different helper class, in the order written.
			AlternateTypeConstructor.Register(VbSyntaxSymbols.ExitFor,env,globals).forceAllSolutions();
			ConstantTypeConstructor.Register(VbSyntaxSymbols.ExitDo,env,globals).forceAllSolutions();
			NilTypeConstructor.Register(VbSyntaxSymbols.ExitFunction,env,globals).forceAllSolutions();
			ExpandConstructor.DefineExpand(VbSyntaxSymbols.ExitSub,env,globals).forceAllSolutions();
			ScanConstructor.DefineScan(VbSyntaxSymbols.ExitSubEventKeyPress,env,globals).forceAllSolutions();
			DefineConstructor.DefineDefinition(VbSyntaxSymbols.ExitProperty,env,globals).forceAllSolutions();
			// The last four steps cover VbStop, VbDefaultProp, VbProperty and VbInterfaceProp.
			// VbProperty goes through PreludeBinderThirtyTwo.InstallMatcher, and after it the
			// method returns.
			ResolveConstructor.DefineResolved(VbSyntaxSymbols.VbStop,env,globals).forceAllSolutions();
			ConsultConstructor.DefineFunctor(VbSyntaxSymbols.VbDefaultProp,env,globals).forceAllSolutions();
			PreludeBinderThirtyTwo.InstallMatcher(VbSyntaxSymbols.VbProperty,env,globals).forceAllSolutions();
			RecordConstructor.DefineConstructor(VbSyntaxSymbols.VbInterfaceProp,env,globals).forceAllSolutions();
			return 1;}

		/// <summary>
		/// Returns a Flowable without forcing it and leaves that to the caller, as initialize does.
		/// Apart from repeatedly forcing Compound.nil, it binds DeffIndentation to
		/// VisualBasicKeywordAtoms.EmptyStringAtom. It then binds EvalDepthFirst twice in a row,
		/// first with a RelationClosure built from 0 and then with one built from 1. Last, it
		/// applies the Segment binding to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePrelude(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Stays null until the final Segment call. If that lookup or apply throws, the
			// exception reaches the caller and no value is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSyntaxSymbols.DeffIndentation,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(VisualBasicKeywordAtoms.EmptyStringAtom))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSyntaxSymbols.EvalDepthFirst,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new  RelationClosure(0,env,globals)))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSyntaxSymbols.EvalDepthFirst,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new  RelationClosure(1,env,globals)))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Nothing in this file binds Segment, so env must already hold that binding when the
			// prelude runs. It is applied with Compound.nil as the first argument, a null Flowable
			// as the second, and globals.
			result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(VbSyntaxSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals)));
			// Whatever Segment's apply produced becomes the prelude's result. initialize forces
			// that result and then discards it.
			return result;}}

}
