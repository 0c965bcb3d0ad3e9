/*
 * Holds, as public static fields, atoms that name .NET enum members standing in for Access
 * constants, plus fifteen Compound slots. Static field initializers build the StringAtom values
 * before the class is first used; the Compound slots start as null, and nothing in this class
 * fills them. Atoms come in groups: first the fully qualified "Namespace.Enum.Member" values of
 * one enum, then an atom with the bare enum name, which equals the segment just before the last
 * dot of each value above it. No field is readonly, so any caller can replace an atom, and every
 * later reader sees the replacement.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.AccessConstantMaps
{
	/// <summary>
	/// Binary serialization under this attribute covers instance fields only, and this class
	/// declares none, so a serialized instance carries no group or atom values.
	/// </summary>
	[Serializable()]
	public class AccessConstantRegistry
	{
		/// <summary>
		/// The constructor does nothing; every member is static, so all instances share the same
		/// state and none is needed to read the fields.
		/// </summary>
		public AccessConstantRegistry()
		{
		}

        /// <summary>
        /// Each of the fifteen group slots is null until code outside this class assigns it, so any
        /// reader must treat null as not yet built. Because the slots are static, one assignment is
        /// seen process wide, and a later assignment replaces it for all readers.
        /// </summary>
        public static Compound GroupCompound01 = null;
		public static Compound GroupCompound02 = null;
		public static Compound GroupCompound03 = null;
		public static Compound GroupCompound04 = null;
        public static Compound GroupCompound05 = null;
		public static Compound GroupCompound06 = null;
		public static Compound GroupCompound07 = null;
		public static Compound GroupCompound08 = null;
		public static Compound GroupCompound09 = null;
		public static Compound GroupCompound10 = null;
		public static Compound GroupCompound11 = null;
		public static Compound GroupCompound12 = null;
		public static Compound GroupCompound13 = null;
		public static Compound GroupCompound14 = null;
        public static Compound GroupCompound15 = null;
		/// <summary>
		/// AcQuitOption group: three member values, then the bare enum name in QuitOptionTypeName.
		/// For example, "UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone" has "AcQuitOption" just
		/// before its last dot, which equals the name atom.
		/// </summary>
		public static StringAtom QuitSaveNoneValue = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone");
		public static StringAtom QuitSaveAllValue = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll");
		public static StringAtom QuitPromptValue = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt");
		public static StringAtom QuitOptionTypeName = new StringAtom("AcQuitOption");
		/// <summary>
		/// AcOutputObjectType group of eight values, closed by OutputObjectTypeName. The values
		/// here and in every group down through AcFormat sit under the UpgradeHelpers.Gui
		/// namespace.
		/// </summary>
		public static StringAtom OutputFunctionValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");
		public static StringAtom OutputStoredProcedureValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");
		public static StringAtom OutputServerViewValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");
		public static StringAtom OutputModuleValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");
		public static StringAtom OutputReportValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");
		public static StringAtom OutputFormValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");
		public static StringAtom OutputQueryValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");
		public static StringAtom OutputTableValue = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");
		public static StringAtom OutputObjectTypeName = new StringAtom("AcOutputObjectType");
		/// <summary>
		/// AcOpenDataMode group: three values, then OpenDataModeName. Its members (AcReadOnly,
		/// AcEdit, AcAdd) differ from the AcFormOpenDataMode members further down, which carry an
		/// "AcForm" prefix, so the two groups cannot be swapped for each other.
		/// </summary>
		public static StringAtom OpenDataReadOnlyValue = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");
		public static StringAtom OpenDataEditValue = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");
		public static StringAtom OpenDataAddValue = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");
		public static StringAtom OpenDataModeName = new StringAtom("AcOpenDataMode");
		/// <summary>
		/// AcObjectType group of thirteen values ending with AcDefault, closed by ObjectTypeName.
		/// </summary>
		public static StringAtom ObjectTypeTableDataMacroValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
		public static StringAtom ObjectTypeDatabasePropertiesValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
		public static StringAtom ObjectTypeFunctionValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
		public static StringAtom ObjectTypeStoredProcedureValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
		public static StringAtom ObjectTypeDiagramValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
		public static StringAtom ObjectTypeServerViewValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
		public static StringAtom ObjectTypeModuleValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
		public static StringAtom ObjectTypeMacroValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
		public static StringAtom ObjectTypeReportValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
		public static StringAtom ObjectTypeFormValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
		public static StringAtom ObjectTypeQueryValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
		public static StringAtom ObjectTypeTableValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
		public static StringAtom ObjectTypeDefaultValue = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
		public static StringAtom ObjectTypeName = new StringAtom("AcObjectType");
		/// <summary>
		/// AcFormView group. FormViewDataSheetValue holds the member AcFormDS, so its field name
		/// and member text differ, and a match must use the string rather than the field name.
		/// </summary>
		public static StringAtom FormViewLayoutValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
		public static StringAtom FormViewPivotChartValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static StringAtom FormViewPivotTableValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static StringAtom FormViewDataSheetValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static StringAtom FormViewPreviewValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		public static StringAtom FormViewDesignValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static StringAtom FormViewNormalValue = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		public static StringAtom FormViewName = new StringAtom("AcFormView");
		/// <summary>
		/// AcFormOpenDataMode group of four values, closed by FormOpenDataModeName.
		/// </summary>
		public static StringAtom FormOpenDataReadOnlyValue = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		public static StringAtom FormOpenDataEditValue = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static StringAtom FormOpenDataAddValue = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static StringAtom FormOpenDataPropertySettingsValue = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		public static StringAtom FormOpenDataModeName = new StringAtom("AcFormOpenDataMode");
		/// <summary>
		/// AcFormat group of nine file format values, closed by FormatName.
		/// </summary>
		public static StringAtom FormatPdfValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		public static StringAtom FormatXpsValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static StringAtom FormatXlsxValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static StringAtom FormatXlsbValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static StringAtom FormatXlsValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static StringAtom FormatTxtValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static StringAtom FormatSnpValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static StringAtom FormatRtfValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static StringAtom FormatHtmlValue = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		public static StringAtom FormatName = new StringAtom("AcFormat");
		/// <summary>
		/// From here the XML export groups use the UpgradeHelpers.DB.Access.Enumerations namespace
		/// instead of UpgradeHelpers.Gui, so the text before the enum name is longer. This
		/// AcExportXMLOtherFlags group holds six values, closed by ExportXmlOtherFlagsName. The
		/// first member text ends in "2", but its field name does not.
		/// </summary>
		public static StringAtom ExportXmlAllTableAndFieldPropertiesValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		public static StringAtom ExportXmlPersistReportMlValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		public static StringAtom ExportXmlLiveReportSourceValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static StringAtom ExportXmlRunFromServerValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static StringAtom ExportXmlExcludePrimaryKeyAndIndexesValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static StringAtom ExportXmlEmbedSchemaValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		public static StringAtom ExportXmlOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");
		/// <summary>
		/// AcExportXMLObjectType group of seven values, closed by ExportObjectTypeName.
		/// </summary>
		public static StringAtom ExportObjectTypeFunctionValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		public static StringAtom ExportObjectTypeStoredProcedureValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static StringAtom ExportObjectTypeServerViewValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static StringAtom ExportObjectTypeReportValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static StringAtom ExportObjectTypeFormValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static StringAtom ExportObjectTypeQueryValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static StringAtom ExportObjectTypeTableValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		public static StringAtom ExportObjectTypeName = new StringAtom("AcExportXMLObjectType");
		/// <summary>
		/// AcExportXMLEncoding group of two values, closed by ExportEncodingName.
		/// </summary>
		public static StringAtom ExportEncodingUtf16Value = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		public static StringAtom ExportEncodingUtf8Value = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		public static StringAtom ExportEncodingName = new StringAtom("AcExportXMLEncoding");
		/// <summary>
		/// AcExportQuality returns to the UpgradeHelpers.Gui namespace: two values, then
		/// ExportQualityName.
		/// </summary>
		public static StringAtom ExportQualityScreenValue = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		public static StringAtom ExportQualityPrintValue = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		public static StringAtom ExportQualityName = new StringAtom("AcExportQuality");
		/// <summary>
		/// AcDataTransferType uses the DB.Access.Enumerations namespace like the XML export groups:
		/// link, export and import values, then DataTransferTypeName.
		/// </summary>
		public static StringAtom DataTransferLinkValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		public static StringAtom DataTransferExportValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static StringAtom DataTransferImportValue = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		public static StringAtom DataTransferTypeName = new StringAtom("AcDataTransferType");
		/// <summary>
		/// AcDataObjectType group of eight values, closed by DataObjectTypeName. The last value,
		/// AcActiveDataObject, lacks the "AcData" prefix that the other seven share.
		/// </summary>
		public static StringAtom DataObjectFunctionValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		public static StringAtom DataObjectStoredProcedureValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static StringAtom DataObjectServerViewValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static StringAtom DataObjectReportValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static StringAtom DataObjectFormValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static StringAtom DataObjectQueryValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static StringAtom DataObjectTableValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static StringAtom DataObjectActiveDataObjectValue = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		public static StringAtom DataObjectTypeName = new StringAtom("AcDataObjectType");
		/// <summary>
		/// AcCloseSave group. Its third value holds the member AcWindowNormal under the same enum
		/// name, and CloseSaveName closes the group.
		/// </summary>
		public static StringAtom CloseSaveNoValue = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		public static StringAtom CloseSaveYesValue = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static StringAtom CloseWindowNormalValue = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		public static StringAtom CloseSaveName = new StringAtom("AcCloseSave");
		/// <summary>
		/// These six values sit under a type named AccessConstants rather than an Ac-prefixed enum.
		/// Unlike in the other groups, their name atom, AccessConstantsName, comes after
		/// TypeMapsKey instead of directly after the values.
		/// </summary>
		public static StringAtom DataErrContinueValue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static StringAtom MenuVer70Value = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static StringAtom RecordsMenuValue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static StringAtom SaveRecordValue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static StringAtom EditMenuValue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static StringAtom FormBarValue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		/// <summary>
		/// Unlike the groups above, this atom and ActiveXToIntrinsicValue hold all-caps text rather
		/// than a .NET type or member name.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");
        /// <summary>
        /// All-caps text like TypeMapsKey; it belongs to no enum group and has no name atom after
        /// it.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicValue = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderValue = new StringAtom("");
	}
}
