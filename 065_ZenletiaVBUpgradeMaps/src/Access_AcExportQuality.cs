/*
 * Maps the Access AcExportQuality enum and its two members for the upgrade rule engine, with
 * holders for the symbols and string atoms the maps use. Each closure's apply checks that it got
 * exactly one argument and builds a Frame from it. It adjoins that frame to the environment it was
 * built with, then looks up functions by symbol and applies them to lists built with crossCons.
 * The enum closure ignores its argument and returns an extend of two epair entries,
 * ACTIVEXTOINTRINSIC and TYPEMAPS. The Print and Screen closures bind their argument to --expr and
 * hand it, with a target name, to standard-map.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps.Constants2;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
		/// <summary>
		/// Closure for the bare enum name; its result does not depend on the argument's value.
		/// </summary>
		[Serializable]
		public class Access_AcExportQuality : ClosureAtom
		{
			
		/// <summary>
		/// The environment given here goes to the base constructor; apply later adjoins its frame
		/// onto that base env.
		/// </summary>
		public Access_AcExportQuality( Environment env ): base( env ) 	 {}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals  )
		{
			// localEnv is still null when passed in, which is harmless because the validator never
			// reads its env parameter.
			Environment localEnv = null;
			Flowable rc = ValidateSingleArgument(args, localEnv, globals);
			// The empty stream is a sentinel compared by reference: an empty argument list or one
			// with two or more elements lands here and throws instead of yielding a map.
			if( rc == KStream.theEmptyStream )
			{
				throw new Exception( "Map out the language" );
			}
			
			// Symbol lookups below resolve through this adjoined environment, so names the
			// validator does not bind come from the captured env.
			localEnv = env.adjoin( (Frame) rc.getHead() );
			
			// Builds (extend (epair ACTIVEXTOINTRINSIC X) (epair TYPEMAPS Y)), where X and Y come
			// from MUtils.the_sexecuting on sc+class-ref-str and on sc+constructor, each paired
			// with the *helpers* value and applied to the one-element list ("AcExportQuality").
			// The first ?? builds that list and stores it in LiteralStrings, so the second use,
			// and every later call, reuses the same Compound.
			return localEnv.lookupVariable( KeywordSymbols.ExtendSymbol ) // extend
			.apply( localEnv.lookupVariable( KeywordSymbols.EpairSymbol ) // epair
			.apply( LiteralStrings.ActiveXToIntrinsicName // ACTIVEXTOINTRINSIC
				.crossCons( MUtils.the_sexecuting( KeywordSymbols.ScClassRefStrSymbol, localEnv.lookupVariable( KeywordSymbols.HelpersSymbol ))// sc+class-ref-str // *helpers*
					.apply( LiteralStrings.ExportQualityCompound ?? (LiteralStrings.ExportQualityCompound = new Compound( LiteralStrings.ExportQualityName, Compound.nil )), null, globals )
					.crossCons( Compound.nil)), null, globals)
				.crossCons( localEnv.lookupVariable( KeywordSymbols.EpairSymbol ) // epair
			.apply( LiteralStrings.TypeMapsName // TYPEMAPS
				.crossCons( MUtils.the_sexecuting( KeywordSymbols.ScConstructorSymbol, localEnv.lookupVariable( KeywordSymbols.HelpersSymbol ))// sc+constructor // *helpers*
					.apply( LiteralStrings.ExportQualityCompound ?? (LiteralStrings.ExportQualityCompound = new Compound( LiteralStrings.ExportQualityName, Compound.nil )), null, globals )
					.crossCons( Compound.nil)), null, globals)
				.crossCons( Compound.nil)), null, globals);
		}
			
		/// <summary>
		/// Accepts exactly one argument but binds nothing, returning an empty PairFrame; for (a) it
		/// returns that frame and for () or (a b) the empty stream. The env and globals parameters
		/// are not read.
		/// </summary>
		public Flowable ValidateSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame args = PairFrame.nil;
			// A non-nil list whose cdr is nil has exactly one element.
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return args;
			}
			return KStream.theEmptyStream;
		}
		}	
		/// <summary>
		/// Closure for AcExportQuality.acExportQualityPrint; it rewrites its single argument
		/// through standard-map toward the helper constant's full name.
		/// </summary>
		[Serializable]
		public class Access_AcExportQuality_acExportQualityPrint : ClosureAtom
		{
			
		public Access_AcExportQuality_acExportQualityPrint( Environment env ): base( env ) 	 {}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals  )
		{
			Environment localEnv = null;
			// Unlike the enum closure, this validator binds the argument, so --expr is defined in
			// localEnv afterwards.
			Flowable rc = BindExpressionArgument(args, localEnv, globals);
			if( rc == KStream.theEmptyStream )
			{
				throw new Exception( "Map out the language" );
			}
			
			// Adjoining puts the --expr binding in front, so the lookup below finds the argument
			// just bound.
			localEnv = env.adjoin( (Frame) rc.getHead() );
			
			// Calls standard-map with the two-element list (expr
			// "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint").
			return localEnv.lookupVariable( KeywordSymbols.StandardMapSymbol ) // standard-map
			.apply( localEnv.lookupVariable( KeywordSymbols.ExprSymbol ) // --expr
				.crossCons( LiteralStrings.ExportQualityPrintName // UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint
				.crossCons( Compound.nil)), null, globals);
		}
			
		/// <summary>
		/// Returns a frame with --expr bound to the only list element, or the empty stream when the
		/// list does not have exactly one element.
		/// </summary>
		public Flowable BindExpressionArgument(Compound exp, Environment env, Globals globals)
		{
			Frame args = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				// addBinding's result is assigned back before returning, so the returned frame is
				// the one with the binding.
				args = args.addBinding( new Binding( KeywordSymbols.ExprSymbol, exp.car ) );
				return args;
			}
			return KStream.theEmptyStream;
		}
		}	
		/// <summary>
		/// Closure for AcExportQuality.acExportQualityScreen; it matches the Print closure except
		/// for the target name.
		/// </summary>
		[Serializable]
		public class Access_AcExportQuality_acExportQualityScreen : ClosureAtom
		{
			
		public Access_AcExportQuality_acExportQualityScreen( Environment env ): base( env ) 	 {}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals  )
		{
			Environment localEnv = null;
			// A wrong argument count makes the empty-stream check below throw, as in the other
			// closures.
			Flowable rc = BindExpressionArgument(args, localEnv, globals);
			if( rc == KStream.theEmptyStream )
			{
				throw new Exception( "Map out the language" );
			}
			
			localEnv = env.adjoin( (Frame) rc.getHead() );
			
			// Calls standard-map with (expr
			// "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen").
			return localEnv.lookupVariable( KeywordSymbols.StandardMapSymbol ) // standard-map
			.apply( localEnv.lookupVariable( KeywordSymbols.ExprSymbol ) // --expr
				.crossCons( LiteralStrings.ExportQualityScreenName // UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen
				.crossCons( Compound.nil)), null, globals);
		}
			
		/// <summary>
		/// Same one-argument rule and --expr binding as the Print closure's binder.
		/// </summary>
		public Flowable BindExpressionArgument(Compound exp, Environment env, Globals globals)
		{
			Frame args = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				// The argument is bound as it stands: exp.car is stored without being evaluated
				// here.
				args = args.addBinding( new Binding( KeywordSymbols.ExprSymbol, exp.car ) );
				return args;
			}
			return KStream.theEmptyStream;
		}
		}	
		}
namespace Zenletia.VBUpgrade.Maps.Constants2
{
		/// <summary>
		/// Symbols come from SymbolTable.getSymbol when the class is initialized, and the closures
		/// use them as keys for lookupVariable and as binding names.
		/// </summary>
		[Serializable]
		public class KeywordSymbols {
		public static SymbolAtom StandardMapSymbol = SymbolTable.getSymbol( "standard-map" );
		/// <summary>
		/// The binders use this symbol to store the argument and apply reads it back, so both sides
		/// must use the same field.
		/// </summary>
		public static SymbolAtom ExprSymbol = SymbolTable.getSymbol( "--expr" );
		public static SymbolAtom ScConstructorSymbol = SymbolTable.getSymbol( "sc+constructor" );
		public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol( "*helpers*" );
		public static SymbolAtom ScClassRefStrSymbol = SymbolTable.getSymbol( "sc+class-ref-str" );
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol( "epair" );
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol( "extend" );
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol( "segment" );
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol( "callxoperator" );
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol( "original-structure" );
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol( "functor" );
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol( "rest" );
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol( "map-segment" );
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol( "new-rest" );
		public static SymbolAtom XSymbol = SymbolTable.getSymbol( "x" );
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol( "eval" );
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol( "result" );
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol( "eval-depth-first" );
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol( "*deff-identation*" );
	}
	
		/// <summary>
		/// String atoms used as map targets and epair keys, plus Compound fields that start null
		/// and serve as caches.
		/// </summary>
		[Serializable]
		public class LiteralStrings {
		/// <summary>
		/// Filled on first use by the enum closure's ?? expression; once set it stays for the rest
		/// of the run.
		/// </summary>
		public static Compound ExportQualityCompound = null;
		public static Compound CompoundCacheTwo = null;
		public static Compound CompoundCacheThree = null;
		public static Compound CompoundCacheFour = null;
		public static Compound CompoundCacheFive = null;
		/// <summary>
		/// Target name that the Screen closure passes to standard-map.
		/// </summary>
		public static StringAtom ExportQualityScreenName = new StringAtom( "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen" );
		public static StringAtom ExportQualityPrintName = new StringAtom( "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint" );
		public static StringAtom ExportQualityName = new StringAtom( "AcExportQuality" );
		public static StringAtom AcLinkTransferTypeName = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink" );
		public static StringAtom AcExportTransferTypeName = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport" );
		public static StringAtom AcImportTransferTypeName = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport" );
		public static StringAtom AcDataTransferTypeName = new StringAtom( "AcDataTransferType" );
		public static StringAtom AcDataFunctionName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction" );
		public static StringAtom AcDataStoredProcedureName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure" );
		public static StringAtom AcDataServerViewName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView" );
		public static StringAtom AcDataReportName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataReport" );
		public static StringAtom AcDataFormName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataForm" );
		public static StringAtom AcDataQueryName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery" );
		public static StringAtom AcDataTableName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataTable" );
		public static StringAtom AcActiveDataObjectName = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject" );
		public static StringAtom AcDataObjectTypeName = new StringAtom( "AcDataObjectType" );
		public static StringAtom AcSaveNoName = new StringAtom( "UpgradeHelpers.Gui.AcCloseSave.AcSaveNo" );
		public static StringAtom AcSaveYesName = new StringAtom( "UpgradeHelpers.Gui.AcCloseSave.AcSaveYes" );
		public static StringAtom AcWindowNormalName = new StringAtom( "UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal" );
		public static StringAtom AcCloseSaveName = new StringAtom( "AcCloseSave" );
		public static StringAtom AcDataErrContinueName = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue" );
		public static StringAtom AcMenuVer70Name = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcMenuVer70" );
		public static StringAtom AcRecordsMenuName = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu" );
		public static StringAtom AcSaveRecordName = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcSaveRecord" );
		public static StringAtom AcEditMenuName = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcEditMenu" );
		public static StringAtom AcFormBarName = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcFormBar" );
		public static StringAtom TypeMapsName = new StringAtom( "TYPEMAPS" );
		public static StringAtom AccessConstantsName = new StringAtom( "AccessConstants" );
		public static StringAtom ActiveXToIntrinsicName = new StringAtom( "ACTIVEXTOINTRINSIC" );
		public static StringAtom EmptyString = new StringAtom( "" );
	}
	
	}
