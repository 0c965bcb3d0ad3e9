/*
 * Keeps a fixed table of s-expression values from the Kablok runtime parser as public static
 * fields of one class. Some fields are atoms built from literal text or integers, and others are
 * Compound slots that start out null. The texts name Windows Forms types and enum members,
 * DataGridView properties and dotted property paths, grid operation names and event-argument class
 * names. Four of them are all-capital words: TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC and
 * DEFAULTPROPERTIES. Every field gets its starting value from the type's static initialization and
 * is then shared by all code that reads the class. The class has no methods and no instance state,
 * so it imposes no call order, and each value is read by its field name.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_DfmmUjqQsftfoubujpoDpotubout_drarovel
{
    /// <summary>
    /// Serializable lets an instance pass through runtime serializers such as BinaryFormatter, but
    /// those serializers write instance fields only. Every field of this class is static, so a
    /// serialized instance carries none of the atoms or compounds. After deserialization, the
    /// values seen are whatever the static fields of the receiving process already hold.
    /// </summary>
    [Serializable]
    public class xxxxx {
	/// <summary>
	/// Every Compound field from here down to z145 is declared with null, and nothing in this class
	/// assigns any of them. Each stays null until an assignment stores a compound in it, and
	/// reading a member through one before that throws NullReferenceException. The fields are
	/// public and not readonly, so one assignment replaces the value for every reader in the same
	/// application domain.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12285 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2284 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2282 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2244 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12243 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12241 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2200 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2192 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12185 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2180 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2174 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2172 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12133 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2132 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2130 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2088 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12083 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2078 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12073 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12067 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12065 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12063 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2024 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2016 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2014 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11973 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11959 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11943 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11935 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11915 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11895 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1894 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1858 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1856 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1854 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1776 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11771 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11761 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1720 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11715 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1698 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1658 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1654 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11639 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1630 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11601 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11599 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1558 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1540 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1474 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11471 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11469 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1382 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1925 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m894 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1827 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m752 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m736 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m680 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m658 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m614 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1599 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m594 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m584 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1579 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1507 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m492 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m476 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m444 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1415 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1399 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m396 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1321 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m240 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m118 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z197 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
	/// <summary>
	/// The explicit null matches the default that a static reference field already has, so removing
	/// these initializers would not change any starting value.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
	/// <summary>
	/// Each atom below is created once, during static initialization. The class has no static
	/// constructor, so the runtime runs that initialization no later than the first access to one
	/// of its static fields, and possibly earlier. All users then share these same instances.
	/// FixedSingle here, None at m2184 and Fixed3D at z12179 are all three members of the Windows
	/// Forms BorderStyle enum, whose full type name is z12171.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
	/// <summary>
	/// This text has no namespace and is not a BorderStyle member. Its place among the BorderStyle
	/// atoms gives it no link to them, since each field is initialized on its own.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgTrack3D");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
	/// <summary>
	/// The type name and its members are separate atoms holding namespace-qualified text. The bare
	/// word BorderStyle at z157 near the end is a different, shorter string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
	/// <summary>
	/// Together with m2082, z12077 and m2072, this gives all four members of the
	/// System.Windows.Forms.ScrollBars enum: Both, Vertical, Horizontal and None. m2062 holds the
	/// enum's own type name, and z1381 holds the bare word ScrollBars as a separate text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12087 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2082 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12077 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2072 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2062 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
	/// <summary>
	/// DataField and DataGridViewDropDown are bare words with no namespace, unlike the fully
	/// qualified enum texts just above.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewDropDown");
	/// <summary>
	/// FormattedValue and ColumnIndex match DataGridViewCell property names, and RowCount matches a
	/// DataGridView property name. Here they are only text, and no reflection or binding to those
	/// members happens in this class.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormattedValue");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
	/// <summary>
	/// ColumnIndex here and the path CurrentCell.ColumnIndex at z1175 are separate atoms, and the
	/// class never builds one from the other.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1914 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
	/// <summary>
	/// This is the full type name of the Windows Forms row class, written with its namespace like
	/// the enum names above. The bare word Rows at z1337 is an unrelated text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalAlignment");
	/// <summary>
	/// Value, Key and DisplayValue are three plain texts. Value here differs from the cell path
	/// CurrentCell.Value at z1501, which is its own atom.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11775 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
	/// <summary>
	/// The leading dot makes this text differ from Translate at z11697 by one character. The two
	/// atoms are not interchangeable, and trimming the dot would make their texts equal.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Translate");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
	/// <summary>
	/// Add, Insert, RemoveAt and Clear are the method names of the .NET IList interface.
	/// DataGridViewColumnCollection, named by m1466, also exposes them. ValueCollection sits among
	/// them as another bare name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1638 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueCollection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
	/// <summary>
	/// The whole dotted path is one atom, and nothing here splits it at the dots. It therefore
	/// shares no identity with Columns at m200 or Add at z11629.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrueDbGrid.Columns.Add");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewExtendedColumn");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("newColumn");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
	/// <summary>
	/// Item is the name .NET gives a default indexer property, and Count is the usual size property
	/// of a collection. Both appear here as plain text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
	/// <summary>
	/// DEFAULTPROPERTIES is one of four all-capital texts in the class; the other three sit near
	/// the end. Spelling and case are part of the value, so under default ordinal string equality a
	/// lower-case variant would be a different string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
	/// <summary>
	/// This is the fully qualified collection type name. The short word Columns at m200 is a
	/// separate text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
	/// <summary>
	/// The names from here to AfterUpdateEventArgs end in EventArgs, the .NET naming pattern for
	/// event-argument classes. They carry no namespace, unlike the Windows Forms type names above.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundGetRelativeBookmarkEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnAddNewEventArgs");
	/// <summary>
	/// The Classic names form a set of four: Write, Read, Delete and Add. Each is a separate field,
	/// so the set has no count or order beyond the order of declaration.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicWriteEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicReadEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicDeleteEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicAddEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1893 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeUpdateEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewCellValueCancelEventArgs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m826 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterUpdateEventArgs");
	/// <summary>
	/// From PointAt down to ClearFields, most texts are grid operation names such as MoveFirst,
	/// Refresh and DeleteCurrentRow. Each is a bare word, held once and shared.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCurrentRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
	/// <summary>
	/// VB~TwipsToPixelsY and its partner VB~TwipsToPixelsX at m356 are the only texts with a tilde,
	/// and they keep the tilde as written. They are declared far apart, so an edit to one does not
	/// reach the other.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
	/// <summary>
	/// ReOpen, and ReBind at z1613, keep their inner capital letters. Under .NET's default ordinal
	/// string equality, Reopen would not equal ReOpen.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReOpen");
	/// <summary>
	/// Refresh, RefreshRow and RefreshCurrentRow share a prefix but are three distinct texts. The
	/// same holds for RefetchRow and RefetchCurrentRow just below, so a test on the prefix alone
	/// would match more than one of them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCurrentRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1657 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m648 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchCurrentRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1613 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReBind");
	/// <summary>
	/// MovePrevious, MoveNext, MoveLast and MoveFirst form a set of four navigation names, declared
	/// in reverse alphabetical order. That order has no effect, because no initializer reads
	/// another field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1593 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportToFile");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteCurrentRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
	/// <summary>
	/// PrintInfo and PrintInfos differ only by the final s, as do Style and Styles at m398 and
	/// z1491. Each singular and plural pair is therefore two separate atoms.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
	/// <summary>
	/// CurrentCell.Value is a dotted path kept whole. It is separate from CurrentCell at m190 and
	/// from Value at z11775.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.Value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
	/// <summary>
	/// SelText, SelStart and SelLength form a triple of selection names, and each one is
	/// independent text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
	/// <summary>
	/// ForeColor and BackColor here are bare names. The DefaultCellStyle and
	/// ColumnHeadersDefaultCellStyle paths further down are longer texts that merely end with these
	/// words.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m414 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m400 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
	/// <summary>
	/// This is one of only three IntegerAtom fields, alongside z1299 with 0 and m276 with 4. It
	/// stores the number 1, not text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedCells");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelBookmarks");
	/// <summary>
	/// This is the property name ScrollBars, which is shorter than the enum type name at m2062, so
	/// the two texts are not equal.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
	/// <summary>
	/// RowSubDividerColor and RowDividerColor differ only by the Sub infix and are separate atoms.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowSubDividerColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDividerColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeadAreaBackColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
	/// <summary>
	/// CurrentRow.Index is a single atom and is not composed from CurrentRow at m188 and Index at
	/// m310. Changing either of those texts leaves this one as it is.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow.Index");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
	/// <summary>
	/// This is the only text with a hyphen and a trailing exclamation mark, and that punctuation is
	/// part of the value.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
	/// <summary>
	/// This holds the integer 0, the second of the three IntegerAtom fields.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
	/// <summary>
	/// RowTemplate.Height and ColumnHeadersHeight name DataGridView height settings. The field m276
	/// just below holds the integer 4, and nothing in this class links that number to either of
	/// them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTemplate.Height");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersHeight");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
	/// <summary>
	/// The ColumnHeadersDefaultCellStyle paths for ForeColor, Font and BackColor (m264, z1249 and
	/// z1229) each sit in their own atom next to EnableHeadersVisualStyles. The bare style name is
	/// held by m166.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.Font");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnableHeadersVisualStyles");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
	/// <summary>
	/// DefaultCellStyle.ForeColor, and DefaultCellStyle.BackColor at z1155, are paths on the grid's
	/// default cell style. They are distinct texts from the header-style paths above, which start
	/// with ColumnHeaders.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.ForeColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1211 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersVisible");
	/// <summary>
	/// Columns, Cells, CurrentCell and CurrentRow are bare DataGridView member names. The dotted
	/// forms that start with them, such as CurrentCell.ColumnIndex at z1175, are separate atoms.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.ColumnIndex");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.BackColor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDBObject.XArrayDB");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayObject.XArray");
	/// <summary>
	/// The full BindingSource type name and the lower-case bindingSource at m136 differ both in
	/// namespace and in the case of the first letter, so they are two unequal texts.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BindingSource");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bindingSource");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
	/// <summary>
	/// DataSource matches the property name that DataGridView and BindingSource share, but here it
	/// is only text, as is Array below it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1117 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
	/// <summary>
	/// RowsCount differs from RowCount at m1934 by one letter. The two are separate atoms, so
	/// editing one leaves the other as it is.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsCount");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
	/// <summary>
	/// AllowUserToResizeRows, AllowUserToDeleteRows, AllowUserToOrderColumns and AllowUserToAddRows
	/// match DataGridView boolean property names. AllowRowSelection sits among them as another bare
	/// text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToResizeRows");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSelection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToDeleteRows");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToOrderColumns");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToAddRows");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
	/// <summary>
	/// This is the bare word BorderStyle. The enum type name with its namespace is the different
	/// text at z12171.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
	/// <summary>
	/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, together with DEFAULTPROPERTIES at m1472, are
	/// the only all-capital texts in the class. Here they are interleaved with the mixed-case names
	/// at m48 and m44.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewTrueDB");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
	/// <summary>
	/// This initializer is the last one in text order, and static field initializers run in that
	/// order. No initializer reads another field, so moving this or any other declaration changes
	/// no value.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

	}
}
