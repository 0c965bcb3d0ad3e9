/*
 * Holds a fixed catalogue of string atoms for the S-expression parser runtime. Static field
 * initializers build the atoms once, and readers then use them as shared static fields. The atoms
 * come in groups: each group lists the fully qualified names of one enumeration's members, and
 * most end with an atom holding the bare enumeration name. That bare name matches the segment just
 * before the last dot of every member string in its group. Three more atoms carry the TYPEMAPS and
 * ACTIVEXTOINTRINSIC tags and a default. Seventeen compound fields, one per group except
 * AccessConstants plus a root, start as null, and nothing in the class assigns them.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime;


namespace Zenletia.VBUpgrade.Maps.AccessMappings
{
	#region SCM Data Structures
	/// <summary>
	/// The attribute marks the type for runtime serialization, but serialization writes instance
	/// fields and every field here is static. Serializing an instance therefore carries none of the
	/// atoms or compounds, and deserializing one restores nothing. The class is not static and
	/// keeps the implicit public constructor, so instances can be created, but all of its members
	/// are reached through the type name.
	/// </summary>
	[Serializable]
	public class AccessTypeMappings
	{
		#region SExp Constant Mappings
		/// <summary>
		/// Each atom is created by a static field initializer. C# runs these in textual order when
		/// the class is first touched, so each field holds one StringAtom object for the whole
		/// process and every reader shares it. The fields are public and not readonly, so any
		/// assignment anywhere replaces the shared object for all later readers. An initializer
		/// that reads a field declared further down sees null, so any such reference must stay
		/// below its target. This first group lists seven spreadsheet-type members under the
		/// DB.Access.Enumerations prefix.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel12XmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel12Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel9Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel4Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel5Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeExcel3Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3"); // "UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3"
		/// <summary>
		/// Bare enumeration name for the spreadsheet group: it has no namespace prefix and, unlike
		/// the member atoms, no trailing comment. Its text matches exactly the segment before the
		/// last dot in each of the seven strings above, capital S included, while the member names
		/// after that dot spell Spreadsheet with a lower-case s. Editing one side alone breaks that
		/// equality.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcSpreadSheetType");
		/// <summary>
		/// Six AcRecord members follow. They sit under the Gui prefix rather than
		/// DB.Access.Enumerations. Within any one group every member string uses the same prefix,
		/// so the prefix is a property of the group, not of the class.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNewRec"); // "UpgradeHelpers.Gui.AcRecord.AcNewRec"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordGoToAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcGoTo"); // "UpgradeHelpers.Gui.AcRecord.AcGoTo"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcLast"); // "UpgradeHelpers.Gui.AcRecord.AcLast"
		/// <summary>
		/// The fields in this group are not declared in the order a reader might expect (new record
		/// first, previous last). Declaration order only decides initialization order, and since no
		/// atom here reads another, reordering them changes nothing observable in this class.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcFirst"); // "UpgradeHelpers.Gui.AcRecord.AcFirst"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNext"); // "UpgradeHelpers.Gui.AcRecord.AcNext"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordPreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcPrevious"); // "UpgradeHelpers.Gui.AcRecord.AcPrevious"
		/// <summary>
		/// Name atom closing the record group. As with every group, it comes after its members. Its
		/// text is the enumeration name alone, which appears as the middle segment of the six
		/// member strings just above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcRecord");
		/// <summary>
		/// Three AcQuitOption members under the Gui prefix. The group's name atom follows directly,
		/// keeping the member-then-name layout used above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitSaveNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone"); // "UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitSaveAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll"); // "UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitPromptAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt"); // "UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitOptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcQuitOption");
		/// <summary>
		/// Eight AcOutputObjectType members, from function down to table, under the Gui prefix.
		/// Output is a separate enumeration from AcObjectType below; the two lists share concepts
		/// such as form, report and query but no atom text, because each string embeds its own
		/// enumeration name.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputFunctionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputServerViewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputModuleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputReportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputTableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable"); // "UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable"
		/// <summary>
		/// Closes the output-object group; its text equals the AcOutputObjectType segment of the
		/// eight strings above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputObjectTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOutputObjectType");
		/// <summary>
		/// Three AcOpenDataMode members: read-only, edit and add. The form-open-data-mode group
		/// further down is a different enumeration with four members and a Form infix in each
		/// member name, so no string here equals one there.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly"); // "UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataEditAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit"); // "UpgradeHelpers.Gui.AcOpenDataMode.AcEdit"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd"); // "UpgradeHelpers.Gui.AcOpenDataMode.AcAdd"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataModeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOpenDataMode");
		/// <summary>
		/// The AcObjectType group is the largest enumeration group, with thirteen member atoms from
		/// table data macro down to default. All of them use the Gui prefix. The field names drop
		/// the Ac prefix of the member text, for example ObjectTableDataMacroAtom holds a string
		/// ending in AcTableDataMacro.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTableDataMacroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro"); // "UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectDatabasePropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties"); // "UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectFunctionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction"); // "UpgradeHelpers.Gui.AcObjectType.AcFunction"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure"); // "UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectDiagramAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram"); // "UpgradeHelpers.Gui.AcObjectType.AcDiagram"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectServerViewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView"); // "UpgradeHelpers.Gui.AcObjectType.AcServerView"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectModuleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule"); // "UpgradeHelpers.Gui.AcObjectType.AcModule"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectMacroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro"); // "UpgradeHelpers.Gui.AcObjectType.AcMacro"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectReportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport"); // "UpgradeHelpers.Gui.AcObjectType.AcReport"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm"); // "UpgradeHelpers.Gui.AcObjectType.AcForm"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery"); // "UpgradeHelpers.Gui.AcObjectType.AcQuery"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable"); // "UpgradeHelpers.Gui.AcObjectType.AcTable"
		/// <summary>
		/// AcDefault is simply the last member listed for AcObjectType; nothing in this class
		/// treats it differently from the other twelve.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectDefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault"); // "UpgradeHelpers.Gui.AcObjectType.AcDefault"
		/// <summary>
		/// Closes the object-type group. ObjectTypeCompound below is the compound field whose name
		/// pairs with this group.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcObjectType");
		/// <summary>
		/// Seven AcFormView members under the Gui prefix. The stored text, not the field name, is
		/// what the atom carries, and the two diverge in places, as the next lines show.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewLayoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout"); // "UpgradeHelpers.Gui.AcFormView.AcLayout"
		/// <summary>
		/// The field says PivotChart while the stored member name is AcFormPivotChart, with an
		/// extra Form segment. The same holds for the pivot-table line after it.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPivotChartAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart"); // "UpgradeHelpers.Gui.AcFormView.AcFormPivotChart"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPivotTableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable"); // "UpgradeHelpers.Gui.AcFormView.AcFormPivotTable"
		/// <summary>
		/// The field is named DataSet, but its text ends in AcFormDS. Only that text lives in the
		/// atom; the field name exists only in this source, so a search for the member name must
		/// use the string.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewDataSetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS"); // "UpgradeHelpers.Gui.AcFormView.AcFormDS"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPreviewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview"); // "UpgradeHelpers.Gui.AcFormView.AcPreview"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewDesignAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign"); // "UpgradeHelpers.Gui.AcFormView.AcDesign"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewNormalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal"); // "UpgradeHelpers.Gui.AcFormView.AcNormal"
		/// <summary>
		/// Closes the form-view group; its text equals the AcFormView segment shared by the seven
		/// strings above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormView");
		/// <summary>
		/// Four AcFormOpenDataMode members. Compared with the AcOpenDataMode group above, this one
		/// adds a property-settings member, and every member name carries a Form infix, such as
		/// AcFormReadOnly against AcReadOnly.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly"); // "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataEditAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit"); // "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd"); // "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataPropertySettingsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings"); // "UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings"
		/// <summary>
		/// Closes the form-open-data-mode group. The matching compound field is
		/// FormOpenDataModeCompound.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataModeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormOpenDataMode");
		/// <summary>
		/// Nine AcFormat members under the Gui prefix. Each field name spells the format in mixed
		/// case (Pdf, Xps, Xlsx), while the stored member text uses upper case (AcFormatPDF,
		/// AcFormatXPS, AcFormatXLSX).
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatPdfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF"); // "UpgradeHelpers.Gui.AcFormat.AcFormatPDF"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXpsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS"); // "UpgradeHelpers.Gui.AcFormat.AcFormatXPS"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsxAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX"); // "UpgradeHelpers.Gui.AcFormat.AcFormatXLSX"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsbAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB"); // "UpgradeHelpers.Gui.AcFormat.AcFormatXLSB"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS"); // "UpgradeHelpers.Gui.AcFormat.AcFormatXLS"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatTxtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT"); // "UpgradeHelpers.Gui.AcFormat.AcFormatTXT"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatSnpAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP"); // "UpgradeHelpers.Gui.AcFormat.AcFormatSNP"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatRtfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF"); // "UpgradeHelpers.Gui.AcFormat.AcFormatRTF"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatHtmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML"); // "UpgradeHelpers.Gui.AcFormat.AcFormatHTML"
		/// <summary>
		/// Closes the format group; FormatCompound below is the compound field whose name pairs
		/// with it.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormat");
		/// <summary>
		/// Six AcExportXMLOtherFlags members, back under the DB.Access.Enumerations prefix. Field
		/// names shorten the stored text: ExportXmlAllTableAndFieldPropertiesAtom holds a member
		/// ending in AcExportAllTableAndFieldProperties2, and ExportXmlPersistReportMlAtom one
		/// ending in AcPersistReportML.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlAllTableAndFieldPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlPersistReportMlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlLiveReportSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlRunFromServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlExcludePrimaryKeyAndIndexesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEmbedSchemaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema"
		/// <summary>
		/// Closes the export-XML-flags group. Its compound field is named ExportXmlFlagsCompound,
		/// without the word Other, so the names of the name atom and the compound do not line up
		/// exactly.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlOtherFlagsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLOtherFlags");
		/// <summary>
		/// Seven AcExportXMLObjectType members under the DB.Access.Enumerations prefix. The member
		/// names insert Export after Ac (AcExportTable, AcExportForm), which keeps them distinct
		/// from the Gui object-type and data-object-type strings that cover similar kinds.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectFunctionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectServerViewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectReportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable"
		/// <summary>
		/// Closes the export-XML-object group. Note the upper-case XML in the stored name, against
		/// the mixed-case Xml in every field name of the group.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlObjectTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");
		/// <summary>
		/// The encoding enumeration has two members, UTF-16 and UTF-8, both under the
		/// DB.Access.Enumerations prefix, followed by the name atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEncodingUtf16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEncodingUtf8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8"); // "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlEncodingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");
		/// <summary>
		/// Two AcExportQuality members, screen and print, under the Gui prefix, then the name atom.
		/// ExportQualityCompound is the compound field whose name pairs with this group.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityScreenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen"); // "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityPrintAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint"); // "UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");
		/// <summary>
		/// Three AcDataTransferType members (link, export, import) under the DB.Access.Enumerations
		/// prefix. Together with the spreadsheet and three export-XML groups, this makes five
		/// groups that use that prefix; the remaining enumeration groups all use Gui.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferLinkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink"); // "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferExportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport"); // "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferImportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport"); // "UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");
		/// <summary>
		/// Eight AcDataObjectType members. Seven follow an AcData naming pattern (AcDataFunction
		/// through AcDataTable), while the last, AcActiveDataObject, does not. Its field is
		/// accordingly named DataObjectActiveDataObjectAtom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFunctionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectServerViewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectReportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataReport"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataForm"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectTableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable"); // "UpgradeHelpers.Gui.AcDataObjectType.AcDataTable"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectActiveDataObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject"); // "UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject"
		/// <summary>
		/// Closes the data-object-type group. DataObjectTypeCompound is the compound field whose
		/// name pairs with it.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");
		/// <summary>
		/// Three members under AcCloseSave, with field names prefixed CloseSave. The third keeps
		/// that prefix in its field name, CloseSaveWindowNormalAtom, even though its member text is
		/// AcWindowNormal.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveNoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo"); // "UpgradeHelpers.Gui.AcCloseSave.AcSaveNo"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveYesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes"); // "UpgradeHelpers.Gui.AcCloseSave.AcSaveYes"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveWindowNormalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal"); // "UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal"
		/// <summary>
		/// Closes the close-save group, the last group that has a compound field of its own:
		/// CloseSaveCompound.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");
		/// <summary>
		/// Six AccessConstants members under the Gui prefix. Their name atom is not directly after
		/// them: the TYPEMAPS tag sits in between, so this group breaks the members-then-name
		/// layout. It is also the one enumeration group with no compound field below.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessDataErrContinueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue"); // "UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessMenuVer70Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70"); // "UpgradeHelpers.Gui.AccessConstants.AcMenuVer70"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessRecordsMenuAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu"); // "UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessSaveRecordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord"); // "UpgradeHelpers.Gui.AccessConstants.AcSaveRecord"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessEditMenuAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu"); // "UpgradeHelpers.Gui.AccessConstants.AcEditMenu"
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessFormBarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar"); // "UpgradeHelpers.Gui.AccessConstants.AcFormBar"
		/// <summary>
		/// The TYPEMAPS tag is upper case with no dots, unlike every enumeration name here. It is
		/// not tied to any member list. Its field name shares the TypeMap wording of
		/// TypeMapRootCompound, but nothing in this class links the two.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsTagAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Name atom for the AccessConstants group. Its text matches the AccessConstants segment of
		/// the six strings before the tag.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");
		/// <summary>
		/// A second upper-case tag with no namespace, ACTIVEXTOINTRINSIC. Like TYPEMAPS it has no
		/// trailing comment and belongs to no enumeration group.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The modifiers here read public static rather than static public, which C# treats the
		/// same. This atom is as shared and as writable as the others; it is the only one built
		/// from a literal that carries neither a namespace path, an enumeration name nor a tag.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(""); // ""
		/// <summary>
		/// The seventeen compound fields are set to null explicitly, which is also the default for
		/// a reference field, and nothing in this class assigns them. Code that reads one before
		/// some assignment gets null, and any member access on it throws NullReferenceException.
		/// Sixteen pair by name with an enumeration group above, in the same order as the groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpreadSheetTypeCompound = null;
		/// <summary>
		/// Pairs with the AcRecord group, although its name says RecordNavigation where the atoms
		/// say Record.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RecordNavigationCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuitOptionCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OutputObjectTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OpenDataModeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ObjectTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FormViewCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FormOpenDataModeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FormatCompound = null;
		/// <summary>
		/// Pairs with the AcExportXMLOtherFlags group even though its name leaves out Other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportXmlFlagsCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportXmlObjectTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportXmlEncodingCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportQualityCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataTransferTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataObjectTypeCompound = null;
		/// <summary>
		/// The last group compound, for AcCloseSave. No compound follows for AccessConstants, so
		/// that group has atoms but no compound slot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CloseSaveCompound = null;
		/// <summary>
		/// The root slot is declared last and starts null like the rest. Because static
		/// initializers run in textual order, an initializer written here could read every atom and
		/// compound above and find them already created. A field above that tried to read this one
		/// would instead see null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapRootCompound = null;

		#endregion
	}
	#endregion
}
