/*
 * Maps a single-argument Kablok call onto the standard-map routine with a fixed PDF format name,
 * and holds the string and symbol atoms that such map closures read.
 * Access_AcFormat_acFormatPDF.apply uses BuildExprFrame to check that exactly one argument arrived
 * and to bind it as --expr. It then adjoins that frame to the closure's captured environment,
 * looks up standard-map there, and applies it to the argument plus AcFormatPdfName. ConstantNames
 * holds fully qualified target names as StringAtoms, and SymbolAtoms holds symbols obtained from
 * SymbolTable.getSymbol. Both are public static fields shared by every reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom whose result is whatever standard-map returns for the caller's one expression
	/// paired with the PDF format name. Because only --expr is bound locally, standard-map has to
	/// be reachable from the environment handed to the constructor.
	/// </summary>
	[Serializable]
	public class Access_AcFormat_acFormatPDF: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_AcFormat_acFormatPDF(Environment env):base(env)
		{
		}
		/// <summary>
		/// Only args is read; exp is ignored. Example: with args (e), the frame is {--expr: e}, and
		/// the result is standard-map applied to the list (e
		/// "UpgradeHelpers.Gui.AcFormat.AcFormatPDF") with a null exp. An empty list, or a list of
		/// two or more elements, throws instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	Environment env = null;
	// BuildExprFrame returns either a frame or theEmptyStream, which marks a failed arity check;
	// the local env is still null at this point.
	Flowable myFoldingVariable = this.BuildExprFrame(args, env, globals) ; 
	// This is a reference comparison with the shared empty-stream instance, so any wrong arity
	// ends the call with an Exception rather than a value.
	if(myFoldingVariable == KStream.theEmptyStream) 
	{
	throw new Exception("Map out the language");	}
		// The argument frame is adjoined to the closure's own environment, so --expr resolves to
		// the caller's argument while standard-map comes from the captured bindings.
		env = this.env.adjoin((Frame) myFoldingVariable.getHead());
	// The argument list is consed from the right: the PDF name becomes (name), then the looked-up
	// --expr value is put in front, giving (value name), which standard-map receives as its
	// arguments.
	return(env.lookupVariable(AccessNameTables.SymbolAtoms.StandardMapSymbol).apply(env.lookupVariable(AccessNameTables.SymbolAtoms.ExprSymbol).crossCons(((Sexp) AccessNameTables.ConstantNames.AcFormatPdfName).crossCons(Compound.nil)), null, globals));
		}
	/// <summary>
	/// Accepts only a one-element list. An empty list fails the first test, and a list such as (a
	/// b) fails the cdr test, so both return theEmptyStream.
	/// </summary>
	public Flowable BuildExprFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	// Starts from the empty pair frame and keeps the frame that addBinding returns, so the result
	// carries the new binding.
	Frame m = PairFrame.nil;
	if((exp != Compound.nil && (exp.cdr == Compound.nil)))
	{
	// The single element is stored under --expr, the same symbol apply later looks up in the
	// adjoined environment.
	m = m.addBinding(new Binding(AccessNameTables.SymbolAtoms.ExprSymbol, exp.car));
	return(m);
	}
	else
	{
	// The failure signal that apply detects by reference comparison.
	return KStream.theEmptyStream;
	}
		}
	}
}
namespace Zenletia.VBUpgrade.Maps.AccessNameTables
{
	/// <summary>
	/// Static StringAtoms naming replacement targets. The entries are fully qualified enumeration
	/// member names grouped by enumeration, each group followed by that enumeration's short name,
	/// plus keyword names such as TYPEMAPS and ACTIVEXTOINTRINSIC. The fields are public and
	/// non-readonly, so an assignment anywhere changes them for every map that reads them.
	/// </summary>
	[Serializable]
	public class ConstantNames
	{
	public ConstantNames()
	{
	}
	/// <summary>
	/// Cache slots for prebuilt argument lists. Each starts as null and nothing in this class
	/// assigns one.
	/// </summary>
	public static Compound CachedCompoundA = null;
	public static Compound CachedFlagsCompound = null;
	public static Compound CachedCompoundB = null;
	public static Compound CachedCompoundC = null;
	public static Compound CachedCompoundD = null;
	public static Compound CachedCompoundE = null;
	public static Compound CachedCompoundF = null;
	public static Compound CachedCompoundG = null;
	public static Compound CachedCompoundH = null;
	/// <summary>
	/// acFormatPDF.apply passes this as the second element of the list given to standard-map.
	/// </summary>
	public static StringAtom AcFormatPdfName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
	public static StringAtom AcFormatXpsName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
	public static StringAtom AcFormatXlsxName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
	public static StringAtom AcFormatXlsbName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
	public static StringAtom AcFormatXlsName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
	public static StringAtom AcFormatTxtName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
	public static StringAtom AcFormatSnpName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
	public static StringAtom AcFormatRtfName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
	public static StringAtom AcFormatHtmlName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
	/// <summary>
	/// The short enumeration name, kept separate from the qualified member names listed above it.
	/// </summary>
	public static StringAtom AcFormatEnumName = new StringAtom("AcFormat");
	public static StringAtom AcExportAllTableAndFieldProperties2Name = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
	public static StringAtom AcPersistReportMlName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
	public static StringAtom AcLiveReportSourceName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
	public static StringAtom AcRunFromServerName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
	public static StringAtom AcExcludePrimaryKeyAndIndexesName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
	public static StringAtom AcEmbedSchemaName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
	/// <summary>
	/// The enumeration name for the XML export flags group, separate from the qualified flag member
	/// names above.
	/// </summary>
	public static StringAtom AcExportXmlOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");
	public static StringAtom AcExportFunctionName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
	public static StringAtom AcExportStoredProcedureName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
	public static StringAtom AcExportServerViewName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
	public static StringAtom AcExportReportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
	public static StringAtom AcExportFormName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
	public static StringAtom AcExportQueryName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
	public static StringAtom AcExportTableName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
	public static StringAtom AcExportXmlObjectTypeName = new StringAtom("AcExportXMLObjectType");
	public static StringAtom AcUtf16Name = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
	public static StringAtom AcUtf8Name = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
	public static StringAtom AcExportXmlEncodingName = new StringAtom("AcExportXMLEncoding");
	public static StringAtom AcExportQualityScreenName = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
	public static StringAtom AcExportQualityPrintName = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
	public static StringAtom AcExportQualityName = new StringAtom("AcExportQuality");
	public static StringAtom AcLinkName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
	public static StringAtom AcExportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
	public static StringAtom AcImportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
	public static StringAtom AcDataTransferTypeName = new StringAtom("AcDataTransferType");
	public static StringAtom AcDataFunctionName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
	public static StringAtom AcDataStoredProcedureName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
	public static StringAtom AcDataServerViewName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
	public static StringAtom AcDataReportName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
	public static StringAtom AcDataFormName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
	public static StringAtom AcDataQueryName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
	public static StringAtom AcDataTableName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
	public static StringAtom AcActiveDataObjectName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
	public static StringAtom AcDataObjectTypeName = new StringAtom("AcDataObjectType");
	public static StringAtom AcSaveNoName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
	public static StringAtom AcSaveYesName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
	public static StringAtom AcWindowNormalName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
	public static StringAtom AcCloseSaveName = new StringAtom("AcCloseSave");
	public static StringAtom AcDataErrContinueName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
	public static StringAtom AcMenuVer70Name = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
	public static StringAtom AcRecordsMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
	public static StringAtom AcSaveRecordName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
	public static StringAtom AcEditMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
	public static StringAtom AcFormBarName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
	/// <summary>
	/// A bare keyword rather than a qualified name; it is used as the tag of a constructor call.
	/// </summary>
	public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
	public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");
	public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
	public static StringAtom EmptyStringName = new StringAtom("");
}
	/// <summary>
	/// Symbols fetched once through SymbolTable.getSymbol when the class initializes. The map
	/// closures use them as keys for environment lookups and frame bindings, so each string here
	/// must match the name bound in the Kablok environment.
	/// </summary>
	[Serializable]
	public class SymbolAtoms
	{
	public SymbolAtoms()
	{
	}
	/// <summary>
	/// The mapping routine that acFormatPDF.apply finds in its captured environment and calls.
	/// </summary>
	public static SymbolAtom StandardMapSymbol = SymbolTable.getSymbol("standard-map");
	/// <summary>
	/// BuildExprFrame binds this symbol and apply reads it back, so both sides depend on this one
	/// field.
	/// </summary>
	public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("--expr");
	public static SymbolAtom ScConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
	public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
	public static SymbolAtom ScClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
	public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
	public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
	public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
	public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
	public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
	public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
	public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
	public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
	public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
	public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
	public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
	public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
