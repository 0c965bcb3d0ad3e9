/*
 * Holds the string atoms that mapping closures pass to standard-map: fully qualified enum member
 * names for upgrade-helper types, grouped by enum, with each group followed by a field holding
 * that enum's bare name. Every field is public and static and is set by its own initializer, in
 * textual order, when the class is initialized. None is readonly, so reassigning a field changes
 * what every later reader sees. Null Compound slots are interleaved between the groups. Callers
 * read the fields directly, as the form-mode closures do with the three form type names.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.Symbols2{	[System.Serializable()]	public class ConstantStrings
{
/// <summary>
/// Form open-data group: four member names (ReadOnly, Edit, Add, PropertySettings), then the bare
/// enum name in FormOpenDataModeName. The closures in AcFormOpenDataMode.cs pass ReadOnly, Edit and
/// Add as the second element of the list they give standard-map.
/// </summary>
public static StringAtom FormReadOnlyTypeName = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
/// <summary>
/// Each CachedCompound field is a Compound slot initialised to null; code that reads one must
/// expect null until something assigns it.
/// </summary>
public static Compound CachedCompoundNine = null;
public static StringAtom FormEditTypeName = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
public static Compound CachedCompoundSix = null;
public static StringAtom FormAddTypeName = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
public static Compound CachedCompoundThree = null;
public static StringAtom FormPropertySettingsTypeName = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
public static Compound CachedCompoundTen = null;
/// <summary>
/// Group names are stored bare, with no namespace or type prefix, unlike the member names above, so
/// a member string never equals a group string.
/// </summary>
public static StringAtom FormOpenDataModeName = new StringAtom("AcFormOpenDataMode");
public static Compound CachedCompoundSeven = null;
/// <summary>
/// Export format group: nine members from AcFormatPDF to AcFormatHTML, each written as namespace,
/// enum and member joined by dots; FormatEnumName follows as the bare enum name.
/// </summary>
public static StringAtom AcFormatPdfName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
public static Compound CachedCompoundFive = null;
public static StringAtom AcFormatXpsName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
public static StringAtom AcFormatXlsxName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
public static StringAtom AcFormatXlsbName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
public static StringAtom AcFormatXlsName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
public static StringAtom AcFormatTxtName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
public static StringAtom AcFormatSnpName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
public static StringAtom AcFormatRtfName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
public static StringAtom AcFormatHtmlName = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
public static StringAtom FormatEnumName = new StringAtom("AcFormat");
public static Compound CachedCompoundEight = null;
/// <summary>
/// XML export option flags: six members under the DB.Access.Enumerations namespace rather than Gui,
/// named by ExportXmlOtherFlagsName.
/// </summary>
public static StringAtom ExportAllTablePropertiesName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
public static StringAtom PersistReportMlName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
public static StringAtom LiveReportSourceName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
public static StringAtom RunFromServerName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
public static StringAtom ExcludePrimaryKeyAndIndexesName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
public static StringAtom EmbedSchemaName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
public static StringAtom ExportXmlOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");
public static Compound CachedCompoundTwo = null;
/// <summary>
/// XML export object types: seven members, Function through Table, with ExportObjectTypeName as the
/// group name.
/// </summary>
public static StringAtom ExportFunctionName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
public static StringAtom ExportStoredProcedureName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
public static StringAtom ExportServerViewName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
public static StringAtom ExportReportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
public static StringAtom ExportFormName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
public static StringAtom ExportQueryName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
public static StringAtom ExportTableName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
public static StringAtom ExportObjectTypeName = new StringAtom("AcExportXMLObjectType");
public static Compound CachedCompoundOne = null;
/// <summary>
/// The encoding (two members), export quality (two) and data transfer type (three) groups follow
/// the same layout: members first, then the bare name.
/// </summary>
public static StringAtom ExportUtf16Name = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
public static StringAtom ExportUtf8Name = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
public static StringAtom ExportEncodingName = new StringAtom("AcExportXMLEncoding");
public static StringAtom ExportQualityScreenName = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
public static StringAtom ExportQualityPrintName = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
public static StringAtom ExportQualityName = new StringAtom("AcExportQuality");
public static StringAtom DataTransferLinkName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
public static StringAtom DataTransferExportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
public static StringAtom DataTransferImportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
public static StringAtom DataTransferTypeName = new StringAtom("AcDataTransferType");
/// <summary>
/// Data object types: eight members, including AcActiveDataObject, with DataObjectTypeName closing
/// the group.
/// </summary>
public static StringAtom DataFunctionName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
public static StringAtom DataStoredProcedureName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
public static StringAtom DataServerViewName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
public static StringAtom DataReportName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
public static StringAtom DataFormName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
public static StringAtom DataQueryName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
public static StringAtom DataTableName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
public static StringAtom ActiveDataObjectName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
public static StringAtom DataObjectTypeName = new StringAtom("AcDataObjectType");
public static Compound CachedCompoundFour = null;
/// <summary>
/// Three entries under the AcCloseSave path, followed by CloseSaveTypeName.
/// </summary>
public static StringAtom CloseSaveNoName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
public static StringAtom CloseSaveYesName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
public static StringAtom WindowNormalName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
public static StringAtom CloseSaveTypeName = new StringAtom("AcCloseSave");
/// <summary>
/// Six AccessConstants members; their bare group name, AccessConstantsName, comes after
/// TypeMapsName, so this group is not contiguous with its name.
/// </summary>
public static StringAtom DataErrContinueName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
public static StringAtom MenuVer70Name = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
public static StringAtom RecordsMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
public static StringAtom SaveRecordName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
public static StringAtom EditMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
public static StringAtom FormBarName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
/// <summary>
/// TypeMapsName and ActiveXIntrinsicName are upper-case keys with no dotted path, unlike every
/// member name in this class.
/// </summary>
public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");
public static StringAtom ActiveXIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
public static StringAtom BlankLiteral = new StringAtom("");
}}
