using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	using SymbolTables;
	/// <summary>
	/// Maps the Access data object type constant for functions.
	/// </summary>
	[Serializable]
	public class Access_AcDataObjectType_acDataFunction : ClosureAtom
	{
		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="env">Compilation environment</param>
		public Access_AcDataObjectType_acDataFunction( Environment env ) : base( env ) {
		}
		
		/// <summary>
		///  Execution method.
		/// </summary>
		/// <param name="args">Function's arguments</param>
		/// <param name="exp">Full expression</param>
		/// <param name="globals">Global settings of the evaluator</param>
		/// <returns>Result of the execution</returns>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			// bind the current environment, the execution one, to null
			Environment exec_env = null;
			// discriminate separately over the first (1) parameter set of this closure
			Flowable a1 = this.BindSingleArgument(args, exec_env, globals);
			// The empty stream is the "no match" signal from the binder, so any argument count
			// other than one ends here with an exception instead of producing a mapping.
			if (a1 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// The new environment extends the closure's captured env with the single-binding
			// frame. exec_env stays null until this point, so the binder must not rely on it.
			exec_env = env.adjoin((Frame)a1.getHead());
			// Calls standard-map with (expr name), where name is the helper path string for
			// AcDataFunction. For example, an argument x becomes (standard-map x
			// "UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction").
			return exec_env.lookupVariable(MapSymbols.StandardMap).apply( exec_env.lookupVariable(MapSymbols.ExprSymbol).crossCons( ((Sexp)MapConstants.AcDataFunctionName).crossCons( (Flowable) Compound.nil ) ), null, globals );
		} 

		/// <summary>
		/// Parameter 1 : (expr & nil)
		/// </summary>
		public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals ) {
			Frame frame = PairFrame.nil;
			// Matches only a one-element argument list: args must be non-empty and its tail must
			// be nil. For (x) the frame binds --expr to x; for () or (x y) the result is the empty
			// stream.
			if ( (exp != Compound.nil && exp.cdr == Compound.nil) ) {
				frame = frame.addBinding( new Binding(MapSymbols.ExprSymbol, (Flowable) exp.car) );
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

	}

}
namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
	/// <summary>
	/// Symbols are obtained through SymbolTable.getSymbol when the class is first used, and callers
	/// compare the same shared atoms.
	/// </summary>
	[Serializable]
	public class MapSymbols {
		static public SymbolAtom StandardMap = SymbolTable.getSymbol("standard-map");
		static public SymbolAtom ExprSymbol = SymbolTable.getSymbol("--expr");
		static public SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
		static public SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
		static public SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
		static public SymbolAtom EPair = SymbolTable.getSymbol("epair");
		static public SymbolAtom Extend = SymbolTable.getSymbol("extend");
		static public SymbolAtom Segment = SymbolTable.getSymbol("segment");
		static public SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		static public SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		static public SymbolAtom Functor = SymbolTable.getSymbol("functor");
		static public SymbolAtom Rest = SymbolTable.getSymbol("rest");
		static public SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		static public SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		static public SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		static public SymbolAtom Eval = SymbolTable.getSymbol("eval");
		static public SymbolAtom Result = SymbolTable.getSymbol("result");
		static public SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		static public SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// Shared static values. The mapped target names are fixed helper paths that the rewriting
	/// engine emits verbatim into the generated code.
	/// </summary>
	[Serializable]
	public class MapConstants {
		/// <summary>
		/// These three compounds start out null; no code here assigns them.
		/// </summary>
		static public Compound PendingCompound;
		static public Compound CachedCompound;
		static public Compound EmptyCompound;
		static public StringAtom AcDataFunctionName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		static public StringAtom AcDataStoredProcedureName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		static public StringAtom AcDataServerViewName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		static public StringAtom AcDataReportName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		static public StringAtom AcDataFormName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		static public StringAtom AcDataQueryName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		static public StringAtom AcDataTableName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		static public StringAtom AcActiveDataObjectName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		static public StringAtom AcDataObjectTypeName = new StringAtom("AcDataObjectType");
		static public StringAtom AcSaveNoName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		static public StringAtom AcSaveYesName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		static public StringAtom AcWindowNormalName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		static public StringAtom AcCloseSaveName = new StringAtom("AcCloseSave");
		static public StringAtom AcDataErrContinueName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		static public StringAtom AcMenuVer70Name = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		static public StringAtom AcRecordsMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		static public StringAtom AcSaveRecordName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		static public StringAtom AcEditMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		static public StringAtom AcFormBarName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		static public StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		static public StringAtom AccessConstantsName = new StringAtom("AccessConstants");
		static public StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		static public StringAtom EmptyText = new StringAtom("");
	}

}
namespace Zenletia.VBUpgrade.Maps
{
	using AccessConstants;
	/// <summary>
	/// Registers the Access close/save constants type.
	/// </summary>
	[Serializable]
	public class Access_AcCloseSave : ClosureAtom
	{
		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="env">Compilation environment</param>
		public Access_AcCloseSave( Environment env ) : base( env ) {
		}
		
		/// <summary>
		///  Execution method.
		/// </summary>
		/// <param name="args">Function's arguments</param>
		/// <param name="exp">Full expression</param>
		/// <param name="globals">Global settings of the evaluator</param>
		/// <returns>Result of the execution</returns>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			// bind the current environment, the execution one, to null
			Environment exec_env = null;
			// discriminate separately over the first (1) parameter set of this closure
			Flowable a1 = this.SingleArgumentNoBindings(args, exec_env, globals);
			// Same no-match rule as the other closures: any argument count other than one throws.
			if (a1 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// The adjoined frame is empty, so exec_env exposes only what the captured env already
			// defines.
			exec_env = env.adjoin((Frame)a1.getHead());
			// extending function
			Flowable extend = exec_env.lookupVariable(ParserSymbols.ExtendSymbol);
			// pairing function
			Flowable epair = exec_env.lookupVariable(ParserSymbols.EpairSymbol);
			// The class-ref function is taken from the *helpers* value through
			// MUtils.the_sexecuting rather than looked up directly in the environment.
			Flowable classRefStr = MUtils.the_sexecuting(ParserSymbols.ScClassRefStrSymbol, exec_env.lookupVariable(ParserSymbols.HelpersSymbol));
			// ReturnCompound is a lazily built static shared by every call and both helper calls
			// below; it is created once as the one-element list holding CloseSaveTypeName and
			// reused afterwards, so the helpers must not alter it.
			if (AccessConstantNames.ReturnCompound == null) {
				AccessConstantNames.ReturnCompound = new Compound((Sexp)AccessConstantNames.CloseSaveTypeName, (Compound)Compound.nil);
			}
			// Builds the first pair, keyed by ActiveXToIntrinsicKey, whose value is the class
			// reference string produced by the helpers' sc+class-ref-str for the close/save type
			// name.
			Flowable intrinsicPair = epair.apply( ((Sexp)AccessConstantNames.ActiveXToIntrinsicKey).crossCons( classRefStr.apply( AccessConstantNames.ReturnCompound, null, globals ).crossCons( (Flowable) Compound.nil ) ), null, globals );
			// A second lookup of the same epair function as above; the pair keyed by TypeMapsKey
			// is built from it below.
			Flowable typeMapPair = exec_env.lookupVariable(ParserSymbols.EpairSymbol);
			Flowable constructor = MUtils.the_sexecuting(ParserSymbols.ScConstructorSymbol, exec_env.lookupVariable(ParserSymbols.HelpersSymbol));
			// This second check never fires in practice, because the check above has already set
			// ReturnCompound; the constructor call below therefore receives the same list as the
			// class-ref call.
			if (AccessConstantNames.ReturnCompound == null) {
				AccessConstantNames.ReturnCompound = new Compound((Sexp)AccessConstantNames.CloseSaveTypeName, (Compound)Compound.nil);
			}
			// Extends with a two-element list: the ActiveXToIntrinsic pair first, then the
			// TYPEMAPS pair whose value is the helpers' constructor result for the same type name.
			// Both pairs are evaluated before extend runs, so any error from the helpers surfaces
			// here.
			return extend.apply( intrinsicPair.crossCons( typeMapPair.apply( ((Sexp)AccessConstantNames.TypeMapsKey).crossCons( constructor.apply( AccessConstantNames.ReturnCompound, null, globals ).crossCons( (Flowable) Compound.nil ) ), null, globals ).crossCons( (Flowable) Compound.nil ) ), null, globals );
		} 

		/// <summary>
		/// Parameter 1 : (expr & nil)
		/// </summary>
		public Flowable SingleArgumentNoBindings( Compound exp, Environment env, Globals globals ) {
			Frame frame = PairFrame.nil;
			// A list with one element passes; an empty list or two or more elements fall through
			// to the empty stream.
			if ( (exp != Compound.nil && exp.cdr == Compound.nil) ) {
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

	}

	/// <summary>
	/// Maps the Access close/save constant for a normal window.
	/// </summary>
	[Serializable]
	public class Access_AcCloseSave_acWindowNormal : ClosureAtom
	{
		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="env">Compilation environment</param>
		public Access_AcCloseSave_acWindowNormal( Environment env ) : base( env ) {
		}
		
		/// <summary>
		///  Execution method.
		/// </summary>
		/// <param name="args">Function's arguments</param>
		/// <param name="exp">Full expression</param>
		/// <param name="globals">Global settings of the evaluator</param>
		/// <returns>Result of the execution</returns>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			// bind the current environment, the execution one, to null
			Environment exec_env = null;
			// discriminate separately over the first (1) parameter set of this closure
			Flowable a1 = this.BindSingleArgument(args, exec_env, globals);
			// Any argument count other than one throws here before any lookup is done.
			if (a1 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// Adjoining makes --expr visible to the lookups that follow; without it, the
			// ExprSymbol lookup would miss the argument.
			exec_env = env.adjoin((Frame)a1.getHead());
			// bound argument
			Flowable expr = exec_env.lookupVariable(ParserSymbols.ExprSymbol);
			// mapping function
			Flowable standardMap = exec_env.lookupVariable(ParserSymbols.StandardMapSymbol);
			// Calls standard-map with the argument and the WindowNormalName target, as a
			// two-element list (expr name).
			return standardMap.apply( expr.crossCons( ((Sexp)AccessConstantNames.WindowNormalName).crossCons( (Flowable) Compound.nil ) ), null, globals );
		} 

		/// <summary>
		/// Parameter 1 : (expr & nil)
		/// </summary>
		public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals ) {
			Frame frame = PairFrame.nil;
			if ( (exp != Compound.nil && exp.cdr == Compound.nil) ) {
				frame = frame.addBinding( new Binding(ParserSymbols.ExprSymbol, (Flowable) exp.car) );
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

	}

	/// <summary>
	/// Maps the Access close/save constant for saving.
	/// </summary>
	[Serializable]
	public class Access_AcCloseSave_acSaveYes : ClosureAtom
	{
		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="env">Compilation environment</param>
		public Access_AcCloseSave_acSaveYes( Environment env ) : base( env ) {
		}
		
		/// <summary>
		///  Execution method.
		/// </summary>
		/// <param name="args">Function's arguments</param>
		/// <param name="exp">Full expression</param>
		/// <param name="globals">Global settings of the evaluator</param>
		/// <returns>Result of the execution</returns>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			// bind the current environment, the execution one, to null
			Environment exec_env = null;
			// discriminate separately over the first (1) parameter set of this closure
			Flowable a1 = this.BindSingleArgument(args, exec_env, globals);
			// Any argument count other than one throws here before any lookup is done.
			if (a1 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			exec_env = env.adjoin((Frame)a1.getHead());
			// bound argument
			Flowable expr = exec_env.lookupVariable(ParserSymbols.ExprSymbol);
			// mapping function
			Flowable standardMap = exec_env.lookupVariable(ParserSymbols.StandardMapSymbol);
			// Calls standard-map with the argument and the CloseSaveYesName target.
			return standardMap.apply( expr.crossCons( ((Sexp)AccessConstantNames.CloseSaveYesName).crossCons( (Flowable) Compound.nil ) ), null, globals );
		} 

		/// <summary>
		/// Parameter 1 : (expr & nil)
		/// </summary>
		public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals ) {
			Frame frame = PairFrame.nil;
			if ( (exp != Compound.nil && exp.cdr == Compound.nil) ) {
				frame = frame.addBinding( new Binding(ParserSymbols.ExprSymbol, (Flowable) exp.car) );
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

	}

	/// <summary>
	/// Maps the Access close/save constant for not saving.
	/// </summary>
	[Serializable]
	public class Access_AcCloseSave_acSaveNo : ClosureAtom
	{
		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="env">Compilation environment</param>
		public Access_AcCloseSave_acSaveNo( Environment env ) : base( env ) {
		}
		
		/// <summary>
		///  Execution method.
		/// </summary>
		/// <param name="args">Function's arguments</param>
		/// <param name="exp">Full expression</param>
		/// <param name="globals">Global settings of the evaluator</param>
		/// <returns>Result of the execution</returns>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			// bind the current environment, the execution one, to null
			Environment exec_env = null;
			// discriminate separately over the first (1) parameter set of this closure
			Flowable a1 = this.BindSingleArgument(args, exec_env, globals);
			// Any argument count other than one throws here before any lookup is done.
			if (a1 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			exec_env = env.adjoin((Frame)a1.getHead());
			// bound argument
			Flowable expr = exec_env.lookupVariable(ParserSymbols.ExprSymbol);
			// mapping function
			Flowable standardMap = exec_env.lookupVariable(ParserSymbols.StandardMapSymbol);
			// Calls standard-map with the argument and the CloseSaveNoName target.
			return standardMap.apply( expr.crossCons( ((Sexp)AccessConstantNames.CloseSaveNoName).crossCons( (Flowable) Compound.nil ) ), null, globals );
		} 

		/// <summary>
		/// Parameter 1 : (expr & nil)
		/// </summary>
		public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals ) {
			Frame frame = PairFrame.nil;
			if ( (exp != Compound.nil && exp.cdr == Compound.nil) ) {
				frame = frame.addBinding( new Binding(ParserSymbols.ExprSymbol, (Flowable) exp.car) );
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

	}

}
