/*
 * Holds a fixed catalogue of string atoms, each wrapping either the dotted text of an enumeration
 * member under an UpgradeHelpers namespace or the bare short name of that enumeration, plus a few
 * bare key words and eighteen compound slots that start out null. Every member is public and
 * static, so the static initializers build each atom once, in declaration order, and all callers
 * share those same instances. Nothing in the class reads, links or checks the atoms against each
 * other. Groups run one enumeration at a time, member atoms first and the short-name atom last. An
 * edit must keep each member's text under its group's dotted path.
 */
namespace Zenletia.VBUpgrade.Maps.AccessEnumMaps
{
	/// <summary>
	/// The attribute marks instances as serializable, but the class declares no instance fields, so
	/// a serialized instance carries no data. The static atoms and compounds below are not instance
	/// state and are not written out with it.
	/// </summary>
	[System.Serializable]
	public class AccessEnumRegistry
	{
		/// <summary>
		/// Does nothing. The static field initializers run once before the first use of a static
		/// field, not per construction, so a new instance neither rebuilds the atoms nor clears
		/// compounds that other code has assigned.
		/// </summary>
		public AccessEnumRegistry()
		{
		}

		#region _Internal Classes_

		/// <summary>
		/// The eighteen compound fields, EnumGroupListA through EnumGroupListR, are static fields
		/// rather than nested types. Each is declared null and nothing in this class assigns it, so
		/// it stays null until outside code stores a value, and readers must allow for null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListA = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListB = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListC = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListD = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListE = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListF = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListG = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListH = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListI = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListJ = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListK = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListL = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListM = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListN = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListO = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListP = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListQ = null;
		/// <summary>
		/// Last compound slot. Like the others it has no value but null and no tie to any atom
		/// group below, so pairing a slot with a set of atoms is left to the code that fills it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnumGroupListR = null;

		#endregion _Internal Classes_
		#region _Internal Instances_

		/// <summary>
		/// First group, AcTextTransferType. Member atoms join an action (Link, Export, Import) to a
		/// layout (HTML, Fixed, Delim), plus Export with Merge. Every text starts with the
		/// UpgradeHelpers.DB.Access.Enumerations prefix, then the enumeration name, then the
		/// member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferLinkHtmlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportHtmlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferImportHtmlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferLinkFixedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferLinkDelimValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkDelim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportMergeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportMerge");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportFixedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportDelimValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportDelim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferImportFixedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferImportDelimValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportDelim");
		/// <summary>
		/// Short-name atom for the group above. Its text equals the second-to-last dotted segment
		/// of each member atom. For example,
		/// UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkHTML splits into the
		/// namespace path, this name and the member AcLinkHTML.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcTextTransferType");
		/// <summary>
		/// AcSpreadSheetType group, under the same DB.Access.Enumerations prefix. Members run from
		/// the Excel12 forms down to Excel3, with Excel4 listed ahead of Excel5. The atoms do not
		/// depend on each other, so reordering them changes only static initialization order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel12XmlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel12Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel9Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel8Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel4Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel5Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadsheetExcel3Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3");
		/// <summary>
		/// The enumeration segment and this short name spell SpreadSheet with a capital S, while
		/// the member segments use a lower-case s, as in AcSpreadsheetTypeExcel8. A case-sensitive
		/// text comparison treats these two spellings as different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcSpreadSheetType");
		/// <summary>
		/// AcRecord group, the first under the UpgradeHelpers.Gui prefix. Every later group shares
		/// that prefix except the three ExportXML groups and AcDataTransferType. Members name
		/// record moves and positions: new, go-to, last, first, next and previous.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordNewValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNewRec");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordGoToValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcGoTo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordLastValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordFirstValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordNextValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordPreviousValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcPrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcRecord");
		/// <summary>
		/// AcQuitOption has three members (save none, save all, prompt) followed by its short name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitSaveNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitSaveAllValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitPromptValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitOptionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcQuitOption");
		/// <summary>
		/// AcOutputObjectType lists function, stored procedure, server view, module, report, form,
		/// query and table. AcObjectType, AcExportXMLObjectType and AcDataObjectType repeat several
		/// of these kinds with other member prefixes (bare Ac, AcExport, AcData). Each kind
		/// therefore has a distinct atom per enumeration, differing in both the enumeration segment
		/// and the member text, and they are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputFunctionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputStoredProcedureValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputServerViewValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputModuleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputReportValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputFormValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputQueryValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputTableValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");
		/// <summary>
		/// Short name for the output object group. The text AcOutputObjectType contains the shorter
		/// AcObjectType, so a plain substring search for the latter also matches this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOutputObjectType");
		/// <summary>
		/// AcOpenDataMode has read-only, edit and add. AcFormOpenDataMode further down has the same
		/// three with an AcForm prefix on the member, plus AcFormPropertySettings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataModeReadOnlyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataModeEditValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataModeAddValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOpenDataMode");
		/// <summary>
		/// AcObjectType is the largest group here, with thirteen members ending in AcDefault. Its
		/// members carry a bare Ac prefix, for example AcTable where the output group uses
		/// AcOutputTable and the data object group uses AcDataTable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeTableDataMacroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeDatabasePropertiesValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeFunctionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeStoredProcedureValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeDiagramValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeServerViewValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeModuleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeMacroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeReportValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeFormValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeQueryValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeTableValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeDefaultValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
		/// <summary>
		/// The text AcObjectType also occurs inside the AcOutputObjectType, AcExportXMLObjectType
		/// and AcDataObjectType texts. A substring match on it would hit those groups too, while
		/// comparing whole dotted segments would not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcObjectType");
		/// <summary>
		/// AcFormView has layout, pivot chart, pivot table, AcFormDS, preview, design and normal.
		/// Only the pivot members and AcFormDS repeat the Form word in their final segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewLayoutValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPivotChartValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPivotTableValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewDSValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPreviewValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewDesignValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewNormalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		/// <summary>
		/// Short name for the form view group. It sits under UpgradeHelpers.Gui, like every member
		/// atom above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormView");
		/// <summary>
		/// AcFormOpenDataMode members keep the AcForm prefix on the final segment. For example,
		/// AcFormReadOnly here corresponds to AcReadOnly in AcOpenDataMode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataModeReadOnlyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataModeEditValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataModeAddValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataModePropertySettingsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		/// <summary>
		/// Short name for the form open data mode group. It begins with the same AcForm characters
		/// as the AcFormView and AcFormat names, so only the full text tells these three groups
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormOpenDataMode");
		/// <summary>
		/// AcFormat has one member per output format, PDF, XPS, XLSX, XLSB, XLS, TXT, SNP, RTF and
		/// HTML. Each uses the AcFormat prefix with the format letters in upper case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatPdfValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXpsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsxValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsbValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatTxtValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatSnpValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatRtfValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatHtmlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		/// <summary>
		/// The text AcFormat also starts each member's final segment, such as AcFormatPDF. Finding
		/// it inside a dotted text therefore does not by itself show whether it came from the
		/// enumeration segment or the member segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormat");
		/// <summary>
		/// AcExportXMLOtherFlags returns to the DB.Access.Enumerations prefix. Its six flag members
		/// run from AcExportAllTableAndFieldProperties2 to AcEmbedSchema, spelled as they stand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsAllTableAndFieldProperties2Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsPersistReportMlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsLiveReportSourceValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsRunFromServerValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsExcludePrimaryKeyAndIndexesValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsEmbedSchemaValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		/// <summary>
		/// Short name for the other-flags group. It shares the AcExportXML start with the two
		/// groups that follow, so those three differ only after that point.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFlagsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLOtherFlags");
		/// <summary>
		/// AcExportXMLObjectType has seven members, each AcExport followed by an object kind. That
		/// is the same member prefix as the export members of AcTextTransferType (AcExportHTML and
		/// others), but under a different enumeration segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeFunctionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeStoredProcedureValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeServerViewValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeReportValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeFormValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeQueryValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeTableValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		/// <summary>
		/// Short name for the export object type group. Like the other ExportXML names it keeps XML
		/// in upper case, which case-sensitive comparisons rely on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");
		/// <summary>
		/// AcExportXMLEncoding has two members, AcUTF16 then AcUTF8, under the
		/// DB.Access.Enumerations prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEncodingUtf16Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEncodingUtf8Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEncodingTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");
		/// <summary>
		/// AcExportQuality, back under UpgradeHelpers.Gui, has screen and print members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityScreenValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityPrintValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");
		/// <summary>
		/// AcDataTransferType uses the same Link, Export and Import actions as the
		/// AcTextTransferType group at the top, but with bare member names and no layout suffix. It
		/// is the last group under the DB.Access.Enumerations prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferLinkValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferExportValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferImportValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		/// <summary>
		/// Short name for the data transfer group. It shares the AcData start with
		/// AcDataObjectType, so a prefix test on AcData alone would not separate the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");
		/// <summary>
		/// AcDataObjectType has seven members named AcData plus an object kind, followed by
		/// AcActiveDataObject, which does not share the AcData start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFunctionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectStoredProcedureValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectServerViewValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectReportValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFormValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectQueryValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectTableValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectActiveDataObjectValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		/// <summary>
		/// Short name for the data object group. It holds eight member atoms above, all under the
		/// UpgradeHelpers.Gui prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");
		/// <summary>
		/// AcCloseSave has three members, AcSaveNo, AcSaveYes and AcWindowNormal, each under the
		/// AcCloseSave enumeration segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveNoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveYesValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveWindowNormalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		/// <summary>
		/// Short name for the close-save group. It is the last short-name atom; the AccessConstants
		/// values that follow have no short-name field of their own next to them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");
		/// <summary>
		/// Six constants under UpgradeHelpers.Gui.AccessConstants. Unlike the groups above, they
		/// are not followed by a short-name atom. The matching segment text is held by
		/// AccessConstantsKeyName among the key words below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessDataErrContinueValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessMenuVer70Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessRecordsMenuValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessSaveRecordValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessEditMenuValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessFormBarValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		/// <summary>
		/// Key-word atoms. Unlike every value above, TYPEMAPS and ACTIVEXTOINTRINSIC contain no
		/// dots and are all upper case. Nothing in this class ties them to a group, so how they are
		/// used is up to the code that reads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Same text as the enumeration segment of the six AccessConstants values above. For
		/// example, UpgradeHelpers.Gui.AccessConstants.AcFormBar splits into UpgradeHelpers.Gui,
		/// AccessConstants and AcFormBar. Unlike the other two key words, it is in mixed case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");
		/// <summary>
		/// Bare upper-case key word like TYPEMAPS. Its text does not appear as a segment in any
		/// value atom in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXIntrinsicKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Last field in declaration order, so it is initialized last. Being public and not
		/// readonly, it can be replaced like any other atom here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

		#endregion _Internal Instances_
	}
}
