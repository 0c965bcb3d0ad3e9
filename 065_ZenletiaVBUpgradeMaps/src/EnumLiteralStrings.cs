/*
 * Holds the interned symbols and the constant string atoms that the mapping closures give to the
 * Kablok evaluator. SymbolNames fetches each symbol from the runtime symbol table by its text.
 * EnumLiteralStrings wraps each fixed text in a StringAtom. Both do this in static field
 * initializers that run when their type is initialized. The AcExportXMLObjectType closures read
 * StandardMapSymbol, ExprSymbol and four of the name atoms straight from these static fields, so
 * renaming or reassigning one of those fields changes what the closures bind, look up or pass.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
namespace AccessExportMappings
{
// Symbols and Literals needed for this program
	[System.Serializable] public class SymbolNames
	{
	/// <summary>
	/// Every closure looks up this name and applies the value it finds. The closures themselves
	/// bind only --expr, so standard-map must already be bound in the environment a closure was
	/// constructed with.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-map");	
	/// <summary>
	/// Each Build...ArgumentFrame method binds the single call argument under this key, and apply
	/// reads it back under the same key. Both sides use this one field, so pointing either side at
	/// another symbol would break the lookup in apply.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");	
	/// <summary>
	/// The plus sign is part of the symbol text passed to getSymbol. A name spelled differently,
	/// even only in its punctuation, asks the symbol table for a different text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");	
	/// <summary>
	/// The asterisks are part of the symbol text, not markup; the same holds for
	/// DeffIdentationSymbol further down.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");	
	/// <summary>
	/// Like every field in SymbolNames, this one is public and static but not readonly. Assigning
	/// it anywhere replaces the atom for every later reader in the process.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");	
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");	
	/// <summary>
	/// getSymbol receives this text exactly as spelled here, so any code that looks the symbol up
	/// by text must use the same spelling.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");	
		/// <summary>
		/// All members are static, so an instance made through this constructor carries no state of
		/// its own.
		/// </summary>
		public SymbolNames(){}
	}
	
// Constant values used as literals along the source
	[System.Serializable] public class EnumLiteralStrings
	{
	/// <summary>
	/// The seven compound slots are initialized to null and get no other value in this file. Code
	/// reading one gets null unless something assigns it first.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundA = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundB = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundC = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundD = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundE = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundF = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCompoundG = null;
	/// <summary>
	/// Each member atom holds the full dotted path of namespace, enumeration and member.
	/// Access_AcExportXMLObjectType_acExportFunction passes this atom as the second element of the
	/// list it gives to standard-map.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
	/// <summary>
	/// The stored-procedure closure passes this atom in the same position.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
	/// <summary>
	/// The server-view closure passes this atom in the same position.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
	/// <summary>
	/// The report closure passes this atom, so an argument e reaches standard-map as the list (e,
	/// this atom).
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
	/// <summary>
	/// Form, query and table complete the AcExportXMLObjectType group with the same path pattern.
	/// No closure in the AcExportXMLObjectType file reads these three.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
	/// <summary>
	/// Groups of member atoms here end with an atom holding only the bare enumeration name, without
	/// a namespace. This one closes the seven AcExportXMLObjectType members above it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXMLObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");
	/// <summary>
	/// The encoding members sit under UpgradeHelpers.DB.Access.Enumerations, like the export object
	/// types. The quality, data object, close-save and AccessConstants groups below sit under
	/// UpgradeHelpers.Gui, so a copied path must keep its own group's namespace.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcUtf16EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcUtf8EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXMLEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");
	/// <summary>
	/// The quality group has two member atoms, followed by the bare AcExportQuality name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityScreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityPrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");
	/// <summary>
	/// The transfer types go back to the DB.Access.Enumerations namespace: three member atoms, then
	/// the bare AcDataTransferType name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferLinkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferExportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferImportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");
	/// <summary>
	/// The AcDataObjectType group holds eight member atoms under UpgradeHelpers.Gui, including
	/// AcActiveDataObject, before its bare name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcActiveDataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");
	/// <summary>
	/// The close-save group has three member atoms, all under the UpgradeHelpers.Gui.AcCloseSave
	/// path, followed by its bare name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveNoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveYesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcCloseSaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");
	/// <summary>
	/// The AccessConstants group has six member atoms under UpgradeHelpers.Gui.AccessConstants. Its
	/// bare AccessConstants name comes after TypeMapsName, not directly after the members.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataErrContinueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcMenuVer70Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRecordsMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveRecordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcEditMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
	/// <summary>
	/// TYPEMAPS and ACTIVEXTOINTRINSIC follow neither the dotted member pattern nor the bare-name
	/// pattern of the groups. They are kept in the exact upper case written here.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");	
		/// <summary>
		/// Like SymbolNames, this class holds only static atoms, so constructing it yields an
		/// object with no fields of its own.
		/// </summary>
		public EnumLiteralStrings(){}
	}
}
}
