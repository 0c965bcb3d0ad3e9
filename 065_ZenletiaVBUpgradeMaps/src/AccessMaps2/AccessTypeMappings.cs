/*
 * Supplies shared s-expression atoms for mapping code. Most fields hold a StringAtom whose text is
 * a fully qualified member of an UpgradeHelpers enumeration or constants type, and most groups of
 * these end with an atom holding only the short type name. Fourteen Compound fields start as null
 * and get no value in this class, so a reader sees null until something assigns them. Every field
 * is public, static and writable, so one assignment changes the value every reader in the process
 * sees. Three atoms have names ending in Key, and the last holds an empty string.
 */
namespace Zenletia.VBUpgrade.Maps.AccessMaps2
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// Serializers that honour this attribute write instance fields only, and every field here is
    /// static, so a serialized instance of this class carries none of these values.
    /// </summary>
    [Serializable()]
    public class AccessTypeMappings
    {
        // Type Mappings
        public static Compound CompoundMap01 = null;
        /// <summary>
        /// As with CompoundMap01 above, this field and the ones through CompoundMapExtra are set to
        /// null, which is also the default for a static reference field. Dereferencing one before
        /// it is assigned throws NullReferenceException.
        /// </summary>
        public static Compound CompoundMap02 = null;
        public static Compound CompoundMap03 = null;
        public static Compound CompoundMap04 = null;
        public static Compound CompoundMap05 = null;
        public static Compound CompoundMap06 = null;
        public static Compound CompoundMap07 = null;
        public static Compound CompoundMap08 = null;
        public static Compound CompoundMap09 = null;
        public static Compound CompoundMap10 = null;
        public static Compound CompoundMap11 = null;
        public static Compound CompoundMap12 = null;
        public static Compound CompoundMap13 = null;
        public static Compound CompoundMapExtra = null;
        /// <summary>
        /// Each atom below is created once, when the type is initialized, in declaration order, and
        /// the same instance goes to every reader. Each text is a full dotted path: here the
        /// namespace UpgradeHelpers.Gui, the type AcOutputObjectType and the member
        /// AcOutputFunction.
        /// </summary>
        public static StringAtom OutputFunctionObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");
        public static StringAtom OutputStoredProcedureObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");
        public static StringAtom OutputServerViewObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");
        public static StringAtom OutputModuleObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");
        public static StringAtom OutputReportObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");
        public static StringAtom OutputFormObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");
        public static StringAtom OutputQueryObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");
        public static StringAtom OutputTableObjectType = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");
        /// <summary>
        /// This short-name atom holds only the type segment that appears just before the member in
        /// each of the eight AcOutputObjectType strings above. If the type is renamed, this atom
        /// and those eight strings must be changed together.
        /// </summary>
        public static StringAtom OutputObjectTypeName = new StringAtom("AcOutputObjectType");
        public static StringAtom ReadOnlyOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");
        public static StringAtom EditOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");
        public static StringAtom AddOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");
        /// <summary>
        /// This pairs with the three AcOpenDataMode members just above (AcReadOnly, AcEdit, AcAdd).
        /// </summary>
        public static StringAtom OpenDataModeName = new StringAtom("AcOpenDataMode");
        public static StringAtom TableDataMacroObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
        public static StringAtom DatabasePropertiesObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
        public static StringAtom FunctionObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
        public static StringAtom StoredProcedureObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
        public static StringAtom DiagramObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
        public static StringAtom ServerViewObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
        public static StringAtom ModuleObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
        public static StringAtom MacroObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
        public static StringAtom ReportObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
        public static StringAtom FormObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
        public static StringAtom QueryObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
        public static StringAtom TableObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
        public static StringAtom DefaultObjectType = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
        /// <summary>
        /// This closes the largest group, thirteen AcObjectType members from AcTableDataMacro down
        /// to AcDefault. Keep it spelled the same as the type segment in those thirteen strings.
        /// </summary>
        public static StringAtom ObjectTypeName = new StringAtom("AcObjectType");
        public static StringAtom LayoutFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
        public static StringAtom FormPivotChartFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
        public static StringAtom FormPivotTableFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
        public static StringAtom FormDSFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
        public static StringAtom PreviewFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
        public static StringAtom DesignFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
        public static StringAtom NormalFormView = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
        /// <summary>
        /// This pairs with the seven AcFormView members above, from AcLayout to AcNormal.
        /// </summary>
        public static StringAtom FormViewName = new StringAtom("AcFormView");
        public static StringAtom ReadOnlyFormOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
        public static StringAtom EditFormOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
        public static StringAtom AddFormOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
        public static StringAtom PropertySettingsFormOpenDataMode = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
        /// <summary>
        /// This pairs with the four AcFormOpenDataMode members above, whose member names carry an
        /// extra "Form" after "Ac" (AcFormReadOnly, not AcReadOnly).
        /// </summary>
        public static StringAtom FormOpenDataModeName = new StringAtom("AcFormOpenDataMode");
        public static StringAtom PdfFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
        public static StringAtom XpsFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
        public static StringAtom XlsxFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
        public static StringAtom XlsbFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
        public static StringAtom XlsFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
        public static StringAtom TxtFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
        public static StringAtom SnpFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
        public static StringAtom RtfFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
        public static StringAtom HtmlFormat = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
        /// <summary>
        /// This pairs with the nine AcFormat members above, each spelled AcFormat followed by an
        /// upper-case format code, for example AcFormatPDF.
        /// </summary>
        public static StringAtom FormatName = new StringAtom("AcFormat");
        /// <summary>
        /// From here through the AcExportXMLEncoding group the namespace changes to
        /// UpgradeHelpers.DB.Access.Enumerations instead of UpgradeHelpers.Gui. In this atom the
        /// member text ends in "2", although the field name does not.
        /// </summary>
        public static StringAtom ExportAllTableAndFieldPropertiesFlag = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
        public static StringAtom PersistReportMLFlag = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
        public static StringAtom LiveReportSourceFlag = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
        public static StringAtom RunFromServerFlag = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
        public static StringAtom ExcludePrimaryKeyAndIndexesFlag = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
        public static StringAtom EmbedSchemaFlag = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
        /// <summary>
        /// This pairs with the six AcExportXMLOtherFlags members above. The type segment uses
        /// upper-case "XML", while the field name uses "Xml".
        /// </summary>
        public static StringAtom ExportXmlOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");
        public static StringAtom ExportFunctionObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
        public static StringAtom ExportStoredProcedureObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
        public static StringAtom ExportServerViewObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
        public static StringAtom ExportReportObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
        public static StringAtom ExportFormObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
        public static StringAtom ExportQueryObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
        public static StringAtom ExportTableObjectType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
        /// <summary>
        /// This pairs with the seven AcExportXMLObjectType members above, which repeat the object
        /// kinds of the output group with an AcExport prefix instead of AcOutput.
        /// </summary>
        public static StringAtom ExportXmlObjectTypeName = new StringAtom("AcExportXMLObjectType");
        public static StringAtom Utf16Encoding = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
        public static StringAtom Utf8Encoding = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
        /// <summary>
        /// This pairs with the two AcExportXMLEncoding members above, AcUTF16 and AcUTF8.
        /// </summary>
        public static StringAtom ExportXmlEncodingName = new StringAtom("AcExportXMLEncoding");
        /// <summary>
        /// The namespace returns to UpgradeHelpers.Gui for the two AcExportQuality members, even
        /// though the XML export groups just above use the DB.Access.Enumerations namespace.
        /// </summary>
        public static StringAtom ExportQualityScreen = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
        public static StringAtom ExportQualityPrint = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
        public static StringAtom ExportQualityName = new StringAtom("AcExportQuality");
        /// <summary>
        /// AcDataTransferType again uses the UpgradeHelpers.DB.Access.Enumerations namespace,
        /// unlike the Gui groups on either side of it.
        /// </summary>
        public static StringAtom LinkDataTransferType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
        public static StringAtom ExportDataTransferType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
        public static StringAtom ImportDataTransferType = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
        /// <summary>
        /// This pairs with the three AcDataTransferType members above: AcLink, AcExport and
        /// AcImport.
        /// </summary>
        public static StringAtom DataTransferTypeName = new StringAtom("AcDataTransferType");
        public static StringAtom DataFunctionObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
        public static StringAtom DataStoredProcedureObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
        public static StringAtom DataServerViewObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
        public static StringAtom DataReportObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
        public static StringAtom DataFormObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
        public static StringAtom DataQueryObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
        public static StringAtom DataTableObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
        /// <summary>
        /// Unlike the seven members above it, this member is not named AcData followed by an object
        /// kind. Its text is AcActiveDataObject.
        /// </summary>
        public static StringAtom ActiveDataObjectType = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
        /// <summary>
        /// This pairs with the eight AcDataObjectType members above.
        /// </summary>
        public static StringAtom DataObjectTypeName = new StringAtom("AcDataObjectType");
        public static StringAtom SaveNoCloseSave = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
        public static StringAtom SaveYesCloseSave = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
        public static StringAtom WindowNormalCloseSave = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
        /// <summary>
        /// This pairs with the three AcCloseSave members above, in the order AcSaveNo, AcSaveYes,
        /// AcWindowNormal.
        /// </summary>
        public static StringAtom CloseSaveName = new StringAtom("AcCloseSave");
        /// <summary>
        /// These six atoms name members of UpgradeHelpers.Gui.AccessConstants, and no short-name
        /// atom follows them. The nearest match is AccessConstantsKey below, whose text is the same
        /// "AccessConstants" segment.
        /// </summary>
        public static StringAtom DataErrContinueConstant = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
        public static StringAtom MenuVer70Constant = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
        public static StringAtom RecordsMenuConstant = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
        public static StringAtom SaveRecordConstant = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
        public static StringAtom EditMenuConstant = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
        public static StringAtom FormBarConstant = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
        /// <summary>
        /// The three key atoms differ in letter case: two are all upper case and one is mixed case.
        /// Their texts must be kept exactly as written, because changing the case changes the
        /// atom's text.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom AccessConstantsKey = new StringAtom("AccessConstants");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is one shared atom built from an empty string literal. Like the other fields it can
        /// be reassigned, which would affect every reader that uses EmptyString afterwards.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }
}
