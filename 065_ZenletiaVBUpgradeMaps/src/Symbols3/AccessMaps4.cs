/*
 * Holds a fixed vocabulary of string atoms that are created once, when the class is initialized,
 * and shared through public static fields. The first part holds runs for enumerations: each run
 * has a short enumeration-name atom followed by fully qualified member paths. Every path in a run
 * is built as a prefix, then that enumeration name, then one member, and the prefix is either
 * UpgradeHelpers.Gui or UpgradeHelpers.DB.Access.Enumerations. A second part holds bare helper,
 * method and property names, such as the DoCmd_ entry points and recordset members, plus a few
 * dotted paths. Compound fields start null: one follows each enumeration run and a further block
 * closes the class, and nothing here assigns them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.Maps.Symbols3
{
    /// <summary>
    /// Has no instance fields, constructors or methods, so serializing an instance carries no data;
    /// static fields are not part of an object's serialized state. All content is reached through
    /// the type itself. Because no field is readonly, any code can replace an atom, and every later
    /// reader in the same application domain then sees the replacement.
    /// </summary>
    [Serializable]
    public class AccessMaps4
    {
        #region Static members with initialization

        /// <summary>
        /// A zero-length atom kept as one shared instance, so callers can reuse it instead of
        /// creating their own each time it is needed.
        /// </summary>
        public static StringAtom EmptyText = new StringAtom("");

        /// <summary>
        /// Heads the first enumeration run; its value is the same segment that appears second to
        /// last in each of the six paths below it. For example,
        /// UpgradeHelpers.Gui.AccessConstants.AcFormBar splits into the prefix UpgradeHelpers.Gui,
        /// this name, and the member AcFormBar.
        /// </summary>
        public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");

        /// <summary>
        /// Spelled entirely in upper case, unlike the mixed-case names around it, so a mixed-case
        /// spelling such as TypeMaps is a different string value from this one.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");

        /// <summary>
        /// Also all upper case, like the atom above, and not part of any enumeration run; it holds
        /// a single word, not a dotted path.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// Under the UpgradeHelpers.Gui prefix, like the other five AccessConstants paths. The text
        /// after the last dot names the member and the text before it names the enumeration, so
        /// renaming one segment here without the matching name atom breaks the pairing.
        /// </summary>
        public static StringAtom AccessConstantsFormBarText = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");

        public static StringAtom AccessConstantsEditMenuText = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");

        public static StringAtom AccessConstantsSaveRecordText = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");

        public static StringAtom AccessConstantsRecordsMenuText = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");

        public static StringAtom AccessConstantsMenuVer70Text = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");

        public static StringAtom AccessConstantsDataErrContinueText = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");

        /// <summary>
        /// Starts null and is not assigned anywhere in this class, so any code that reads it before
        /// something else stores a compound gets null. Each enumeration run is followed by one such
        /// slot, numbered downward from 81 to 62 across the twenty runs.
        /// </summary>
        public static Compound CompoundSlot81 = null;

        /// <summary>
        /// Heads a three-member run whose paths all share the prefix
        /// UpgradeHelpers.Gui.AcCloseSave.
        /// </summary>
        public static StringAtom AcCloseSaveName = new StringAtom("AcCloseSave");

        /// <summary>
        /// Ends in AcWindowNormal, the same final member as AcWindowModeNormalText further down.
        /// The two differ in the enumeration segment (AcCloseSave against AcWindowMode), so they
        /// are distinct strings and cannot stand in for each other.
        /// </summary>
        public static StringAtom AcCloseSaveWindowNormalText = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");

        public static StringAtom AcCloseSaveYesText = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");

        public static StringAtom AcCloseSaveNoText = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");

        public static Compound CompoundSlot80 = null;

        /// <summary>
        /// Heads an eight-member run under UpgradeHelpers.Gui. Each member keeps an AcData prefix,
        /// except the first, which is AcActiveDataObject.
        /// </summary>
        public static StringAtom AcDataObjectTypeName = new StringAtom("AcDataObjectType");

        public static StringAtom AcDataObjectActiveDataObjectText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");

        public static StringAtom AcDataObjectTableText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");

        public static StringAtom AcDataObjectQueryText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");

        public static StringAtom AcDataObjectFormText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");

        public static StringAtom AcDataObjectReportText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");

        public static StringAtom AcDataObjectServerViewText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");

        public static StringAtom AcDataObjectStoredProcedureText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");

        public static StringAtom AcDataObjectFunctionText = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");

        public static Compound CompoundSlot79 = null;

        /// <summary>
        /// First run to use the longer prefix UpgradeHelpers.DB.Access.Enumerations. Of the twenty
        /// runs, six use it: this one, the three ExportXML runs, AcSpreadSheetType and
        /// AcTextTransferType. The other fourteen use UpgradeHelpers.Gui.
        /// </summary>
        public static StringAtom AcDataTransferTypeName = new StringAtom("AcDataTransferType");

        /// <summary>
        /// The full path has five dot-separated segments before the enumeration name, so code that
        /// splits on the last two dots still recovers AcDataTransferType and AcImport.
        /// </summary>
        public static StringAtom AcDataTransferImportText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");

        public static StringAtom AcDataTransferExportText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");

        public static StringAtom AcDataTransferLinkText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");

        public static Compound CompoundSlot78 = null;

        /// <summary>
        /// Heads a two-member run under UpgradeHelpers.Gui; each member repeats the enumeration
        /// name as its own prefix, for example AcExportQualityPrint.
        /// </summary>
        public static StringAtom AcExportQualityName = new StringAtom("AcExportQuality");

        public static StringAtom AcExportQualityPrintText = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");

        public static StringAtom AcExportQualityScreenText = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");

        public static Compound CompoundSlot77 = null;

        /// <summary>
        /// The field names write Xml, but the stored strings write XML, as in AcExportXMLEncoding.
        /// Lookups and comparisons use the stored text, not the field name.
        /// </summary>
        public static StringAtom AcExportXmlEncodingName = new StringAtom("AcExportXMLEncoding");

        public static StringAtom AcExportXmlEncodingUtf8Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");

        public static StringAtom AcExportXmlEncodingUtf16Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");

        public static Compound CompoundSlot76 = null;

        /// <summary>
        /// Heads a seven-member run under the DB.Access.Enumerations prefix. Its member names reuse
        /// the object kinds of the AcDataObjectType run (table, query, form, report, server view,
        /// stored procedure, function), but every path here differs from those because both the
        /// prefix and the enumeration segment differ.
        /// </summary>
        public static StringAtom AcExportXmlObjectTypeName = new StringAtom("AcExportXMLObjectType");

        public static StringAtom AcExportXmlObjectTypeTableText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");

        public static StringAtom AcExportXmlObjectTypeQueryText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");

        public static StringAtom AcExportXmlObjectTypeFormText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");

        public static StringAtom AcExportXmlObjectTypeReportText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");

        public static StringAtom AcExportXmlObjectTypeServerViewText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");

        public static StringAtom AcExportXmlObjectTypeStoredProcedureText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");

        public static StringAtom AcExportXmlObjectTypeFunctionText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");

        public static Compound CompoundSlot75 = null;

        /// <summary>
        /// Heads a six-member run for the AcExportXMLOtherFlags enumeration, again stored with
        /// upper-case XML despite the field names.
        /// </summary>
        public static StringAtom AcExportXmlOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");

        public static StringAtom AcExportXmlFlagEmbedSchemaText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");

        public static StringAtom AcExportXmlFlagExcludePrimaryKeyAndIndexesText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");

        public static StringAtom AcExportXmlFlagRunFromServerText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");

        public static StringAtom AcExportXmlFlagLiveReportSourceText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");

        public static StringAtom AcExportXmlFlagPersistReportMlText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");

        public static StringAtom AcExportXmlFlagAllTableAndFieldPropertiesText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");

        public static Compound CompoundSlot74 = null;

        /// <summary>
        /// Heads a nine-member run under UpgradeHelpers.Gui. Every member is AcFormat followed by
        /// an upper-case format tag, such as AcFormatPDF, in the same casing as stored.
        /// </summary>
        public static StringAtom AcFormatName = new StringAtom("AcFormat");

        public static StringAtom AcFormatHtmlText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");

        public static StringAtom AcFormatRtfText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");

        public static StringAtom AcFormatSnpText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");

        public static StringAtom AcFormatTxtText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");

        public static StringAtom AcFormatXlsText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");

        public static StringAtom AcFormatXlsbText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");

        public static StringAtom AcFormatXlsxText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");

        public static StringAtom AcFormatXpsText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");

        public static StringAtom AcFormatPdfText = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");

        public static Compound CompoundSlot73 = null;

        /// <summary>
        /// Heads a four-member run. Its members carry an AcForm prefix, which keeps these paths
        /// distinct from the three AcOpenDataMode paths declared later that end in AcAdd, AcEdit
        /// and AcReadOnly.
        /// </summary>
        public static StringAtom AcFormOpenDataModeName = new StringAtom("AcFormOpenDataMode");

        public static StringAtom AcFormOpenDataModePropertySettingsText = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");

        public static StringAtom AcFormOpenDataModeAddText = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");

        public static StringAtom AcFormOpenDataModeEditText = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");

        public static StringAtom AcFormOpenDataModeReadOnlyText = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");

        public static Compound CompoundSlot72 = null;

        /// <summary>
        /// Heads a seven-member run under UpgradeHelpers.Gui.AcFormView. Only some members carry an
        /// AcForm prefix (AcFormDS, AcFormPivotTable, AcFormPivotChart); the others are bare names,
        /// such as AcNormal.
        /// </summary>
        public static StringAtom AcFormViewName = new StringAtom("AcFormView");

        public static StringAtom AcFormViewNormalText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");

        public static StringAtom AcFormViewDesignText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");

        public static StringAtom AcFormViewPreviewText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");

        public static StringAtom AcFormViewDsText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");

        public static StringAtom AcFormViewPivotTableText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");

        public static StringAtom AcFormViewPivotChartText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");

        public static StringAtom AcFormViewLayoutText = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");

        public static Compound CompoundSlot71 = null;

        /// <summary>
        /// Heads the largest run, thirteen members, all under UpgradeHelpers.Gui.AcObjectType and
        /// each prefixed simply with Ac, for example AcTable.
        /// </summary>
        public static StringAtom AcObjectTypeName = new StringAtom("AcObjectType");

        public static StringAtom AcObjectTypeDefaultText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");

        public static StringAtom AcObjectTypeTableText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");

        public static StringAtom AcObjectTypeQueryText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");

        public static StringAtom AcObjectTypeFormText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");

        public static StringAtom AcObjectTypeReportText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");

        public static StringAtom AcObjectTypeMacroText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");

        public static StringAtom AcObjectTypeModuleText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");

        public static StringAtom AcObjectTypeServerViewText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");

        public static StringAtom AcObjectTypeDiagramText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");

        public static StringAtom AcObjectTypeStoredProcedureText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");

        public static StringAtom AcObjectTypeFunctionText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");

        public static StringAtom AcObjectTypeDatabasePropertiesText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");

        public static StringAtom AcObjectTypeTableDataMacroText = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");

        public static Compound CompoundSlot70 = null;

        /// <summary>
        /// Heads a three-member run; compare the AcFormOpenDataMode run, whose member names add a
        /// Form segment.
        /// </summary>
        public static StringAtom AcOpenDataModeName = new StringAtom("AcOpenDataMode");

        public static StringAtom AcOpenDataModeAddText = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");

        public static StringAtom AcOpenDataModeEditText = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");

        public static StringAtom AcOpenDataModeReadOnlyText = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");

        public static Compound CompoundSlot69 = null;

        /// <summary>
        /// Heads an eight-member run where each member is AcOutput followed by the object kind, for
        /// example AcOutputReport.
        /// </summary>
        public static StringAtom AcOutputObjectTypeName = new StringAtom("AcOutputObjectType");

        public static StringAtom AcOutputTableText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");

        public static StringAtom AcOutputQueryText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");

        public static StringAtom AcOutputFormText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");

        public static StringAtom AcOutputReportText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");

        public static StringAtom AcOutputModuleText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");

        public static StringAtom AcOutputServerViewText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");

        public static StringAtom AcOutputStoredProcedureText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");

        public static StringAtom AcOutputFunctionText = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");

        public static Compound CompoundSlot68 = null;

        /// <summary>
        /// Heads a three-member run whose members each start with AcQuit, under
        /// UpgradeHelpers.Gui.AcQuitOption.
        /// </summary>
        public static StringAtom AcQuitOptionName = new StringAtom("AcQuitOption");

        public static StringAtom AcQuitPromptText = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt");

        public static StringAtom AcQuitSaveAllText = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll");

        public static StringAtom AcQuitSaveNoneText = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone");

        public static Compound CompoundSlot67 = null;

        /// <summary>
        /// Heads a six-member run for record navigation; the six paths differ only in the final
        /// member (previous, next, first, last, go-to, new record).
        /// </summary>
        public static StringAtom AcRecordName = new StringAtom("AcRecord");

        public static StringAtom AcRecordPreviousText = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcPrevious");

        public static StringAtom AcRecordNextText = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcNext");

        public static StringAtom AcRecordFirstText = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcFirst");

        public static StringAtom AcRecordLastText = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcLast");

        public static StringAtom AcRecordGoToText = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcGoTo");

        public static StringAtom AcRecordNewRecText = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcNewRec");

        public static Compound CompoundSlot66 = null;

        /// <summary>
        /// The stored name uses a capital S in SpreadSheet, while each member uses a lower-case s,
        /// as in AcSpreadsheetTypeExcel3. Both spellings appear inside the same path, so neither
        /// should be normalized on its own.
        /// </summary>
        public static StringAtom AcSpreadSheetTypeName = new StringAtom("AcSpreadSheetType");

        public static StringAtom AcSpreadsheetTypeExcel3Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3");

        public static StringAtom AcSpreadsheetTypeExcel5Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5");

        public static StringAtom AcSpreadsheetTypeExcel4Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4");

        public static StringAtom AcSpreadsheetTypeExcel8Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8");

        public static StringAtom AcSpreadsheetTypeExcel9Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9");

        public static StringAtom AcSpreadsheetTypeExcel12Text = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12");

        public static StringAtom AcSpreadsheetTypeExcel12XmlText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0");

        public static Compound CompoundSlot65 = null;

        /// <summary>
        /// Heads the ten-member text-transfer run under DB.Access.Enumerations. Members combine an
        /// action (import, export, link) with a layout, such as AcImportDelim or AcLinkHTML.
        /// </summary>
        public static StringAtom AcTextTransferTypeName = new StringAtom("AcTextTransferType");

        public static StringAtom AcTextTransferImportDelimText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportDelim");

        public static StringAtom AcTextTransferImportFixedText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportFixed");

        public static StringAtom AcTextTransferExportDelimText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportDelim");

        public static StringAtom AcTextTransferExportFixedText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportFixed");

        public static StringAtom AcTextTransferExportMergeText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportMerge");

        public static StringAtom AcTextTransferLinkDelimText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkDelim");

        public static StringAtom AcTextTransferLinkFixedText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkFixed");

        public static StringAtom AcTextTransferImportHtmlText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportHTML");

        public static StringAtom AcTextTransferExportHtmlText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportHTML");

        public static StringAtom AcTextTransferLinkHtmlText = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkHTML");

        public static Compound CompoundSlot64 = null;

        /// <summary>
        /// Heads a seven-member run where every member is AcView followed by the view, for example
        /// AcViewDesign.
        /// </summary>
        public static StringAtom AcViewName = new StringAtom("AcView");

        public static StringAtom AcViewNormalText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewNormal");

        public static StringAtom AcViewDesignText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewDesign");

        public static StringAtom AcViewPreviewText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewPreview");

        public static StringAtom AcViewPivotTableText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewPivotTable");

        public static StringAtom AcViewPivotChartText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewPivotChart");

        public static StringAtom AcViewReportText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewReport");

        public static StringAtom AcViewLayoutText = new StringAtom("UpgradeHelpers.Gui.AcView.AcViewLayout");

        public static Compound CompoundSlot63 = null;

        /// <summary>
        /// Heads the last enumeration run, four members under UpgradeHelpers.Gui.AcWindowMode; the
        /// slot after it closes the numbered sequence for the enumeration runs at 62.
        /// </summary>
        public static StringAtom AcWindowModeName = new StringAtom("AcWindowMode");

        public static StringAtom AcWindowModeNormalText = new StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcWindowNormal");

        public static StringAtom AcWindowModeHiddenText = new StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcHidden");

        public static StringAtom AcWindowModeIconText = new StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcIcon");

        public static StringAtom AcWindowModeDialogText = new StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcDialog");

        public static Compound CompoundSlot62 = null;

        /// <summary>
        /// Begins the second part: from here on, most atoms hold a single identifier rather than a
        /// prefixed member path.
        /// </summary>
        public static StringAtom AccessApplicationHelperName = new StringAtom("AccessApplicationHelper");

        /// <summary>
        /// One of the few full dotted paths in this part. Its segments reappear as separate atoms:
        /// UpgradeHelpersName holds the first segment, DbName the second,
        /// AccessApplicationHelperName the fourth and CurrentConnectionName the last.
        /// </summary>
        public static StringAtom AccessCurrentConnectionPath = new StringAtom("UpgradeHelpers.DB.Access.AccessApplicationHelper.CurrentConnection");

        public static StringAtom ConnectionName = new StringAtom("Connection");

        public static StringAtom PropertiesName = new StringAtom("Properties");

        public static StringAtom PathName = new StringAtom("Path");

        /// <summary>
        /// The domain-function names DLookup, DMin and DCount, and the Eval and Nz names after
        /// them, are stored bare, with no class or namespace prefix.
        /// </summary>
        public static StringAtom DLookupName = new StringAtom("DLookup");

        public static StringAtom DMinName = new StringAtom("DMin");

        public static StringAtom DCountName = new StringAtom("DCount");

        public static StringAtom EvalName = new StringAtom("Eval");

        public static StringAtom NzName = new StringAtom("Nz");

        public static StringAtom ExportXmlName = new StringAtom("ExportXML");

        public static StringAtom CurrentConnectionName = new StringAtom("CurrentConnection");

        public static StringAtom AccessVisualCmdHelperName = new StringAtom("AccessVisualCmdHelper");

        /// <summary>
        /// Every DoCmd atom joins DoCmd and the action with an underscore, for example
        /// DoCmd_DeleteObject. A dotted spelling such as DoCmd.DeleteObject is therefore a
        /// different string.
        /// </summary>
        public static StringAtom DoCmdDeleteObjectName = new StringAtom("DoCmd_DeleteObject");

        public static StringAtom AccessName = new StringAtom("Access");

        public static StringAtom AccessCmdHelperName = new StringAtom("AccessCmdHelper");

        /// <summary>
        /// Starts a run of underscore-joined DoCmd names that continues, apart from ConstantsName,
        /// through DoCmd_OutputTo.
        /// </summary>
        public static StringAtom DoCmdSetWarningsName = new StringAtom("DoCmd_SetWarnings");

        public static StringAtom DoCmdOpenQueryName = new StringAtom("DoCmd_OpenQuery");

        public static StringAtom DoCmdOpenReportName = new StringAtom("DoCmd_OpenReport");

        public static StringAtom DoCmdOpenTableName = new StringAtom("DoCmd_OpenTable");

        public static StringAtom DoCmdOpenFormName = new StringAtom("DoCmd_OpenForm");

        public static StringAtom DoCmdCloseName = new StringAtom("DoCmd_Close");

        public static StringAtom DoCmdRunSqlName = new StringAtom("DoCmd_RunSQL");

        public static StringAtom DoCmdTransferTextName = new StringAtom("DoCmd_TransferText");

        public static StringAtom DoCmdQuitName = new StringAtom("DoCmd_Quit");

        public static StringAtom DoCmdTransferSpreadsheetName = new StringAtom("DoCmd_TransferSpreadsheet");

        public static StringAtom DoCmdHourglassName = new StringAtom("DoCmd_Hourglass");

        public static StringAtom DoCmdEchoName = new StringAtom("DoCmd_Echo");

        public static StringAtom DoCmdGoToRecordName = new StringAtom("DoCmd_GoToRecord");

        public static StringAtom DoCmdDoMenuItemName = new StringAtom("DoCmd_DoMenuItem");

        /// <summary>
        /// Holds the bare word Constants, which sits between two DoCmd names but does not share
        /// their underscore form.
        /// </summary>
        public static StringAtom ConstantsName = new StringAtom("Constants");

        public static StringAtom DoCmdOutputToName = new StringAtom("DoCmd_OutputTo");

        /// <summary>
        /// Stores the upper-case ADO spelling, ADORecordSetHelper. The member names that follow
        /// (AddNew, Fields, the Move family, Update, Delete, Close, Cancel, EOF, Edit, RecordCount,
        /// FindFirst) are plain identifiers with no owning prefix.
        /// </summary>
        public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");

        public static StringAtom AddNewName = new StringAtom("AddNew");

        public static StringAtom FieldsName = new StringAtom("Fields");

        public static StringAtom MoveName = new StringAtom("Move");

        public static StringAtom MoveFirstName = new StringAtom("MoveFirst");

        public static StringAtom MoveNextName = new StringAtom("MoveNext");

        public static StringAtom MoveLastName = new StringAtom("MoveLast");

        public static StringAtom MovePreviousName = new StringAtom("MovePrevious");

        public static StringAtom UpdateName = new StringAtom("Update");

        public static StringAtom DeleteName = new StringAtom("Delete");

        public static StringAtom CloseName = new StringAtom("Close");

        public static StringAtom CancelName = new StringAtom("Cancel");

        /// <summary>
        /// Stored in upper case as EOF; a mixed-case Eof is a different value.
        /// </summary>
        public static StringAtom EofName = new StringAtom("EOF");

        public static StringAtom EditName = new StringAtom("Edit");

        public static StringAtom RecordCountName = new StringAtom("RecordCount");

        public static StringAtom FindFirstName = new StringAtom("FindFirst");

        /// <summary>
        /// The connection-helper name is followed by its member names CreateQueryDef, Execute,
        /// OpenRecordset, RecordsetOption, QueryDefs, QueryTimeout and TableDefs, all stored bare.
        /// </summary>
        public static StringAtom AccessConnectionHelperName = new StringAtom("AccessConnectionHelper");

        public static StringAtom CreateQueryDefName = new StringAtom("CreateQueryDef");

        public static StringAtom ExecuteName = new StringAtom("Execute");

        public static StringAtom OpenRecordsetName = new StringAtom("OpenRecordset");

        public static StringAtom RecordsetOptionName = new StringAtom("RecordsetOption");

        public static StringAtom QueryDefsName = new StringAtom("QueryDefs");

        public static StringAtom QueryTimeoutName = new StringAtom("QueryTimeout");

        public static StringAtom TableDefsName = new StringAtom("TableDefs");

        /// <summary>
        /// The query-definition helper name, followed by Connect, Remove, ODBCTimeout, Parameters
        /// and SQL. ODBCTimeout and SQL keep their upper-case stored spellings.
        /// </summary>
        public static StringAtom AccessQueryDefHelperName = new StringAtom("AccessQueryDefHelper");

        public static StringAtom ConnectName = new StringAtom("Connect");

        public static StringAtom RemoveName = new StringAtom("Remove");

        public static StringAtom OdbcTimeoutName = new StringAtom("ODBCTimeout");

        public static StringAtom ParametersName = new StringAtom("Parameters");

        public static StringAtom SqlName = new StringAtom("SQL");

        /// <summary>
        /// The table-definition helper name. NameText next to it holds the plain word Name, not a
        /// qualified path.
        /// </summary>
        public static StringAtom AccessTableDefHelperName = new StringAtom("AccessTableDefHelper");

        public static StringAtom NameText = new StringAtom("Name");

        /// <summary>
        /// TransactionManager, Enlist, Commit and Rollback are stored as separate bare words, with
        /// no joining into a dotted call path.
        /// </summary>
        public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");

        public static StringAtom EnlistName = new StringAtom("Enlist");

        /// <summary>
        /// Holds the same text as the first segment of every prefixed path in this class, as a
        /// stand-alone atom.
        /// </summary>
        public static StringAtom UpgradeHelpersName = new StringAtom("UpgradeHelpers");

        /// <summary>
        /// Holds DB, the second segment of the DB.Access.Enumerations paths and of
        /// AccessCurrentConnectionPath.
        /// </summary>
        public static StringAtom DbName = new StringAtom("DB");

        public static StringAtom CommitName = new StringAtom("Commit");

        public static StringAtom RollbackName = new StringAtom("Rollback");

        /// <summary>
        /// FieldHelper is a bare name, while the FieldColumnNameText atom after it is a two-segment
        /// dotted text.
        /// </summary>
        public static StringAtom FieldHelperName = new StringAtom("FieldHelper");

        /// <summary>
        /// Contains one dot, so it is a member-access text (FieldMetadata then ColumnName) rather
        /// than a single identifier. Splitting on the dot gives exactly two parts.
        /// </summary>
        public static StringAtom FieldColumnNameText = new StringAtom("FieldMetadata.ColumnName");

        public static StringAtom ValueText = new StringAtom("Value");

        /// <summary>
        /// Holds the full namespace-qualified name of the System.Data.Common.DbParameter base class
        /// from the .NET class library.
        /// </summary>
        public static StringAtom DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter");

        /// <summary>
        /// Matches the name of the ParameterName property that System.Data.Common.DbParameter
        /// exposes.
        /// </summary>
        public static StringAtom ParameterNameText = new StringAtom("ParameterName");

        /// <summary>
        /// Begins a block of sixty-one compound slots numbered downward from 61 to 01, each
        /// declared null, like the slots between the enumeration runs.
        /// </summary>
        public static Compound CompoundSlot61 = null;

        public static Compound CompoundSlot60 = null;

        public static Compound CompoundSlot59 = null;

        public static Compound CompoundSlot58 = null;

        public static Compound CompoundSlot57 = null;

        public static Compound CompoundSlot56 = null;

        public static Compound CompoundSlot55 = null;

        public static Compound CompoundSlot54 = null;

        public static Compound CompoundSlot53 = null;

        public static Compound CompoundSlot52 = null;

        public static Compound CompoundSlot51 = null;

        public static Compound CompoundSlot50 = null;

        public static Compound CompoundSlot49 = null;

        public static Compound CompoundSlot48 = null;

        public static Compound CompoundSlot47 = null;

        public static Compound CompoundSlot46 = null;

        public static Compound CompoundSlot45 = null;

        public static Compound CompoundSlot44 = null;

        public static Compound CompoundSlot43 = null;

        public static Compound CompoundSlot42 = null;

        public static Compound CompoundSlot41 = null;

        public static Compound CompoundSlot40 = null;

        public static Compound CompoundSlot39 = null;

        public static Compound CompoundSlot38 = null;

        public static Compound CompoundSlot37 = null;

        public static Compound CompoundSlot36 = null;

        public static Compound CompoundSlot35 = null;

        public static Compound CompoundSlot34 = null;

        public static Compound CompoundSlot33 = null;

        public static Compound CompoundSlot32 = null;

        public static Compound CompoundSlot31 = null;

        public static Compound CompoundSlot30 = null;

        public static Compound CompoundSlot29 = null;

        public static Compound CompoundSlot28 = null;

        public static Compound CompoundSlot27 = null;

        public static Compound CompoundSlot26 = null;

        public static Compound CompoundSlot25 = null;

        public static Compound CompoundSlot24 = null;

        public static Compound CompoundSlot23 = null;

        public static Compound CompoundSlot22 = null;

        public static Compound CompoundSlot21 = null;

        public static Compound CompoundSlot20 = null;

        public static Compound CompoundSlot19 = null;

        public static Compound CompoundSlot18 = null;

        public static Compound CompoundSlot17 = null;

        public static Compound CompoundSlot16 = null;

        public static Compound CompoundSlot15 = null;

        public static Compound CompoundSlot14 = null;

        public static Compound CompoundSlot13 = null;

        public static Compound CompoundSlot12 = null;

        public static Compound CompoundSlot11 = null;

        public static Compound CompoundSlot10 = null;

        public static Compound CompoundSlot09 = null;

        public static Compound CompoundSlot08 = null;

        public static Compound CompoundSlot07 = null;

        public static Compound CompoundSlot06 = null;

        public static Compound CompoundSlot05 = null;

        public static Compound CompoundSlot04 = null;

        public static Compound CompoundSlot03 = null;

        public static Compound CompoundSlot02 = null;

        /// <summary>
        /// Declared last. Static initializers run in declaration order, so an initializer that read
        /// a field declared below its own would see null; no field in this class currently reads
        /// another.
        /// </summary>
        public static Compound CompoundSlot01 = null;
        #endregion
    }
}
