/*
 * Holds a fixed table of static atoms that other code reads by field name. The atoms are string
 * atoms spelling out dotted type and member names, short constant-style names and a few upper-case
 * keyword strings, plus one integer atom and a long run of Compound fields. There are no methods
 * and every member is static, so one copy of each value is shared by all code in the application
 * domain. The string and integer atoms are built by field initializers during type initialization,
 * which the runtime performs once, before the first static field is read. The Compound fields have
 * no initializer, so they keep their type's default value until some caller assigns them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_GQTqsfe_Ofu_QsjouUzqfDpotubout_drarovel
{    
	/// <summary>
	/// Serializing an instance captures only instance fields. This class declares none, so a
	/// serialized instance carries no data, and none of the static atoms or Compound values is
	/// written or restored along with it.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// An instance is not needed to reach any member, because every field is static and is read
		/// through the type name. An instance created here holds no state of its own.
		/// </summary>
		public xxxxx() {}
		/// <summary>
		/// The Compound fields from here down spell out the fully qualified type name because the
		/// using directive at the top imports only the atoms namespace. Shortening these
		/// declarations would require importing the compounds namespace as well. With no
		/// initializer, each field starts at its type's default value, and a reader that runs
		/// before the field is assigned receives that default. The fields are public, static and
		/// not readonly, so one assignment replaces the value for every reader at once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11905;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1900;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11895;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1890;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11883;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11881;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11879;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1840;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1836;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1832;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1826;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1824;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1822;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1774;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1748;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11729;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11727;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1682;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1680;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11639;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1634;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1622;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11581;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11571;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1564;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11523;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1518;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11511;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11431;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1412;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1410;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11351;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11341;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1336;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1326;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1316;
		/// <summary>
		/// No initializer runs for any field in this block. These declarations add no work to type
		/// initialization and cannot make it fail; only the initialized atoms further down run code
		/// at that point.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1306;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11301;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11289;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11243;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11227;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1222;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11217;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1212;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11207;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11201;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1196;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1186;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1180;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11175;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11165;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1160;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11159;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1154;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1144;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11139;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1128;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1118;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11113;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1108;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1098;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11093;
		/// <summary>
		/// The order of declarations in this block has no effect on type initialization, because
		/// nothing here executes when the type is initialized. Moving or inserting a Compound
		/// declaration changes only its textual position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1088;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11051;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11041;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1036;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1030;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11025;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11015;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1004;
		/// <summary>
		/// Each field is an independent static slot, and assigning one leaves every other field
		/// unchanged. No collection in the class links them, so code that must visit all of them
		/// has to name each one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1999;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1973;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m968;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1963;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1957;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m952;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m942;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m936;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1931;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1921;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1911;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m910;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1885;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1875;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1825;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m810;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1805;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m790;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1785;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1779;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742;
		/// <summary>
		/// Since the fields are not readonly, a later assignment silently overwrites an earlier
		/// one. The class keeps no flag recording whether a field has been set, so a caller that
		/// needs to know must compare the field against its default value itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1729;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1719;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m714;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m666;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1661;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m656;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1649;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m638;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1633;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m628;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m608;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1607;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1603;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m598;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1593;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m588;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1573;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1563;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m558;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1553;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m548;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1543;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m538;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1467;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1457;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407;
		/// <summary>
		/// Every field name here is part of the public surface. Renaming or removing one breaks any
		/// code that refers to it by name, because the class offers no other route to the value,
		/// such as an index or lookup method.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m352;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1347;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m342;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1337;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m332;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1327;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m292;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m282;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m272;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1267;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m262;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1257;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m186;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1171;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m166;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1141;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m136;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1131;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m126;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1121;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96;
		/// <summary>
		/// The runtime's once-only guarantee for type initialization does not cover these fields,
		/// because initialization never assigns them. Any value they receive comes from ordinary
		/// static writes made after the class is initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z153;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145;
		/// <summary>
		/// The atoms from here on are created by initializers that run in the order written, each
		/// once per type initialization. None of them reads another field, so reordering them
		/// leaves every value unchanged. If any constructor call here threw, the runtime would
		/// raise a TypeInitializationException, and the class would stay unusable for the rest of
		/// the application domain, Compound fields included.
		/// </summary>
		public static StringAtom m1904 = new StringAtom("FarPoint.Win.Spread.PrintType.PageRange");
		public static StringAtom z11899 = new StringAtom("FarPoint.Win.Spread.PrintType.CurrentPage");
		public static StringAtom m1894 = new StringAtom("FarPoint.Win.Spread.PrintType.CellRange");
		public static StringAtom z11889 = new StringAtom("FarPoint.Win.Spread.PrintType.All");
		/// <summary>
		/// Within a group, the member names usually come first and the name of their enclosing type
		/// follows. Here, four dotted PrintType member names are followed by the bare PrintType
		/// type name. Keeping that placement when adding a member keeps the grouping easy to scan,
		/// although nothing in this class depends on it.
		/// </summary>
		public static StringAtom m1878 = new StringAtom("FarPoint.Win.Spread.PrintType");
		/// <summary>
		/// This is the only integer atom in the class. The L suffix makes the literal a 64-bit
		/// long, so the constructor receives 100 as a long rather than an int. It sits among the
		/// zoom and view-percentage names, but no code in this class links it to them.
		/// </summary>
		public static IntegerAtom z11775 = new IntegerAtom(100L);
		public static StringAtom m1772 = new StringAtom("PageZoomFactor");
		public static StringAtom z11771 = new StringAtom("fpSpreadPreview");
		public static StringAtom z11765 = new StringAtom("PageViewPercentage");
		public static StringAtom z11747 = new StringAtom("PrintSheet");
		/// <summary>
		/// "fpSpread" and the "FpSpread" atom a few lines down differ only in the case of their
		/// first letter. An ordinal string comparison treats them as different values, so each
		/// spelling has its own atom and the two cannot be merged without changing what matches.
		/// </summary>
		public static StringAtom z11737 = new StringAtom("fpSpread");
		public static StringAtom m1734 = new StringAtom("vaSpread");
		/// <summary>
		/// "Handle" and, two lines down, "hWnd" are separate fields. Changing the text of one
		/// leaves the other untouched, and nothing in the class ties the two together.
		/// </summary>
		public static StringAtom m1728 = new StringAtom("Handle");
		public static StringAtom m1726 = new StringAtom("PrintPreview");
		public static StringAtom z11705 = new StringAtom("hWnd");
		public static StringAtom z11689 = new StringAtom("AllowUserZoom");
		public static StringAtom z11679 = new StringAtom("FpSpread");
		/// <summary>
		/// The unit-type group lists three short member names, "VGABase", "Twips" and "Normal",
		/// before its type name "FpUnitType". This follows the members-then-type layout, without
		/// the dotted namespace prefix the print groups use.
		/// </summary>
		public static StringAtom m1638 = new StringAtom("VGABase");
		public static StringAtom z11633 = new StringAtom("Twips");
		public static StringAtom m1628 = new StringAtom("Normal");
		public static StringAtom z11621 = new StringAtom("FpUnitType");
		/// <summary>
		/// The resize group holds three short member names and then "FpUserResizeEnum". The type
		/// name here ends in "Enum", unlike the many groups further down whose closing name ends in
		/// "Constants".
		/// </summary>
		public static StringAtom m1580 = new StringAtom("UserResizeOn");
		public static StringAtom z11575 = new StringAtom("UserResizeOff");
		public static StringAtom m1570 = new StringAtom("UserResizeDefault");
		public static StringAtom z11563 = new StringAtom("FpUserResizeEnum");
		/// <summary>
		/// The button-type group is one of the smallest: two short member names, then
		/// "FpButtonType".
		/// </summary>
		public static StringAtom m1522 = new StringAtom("TypeButtonTypeTwoState");
		public static StringAtom z11517 = new StringAtom("TypeButtonTypeNormal");
		public static StringAtom m1510 = new StringAtom("FpButtonType");
		/// <summary>
		/// "mapped" is a single lower-case word. It stands between two groups and shares a prefix
		/// with neither.
		/// </summary>
		public static StringAtom z11469 = new StringAtom("mapped");
		/// <summary>
		/// The vertical-alignment group uses fully qualified dotted names for all three members and
		/// for its enclosing type. It therefore has no short-name counterparts, unlike the mixed
		/// percent-format group further down.
		/// </summary>
		public static StringAtom m1430 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Top");
		public static StringAtom z11425 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Center");
		public static StringAtom m1420 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Bottom");
		public static StringAtom z11409 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment");
		/// <summary>
		/// The cell-type group lists sixteen short "CellType…" member names before "FpCellType".
		/// "CellTypePicture" and "CellTypePic" both appear as distinct atoms, so a comparison that
		/// matches by prefix instead of exact value would find the shorter name inside the longer
		/// one.
		/// </summary>
		public static StringAtom m1370 = new StringAtom("CellTypeScientific");
		public static StringAtom z11365 = new StringAtom("CellTypeTime");
		public static StringAtom m1360 = new StringAtom("CellTypeCurrency");
		public static StringAtom z11355 = new StringAtom("CellTypeStaticText");
		public static StringAtom m1350 = new StringAtom("CellTypePicture");
		public static StringAtom z11345 = new StringAtom("CellTypePic");
		public static StringAtom m1340 = new StringAtom("CellTypeOwnerDrawn");
		public static StringAtom z11335 = new StringAtom("CellTypeInteger");
		public static StringAtom m1330 = new StringAtom("CellTypeFloat");
		public static StringAtom z11325 = new StringAtom("CellTypePercent");
		public static StringAtom m1320 = new StringAtom("CellTypeNumber");
		public static StringAtom z11315 = new StringAtom("CellTypeEdit");
		public static StringAtom m1310 = new StringAtom("CellTypeDate");
		public static StringAtom z11305 = new StringAtom("CellTypeComboBox");
		public static StringAtom m1300 = new StringAtom("CellTypeCheckBox");
		public static StringAtom z11295 = new StringAtom("CellTypeButton");
		public static StringAtom m1288 = new StringAtom("FpCellType");
		/// <summary>
		/// Four names here use the "FPSpread." prefix, which differs in spelling and case from the
		/// dotted prefix of the neighbouring groups. Unlike those groups, none of the four is
		/// followed by member atoms of its own.
		/// </summary>
		public static StringAtom z11247 = new StringAtom("FPSpread.CellNoteIndicatorConstants");
		public static StringAtom m1242 = new StringAtom("FPSpread.PrintScalingMethodConstants");
		public static StringAtom z11237 = new StringAtom("FPSpread.AppearanceStyleConstants");
		public static StringAtom m1232 = new StringAtom("FPSpread.AppearanceConstants");
		/// <summary>
		/// "CLASSNOTSUPPORTED" is an upper-case single-word string standing on its own between
		/// groups.
		/// </summary>
		public static StringAtom z11231 = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// The selection-block group has five dotted members, Cells, Rows, Columns, None and Sheet,
		/// with the enclosing type name placed after them.
		/// </summary>
		public static StringAtom m1226 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Cells");
		public static StringAtom z11221 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Rows");
		public static StringAtom m1216 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Columns");
		public static StringAtom z11211 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.None");
		public static StringAtom m1206 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Sheet");
		public static StringAtom m1200 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions");
		/// <summary>
		/// The print-orientation and print-page-order groups each list three dotted members,
		/// including an Auto member in each, followed by their type names. An Auto atom is
		/// therefore present in both groups as a separate field with different text.
		/// </summary>
		public static StringAtom z11195 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Portrait");
		public static StringAtom m1190 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Landscape");
		public static StringAtom z11185 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Auto");
		public static StringAtom z11179 = new StringAtom("FarPoint.Win.Spread.PrintOrientation");
		public static StringAtom m1174 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.OverThenDown");
		public static StringAtom z11169 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.DownThenOver");
		public static StringAtom m1164 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.Auto");
		public static StringAtom m1158 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder");
		/// <summary>
		/// The time-format group uses the "UpgradeHelpers.Spread" prefix rather than the prefix of
		/// its neighbours. It lists three members, Default, Time24Hour and Time12Hour, and then the
		/// type name.
		/// </summary>
		public static StringAtom z11153 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Default");
		public static StringAtom m1148 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time24Hour");
		public static StringAtom z11143 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time12Hour");
		public static StringAtom z11137 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum");
		/// <summary>
		/// The percent-negative-format group mixes three dotted members, UseRegional, PercentAfter
		/// and PercentBefore, with short "TypePercentNegStyle" names for styles 1 and 4 through 8.
		/// No atom in the class carries a short name for style 2 or 3. The dotted type name closes
		/// the group.
		/// </summary>
		public static StringAtom m1132 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.UseRegional");
		public static StringAtom z11127 = new StringAtom("TypePercentNegStyle8");
		public static StringAtom m1122 = new StringAtom("TypePercentNegStyle7");
		public static StringAtom z11117 = new StringAtom("TypePercentNegStyle6");
		public static StringAtom m1112 = new StringAtom("TypePercentNegStyle5");
		public static StringAtom z11107 = new StringAtom("TypePercentNegStyle4");
		public static StringAtom m1102 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentAfter");
		public static StringAtom z11097 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentBefore");
		public static StringAtom m1092 = new StringAtom("TypePercentNegStyle1");
		public static StringAtom m1086 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat");
		/// <summary>
		/// The negative-format group holds six dotted members, from UseRegional through
		/// Parentheses, and then its dotted type name. It has no short-name atoms, in contrast with
		/// the percent group just above.
		/// </summary>
		public static StringAtom z11081 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.UseRegional");
		public static StringAtom m1076 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfterWithSpace");
		public static StringAtom z11071 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfter");
		public static StringAtom m1066 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBeforeWithSpace");
		public static StringAtom z11061 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBefore");
		public static StringAtom m1056 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.Parentheses");
		public static StringAtom m1050 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat");
		/// <summary>
		/// These name the platform's Windows Forms CharacterCasing enum. All three of its members,
		/// Normal, Upper and Lower, appear, followed by the enum's own fully qualified name.
		/// </summary>
		public static StringAtom z11045 = new StringAtom("System.Windows.Forms.CharacterCasing.Normal");
		public static StringAtom m1040 = new StringAtom("System.Windows.Forms.CharacterCasing.Upper");
		public static StringAtom z11035 = new StringAtom("System.Windows.Forms.CharacterCasing.Lower");
		public static StringAtom z11029 = new StringAtom("System.Windows.Forms.CharacterCasing");
		/// <summary>
		/// The leading-zero group lists three dotted members, Yes, No and UseRegional, and then the
		/// type name.
		/// </summary>
		public static StringAtom m1024 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.Yes");
		public static StringAtom z11019 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.No");
		public static StringAtom m1014 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.UseRegional");
		public static StringAtom m1008 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero");
		/// <summary>
		/// The auto-search group has four dotted members. Its prefix has one segment fewer than
		/// most groups, ending at "Win" rather than "Win.Spread".
		/// </summary>
		public static StringAtom z11003 = new StringAtom("FarPoint.Win.AutoSearch.SingleGreaterThan");
		public static StringAtom m998 = new StringAtom("FarPoint.Win.AutoSearch.SingleCharacter");
		public static StringAtom z1993 = new StringAtom("FarPoint.Win.AutoSearch.None");
		public static StringAtom m988 = new StringAtom("FarPoint.Win.AutoSearch.MultipleCharacter");
		public static StringAtom m982 = new StringAtom("FarPoint.Win.AutoSearch");
		/// <summary>
		/// The button-text-alignment group lists four dotted members, one for each side the text
		/// may take relative to the picture, then the type name. Like the auto-search group, it
		/// uses the shorter "Win" prefix.
		/// </summary>
		public static StringAtom z1977 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextRightPictLeft");
		public static StringAtom m972 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextLeftPictRight");
		public static StringAtom z1967 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextTopPictBottom");
		public static StringAtom m962 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextBottomPictTop");
		public static StringAtom m956 = new StringAtom("FarPoint.Win.ButtonTextAlign");
		/// <summary>
		/// The tab-strip and scroll-bar-track policy groups have three and four dotted members,
		/// each followed by its type name. Both groups include members that differ only in their
		/// last segment, so exact matching is what keeps them apart.
		/// </summary>
		public static StringAtom z1951 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Never");
		public static StringAtom m946 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.AsNeeded");
		public static StringAtom z1941 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Always");
		public static StringAtom z1935 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy");
		public static StringAtom m930 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical");
		public static StringAtom z1925 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Off");
		public static StringAtom m920 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal");
		public static StringAtom z1915 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Both");
		public static StringAtom z1909 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy");
		/// <summary>
		/// The search-flag group lists seven short member names and then "SearchFlagsConstants".
		/// Many short-name groups below close the same way, with a name ending in "Constants" where
		/// the dotted groups have a type name.
		/// </summary>
		public static StringAtom m904 = new StringAtom("SearchFlagsSortedDescending");
		public static StringAtom z1899 = new StringAtom("SearchFlagsSortedAscending");
		public static StringAtom m894 = new StringAtom("SearchFlagsCaseSensitive");
		public static StringAtom z1889 = new StringAtom("SearchFlagsValue");
		public static StringAtom m884 = new StringAtom("SearchFlagsPartialMatch");
		public static StringAtom z1879 = new StringAtom("SearchFlagsGreaterOrEqual");
		public static StringAtom m874 = new StringAtom("SearchFlagsNone");
		public static StringAtom z1869 = new StringAtom("SearchFlagsConstants");
		/// <summary>
		/// These are the fully qualified names of static properties on the platform class
		/// System.Drawing.Imaging.ImageFormat: Wmf, Icon, Tiff, Png, Jpeg, Gif and Bmp. ImageFormat
		/// is a class, not an enum, so these names refer to properties. Nine short "PictureType…"
		/// names follow, and the ImageFormat type name closes the group.
		/// </summary>
		public static StringAtom m864 = new StringAtom("System.Drawing.Imaging.ImageFormat.Wmf");
		public static StringAtom z1859 = new StringAtom("System.Drawing.Imaging.ImageFormat.Icon");
		public static StringAtom m854 = new StringAtom("System.Drawing.Imaging.ImageFormat.Tiff");
		public static StringAtom z1849 = new StringAtom("System.Drawing.Imaging.ImageFormat.Png");
		public static StringAtom m844 = new StringAtom("System.Drawing.Imaging.ImageFormat.Jpeg");
		public static StringAtom z1839 = new StringAtom("System.Drawing.Imaging.ImageFormat.Gif");
		public static StringAtom m834 = new StringAtom("System.Drawing.Imaging.ImageFormat.Bmp");
		public static StringAtom z1829 = new StringAtom("PictureTypeWBMP");
		public static StringAtom m824 = new StringAtom("PictureTypeUnknown");
		public static StringAtom z1819 = new StringAtom("PictureTypeTGA");
		public static StringAtom m814 = new StringAtom("PictureTypeRAS");
		public static StringAtom z1809 = new StringAtom("PictureTypePNM");
		public static StringAtom m804 = new StringAtom("PictureTypePGX");
		public static StringAtom z1799 = new StringAtom("PictureTypePCX");
		public static StringAtom m794 = new StringAtom("PictureTypeJPC");
		public static StringAtom z1789 = new StringAtom("PictureTypeJP2");
		public static StringAtom z1783 = new StringAtom("System.Drawing.Imaging.ImageFormat");
		/// <summary>
		/// The header-inclusion group holds three dotted members and its type name.
		/// "LoadTextFileClearDataOnly" sits inside the group, between the members and the type
		/// name, and its prefix differs from the rest.
		/// </summary>
		public static StringAtom m778 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.RowHeadersCustomOnly");
		public static StringAtom z1773 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.None");
		public static StringAtom m768 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.ColumnHeadersCustomOnly");
		public static StringAtom z1763 = new StringAtom("LoadTextFileClearDataOnly");
		public static StringAtom z1757 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders");
		/// <summary>
		/// The save-flags group has two dotted members, NoFormulas and NoFlagsSet, then its type
		/// name. A shorter two-segment namespace string follows as a separate atom.
		/// </summary>
		public static StringAtom m752 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFormulas");
		public static StringAtom z1747 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFlagsSet");
		public static StringAtom z1741 = new StringAtom("FarPoint.Excel.ExcelSaveFlags");
		public static StringAtom z1739 = new StringAtom("Farpoint.Excel");
		/// <summary>
		/// The clipboard group mixes four short copy/paste header names with two dotted members,
		/// NoHeaders and AllHeaders. The dotted type name comes last.
		/// </summary>
		public static StringAtom z1733 = new StringAtom("ClipboardOptionsPasteRowHeaders");
		public static StringAtom m728 = new StringAtom("ClipboardOptionsPasteColumnHeaders");
		public static StringAtom z1723 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.NoHeaders");
		public static StringAtom m718 = new StringAtom("ClipboardOptionsCopyRowHeaders");
		public static StringAtom z1713 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.AllHeaders");
		public static StringAtom m708 = new StringAtom("ClipboardOptionsCopyColumnHeaders");
		public static StringAtom m702 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions");
		/// <summary>
		/// The button-draw-mode group holds five dotted members and a single short name,
		/// "ButtonDrawModeAlwaysCombo", placed among them. The dotted type name closes the group.
		/// </summary>
		public static StringAtom z1697 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentRow");
		public static StringAtom m692 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentColumn");
		public static StringAtom z1687 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentCell");
		public static StringAtom m682 = new StringAtom("ButtonDrawModeAlwaysCombo");
		public static StringAtom m676 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton");
		public static StringAtom z1671 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.Always");
		public static StringAtom z1665 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes");
		/// <summary>
		/// The sort-indicator group has three dotted members and its type name.
		/// "ColUserSortIndicatorConstants.Disabled" also sits among them: it is dotted, but its
		/// prefix is not this group's type name.
		/// </summary>
		public static StringAtom m660 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.None");
		public static StringAtom z1655 = new StringAtom("ColUserSortIndicatorConstants.Disabled");
		public static StringAtom m648 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Descending");
		public static StringAtom z1643 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Ascending");
		public static StringAtom z1637 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator");
		/// <summary>
		/// The text-tip policy group lists five dotted members. Two keyword-style strings,
		/// "_VbControlExtender_Intrinsic" and "INHERITANCE", then come before the type name, so
		/// here the members-then-type layout is interrupted by unrelated atoms.
		/// </summary>
		public static StringAtom m632 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Off");
		public static StringAtom z1627 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FloatingFocusOnly");
		public static StringAtom m622 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Floating");
		public static StringAtom z1617 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FixedFocusOnly");
		public static StringAtom m612 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Fixed");
		public static StringAtom m606 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m604 = new StringAtom("INHERITANCE");
		public static StringAtom m602 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy");
		/// <summary>
		/// The check-type group holds two short members, Normal and ThreeState, closed by
		/// "TypeCheckTypeConstants".
		/// </summary>
		public static StringAtom z1597 = new StringAtom("TypeCheckTypeThreeState");
		public static StringAtom m592 = new StringAtom("TypeCheckTypeNormal");
		public static StringAtom z1587 = new StringAtom("TypeCheckTypeConstants");
		/// <summary>
		/// The position group lists nine short names covering upper, center and bottom rows in
		/// combination with left, center and right, closed by "PositionConstants". "PositionCenter"
		/// is a prefix of "PositionCenterRight" and "PositionCenterLeft", so only exact comparison
		/// distinguishes it from them.
		/// </summary>
		public static StringAtom m582 = new StringAtom("PositionUpperRight");
		public static StringAtom z1577 = new StringAtom("PositionUpperLeft");
		public static StringAtom m572 = new StringAtom("PositionUpperCenter");
		public static StringAtom z1567 = new StringAtom("PositionCenterRight");
		public static StringAtom m562 = new StringAtom("PositionCenterLeft");
		public static StringAtom z1557 = new StringAtom("PositionCenter");
		public static StringAtom m552 = new StringAtom("PositionBottomRight");
		public static StringAtom z1547 = new StringAtom("PositionBottomLeft");
		public static StringAtom m542 = new StringAtom("PositionBottomCenter");
		public static StringAtom z1537 = new StringAtom("PositionConstants");
		/// <summary>
		/// The edit character-set group has four short members, Numeric, ASCII, AlphaNumeric and
		/// Alpha, and then its "Constants" name. "…Alpha" is a prefix of "…AlphaNumeric".
		/// </summary>
		public static StringAtom m532 = new StringAtom("TypeEditCharSetNumeric");
		public static StringAtom z1527 = new StringAtom("TypeEditCharSetASCII");
		public static StringAtom m522 = new StringAtom("TypeEditCharSetAlphaNumeric");
		public static StringAtom z1517 = new StringAtom("TypeEditCharSetAlpha");
		public static StringAtom m512 = new StringAtom("TypeEditCharSetConstants");
		/// <summary>
		/// The date-format group lists four short members and then "TypeDateFormatConstants".
		/// </summary>
		public static StringAtom z1507 = new StringAtom("TypeDateFormatYYMMDD");
		public static StringAtom m502 = new StringAtom("TypeDateFormatMMDDYY");
		public static StringAtom z1497 = new StringAtom("TypeDateFormatDDMONYY");
		public static StringAtom m492 = new StringAtom("TypeDateFormatDDMMYY");
		public static StringAtom z1487 = new StringAtom("TypeDateFormatConstants");
		/// <summary>
		/// The header auto-text group holds three dotted members, Numbers, Letters and Blank,
		/// followed by its type name.
		/// </summary>
		public static StringAtom m482 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Numbers");
		public static StringAtom z1477 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Letters");
		public static StringAtom m472 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Blank");
		public static StringAtom m466 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText");
		/// <summary>
		/// The cursor-type group lists ten short members, followed by "CursorTypeConstants".
		/// "CursorTypeDragDrop" is a prefix of "CursorTypeDragDropArea", so the two only stay
		/// distinct under exact matching.
		/// </summary>
		public static StringAtom z1461 = new StringAtom("CursorTypeRowResize");
		public static StringAtom m456 = new StringAtom("CursorTypeRowHeader");
		public static StringAtom z1451 = new StringAtom("CursorTypeLockedCell");
		public static StringAtom m446 = new StringAtom("CursorTypeGrayArea");
		public static StringAtom z1441 = new StringAtom("CursorTypeDragDropArea");
		public static StringAtom m436 = new StringAtom("CursorTypeDragDrop");
		public static StringAtom z1431 = new StringAtom("CursorTypeDefault");
		public static StringAtom m426 = new StringAtom("CursorTypeColResize");
		public static StringAtom z1421 = new StringAtom("CursorTypeColHeader");
		public static StringAtom m416 = new StringAtom("CursorTypeButton");
		public static StringAtom z1411 = new StringAtom("CursorTypeConstants");
		/// <summary>
		/// The cursor-style group holds five short members and its "Constants" name. The default
		/// and resize styles here are separate atoms from the similarly named cursor types above.
		/// </summary>
		public static StringAtom m406 = new StringAtom("CursorStyleUserDefined");
		public static StringAtom z1401 = new StringAtom("CursorStyleDefRowResize");
		public static StringAtom m396 = new StringAtom("CursorStyleDefColResize");
		public static StringAtom z1391 = new StringAtom("CursorStyleDefault");
		public static StringAtom m386 = new StringAtom("CursorStyleArrow");
		public static StringAtom z1381 = new StringAtom("CursorStyleConstants");
		/// <summary>
		/// The cell-border-style group lists twelve short members and then
		/// "CellBorderStyleConstants". Several names are prefixes of others, for example "…Dash" of
		/// "…DashDot" and "…DashDot" of "…DashDotDot", in both the plain and "Fine" variants.
		/// </summary>
		public static StringAtom m376 = new StringAtom("CellBorderStyleSolid");
		public static StringAtom z1371 = new StringAtom("CellBorderStyleFineSolid");
		public static StringAtom m366 = new StringAtom("CellBorderStyleFineDot");
		public static StringAtom z1361 = new StringAtom("CellBorderStyleFineDashDotDot");
		public static StringAtom m356 = new StringAtom("CellBorderStyleFineDashDot");
		public static StringAtom z1351 = new StringAtom("CellBorderStyleFineDash");
		public static StringAtom m346 = new StringAtom("CellBorderStyleDot");
		public static StringAtom z1341 = new StringAtom("CellBorderStyleDefault");
		public static StringAtom m336 = new StringAtom("CellBorderStyleDashDotDot");
		public static StringAtom z1331 = new StringAtom("CellBorderStyleDashDot");
		public static StringAtom m326 = new StringAtom("CellBorderStyleDash");
		public static StringAtom z1321 = new StringAtom("CellBorderStyleBlank");
		public static StringAtom m316 = new StringAtom("CellBorderStyleConstants");
		/// <summary>
		/// The sort-by group is the smallest of the short-name groups: two members, by row and by
		/// column, then "SortByConstants".
		/// </summary>
		public static StringAtom z1311 = new StringAtom("SortByRow");
		public static StringAtom m306 = new StringAtom("SortByCol");
		public static StringAtom z1301 = new StringAtom("SortByConstants");
		/// <summary>
		/// The back-colour-style group has four short members, one under-grid style and three
		/// over-grid styles, closed by its "Constants" name.
		/// </summary>
		public static StringAtom m296 = new StringAtom("BackColorStyleUnderGrid");
		public static StringAtom z1291 = new StringAtom("BackColorStyleOverVertGridOnly");
		public static StringAtom m286 = new StringAtom("BackColorStyleOverHorzGridOnly");
		public static StringAtom z1281 = new StringAtom("BackColorStyleOverGrid");
		public static StringAtom m276 = new StringAtom("BackColorStyleConstants");
		/// <summary>
		/// The horizontal-alignment group holds three dotted members, Right, Left and Center, and
		/// then the dotted type name.
		/// </summary>
		public static StringAtom z1271 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Right");
		public static StringAtom m266 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Left");
		public static StringAtom z1261 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Center");
		public static StringAtom z1255 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment");
		/// <summary>
		/// The action group lists twenty-nine short "Action…" names in descending alphabetical
		/// order, ignoring case, from "ActionVModeRefresh" down to "ActionActiveCell". Its closing
		/// name "FPActionConstants" follows. Nothing in this class relies on that order, but
		/// keeping it makes a missing or duplicate name easy to spot.
		/// </summary>
		public static StringAtom m250 = new StringAtom("ActionVModeRefresh");
		public static StringAtom z1245 = new StringAtom("ActionSwapRange");
		public static StringAtom m240 = new StringAtom("ActionSort");
		public static StringAtom z1235 = new StringAtom("ActionSmartPrint");
		public static StringAtom m230 = new StringAtom("ActionSetCellBorder");
		public static StringAtom z1225 = new StringAtom("ActionSelModeClear");
		public static StringAtom m220 = new StringAtom("ActionSelectBlock");
		public static StringAtom z1215 = new StringAtom("ActionReset");
		public static StringAtom m210 = new StringAtom("ActionReCalc");
		public static StringAtom z1205 = new StringAtom("ActionPrint");
		public static StringAtom m200 = new StringAtom("ActionModeRange");
		public static StringAtom z1195 = new StringAtom("ActionInsertRow");
		public static StringAtom m190 = new StringAtom("ActionInsertCol");
		public static StringAtom z1185 = new StringAtom("ActionGotoCell");
		public static StringAtom m180 = new StringAtom("ActionGetMultiSelection");
		public static StringAtom z1175 = new StringAtom("ActionDSave");
		public static StringAtom m170 = new StringAtom("ActionDeselectBlock");
		public static StringAtom z1165 = new StringAtom("ActionDeleteRow");
		public static StringAtom m160 = new StringAtom("ActionDeleteCol");
		public static StringAtom z1155 = new StringAtom("ActionCopyRange");
		public static StringAtom m150 = new StringAtom("ActionComboRemove");
		public static StringAtom z1145 = new StringAtom("ActionComboClear");
		public static StringAtom m140 = new StringAtom("ActionClipboardPaste");
		public static StringAtom z1135 = new StringAtom("ActionClipboardCut");
		public static StringAtom m130 = new StringAtom("ActionClipboardCopy");
		public static StringAtom z1125 = new StringAtom("ActionClearText");
		public static StringAtom m120 = new StringAtom("ActionClear");
		public static StringAtom z1115 = new StringAtom("ActionAddMultiSelBlock");
		public static StringAtom m110 = new StringAtom("ActionActiveCell");
		public static StringAtom z1105 = new StringAtom("FPActionConstants");
		/// <summary>
		/// The operation-mode group holds six dotted members, ExtendedSelect through Normal, and
		/// then the dotted type name.
		/// </summary>
		public static StringAtom m100 = new StringAtom("FarPoint.Win.Spread.OperationMode.ExtendedSelect");
		public static StringAtom z195 = new StringAtom("FarPoint.Win.Spread.OperationMode.MultiSelect");
		public static StringAtom m90 = new StringAtom("FarPoint.Win.Spread.OperationMode.SingleSelect");
		public static StringAtom z185 = new StringAtom("FarPoint.Win.Spread.OperationMode.RowMode");
		public static StringAtom m80 = new StringAtom("FarPoint.Win.Spread.OperationMode.ReadOnly");
		public static StringAtom z175 = new StringAtom("FarPoint.Win.Spread.OperationMode.Normal");
		public static StringAtom z167 = new StringAtom("FarPoint.Win.Spread.OperationMode");
		/// <summary>
		/// The sort-key-order group lists three short members in reverse alphabetical order.
		/// "TYPEMAPS" sits between the members and the closing "SortKeyOrderConstants", so this
		/// group too departs from the strict members-then-type layout.
		/// </summary>
		public static StringAtom m62 = new StringAtom("SortKeyOrderNone");
		public static StringAtom z157 = new StringAtom("SortKeyOrderDescending");
		public static StringAtom m52 = new StringAtom("SortKeyOrderAscending");
		public static StringAtom m46 = new StringAtom("TYPEMAPS");
		public static StringAtom m44 = new StringAtom("SortKeyOrderConstants");
		/// <summary>
		/// "ACTIVEXTOINTRINSIC" is an upper-case keyword-style string, like "INHERITANCE" and
		/// "TYPEMAPS" above, and it stands outside any group.
		/// </summary>
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
