/*
 * Holds a fixed set of s-expression atoms and compound slots as public static fields of a
 * serializable class that has no methods. Most StringAtom fields wrap either a bare enumeration
 * name such as "AcFormat" or a fully qualified member name under UpgradeHelpers.Gui or
 * UpgradeHelpers.DB.Access.Enumerations. A few wrap uppercase words such as "TYPEMAPS" and
 * "ACTIVEXTOINTRINSIC". The thirteen Compound fields start as null, and nothing in the class fills
 * them. Every value is created once, when the type initializes, so all readers in the process
 * share the same atom instances. Because no field is readonly, an assignment to any of them is
 * seen by every later reader.
 */
#pragma warning disable 109
namespace Zenletia.VBUpgrade.Maps.Access
{
	/// <summary>
	/// Runtime serialization of an instance writes only instance fields. This class declares none,
	/// so a serialized instance carries no data. The static atoms below are rebuilt by static
	/// initialization in whatever process loads the type.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Instances made with this constructor hold no state of their own. Every field is static,
		/// so all instances, and any direct static access, read the same values.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// The thirteen Compound fields, from m854 through z145, begin as null and are never given
		/// a value inside this class. A reader that dereferences one before it has been assigned
		/// gets a NullReferenceException. Check for null, or make sure the field is set before it
		/// is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m854 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m686 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m406 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m354 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		/// <summary>
		/// Static field initializers run once, in textual order, when the type initializes. None of
		/// them reads another field, so each atom's string depends only on its own literal. The
		/// three strings here are qualified members of UpgradeHelpers.Gui.AcOpenDataMode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1861 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");
		/// <summary>
		/// Each group ends with an atom holding the bare enumeration name. That name matches the
		/// segment just before the member name in the qualified strings above it. Here
		/// "AcOpenDataMode" matches z1869, z1865 and z1861, so renaming the enumeration means
		/// editing all four literals together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOpenDataMode");
		/// <summary>
		/// This is the largest group: thirteen qualified AcObjectType members, from AcDefault at
		/// z1765 up to AcTableDataMacro at z1813, all with the UpgradeHelpers.Gui prefix. A new
		/// member needs a new field whose string uses the same prefix and enumeration segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1805 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1801 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1777 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
		/// <summary>
		/// Name atom for the thirteen AcObjectType entries. Like every name atom here it carries no
		/// namespace, so the prefix appears only in the member strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcObjectType");
		/// <summary>
		/// Seven AcFormView members, declared from AcLayout down to AcNormal. The field suffixes
		/// fall by four, from z1717 to z1693, the same step used inside every group. Each name atom
		/// sits eight below its group's last member, for example z1693 then z1685.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1701 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		/// <summary>
		/// Name atom for the seven AcFormView entries above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1685 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormView");
		/// <summary>
		/// AcFormOpenDataMode lists four members, one more than AcOpenDataMode's three, because it
		/// adds AcFormPropertySettings. The two groups are separate atoms with separate strings, so
		/// changing one leaves the other as it is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1641 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1637 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		/// <summary>
		/// Name atom for the four AcFormOpenDataMode entries, z1645 down to z1633.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormOpenDataMode");
		/// <summary>
		/// Nine AcFormat members, from AcFormatPDF down to AcFormatHTML, still under
		/// UpgradeHelpers.Gui. Some later groups switch to UpgradeHelpers.DB.Access.Enumerations,
		/// so check the prefix group by group rather than copying it from a neighbour.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1569 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		/// <summary>
		/// Name atom for the nine AcFormat entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormat");
		/// <summary>
		/// Six AcExportXMLOtherFlags members under UpgradeHelpers.DB.Access.Enumerations. That
		/// prefix has four dotted segments before the enumeration name, against two for
		/// UpgradeHelpers.Gui. A string's segment count therefore differs by group, for example six
		/// segments here against four in the AcFormat strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1493 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1485 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		/// <summary>
		/// Name atom for the six AcExportXMLOtherFlags entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLOtherFlags");
		/// <summary>
		/// Seven AcExportXMLObjectType members, also under the DB.Access.Enumerations prefix,
		/// declared from AcExportFunction down to AcExportTable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1433 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		/// <summary>
		/// Name atom for the seven AcExportXMLObjectType entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1405 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");
		/// <summary>
		/// AcExportXMLEncoding has just two members, AcUTF16 and AcUTF8, under the
		/// DB.Access.Enumerations prefix. The same two-member shape repeats for AcExportQuality
		/// below, but that group uses the Gui prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		/// <summary>
		/// Name atom for the two AcExportXMLEncoding entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1353 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");
		/// <summary>
		/// Two AcExportQuality members, Screen then Print, both under UpgradeHelpers.Gui.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		/// <summary>
		/// Name atom for the two AcExportQuality entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");
		/// <summary>
		/// Three AcDataTransferType members, AcLink, AcExport and AcImport, under the
		/// DB.Access.Enumerations prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		/// <summary>
		/// Name atom for the three AcDataTransferType entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");
		/// <summary>
		/// Eight AcDataObjectType members under the Gui prefix. The run ends with
		/// AcActiveDataObject at z1177, eight above the name atom z1169.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1177 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		/// <summary>
		/// Name atom for the eight AcDataObjectType entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");
		/// <summary>
		/// Three strings share the UpgradeHelpers.Gui.AcCloseSave prefix, and AcWindowNormal at
		/// z1121 is one of them. A search by member name alone will therefore find it under
		/// AcCloseSave.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		/// <summary>
		/// Name atom for the three AcCloseSave entries, the last group whose fields carry
		/// four-digit suffixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");
		/// <summary>
		/// Six members of AccessConstants under UpgradeHelpers.Gui, with suffixes from z173 down to
		/// z153. Unlike the groups above, their name atom is not declared right after them. It is
		/// m44, which follows the "TYPEMAPS" atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		/// <summary>
		/// Atom for the uppercase word "TYPEMAPS", declared between the AccessConstants members and
		/// their name atom. Declaration order affects only when each initializer runs, not the
		/// values, since no initializer reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Name atom for the six AccessConstants entries above. It carries the m prefix rather than
		/// the z prefix used by every other group's name atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");
		/// <summary>
		/// Atom for the uppercase word "ACTIVEXTOINTRINSIC". Like all fields here it is public,
		/// static and reassignable, so replacing it changes what every later reader of z141 sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
