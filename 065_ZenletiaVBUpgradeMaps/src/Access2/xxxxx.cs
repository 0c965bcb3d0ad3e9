/*
 * Declares one shared table of s-expression string atoms that name constants of an upgrade target,
 * laid out group by group. In most groups an atom holding the bare group name comes first. Atoms
 * whose dotted text ends with that group name and a member name follow it, then a Compound field
 * that starts as null. Every field is public, static and writable, so all readers in the process
 * share the same instances and see any reassignment. C# runs the static initializers in
 * declaration order the first time the type is used, so each atom exists before its first read,
 * while the Compound fields stay null until other code assigns them.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.Access2
{
	/// <summary>
	/// The attribute opts the type into runtime serialization, but that stores instance fields and
	/// this class has only static ones, so a serialized instance carries none of these atoms or
	/// Compound values.
	/// </summary>
	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Has an empty body; all state is static and reached through the type name, so every
		/// instance shares the same fields and adds nothing of its own.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// AccessConstants
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullMarkerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

		/// <summary>
		/// Holds the bare name of the first group. Its text reappears as the second-to-last segment
		/// of each dotted member atom in the block, so an atom like AcFormBarName can be tied back
		/// to this group by text alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");

		/// <summary>
		/// Its text is one upper-case word without dots, so it does not follow the
		/// root.group.member form of the atoms around it, even though it is declared inside the
		/// AccessConstants block.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

		/// <summary>
		/// Same single-word upper-case form as the atom above. Together they sit between the group
		/// name and its first dotted member, so anything reading the block in declaration order
		/// meets them before the members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

		/// <summary>
		/// First dotted member of the AccessConstants group. Its text splits into the root
		/// "UpgradeHelpers.Gui", the group segment "AccessConstants" and the member segment
		/// "AcFormBar". In every dotted atom in this class, the member segment equals the field
		/// name with its trailing "Name" removed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");

		/// <summary>
		/// Example of that naming rule: the field AcEditMenuName minus "Name" gives "AcEditMenu",
		/// which is exactly the last segment of its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcEditMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveRecordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");

		/// <summary>
		/// Shares the "UpgradeHelpers.Gui.AccessConstants." prefix with the other five members, so
		/// only the final segment tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRecordsMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");

		/// <summary>
		/// The digits in the member segment are copied unchanged into the field name, so the naming
		/// rule above still holds for it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcMenuVer70Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");

		/// <summary>
		/// Last of the six dotted members in this group; the Compound field that follows closes the
		/// block.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataErrContinueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");

		/// <summary>
		/// First Compound field, placed right after the AccessConstants members. It is null after
		/// type initialization and this class never assigns it, so a reader must handle null until
		/// other code stores a value. The field is not readonly, so such a store replaces the value
		/// for every reader. The numbers in these field names fall by one at each later map, down
		/// to 1 at the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap19 = null;

		/// <summary>
		/// AcCloseSave
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcCloseSaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");

		/// <summary>
		/// First member of the AcCloseSave group. Traced split:
		/// "UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal" has the group segment "AcCloseSave",
		/// equal to the text of the group atom declared just above. Its member segment
		/// "AcWindowNormal" equals the field name less "Name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");

		/// <summary>
		/// Its text differs from the next atom's only in the last segment, "AcSaveYes" against
		/// "AcSaveNo", so a check on the prefix alone cannot tell the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveYesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveNoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");

		/// <summary>
		/// Compound field following the three AcCloseSave members; like the others, it starts null
		/// and is never set in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap18 = null;

		/// <summary>
		/// AcDataObjectType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");

		/// <summary>
		/// First of eight AcDataObjectType members, all rooted at
		/// "UpgradeHelpers.Gui.AcDataObjectType.". Seven of the eight member segments begin with
		/// "AcData", which keeps their field names apart from the similar members of AcObjectType
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcActiveDataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");

		/// <summary>
		/// Four groups in this class have a member ending in "Table": "AcDataTable" here, and
		/// "AcTable", "AcOutputTable" and "AcExportTable" elsewhere. Because the member segments
		/// differ as well as the group segments, each still gets its own field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");

		/// <summary>
		/// Compound field after the eight AcDataObjectType members; null until other code assigns
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap17 = null;

		/// <summary>
		/// AcDataTransferType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");

		/// <summary>
		/// First group here whose atoms use the root "UpgradeHelpers.DB.Access.Enumerations"
		/// instead of "UpgradeHelpers.Gui". The root changes from group to group, so it cannot be
		/// derived from the group name and has to be read from the member atom's own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcImportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");

		/// <summary>
		/// Text ends in the bare "AcExport". Group atoms and member atoms share one set of field
		/// names, and C# rejects two members with the same name. Adding a group or member whose
		/// name plus "Name" equals an existing field, such as this one, would therefore not
		/// compile.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");

		/// <summary>
		/// Third and last member of AcDataTransferType; all three share the DB root and differ only
		/// in the final segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLinkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");

		/// <summary>
		/// Compound field following the three AcDataTransferType members; starts null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap16 = null;

		/// <summary>
		/// AcExportQuality
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");

		/// <summary>
		/// AcExportQuality goes back to the "UpgradeHelpers.Gui" root, even though its group name
		/// starts like the DB-rooted export groups after it. This shows the root is set per group
		/// rather than by the shape of the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityPrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityScreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");

		/// <summary>
		/// Compound field after the two AcExportQuality members; null at initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap15 = null;

		/// <summary>
		/// AcExportXMLEncoding
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXMLEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");

		/// <summary>
		/// First of two AcExportXMLEncoding members, again under the DB root. The member segment
		/// "AcUTF8" keeps its digit, and the field name AcUTF8Name follows from it by the usual
		/// rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcUTF8Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcUTF16Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");

		/// <summary>
		/// Compound field after the two AcExportXMLEncoding members; null until set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap14 = null;

		/// <summary>
		/// AcExportXMLObjectType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXMLObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");

		/// <summary>
		/// First of seven AcExportXMLObjectType members under the DB root. Each member segment here
		/// begins with "AcExport" and continues past it. That keeps these fields distinct from
		/// AcExportName in AcDataTransferType, whose whole member segment is just "AcExport".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");

		/// <summary>
		/// Compound field after the seven AcExportXMLObjectType members; starts null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap13 = null;

		/// <summary>
		/// AcExportXMLOtherFlags
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXMLOtherFlagsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLOtherFlags");

		/// <summary>
		/// First of six AcExportXMLOtherFlags members, under the same DB root as the other XML
		/// export groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcEmbedSchemaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExcludePrimaryKeyAndIndexesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRunFromServerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLiveReportSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcPersistReportMLName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");

		/// <summary>
		/// Its member segment ends with the digit 2, which is kept in the field name as well. The
		/// next declaration begins the AcFormat group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportAllTableAndFieldProperties2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");

		/// <summary>
		/// AcFormat
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormat");

		/// <summary>
		/// First of nine AcFormat members, second only to AcObjectType among the Gui-rooted groups.
		/// Each member segment is "AcFormat" plus an upper-case suffix; for example, "AcFormatHTML"
		/// gives the field AcFormatHTMLName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatHTMLName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatRTFName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatSNPName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatTXTName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXLSName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXLSBName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXLSXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXPSName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");

		/// <summary>
		/// Last of the nine AcFormat members; the Compound field below closes the group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatPDFName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");

		/// <summary>
		/// Compound field after the AcFormat members; null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap12 = null;

		/// <summary>
		/// AcFormOpenDataMode
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormOpenDataModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormOpenDataMode");

		/// <summary>
		/// First of four AcFormOpenDataMode members. Their member segments begin with "AcForm",
		/// which separates them, in text and in field names, from AcOpenDataMode's "AcAdd",
		/// "AcEdit" and "AcReadOnly".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPropertySettingsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");

		/// <summary>
		/// Compare with AcReadOnlyName in AcOpenDataMode: both texts end in a read-only member. The
		/// group segments "AcFormOpenDataMode" and "AcOpenDataMode" differ, and so do the member
		/// segments, so neither the strings nor the fields collide.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormReadOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");

		/// <summary>
		/// Compound field after the four AcFormOpenDataMode members; null at start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap11 = null;

		/// <summary>
		/// AcFormView
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormView");

		/// <summary>
		/// First of seven AcFormView members. AcNormalName holds
		/// "UpgradeHelpers.Gui.AcFormView.AcNormal", while AcViewNormalName in the AcView group
		/// holds "UpgradeHelpers.Gui.AcView.AcViewNormal", so both the group and member segments
		/// differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDesignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcPreviewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormDSName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPivotTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPivotChartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");

		/// <summary>
		/// Compound field after the seven AcFormView members; null until set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap10 = null;

		/// <summary>
		/// AcObjectType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcObjectType");

		/// <summary>
		/// First of thirteen AcObjectType members, the largest group in the class. The member
		/// segment "AcDefault" maps by the usual rule to the field AcDefaultName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcMacroName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcModuleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDiagramName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDatabasePropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcTableDataMacroName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");

		/// <summary>
		/// Compound field after the thirteen AcObjectType members; starts null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap9 = null;

		/// <summary>
		/// AcOpenDataMode
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOpenDataModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOpenDataMode");

		/// <summary>
		/// First of three AcOpenDataMode members. Their short segments "AcAdd", "AcEdit" and
		/// "AcReadOnly" match the AcFormOpenDataMode members above with the "Form" part left out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcReadOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");

		/// <summary>
		/// Compound field after the three AcOpenDataMode members; null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap8 = null;

		/// <summary>
		/// AcOutputObjectType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOutputObjectType");

		/// <summary>
		/// First of eight AcOutputObjectType members, each with a member segment starting
		/// "AcOutput". This group has a module entry and no active-object entry, while
		/// AcDataObjectType has the reverse, so the two eight-member groups do not line up one to
		/// one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputModuleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");

		/// <summary>
		/// Compound field after the eight AcOutputObjectType members; null at start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap7 = null;

		/// <summary>
		/// AcQuitOption
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcQuitOptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcQuitOption");

		/// <summary>
		/// First of three AcQuitOption members, all rooted at "UpgradeHelpers.Gui.AcQuitOption.";
		/// their member segments differ only after the shared "AcQuit" start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcQuitPromptName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcQuitSaveAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcQuitSaveNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone");

		/// <summary>
		/// Compound field after the three AcQuitOption members; null until set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap6 = null;

		/// <summary>
		/// AcRecord
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRecordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcRecord");

		/// <summary>
		/// First of six AcRecord members. Traced split: "UpgradeHelpers.Gui.AcRecord.AcPrevious"
		/// gives the group segment "AcRecord", which is also the text of the group atom above. Its
		/// member segment is "AcPrevious", the field name less "Name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcPreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcPrevious");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNext");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcFirst");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcLast");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcGoToName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcGoTo");

		/// <summary>
		/// Sixth and last AcRecord member; its segment "AcNewRec" is carried as written into the
		/// field name AcNewRecName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcNewRecName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNewRec");

		/// <summary>
		/// Compound field after the six AcRecord members; starts null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap5 = null;

		/// <summary>
		/// AcSpreadSheetType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadSheetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcSpreadSheetType");

		/// <summary>
		/// First of seven AcSpreadSheetType members under the DB root. In the text, the group
		/// segment has a capital second S, matching the group atom, while the member segments start
		/// with a lower-case "Spreadsheet". A case-sensitive match against the group name therefore
		/// has to use the group segment, not the member prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel3Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel5Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel4Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel8Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel9Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel12Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12");

		/// <summary>
		/// Last spreadsheet-type member; its suffix mixes letters and digits, and the whole suffix
		/// is carried into the field name unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadsheetTypeExcel12Xml0Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0");

		/// <summary>
		/// Compound field after the seven AcSpreadSheetType members; null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap4 = null;

		/// <summary>
		/// AcTextTransferType
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcTextTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcTextTransferType");

		/// <summary>
		/// First of ten AcTextTransferType members, the largest DB-rooted group. Each member
		/// segment combines one of "AcImport", "AcExport" or "AcLink" with a suffix, as in
		/// "AcImport" plus "Delim" giving "AcImportDelim".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcImportDelimName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportDelim");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcImportFixedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportFixed");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportDelimName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportDelim");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFixedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportFixed");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportMergeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportMerge");

		/// <summary>
		/// Distinct from AcLinkName in AcDataTransferType: that text ends in the bare "AcLink" and
		/// this one in "AcLinkDelim", and the group segments differ too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLinkDelimName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkDelim");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLinkFixedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkFixed");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcImportHTMLName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportHTML");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportHTMLName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportHTML");

		/// <summary>
		/// Tenth and last AcTextTransferType member. Each of the three starts appears with Delim,
		/// Fixed and HTML, and only AcExport also appears with Merge, giving 3 + 4 + 3 = 10
		/// members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLinkHTMLName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkHTML");

		/// <summary>
		/// Compound field after the ten AcTextTransferType members; starts null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap3 = null;

		/// <summary>
		/// AcView
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcView");

		/// <summary>
		/// First of seven AcView members, rooted at "UpgradeHelpers.Gui.AcView.". Every member
		/// segment here begins with "AcView", so none of these fields collides with AcFormView
		/// members such as AcNormalName or AcDesignName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewNormal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewDesignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewDesign");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewPreviewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewPreview");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewPivotTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewPivotTable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewPivotChartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewPivotChart");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewReport");

		/// <summary>
		/// Seventh and last AcView member; the two Compound fields below follow it directly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewLayout");

		/// <summary>
		/// Compound field after the AcView members, carrying the second-lowest number in the
		/// sequence; null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap2 = null;

		/// <summary>
		/// Lowest-numbered Compound field and the last declaration in the class. It follows the one
		/// above directly, with no atoms between them, and is likewise null until other code
		/// assigns it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantGroupMap1 = null;
	}
}
