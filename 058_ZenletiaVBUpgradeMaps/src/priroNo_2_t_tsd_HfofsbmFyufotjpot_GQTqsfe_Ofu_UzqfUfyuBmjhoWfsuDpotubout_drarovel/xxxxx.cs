/*
 * Holds one shared set of s-expression values in public static fields. The first block is Compound
 * references that all start as null. The second is StringAtom values, each built from fixed text
 * when the type is initialised. The runtime runs these initialisers once per application domain,
 * in declaration order, before the first use of any static member, so every reader gets the same
 * atom instances. Nothing in the class assigns the Compound fields, and no field is readonly, so
 * any later assignment replaces the value for every user of the class.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_GQTqsfe_Ofu_UzqfUfyuBmjhoWfsuDpotubout_drarovel
{
	/// <summary>
	/// Binary serialization covers instance fields only, and this class declares nothing but static
	/// fields. A serialized instance therefore carries none of these values, and after
	/// deserialization a reader sees whatever the static fields hold in the current process.
	/// </summary>
	[System.Serializable]
	public class xxxxx {
		/// <summary>
		/// Each Compound field in this block starts as null and nothing in the class sets it. Code
		/// that reads one before it has been assigned gets null, and calling a member through that
		/// reference throws a NullReferenceException. Because the fields are static, each is a
		/// single slot shared by all code in the application domain, not one per instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11431 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1412 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1410 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11351 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11341 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1336 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11289 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11243 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1222 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11217 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1212 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1186 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1180 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1999 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1973 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m968 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1963 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1957 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m952 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m942 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m936 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1931 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1921 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1911 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m910 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1885 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1875 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1825 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m810 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1805 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m790 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1785 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1779 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1729 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1719 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m714 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m666 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1661 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m656 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1649 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m638 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1633 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m628 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m608 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1607 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1603 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m598 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1593 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m588 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1573 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1563 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m558 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1553 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m548 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1543 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m538 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1467 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1457 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m292 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m282 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m272 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1267 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m262 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m186 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		/// <summary>
		/// Each StringAtom field gets its own instance from a separate new expression, created once
		/// during type initialisation. Two fields never share an atom object, so a reference
		/// comparison between them fails even when their texts match. Here the three vertical
		/// alignment members come first and the bare enumeration name, in z11409, closes the group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1430 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11409 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment");
		/// <summary>
		/// The sixteen cell-type texts from CellTypeScientific to CellTypeButton are short
		/// unqualified identifiers, unlike the dotted names around them. CellTypePicture and
		/// CellTypePic are distinct texts held in separate fields, so an exact-text match finds
		/// only one of them. The group is closed by m1288, which holds FpCellType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeScientific");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeCurrency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeStaticText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypePicture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypePic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeOwnerDrawn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeInteger");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeFloat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypePercent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeNumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11305 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeCheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FpCellType");
		/// <summary>
		/// These four texts name constant enumerations with an FPSpread prefix and a dot, not the
		/// longer namespace form used by neighbouring groups. No member names are listed beside
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.CellNoteIndicatorConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.PrintScalingMethodConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.AppearanceStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.AppearanceConstants");
		/// <summary>
		/// z11231 is an all-capitals text that stands alone and is not tied to the enumeration
		/// groups on either side of it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11231 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// The five SelectionBlockOptions member texts precede m1200, which holds the bare
		/// enumeration name. This follows the same members-then-type order as the alignment group
		/// above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1226 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Cells");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11221 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1216 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11211 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Sheet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions");
		/// <summary>
		/// PrintOrientation lists three members before its type name in z11179. PrintPageOrder then
		/// does the same, ending with m1158.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation.Portrait");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation.Landscape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation.Auto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder.OverThenDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder.DownThenOver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder.Auto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1158 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder");
		/// <summary>
		/// This group uses the UpgradeHelpers prefix rather than the control namespace. Three
		/// member texts are followed by the enumeration name in z11137.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time24Hour");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time12Hour");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum");
		/// <summary>
		/// The PercentNegativeFormat group mixes three fully qualified members with six short
		/// TypePercentNegStyle texts, numbered 8 down to 4 and then 1. The qualified enumeration
		/// name in m1086 ends the group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.UseRegional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1122 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11117 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11107 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentAfter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentBefore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1092 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat");
		/// <summary>
		/// Six NegativeFormat member texts, from UseRegional to Parentheses, come before the type
		/// name held in m1050.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.UseRegional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfterWithSpace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBeforeWithSpace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBefore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.Parentheses");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat");
		/// <summary>
		/// These texts use the platform's System.Windows.Forms.CharacterCasing enumeration. The
		/// three members come first and the bare type name follows in z11029.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Upper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Lower");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11029 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing");
		/// <summary>
		/// The three LeadingZero members precede their type name in m1008.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.Yes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11019 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.No");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.UseRegional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero");
		/// <summary>
		/// The four AutoSearch members precede their type name in m982. This group sits directly
		/// under the Win namespace, not under Spread.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.SingleGreaterThan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.SingleCharacter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.MultipleCharacter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch");
		/// <summary>
		/// The four ButtonTextAlign members precede the type name in m956.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextRightPictLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m972 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextLeftPictRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextTopPictBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m962 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextBottomPictTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign");
		/// <summary>
		/// The three TabStripPolicy members come before their type name in z1935.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy.AsNeeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy");
		/// <summary>
		/// The four ScrollBarTrackPolicy members precede their type name in z1909.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1925 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Off");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy");
		/// <summary>
		/// All seven search-flag member texts and their group name, SearchFlagsConstants in z1869,
		/// are short unqualified identifiers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsSortedDescending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsSortedAscending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsCaseSensitive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m884 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsPartialMatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsGreaterOrEqual");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m874 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsConstants");
		/// <summary>
		/// The seven platform ImageFormat member texts and the nine short PictureType texts all
		/// come before the single ImageFormat type name in z1783. That one closing name therefore
		/// follows both sets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Wmf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Icon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Tiff");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Png");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Jpeg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Gif");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Bmp");
		/// <summary>
		/// Nine short PictureType texts are listed between the ImageFormat members and that type's
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeWBMP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeTGA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeRAS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypePNM");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypePGX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypePCX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeJPC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeJP2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat");
		/// <summary>
		/// Three qualified IncludeHeaders members and the short LoadTextFileClearDataOnly text
		/// precede the IncludeHeaders type name in z1757.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.RowHeadersCustomOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.ColumnHeadersCustomOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadTextFileClearDataOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders");
		/// <summary>
		/// Two ExcelSaveFlags members precede their type name in z1741. z1739 follows with a
		/// namespace-like text that has no member part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFormulas");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFlagsSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Excel.ExcelSaveFlags");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Farpoint.Excel");
		/// <summary>
		/// The ClipboardOptions group interleaves four short texts with two qualified members. It
		/// ends with the qualified type name in m702.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsPasteRowHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsPasteColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1723 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ClipboardOptions.NoHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsCopyRowHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ClipboardOptions.AllHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsCopyColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ClipboardOptions");
		/// <summary>
		/// Five qualified ButtonDrawModes members and the short ButtonDrawModeAlwaysCombo text come
		/// before the type name in z1665.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonDrawModeAlwaysCombo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes");
		/// <summary>
		/// The SortIndicator group puts the short ColUserSortIndicatorConstants.Disabled text among
		/// three qualified members. It closes with the type name in z1637.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColUserSortIndicatorConstants.Disabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m648 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Descending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Ascending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1637 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator");
		/// <summary>
		/// Five TextTipPolicy member texts are listed here. Their type name in m602 comes only
		/// after the two unrelated texts in m606 and m604.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.Off");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.FloatingFocusOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m622 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.Floating");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.FixedFocusOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.Fixed");
		/// <summary>
		/// m606 and m604 sit between the TextTipPolicy members and that enumeration's name, but
		/// their texts do not belong to it. m604 is all capitals like the other standalone marker
		/// texts in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m604 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy");
		/// <summary>
		/// Two check-type member texts are followed by their constants group name. All three are
		/// short unqualified identifiers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCheckTypeThreeState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCheckTypeNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCheckTypeConstants");
		/// <summary>
		/// Nine Position member texts cover every upper, centre and bottom combination. They
		/// precede PositionConstants in z1537.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionUpperRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionUpperLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m572 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionUpperCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionCenterRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionCenterLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m552 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionBottomRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionBottomLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionBottomCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionConstants");
		/// <summary>
		/// Four edit character-set texts precede their constants group name in m512.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m532 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetNumeric");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetAlphaNumeric");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetAlpha");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetConstants");
		/// <summary>
		/// Four date-format texts precede their constants group name in z1487.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatYYMMDD");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatMMDDYY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatDDMONYY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatDDMMYY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatConstants");
		/// <summary>
		/// Three HeaderAutoText members precede the qualified type name in m466.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText.Numbers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText.Letters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText.Blank");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText");
		/// <summary>
		/// Ten CursorType member texts, from CursorTypeRowResize to CursorTypeButton, precede
		/// CursorTypeConstants in z1411.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeRowResize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m456 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeRowHeader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeLockedCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeGrayArea");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeDragDropArea");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeDragDrop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeColResize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeColHeader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeConstants");
		/// <summary>
		/// Five CursorStyle member texts precede CursorStyleConstants in z1381.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleUserDefined");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleDefRowResize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleDefColResize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleArrow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleConstants");
		/// <summary>
		/// Twelve CellBorderStyle member texts, from Solid to Blank, precede
		/// CellBorderStyleConstants in m316.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleSolid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineSolid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDashDotDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDashDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDashDotDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDashDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleBlank");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleConstants");
		/// <summary>
		/// SortBy has two member texts before its constants name in z1301. BackColorStyle then
		/// lists four members before its constants name in m276.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleUnderGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleOverVertGridOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleOverHorzGridOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleOverGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleConstants");
		/// <summary>
		/// The three CellHorizontalAlignment members precede the qualified type name in z1255.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1271 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment");
		/// <summary>
		/// Twenty-nine short Action texts, from ActionVModeRefresh down to ActionActiveCell,
		/// precede the group name FPActionConstants held in z1105.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionVModeRefresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSwapRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSmartPrint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSetCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSelModeClear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSelectBlock");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionReset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionReCalc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionPrint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionModeRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionInsertRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionInsertCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionGotoCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionGetMultiSelection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDSave");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeselectBlock");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionCopyRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionComboRemove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionComboClear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClipboardPaste");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClipboardCut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClipboardCopy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClearText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionAddMultiSelBlock");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionActiveCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPActionConstants");
		/// <summary>
		/// Six OperationMode members, from ExtendedSelect to Normal, precede the type name in z167.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.ExtendedSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.MultiSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.SingleSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.RowMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode");
		/// <summary>
		/// The three SortKeyOrder member texts are split from their group name in m44 by m46. m46
		/// holds an all-capitals text unrelated to the sort keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderDescending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderAscending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderConstants");
		/// <summary>
		/// z141 holds another standalone all-capitals text, separate from any enumeration group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// m6 is declared last, so its initialiser runs after every atom above it has been created.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
