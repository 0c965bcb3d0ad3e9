/*
 * Holds a fixed catalogue of string atoms for the members of Access-style enumerations and
 * constant sets. Each member is written as a fully qualified name under UpgradeHelpers.Gui or
 * UpgradeHelpers.DB.Access.Enumerations, and each set also has an atom holding only its short type
 * name. The static field initializers create these atoms once, before the class's statics are
 * first used, so every reader in the process shares the same instances. Beside the atoms sit
 * Compound fields, one per set, which start as null. Nothing in this class assigns them, so
 * anything that reads a group must allow for null until other code stores a compound there.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Maps.AccessMaps3 {
	/// <summary>
	/// Serialization covers only instance state, and this class declares none: every field is
	/// static. Serializing an instance therefore records no atoms or groups, and each process
	/// rebuilds the catalogue from the static initializers.
	/// </summary>
	[Serializable]
	public class AccessConstantMaps2 {
		/// <summary>
		/// WindowModeGroup is the first of the Compound slots. Like the others it is explicitly set
		/// to null, which is also the default for a static reference field. Code that dereferences
		/// a slot before something assigns it gets a NullReferenceException.
		/// </summary>
		public	static Compound WindowModeGroup = null;
		/// <summary>
		/// Each member atom holds namespace, type and member joined by dots. For example,
		/// UpgradeHelpers.Gui.AcWindowMode.AcDialog splits at its last dot into the type path
		/// UpgradeHelpers.Gui.AcWindowMode and the member AcDialog.
		/// </summary>
		public	static StringAtom WindowModeDialog = new StringAtom( "UpgradeHelpers.Gui.AcWindowMode.AcDialog" ) ;
		public	static StringAtom WindowModeIcon = new StringAtom( "UpgradeHelpers.Gui.AcWindowMode.AcIcon" ) ;
		public	static StringAtom WindowModeHidden = new StringAtom( "UpgradeHelpers.Gui.AcWindowMode.AcHidden" ) ;
		public	static StringAtom WindowModeNormal = new StringAtom( "UpgradeHelpers.Gui.AcWindowMode.AcWindowNormal" ) ;
		/// <summary>
		/// Type-name atoms hold only the bare type segment, with no namespace. Here AcWindowMode
		/// equals the second-to-last dotted segment of the four window-mode atoms above, and the
		/// same holds for every atom in the class whose field name ends in TypeName.
		/// </summary>
		public	static StringAtom WindowModeTypeName = new StringAtom( "AcWindowMode" ) ;
		/// <summary>
		/// View atoms run from AcViewLayout down to AcViewNormal. Declaration order has no effect
		/// on their values, because no initializer in this class reads another field.
		/// </summary>
		public	static StringAtom ViewLayout = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewLayout" ) ;
		public	static StringAtom ViewReport = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewReport" ) ;
		public	static StringAtom ViewPivotChart = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewPivotChart" ) ;
		public	static StringAtom ViewPivotTable = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewPivotTable" ) ;
		public	static StringAtom ViewPreview = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewPreview" ) ;
		public	static StringAtom ViewDesign = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewDesign" ) ;
		public	static StringAtom ViewNormal = new StringAtom( "UpgradeHelpers.Gui.AcView.AcViewNormal" ) ;
		/// <summary>
		/// AcView is a different type segment from AcFormView further down, although both sets
		/// share the member words Layout, PivotChart, PivotTable, Preview, Design and Normal; only
		/// the type segment tells a view member from a form-view member.
		/// </summary>
		public	static StringAtom ViewTypeName = new StringAtom( "AcView" ) ;
		/// <summary>
		/// Text-transfer, spreadsheet, XML-export and data-transfer atoms sit under
		/// UpgradeHelpers.DB.Access.Enumerations, while the window, view, record, form and most
		/// other sets sit under UpgradeHelpers.Gui. The namespace cannot be rebuilt from a TypeName
		/// atom alone; only the member texts carry it.
		/// </summary>
		public	static StringAtom TextTransferLinkHtml = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkHTML" ) ;
		public	static StringAtom TextTransferExportHtml = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportHTML" ) ;
		public	static StringAtom TextTransferImportHtml = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportHTML" ) ;
		public	static StringAtom TextTransferLinkFixed = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkFixed" ) ;
		public	static StringAtom TextTransferLinkDelim = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkDelim" ) ;
		public	static StringAtom TextTransferExportMerge = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportMerge" ) ;
		public	static StringAtom TextTransferExportFixed = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportFixed" ) ;
		public	static StringAtom TextTransferExportDelim = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportDelim" ) ;
		public	static StringAtom TextTransferImportFixed = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportFixed" ) ;
		public	static StringAtom TextTransferImportDelim = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportDelim" ) ;
		/// <summary>
		/// AcTextTransferType has ten members here, covering import, export and link for delimited,
		/// fixed and HTML text, plus AcExportMerge with no import or link counterpart.
		/// </summary>
		public	static StringAtom TextTransferTypeName = new StringAtom( "AcTextTransferType" ) ;
		/// <summary>
		/// The member segments spell Spreadsheet with a lower-case s, while the type segment and
		/// SpreadSheetTypeName use SpreadSheet. Any text match over these names must keep exact
		/// case to find both.
		/// </summary>
		public	static StringAtom SpreadSheetExcel12Xml0 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0" ) ;
		public	static StringAtom SpreadSheetExcel12 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12" ) ;
		public	static StringAtom SpreadSheetExcel9 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9" ) ;
		public	static StringAtom SpreadSheetExcel8 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8" ) ;
		public	static StringAtom SpreadSheetExcel4 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4" ) ;
		public	static StringAtom SpreadSheetExcel5 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5" ) ;
		public	static StringAtom SpreadSheetExcel3 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3" ) ;
		public	static StringAtom SpreadSheetTypeName = new StringAtom( "AcSpreadSheetType" ) ;
		/// <summary>
		/// ViewGroup and TextTransferGroup are declared away from their atom sets. Placement makes
		/// no difference, because every Compound slot starts null wherever it is declared.
		/// </summary>
		public	static Compound ViewGroup = null;
		public	static Compound TextTransferGroup = null;
		public	static StringAtom RecordNew = new StringAtom( "UpgradeHelpers.Gui.AcRecord.AcNewRec" ) ;
		public	static StringAtom RecordGoTo = new StringAtom( "UpgradeHelpers.Gui.AcRecord.AcGoTo" ) ;
		public	static StringAtom RecordLast = new StringAtom( "UpgradeHelpers.Gui.AcRecord.AcLast" ) ;
		public	static StringAtom RecordFirst = new StringAtom( "UpgradeHelpers.Gui.AcRecord.AcFirst" ) ;
		public	static StringAtom RecordNext = new StringAtom( "UpgradeHelpers.Gui.AcRecord.AcNext" ) ;
		public	static StringAtom RecordPrevious = new StringAtom( "UpgradeHelpers.Gui.AcRecord.AcPrevious" ) ;
		public	static StringAtom RecordTypeName = new StringAtom( "AcRecord" ) ;
		/// <summary>
		/// The quit options are three members of AcQuitOption, all with the AcQuit prefix in their
		/// final segment.
		/// </summary>
		public	static StringAtom QuitSaveNone = new StringAtom( "UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone" ) ;
		public	static StringAtom QuitSaveAll = new StringAtom( "UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll" ) ;
		public	static StringAtom QuitPrompt = new StringAtom( "UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt" ) ;
		public	static StringAtom QuitOptionTypeName = new StringAtom( "AcQuitOption" ) ;
		/// <summary>
		/// Output-object atoms repeat their type's wording in the member segment, so
		/// AcOutputObjectType.AcOutputForm carries Output twice in one name.
		/// </summary>
		public	static StringAtom OutputFunction = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction" ) ;
		public	static StringAtom OutputStoredProcedure = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure" ) ;
		public	static StringAtom OutputServerView = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView" ) ;
		public	static StringAtom OutputModule = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule" ) ;
		public	static StringAtom OutputReport = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport" ) ;
		public	static StringAtom OutputForm = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm" ) ;
		public	static StringAtom OutputQuery = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery" ) ;
		public	static StringAtom OutputTable = new StringAtom( "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable" ) ;
		public	static StringAtom OutputObjectTypeName = new StringAtom( "AcOutputObjectType" ) ;
		/// <summary>
		/// AcOpenDataMode has the same three member words as the first three of AcFormOpenDataMode
		/// below. The two sets differ in their type segment and in the AcForm prefix on the form
		/// members.
		/// </summary>
		public	static StringAtom OpenDataReadOnly = new StringAtom( "UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly" ) ;
		public	static StringAtom OpenDataEdit = new StringAtom( "UpgradeHelpers.Gui.AcOpenDataMode.AcEdit" ) ;
		public	static StringAtom OpenDataAdd = new StringAtom( "UpgradeHelpers.Gui.AcOpenDataMode.AcAdd" ) ;
		public	static StringAtom OpenDataModeTypeName = new StringAtom( "AcOpenDataMode" ) ;
		/// <summary>
		/// Object-type atoms share member words with the output and data-object sets (Function,
		/// StoredProcedure, ServerView, Report, Form, Query, Table). Each sits under a different
		/// type segment, so AcObjectType.AcForm, AcOutputObjectType.AcOutputForm and
		/// AcDataObjectType.AcDataForm are distinct texts.
		/// </summary>
		public	static StringAtom ObjectTableDataMacro = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro" ) ;
		public	static StringAtom ObjectDatabaseProperties = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties" ) ;
		public	static StringAtom ObjectFunction = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcFunction" ) ;
		public	static StringAtom ObjectStoredProcedure = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure" ) ;
		public	static StringAtom ObjectDiagram = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcDiagram" ) ;
		public	static StringAtom ObjectServerView = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcServerView" ) ;
		public	static StringAtom ObjectModule = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcModule" ) ;
		public	static StringAtom ObjectMacro = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcMacro" ) ;
		public	static StringAtom ObjectReport = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcReport" ) ;
		public	static StringAtom ObjectForm = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcForm" ) ;
		public	static StringAtom ObjectQuery = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcQuery" ) ;
		public	static StringAtom ObjectTable = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcTable" ) ;
		public	static StringAtom ObjectDefault = new StringAtom( "UpgradeHelpers.Gui.AcObjectType.AcDefault" ) ;
		public	static StringAtom ObjectTypeName = new StringAtom( "AcObjectType" ) ;
		/// <summary>
		/// Form-view member segments do not repeat the field names. FormViewLayout stores AcLayout
		/// and FormViewDataSet stores AcFormDS, so the stored text, not the field name, identifies
		/// the member.
		/// </summary>
		public	static StringAtom FormViewLayout = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcLayout" ) ;
		public	static StringAtom FormViewPivotChart = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcFormPivotChart" ) ;
		public	static StringAtom FormViewPivotTable = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcFormPivotTable" ) ;
		public	static StringAtom FormViewDataSet = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcFormDS" ) ;
		public	static StringAtom FormViewPreview = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcPreview" ) ;
		public	static StringAtom FormViewDesign = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcDesign" ) ;
		public	static StringAtom FormViewNormal = new StringAtom( "UpgradeHelpers.Gui.AcFormView.AcNormal" ) ;
		public	static StringAtom FormViewTypeName = new StringAtom( "AcFormView" ) ;
		/// <summary>
		/// AcFormOpenDataMode has a fourth member, AcFormPropertySettings, which has no counterpart
		/// in AcOpenDataMode above.
		/// </summary>
		public	static StringAtom FormOpenDataReadOnly = new StringAtom( "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly" ) ;
		public	static StringAtom FormOpenDataEdit = new StringAtom( "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit" ) ;
		public	static StringAtom FormOpenDataAdd = new StringAtom( "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd" ) ;
		public	static StringAtom FormOpenDataPropertySettings = new StringAtom( "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings" ) ;
		public	static StringAtom FormOpenDataModeTypeName = new StringAtom( "AcFormOpenDataMode" ) ;
		/// <summary>
		/// Format member segments put the format in capitals after AcFormat, for example
		/// AcFormatPDF, while the field names use mixed case such as FormatPdf.
		/// </summary>
		public	static StringAtom FormatPdf = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatPDF" ) ;
		public	static StringAtom FormatXps = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatXPS" ) ;
		public	static StringAtom FormatXlsx = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatXLSX" ) ;
		public	static StringAtom FormatXlsb = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatXLSB" ) ;
		public	static StringAtom FormatXls = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatXLS" ) ;
		public	static StringAtom FormatTxt = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatTXT" ) ;
		public	static StringAtom FormatSnp = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatSNP" ) ;
		public	static StringAtom FormatRtf = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatRTF" ) ;
		public	static StringAtom FormatHtml = new StringAtom( "UpgradeHelpers.Gui.AcFormat.AcFormatHTML" ) ;
		public	static StringAtom FormatTypeName = new StringAtom( "AcFormat" ) ;
		/// <summary>
		/// XML-export flag atoms sit under the type segment AcExportXMLOtherFlags, which matches
		/// ExportXmlFlagsTypeName exactly. The capitalised XML in the stored text differs from the
		/// Xml spelling in the field names.
		/// </summary>
		public	static StringAtom ExportXmlFlagAllTableAndFieldProperties2 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2" ) ;
		public	static StringAtom ExportXmlFlagPersistReportMl = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML" ) ;
		public	static StringAtom ExportXmlFlagLiveReportSource = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource" ) ;
		public	static StringAtom ExportXmlFlagRunFromServer = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer" ) ;
		public	static StringAtom ExportXmlFlagExcludePrimaryKeyAndIndexes = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes" ) ;
		public	static StringAtom ExportXmlFlagEmbedSchema = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema" ) ;
		public	static StringAtom ExportXmlFlagsTypeName = new StringAtom( "AcExportXMLOtherFlags" ) ;
		/// <summary>
		/// XML-export object types begin each member segment with AcExport. That keeps them
		/// distinct from the object, output and data-object sets that name the same kinds of
		/// object.
		/// </summary>
		public	static StringAtom ExportObjectFunction = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction" ) ;
		public	static StringAtom ExportObjectStoredProcedure = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure" ) ;
		public	static StringAtom ExportObjectServerView = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView" ) ;
		public	static StringAtom ExportObjectReport = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport" ) ;
		public	static StringAtom ExportObjectForm = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm" ) ;
		public	static StringAtom ExportObjectQuery = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery" ) ;
		public	static StringAtom ExportObjectTable = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable" ) ;
		public	static StringAtom ExportObjectTypeName = new StringAtom( "AcExportXMLObjectType" ) ;
		/// <summary>
		/// Only two encodings are listed under AcExportXMLEncoding: AcUTF16 and AcUTF8.
		/// </summary>
		public	static StringAtom ExportEncodingUtf16 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16" ) ;
		public	static StringAtom ExportEncodingUtf8 = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8" ) ;
		public	static StringAtom ExportEncodingTypeName = new StringAtom( "AcExportXMLEncoding" ) ;
		public	static StringAtom ExportQualityScreen = new StringAtom( "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen" ) ;
		public	static StringAtom ExportQualityPrint = new StringAtom( "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint" ) ;
		public	static StringAtom ExportQualityTypeName = new StringAtom( "AcExportQuality" ) ;
		/// <summary>
		/// SpreadSheetGroup, like RecordGroup, QuitOptionGroup and the remaining slots below, is
		/// interleaved among atom sets it is not adjacent to. Only its name ties a group slot to a
		/// set.
		/// </summary>
		public	static Compound SpreadSheetGroup = null;
		/// <summary>
		/// The data-transfer set has the three plain verbs Link, Export and Import. The
		/// text-transfer set above combines those verbs with a format in each member.
		/// </summary>
		public	static StringAtom DataTransferLink = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink" ) ;
		public	static StringAtom DataTransferExport = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport" ) ;
		public	static StringAtom DataTransferImport = new StringAtom( "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport" ) ;
		public	static StringAtom DataTransferTypeName = new StringAtom( "AcDataTransferType" ) ;
		public	static Compound RecordGroup = null;
		/// <summary>
		/// The data-object set adds AcActiveDataObject to the member words it shares with the
		/// object and output sets.
		/// </summary>
		public	static StringAtom DataObjectFunction = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction" ) ;
		public	static StringAtom DataObjectStoredProcedure = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure" ) ;
		public	static StringAtom DataObjectServerView = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView" ) ;
		public	static StringAtom DataObjectReport = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataReport" ) ;
		public	static StringAtom DataObjectForm = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataForm" ) ;
		public	static StringAtom DataObjectQuery = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery" ) ;
		public	static StringAtom DataObjectTable = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcDataTable" ) ;
		public	static StringAtom DataObjectActive = new StringAtom( "UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject" ) ;
		public	static StringAtom DataObjectTypeName = new StringAtom( "AcDataObjectType" ) ;
		/// <summary>
		/// The close-save members are stored under AcCloseSave with the member segments AcSaveNo
		/// and AcSaveYes.
		/// </summary>
		public	static StringAtom CloseSaveNo = new StringAtom( "UpgradeHelpers.Gui.AcCloseSave.AcSaveNo" ) ;
		public	static StringAtom CloseSaveYes = new StringAtom( "UpgradeHelpers.Gui.AcCloseSave.AcSaveYes" ) ;
		/// <summary>
		/// CloseSaveWindowNormal ends in AcWindowNormal, the same final segment as
		/// WindowModeNormal, but under AcCloseSave instead of AcWindowMode. Comparing whole texts
		/// keeps them apart; comparing only the last segment would not.
		/// </summary>
		public	static StringAtom CloseSaveWindowNormal = new StringAtom( "UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal" ) ;
		public	static StringAtom CloseSaveTypeName = new StringAtom( "AcCloseSave" ) ;
		public	static Compound QuitOptionGroup = null;
		/// <summary>
		/// The AccessConstants atoms use a type segment without the Ac prefix. It matches
		/// AccessConstantsName rather than a field ending in TypeName, so code that locates sets by
		/// that suffix will not reach this one.
		/// </summary>
		public	static StringAtom AccessDataErrContinue = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue" ) ;
		public	static StringAtom AccessMenuVer70 = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcMenuVer70" ) ;
		public	static StringAtom AccessRecordsMenu = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu" ) ;
		public	static StringAtom AccessSaveRecord = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcSaveRecord" ) ;
		public	static StringAtom AccessEditMenu = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcEditMenu" ) ;
		public	static StringAtom AccessFormBar = new StringAtom( "UpgradeHelpers.Gui.AccessConstants.AcFormBar" ) ;
		public	static Compound OutputObjectGroup = null;
		/// <summary>
		/// TypeMapsKey and ActiveXToIntrinsicKey are single upper-case words with no dots. Their
		/// text cannot equal any qualified member name or type-name atom in this class.
		/// </summary>
		public	static StringAtom TypeMapsKey = new StringAtom( "TYPEMAPS" ) ;
		public	static StringAtom AccessConstantsName = new StringAtom( "AccessConstants" ) ;
		public	static Compound OpenDataModeGroup = null;
		/// <summary>
		/// Like every field here, this key is public and not readonly. Assigning a new atom to it
		/// changes what later readers get, while code that already copied the old reference keeps
		/// that old atom.
		/// </summary>
		public	static StringAtom ActiveXToIntrinsicKey = new StringAtom( "ACTIVEXTOINTRINSIC" ) ;
		public	static Compound ObjectGroup = null;
		/// <summary>
		/// EmptyValue is built from an empty string and, being static, is one shared instance for
		/// every reader.
		/// </summary>
		public	static StringAtom EmptyValue = new StringAtom( "" ) ;
		public	static Compound FormViewGroup = null;
		public	static Compound FormOpenDataGroup = null;
		public	static Compound FormatGroup = null;
		public	static Compound ExportFlagsGroup = null;
		public	static Compound ExportObjectGroup = null;
		public	static Compound ExportEncodingGroup = null;
		public	static Compound ExportQualityGroup = null;
		public	static Compound DataTransferGroup = null;
		public	static Compound DataObjectGroup = null;
		public	static Compound CloseSaveGroup = null;
		/// <summary>
		/// AccessConstantGroup is the slot whose name matches the AccessConstants set and, like the
		/// other groups, it stays null unless code outside this class assigns it.
		/// </summary>
		public	static Compound AccessConstantGroup = null;
	}
} // end of namespace Zenletia.VBUpgrade.Maps.AccessMaps3
