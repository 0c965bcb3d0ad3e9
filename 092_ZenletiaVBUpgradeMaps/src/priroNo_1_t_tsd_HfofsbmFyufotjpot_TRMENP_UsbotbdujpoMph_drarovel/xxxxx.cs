/*
 * Holds a fixed set of shared s-expression values: a block of Compound fields that start as null,
 * followed by StringAtom fields and two IntegerAtom fields, each atom built from a literal. Every
 * member is public and static, so all callers in the process read and write the same slots rather
 * than per-instance copies. The class has no methods. Its only work is running its field
 * initializers once, in textual order, before the first access to any of its static fields. The
 * atom texts include SQL-DMO style names, SMO type and enum member names, .NET assembly names and
 * System.Convert method names.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_UsbotbdujpoMph_drarovel
{
	/// <summary>
	/// Static fields are not part of an instance's serialized state, and this class declares no
	/// instance fields, so a serialized object carries none of the values below. After
	/// deserialization the static fields hold whatever that process's own type initialization and
	/// later assignments gave them. The attribute therefore has no effect on reading or writing any
	/// member here.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// First of the Compound fields. Every Compound field here has an explicit null initializer
		/// and nothing in this class assigns them, so each stays null until a caller stores a
		/// value. Because they are public, static and not readonly, one assignment is seen by every
		/// reader in the process and can be replaced at any time. Code that reads one must either
		/// run after the assignment or handle null; otherwise dereferencing it throws a
		/// NullReferenceException.
		/// </summary>
		public static Compound m3716 = null;

		/// <summary>
		/// m3712 sits inside the Compound block but is a StringAtom holding LogFiles, and it is the
		/// only atom placed among the Compounds. Unlike its null neighbours it is constructed
		/// during type initialization, so it is non-null from the first access unless a caller
		/// reassigns it. Its position only decides when its constructor runs within the initializer
		/// sequence, because no initializer in this class reads another field.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3712 = new StringAtom("LogFiles");

		/// <summary>
		/// Callers reach these fields by their exact identifiers, such as z13715, so renaming or
		/// removing any public field breaks every C# reference to it at compile time. This holds
		/// even when a field looks interchangeable with its neighbours, since the compiler matches
		/// the spelling and declared type.
		/// </summary>
		public static Compound z13715 = null;

		/// <summary>
		/// The null initializers run inside the type initializer. The runtime executes that once,
		/// before the first read or write of any static field of the class. So these initializers
		/// can never overwrite a value a caller stores later: the write itself triggers
		/// initialization first, and the caller's value lands afterwards.
		/// </summary>
		public static Compound m3706 = null;

		public static Compound z13627 = null;

		public static Compound z13607 = null;

		public static Compound m3594 = null;

		public static Compound z13593 = null;

		public static Compound z13551 = null;

		public static Compound m3550 = null;

		public static Compound z13545 = null;

		public static Compound m3526 = null;

		public static Compound m3502 = null;

		public static Compound z13501 = null;

		public static Compound m3468 = null;

		public static Compound z13461 = null;

		public static Compound m3430 = null;

		public static Compound m3400 = null;

		public static Compound z13395 = null;

		public static Compound m3388 = null;

		public static Compound m3386 = null;

		public static Compound m3384 = null;

		public static Compound m3344 = null;

		public static Compound z13339 = null;

		public static Compound m3334 = null;

		public static Compound z13333 = null;

		public static Compound m3328 = null;

		public static Compound m3316 = null;

		public static Compound z13315 = null;

		public static Compound m3070 = null;

		public static Compound m3058 = null;

		public static Compound z13041 = null;

		public static Compound m3036 = null;

		public static Compound m3020 = null;

		public static Compound z13015 = null;

		public static Compound m3000 = null;

		public static Compound m2984 = null;

		public static Compound z12967 = null;

		public static Compound z12949 = null;

		public static Compound z12931 = null;

		public static Compound m2914 = null;

		public static Compound m2902 = null;

		public static Compound m2886 = null;

		public static Compound z12881 = null;

		/// <summary>
		/// Declaration order among the Compound fields has no effect at run time. Each initializer
		/// stores a constant null and none reads another field, so reordering them changes nothing
		/// observable.
		/// </summary>
		public static Compound m2880 = null;

		public static Compound m2876 = null;

		public static Compound z12839 = null;

		public static Compound m2826 = null;

		public static Compound z12817 = null;

		public static Compound m2808 = null;

		public static Compound z12803 = null;

		public static Compound z12799 = null;

		public static Compound z12777 = null;

		public static Compound z12759 = null;

		public static Compound m2758 = null;

		public static Compound z12743 = null;

		public static Compound m2734 = null;

		public static Compound m2718 = null;

		public static Compound m2716 = null;

		public static Compound m2714 = null;

		public static Compound m2710 = null;

		public static Compound z12709 = null;

		public static Compound z12707 = null;

		public static Compound z12705 = null;

		public static Compound m2652 = null;

		public static Compound z12481 = null;

		public static Compound m2464 = null;

		public static Compound z12447 = null;

		public static Compound m2430 = null;

		public static Compound m2428 = null;

		public static Compound z12411 = null;

		public static Compound m2394 = null;

		public static Compound m2392 = null;

		public static Compound z12389 = null;

		public static Compound m2370 = null;

		public static Compound m2346 = null;

		public static Compound z12341 = null;

		public static Compound m2318 = null;

		public static Compound z12317 = null;

		public static Compound m2314 = null;

		public static Compound z12287 = null;

		public static Compound m2282 = null;

		public static Compound m2234 = null;

		public static Compound z12191 = null;

		public static Compound z12189 = null;

		public static Compound z12187 = null;

		public static Compound z12143 = null;

		public static Compound m2142 = null;

		public static Compound m2136 = null;

		public static Compound z12107 = null;

		public static Compound z12101 = null;

		public static Compound z12099 = null;

		public static Compound m2076 = null;

		public static Compound m2074 = null;

		public static Compound m2072 = null;

		public static Compound m2032 = null;

		public static Compound z12031 = null;

		public static Compound z12027 = null;

		public static Compound z12001 = null;

		public static Compound m1988 = null;

		public static Compound m1980 = null;

		public static Compound m1974 = null;

		public static Compound z11951 = null;

		public static Compound z11949 = null;

		public static Compound z11947 = null;

		public static Compound z11869 = null;

		public static Compound m1868 = null;

		public static Compound z11855 = null;

		public static Compound m1834 = null;

		public static Compound z11833 = null;

		public static Compound z11831 = null;

		public static Compound m1800 = null;

		public static Compound z11795 = null;

		public static Compound z11777 = null;

		public static Compound m1772 = null;

		public static Compound m1766 = null;

		public static Compound z11761 = null;

		public static Compound m1760 = null;

		public static Compound m1746 = null;

		public static Compound z11745 = null;

		public static Compound m1740 = null;

		public static Compound m1734 = null;

		public static Compound m1728 = null;

		public static Compound z11697 = null;

		public static Compound m1696 = null;

		public static Compound m1694 = null;

		public static Compound m1688 = null;

		public static Compound m1662 = null;

		public static Compound m1642 = null;

		public static Compound z11641 = null;

		public static Compound z11617 = null;

		public static Compound m1616 = null;

		public static Compound z11611 = null;

		public static Compound z11591 = null;

		public static Compound m1576 = null;

		public static Compound m1560 = null;

		public static Compound m1554 = null;

		public static Compound z11551 = null;

		public static Compound z11513 = null;

		public static Compound m1508 = null;

		public static Compound z11507 = null;

		public static Compound m1492 = null;

		public static Compound m1490 = null;

		public static Compound m1466 = null;

		/// <summary>
		/// Compound is written by its simple name and found through the using directive for the
		/// compounds namespace, whereas the atom fields spell out their namespace. The Compound
		/// declarations depend on that using, so it must stay while these fields keep the short
		/// type name.
		/// </summary>
		public static Compound m1464 = null;

		public static Compound m1462 = null;

		public static Compound z11415 = null;

		public static Compound m1414 = null;

		public static Compound z11391 = null;

		public static Compound m1364 = null;

		public static Compound m1358 = null;

		public static Compound m1352 = null;

		public static Compound z11333 = null;

		public static Compound m1332 = null;

		public static Compound z11323 = null;

		public static Compound z11321 = null;

		public static Compound z11319 = null;

		public static Compound z11269 = null;

		public static Compound z11267 = null;

		public static Compound z11265 = null;

		public static Compound m1216 = null;

		public static Compound m1162 = null;

		public static Compound z11147 = null;

		public static Compound m1142 = null;

		public static Compound z11137 = null;

		public static Compound m1132 = null;

		public static Compound z11125 = null;

		public static Compound z11123 = null;

		public static Compound z11121 = null;

		public static Compound z11081 = null;

		public static Compound m1072 = null;

		public static Compound m1070 = null;

		public static Compound m1052 = null;

		public static Compound m1028 = null;

		public static Compound z11017 = null;

		public static Compound m1012 = null;

		public static Compound z1993 = null;

		public static Compound m992 = null;

		public static Compound m984 = null;

		public static Compound z1983 = null;

		public static Compound m978 = null;

		public static Compound m976 = null;

		public static Compound z1965 = null;

		public static Compound m964 = null;

		public static Compound m958 = null;

		public static Compound m920 = null;

		public static Compound m918 = null;

		public static Compound m916 = null;

		public static Compound m876 = null;

		public static Compound m874 = null;

		public static Compound z1869 = null;

		public static Compound z1841 = null;

		public static Compound m832 = null;

		public static Compound z1831 = null;

		public static Compound m814 = null;

		public static Compound m800 = null;

		public static Compound z1795 = null;

		public static Compound m780 = null;

		public static Compound z1767 = null;

		public static Compound z1765 = null;

		public static Compound z1761 = null;

		public static Compound m718 = null;

		public static Compound z1713 = null;

		public static Compound m708 = null;

		public static Compound z1703 = null;

		public static Compound m698 = null;

		public static Compound z1693 = null;

		public static Compound m688 = null;

		public static Compound z1683 = null;

		public static Compound m682 = null;

		public static Compound z1677 = null;

		public static Compound m672 = null;

		public static Compound z1667 = null;

		public static Compound m662 = null;

		public static Compound z1657 = null;

		public static Compound m652 = null;

		public static Compound z1651 = null;

		public static Compound m646 = null;

		public static Compound z1641 = null;

		public static Compound m636 = null;

		public static Compound z1631 = null;

		public static Compound m626 = null;

		public static Compound z1621 = null;

		public static Compound m616 = null;

		public static Compound z1611 = null;

		public static Compound m606 = null;

		public static Compound z1601 = null;

		public static Compound m600 = null;

		public static Compound z1595 = null;

		public static Compound m590 = null;

		public static Compound z1585 = null;

		public static Compound m580 = null;

		public static Compound z1575 = null;

		public static Compound m570 = null;

		public static Compound z1569 = null;

		public static Compound m564 = null;

		public static Compound z1559 = null;

		public static Compound m554 = null;

		public static Compound z1549 = null;

		public static Compound m544 = null;

		public static Compound z1539 = null;

		public static Compound m534 = null;

		public static Compound z1529 = null;

		public static Compound m528 = null;

		/// <summary>
		/// These are plain object references with no lazy creation. Reading one never constructs a
		/// Compound, so a null here means no value has been stored yet, not that one is still being
		/// built.
		/// </summary>
		public static Compound z1523 = null;

		public static Compound m518 = null;

		public static Compound z1513 = null;

		public static Compound m508 = null;

		public static Compound z1503 = null;

		public static Compound m498 = null;

		public static Compound z1493 = null;

		public static Compound m488 = null;

		public static Compound z1483 = null;

		public static Compound m482 = null;

		public static Compound z1465 = null;

		public static Compound m460 = null;

		public static Compound m452 = null;

		public static Compound z1447 = null;

		public static Compound m442 = null;

		public static Compound z1437 = null;

		public static Compound m432 = null;

		public static Compound z1427 = null;

		public static Compound m422 = null;

		public static Compound z1417 = null;

		public static Compound m412 = null;

		public static Compound z1407 = null;

		public static Compound m402 = null;

		public static Compound z1397 = null;

		public static Compound z1391 = null;

		public static Compound z1385 = null;

		public static Compound m380 = null;

		public static Compound m374 = null;

		public static Compound m368 = null;

		public static Compound z1363 = null;

		public static Compound z1357 = null;

		public static Compound m350 = null;

		public static Compound m344 = null;

		public static Compound z1339 = null;

		public static Compound m338 = null;

		public static Compound z1331 = null;

		public static Compound z1325 = null;

		public static Compound z1319 = null;

		public static Compound m312 = null;

		public static Compound z1309 = null;

		public static Compound m302 = null;

		public static Compound z1301 = null;

		public static Compound m296 = null;

		public static Compound z1291 = null;

		public static Compound m286 = null;

		public static Compound z1281 = null;

		public static Compound m276 = null;

		public static Compound z1271 = null;

		public static Compound m266 = null;

		public static Compound z1261 = null;

		public static Compound m256 = null;

		public static Compound z1251 = null;

		public static Compound m246 = null;

		public static Compound z1241 = null;

		public static Compound m236 = null;

		public static Compound z1231 = null;

		public static Compound m226 = null;

		public static Compound z1225 = null;

		public static Compound m220 = null;

		public static Compound z1215 = null;

		public static Compound m210 = null;

		public static Compound z1205 = null;

		public static Compound m200 = null;

		public static Compound z1195 = null;

		public static Compound m190 = null;

		public static Compound z1189 = null;

		public static Compound m184 = null;

		public static Compound z1179 = null;

		public static Compound m174 = null;

		public static Compound z1169 = null;

		public static Compound m164 = null;

		public static Compound z1163 = null;

		public static Compound m158 = null;

		public static Compound z1153 = null;

		public static Compound m148 = null;

		public static Compound z1143 = null;

		public static Compound m138 = null;

		public static Compound z1137 = null;

		public static Compound m132 = null;

		public static Compound z1127 = null;

		public static Compound m122 = null;

		public static Compound z1117 = null;

		public static Compound m116 = null;

		public static Compound z1111 = null;

		public static Compound m106 = null;

		public static Compound z1101 = null;

		public static Compound m96 = null;

		public static Compound z195 = null;

		public static Compound m90 = null;

		public static Compound z185 = null;

		public static Compound m80 = null;

		public static Compound z175 = null;

		public static Compound m70 = null;

		public static Compound z165 = null;

		public static Compound m60 = null;

		public static Compound m54 = null;

		public static Compound z147 = null;

		/// <summary>
		/// m44 is the last Compound field. From here on every field is an atom constructed eagerly
		/// from a literal, so whether a field starts null or filled follows its declared type.
		/// </summary>
		public static Compound m44 = null;

		/// <summary>
		/// The StringAtom fields are typed with the partially qualified name
		/// Kablok.Runtime.parser.sexpressions.atoms.StringAtom. That name resolves through the
		/// enclosing Zenletia namespace to the same type the atoms using directive brings in.
		/// Moving the class out from under Zenletia would leave these declared types unresolved
		/// while the new StringAtom expressions would still compile through the using. If any
		/// constructor here throws, the type initializer fails and every later access to the class
		/// throws TypeInitializationException.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new StringAtom("View2");

		/// <summary>
		/// z13661 holds View2 and z13621 holds View, differing only by the trailing 2; m3126
		/// SQLServer2 and m2770 SQLServer follow the same pattern. Each atom keeps its own literal,
		/// so editing one text produces a different string rather than changing an alias of the
		/// other.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3626 = new StringAtom("TextBody");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13621 = new StringAtom("View");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3606 = new StringAtom("Parent");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3602 = new StringAtom("Owner");

		/// <summary>
		/// m3592 and z13549 hold the full names of the SMO view type and its collection, and m3500
		/// holds the table collection. The whole Microsoft.SqlServer.Management.Smo namespace is
		/// part of each text, so these never equal a bare name such as View in z13621.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3592 = new StringAtom("Microsoft.SqlServer.Management.Smo.View");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13549 = new StringAtom("Microsoft.SqlServer.Management.Smo.ViewCollection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3500 = new StringAtom("Microsoft.SqlServer.Management.Smo.TableCollection");

		/// <summary>
		/// z13399 and m3394 hold the bare member texts Indexes and Columns, while z13383 holds the
		/// qualified table type name. Qualified type names and unqualified member names are mixed
		/// throughout, and which kind a field holds can be told only from its literal, not from its
		/// identifier.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13399 = new StringAtom("Indexes");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3394 = new StringAtom("Columns");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13383 = new StringAtom("Microsoft.SqlServer.Management.Smo.Table");

		/// <summary>
		/// z13343 and m3338 hold DropMember and AddMember with no type prefix. The owning type is
		/// not recorded in the atom itself, so within this class their link to the server role
		/// texts in m3332 and m3314 is only their position.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13343 = new StringAtom("DropMember");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3338 = new StringAtom("AddMember");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3332 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerRole");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3314 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerRoleCollection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3126 = new StringAtom("SQLServer2");

		/// <summary>
		/// Texts from InstanceName through EnumAvailableMedia are single member names without a dot
		/// or type prefix. Each is a separate literal, so no text here is built from another at run
		/// time.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3104 = new StringAtom("InstanceName");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13069 = new StringAtom("Collation");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13057 = new StringAtom("ReadErrorLog");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3040 = new StringAtom("PingSQLServerVersion");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13035 = new StringAtom("KillProcess");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13019 = new StringAtom("ExecuteWithResults");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3014 = new StringAtom("ExecuteInmediate");

		/// <summary>
		/// The Enum at the start of EnumProcesses, EnumServerAttributes, EnumLocks, EnumErrorLogs,
		/// EnumDirectories and EnumAvailableMedia is part of the member text. None of these atoms
		/// refers to a C# enum type.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12999 = new StringAtom("EnumProcesses");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12983 = new StringAtom("EnumServerAttributes");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2966 = new StringAtom("EnumLocks");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new StringAtom("EnumErrorLogs");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2930 = new StringAtom("EnumDirectories");

		/// <summary>
		/// z12913 holds SQLDMO_MEDIA_TYPE, the same upper-case pattern as SQLDMO_LOGIN_TYPE,
		/// SQLDMO_SHRINK_TYPE and the other SQLDMO_..._TYPE atoms below. m188 later holds the SMO
		/// MediaTypes enum name. Nothing in this class ties the two together beyond both being
		/// present.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12913 = new StringAtom("SQLDMO_MEDIA_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12901 = new StringAtom("EnumAvailableMedia");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12885 = new StringAtom("DisConnect");

		/// <summary>
		/// z12879 names the SMO ServerConnection type under the Management.Common namespace rather
		/// than Management.Smo. z12875 and z12885 hold TempConnection and DisConnect, and the
		/// capital C in DisConnect is kept verbatim.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12879 = new StringAtom("Microsoft.SqlServer.Management.Common.ServerConnection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12875 = new StringAtom("TempConnection");

		/// <summary>
		/// m2838, z12825 and m2816 hold dotted texts such as Version.ToString and Version.Major,
		/// while m2836 holds Version alone. The dot is a character of the literal, so each is one
		/// atom text, not a path stored in parts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2838 = new StringAtom("Version.ToString");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2836 = new StringAtom("Version");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12835 = new StringAtom("VersionString");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12825 = new StringAtom("Version.Major");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2816 = new StringAtom("Version.Minor");

		/// <summary>
		/// z12807, m2798 and z12797 hold Registry, ServerRoles and Roles. ServerRoles and Roles are
		/// separate atoms, so a match against one text never matches the other.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12807 = new StringAtom("Registry");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2798 = new StringAtom("ServerRoles");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12797 = new StringAtom("Roles");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2792 = new StringAtom("LoginTimeOut");

		/// <summary>
		/// m2776 carries the dotted ConnectionContext.LoginSecure while z12775 holds LoginSecure
		/// alone. Both exist side by side as independent constants.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2776 = new StringAtom("ConnectionContext.LoginSecure");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12775 = new StringAtom("LoginSecure");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2770 = new StringAtom("SQLServer");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12755 = new StringAtom("Logins");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12749 = new StringAtom("Login");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2742 = new StringAtom("JobServer");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12733 = new StringAtom("Databases");

		/// <summary>
		/// z12713 names the SMO Server type. m2708, m2706 and m2704 hold the assembly names
		/// Microsoft.SqlServer.ConnectionInfo, Microsoft.SqlServer.SmoExtended and
		/// Microsoft.SqlServer.Smo. These lack the Management segment that namespace texts such as
		/// Microsoft.SqlServer.Management.Smo.Server contain, so assembly and namespace texts
		/// cannot be swapped for one another.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12713 = new StringAtom("Microsoft.SqlServer.Management.Smo.Server");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2708 = new StringAtom("Microsoft.SqlServer.ConnectionInfo");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2706 = new StringAtom("Microsoft.SqlServer.SmoExtended");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2704 = new StringAtom("Microsoft.SqlServer.Smo");

		/// <summary>
		/// m2666 and m2658 hold BackupDirectory and SQLDataRoot as plain property-name texts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2666 = new StringAtom("BackupDirectory");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2658 = new StringAtom("SQLDataRoot");

		/// <summary>
		/// m2494 holds Tables.Count as one dotted text, while z12313 holds Tables alone.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2494 = new StringAtom("Tables.Count");

		/// <summary>
		/// m2480 through z12391 hold the names of System.Convert methods such as Convert.ToString,
		/// Convert.ToInt32, Convert.ToDateTime and Convert.IsDBNull, and z12427 holds
		/// System.DBNull.Value. They are text only: nothing here calls those members, so no
		/// conversion runs or fails during initialization.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new StringAtom("Convert.ToString");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12463 = new StringAtom("Convert.ToInt32");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2446 = new StringAtom("Convert.ToSingle");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12429 = new StringAtom("Convert.ToDateTime");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427 = new StringAtom("System.DBNull.Value");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2410 = new StringAtom("Convert.ToDouble");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12393 = new StringAtom("Convert.ToBoolean");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12391 = new StringAtom("Convert.IsDBNull");

		/// <summary>
		/// m2388, z12369, m2364 and z12345 hold CurrentRecordSet, ColumnType, Connection and
		/// ColumnName as plain member texts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2388 = new StringAtom("CurrentRecordSet");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12369 = new StringAtom("ColumnType");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364 = new StringAtom("Connection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12345 = new StringAtom("ColumnName");

		/// <summary>
		/// m2344 and z12315 are the only IntegerAtom fields, built from 1 and 0. Like the string
		/// atoms, each is created once during type initialization and the same object is shared by
		/// every reader until reassigned.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2344 = new IntegerAtom(1);

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new StringAtom("GetColumns");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new StringAtom("Rows");

		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12315 = new IntegerAtom(0);

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12313 = new StringAtom("Tables");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2298 = new StringAtom("RecordCount");

		/// <summary>
		/// z12293 holds GetColumns().Count, with the call parentheses as characters of the literal,
		/// while m2340 holds GetColumns alone. Storing either text performs no invocation.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12293 = new StringAtom("GetColumns().Count");

		/// <summary>
		/// m2284 holds SPECIALCONSTRUCTOR in all capitals, the same style as INHERITANCE in m762,
		/// CLASSNOTSUPPORTED in z1441, TYPEMAPS in z145 and ACTIVEXTOINTRINSIC in m42. Case is part
		/// of each literal, so a lower-case spelling would be a different string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2284 = new StringAtom("SPECIALCONSTRUCTOR");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12281 = new StringAtom("ADORecordSetHelper");

		/// <summary>
		/// z12229, m2228 and z12223 hold IndexOf, FindName and NameList. m2186 then names the
		/// System.Collections.Specialized.StringCollection type by its full .NET name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12229 = new StringAtom("IndexOf");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2228 = new StringAtom("FindName");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12223 = new StringAtom("NameList");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2186 = new StringAtom("System.Collections.Specialized.StringCollection");

		/// <summary>
		/// z12141 names the SMO LoginCollection type. The atoms that follow hold login member texts
		/// such as ChangePassword, ListMembers and IsSystemObject.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12141 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginCollection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135 = new StringAtom("ChangePassword");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2106 = new StringAtom("ListMembers");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2100 = new StringAtom("SQLDMO_LOGIN_TYPE");

		/// <summary>
		/// m2096 spells Logintype with a lower-case t, and m2082 holds denyWindowsLogin with a
		/// lower-case d. Both are stored exactly as written.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096 = new StringAtom("Logintype");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12091 = new StringAtom("Language");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12087 = new StringAtom("IsSystemObject");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2082 = new StringAtom("denyWindowsLogin");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new StringAtom("Microsoft.SqlServer.Management.Smo.Login");

		/// <summary>
		/// m1966 holds LogFile, singular, while m3712 near the top holds LogFiles; the two texts
		/// differ by one trailing character. m1946 holds the full SMO LogFile type name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1966 = new StringAtom("LogFile");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946 = new StringAtom("Microsoft.SqlServer.Management.Smo.LogFile");

		/// <summary>
		/// The SMO agent type names, such as z11867 for JobStepCollection, carry an extra Agent
		/// segment after Microsoft.SqlServer.Management.Smo. A text lacking that segment would not
		/// equal them.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11867 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11863 = new StringAtom("ID");

		/// <summary>
		/// z11859 and z11853 hold OnSuccessAction and OnFailAction, and m1854 holds
		/// SQLDMO_JOBSTEPACTION_TYPE. These are separate atoms, unlinked within this class except
		/// by position.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11859 = new StringAtom("OnSuccessAction");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1854 = new StringAtom("SQLDMO_JOBSTEPACTION_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new StringAtom("OnFailAction");

		/// <summary>
		/// m1846 holds the literal DatabaseNameUserName, m1842 holds DatabaseName and m1838 holds
		/// Command. The longer text begins with the shorter one but is a distinct constant.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1846 = new StringAtom("DatabaseNameUserName");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1842 = new StringAtom("DatabaseName");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1838 = new StringAtom("Command");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1832 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");

		/// <summary>
		/// m1830 holds the assembly name Microsoft.SqlServer.SqlEnum, in the same form as the Smo
		/// and SmoExtended assembly texts above, with no Management segment.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830 = new StringAtom("Microsoft.SqlServer.SqlEnum");

		/// <summary>
		/// z11799, m1794, m1776 and m1770 hold StopMonitor, StartMonitor, Refresh and Status.
		/// z11771 holds SQLDMO_SVCSTATUS_TYPE in the SQLDMO_..._TYPE pattern.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new StringAtom("StopMonitor");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new StringAtom("StartMonitor");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776 = new StringAtom("Refresh");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771 = new StringAtom("SQLDMO_SVCSTATUS_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770 = new StringAtom("Status");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new StringAtom("Jobs");

		/// <summary>
		/// z11759 holds the full agent JobServer type name and m2742 holds JobServer alone. The
		/// short and full forms are kept in separate fields.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11759 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");

		/// <summary>
		/// m1744 names the agent JobScheduleCollection type. The atoms after it alternate
		/// SQLDMO_..._TYPE texts, such as SQLDMO_FREQUENCY_TYPE and SQLDMO_FREQSUB_TYPE, with
		/// frequency property texts, such as FrequencyType, FrequencySubDay and
		/// FrequencyRelativeInterval.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739 = new StringAtom("SQLDMO_FREQUENCY_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new StringAtom("FrequencyType");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11733 = new StringAtom("SQLDMO_FREQSUB_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new StringAtom("FrequencySubDay");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11727 = new StringAtom("SQLDMO_FREQRELATIVE_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726 = new StringAtom("FrequencyRelativeInterval");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1722 = new StringAtom("FrequencyRecurrenceFactor");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1718 = new StringAtom("FrequencyInterval");

		/// <summary>
		/// m1714, m1710, m1706 and z11701 hold ActiveStartTime, ActiveEndTime, ActiveStartDate and
		/// ActiveEndDate. Start and end, time and date each have their own atom.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new StringAtom("ActiveStartTime");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1710 = new StringAtom("ActiveEndTime");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1706 = new StringAtom("ActiveStartDate");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11701 = new StringAtom("ActiveEndDate");

		/// <summary>
		/// z11695 names a type under the Microsoft.SqlServer.Replication namespace, while z11693
		/// holds the assembly name Microsoft.SqlServer.Rmo. This is another case where the
		/// namespace text and the assembly text differ.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695 = new StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11693 = new StringAtom("Microsoft.SqlServer.Rmo");

		/// <summary>
		/// z11687, z11679, z11661, m1660 and z11659 hold Schedule, DoAlter, Alter, BeginAlter and
		/// JobSchedule. DoAlter and BeginAlter each contain Alter but are separate literals.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687 = new StringAtom("Schedule");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new StringAtom("DoAlter");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new StringAtom("Alter");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1660 = new StringAtom("BeginAlter");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659 = new StringAtom("JobSchedule");

		/// <summary>
		/// m1640 and z11615 hold the full agent JobSchedule and JobCollection type names. The bare
		/// JobSchedule text sits in z11659.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1640 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11615 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");

		/// <summary>
		/// m1610, z11609, m1590 and z11575 hold Drop, Remove, Stop and Start as single-word member
		/// texts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1610 = new StringAtom("Drop");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11609 = new StringAtom("Remove");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1590 = new StringAtom("Stop");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new StringAtom("Start");

		/// <summary>
		/// z11559 through m1544 hold ApplyToTargetServer, JobStep, JobSteps.Add, AddStepToJob and
		/// Job. JobSteps.Add keeps its dot inside the literal, like the other dotted texts in this
		/// class.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11559 = new StringAtom("ApplyToTargetServer");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11553 = new StringAtom("JobStep");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1550 = new StringAtom("JobSteps.Add");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11549 = new StringAtom("AddStepToJob");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new StringAtom("Job");

		/// <summary>
		/// m1520, m1512 and m1504 hold StartStepID, JobSteps and JobSchedules, the plural forms of
		/// the JobStep and JobSchedule texts held elsewhere.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new StringAtom("StartStepID");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1512 = new StringAtom("JobSteps");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504 = new StringAtom("JobSchedules");

		/// <summary>
		/// z11491 holds ToString alone, while m2838 holds the dotted Version.ToString. z11489 and
		/// m1472 hold JobID and Category.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new StringAtom("ToString");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11489 = new StringAtom("JobID");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new StringAtom("Category");

		/// <summary>
		/// z11461 names the agent Job type with its full namespace, and z11413 the SMO
		/// IndexCollection type.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");

		/// <summary>
		/// m1390, z11363, z11357 and m1356 hold Script, RecalculateSpaceUsage, SQLObjectList and
		/// IndexedColumns. Each is a separate literal with its own casing.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new StringAtom("Script");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new StringAtom("RecalculateSpaceUsage");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11357 = new StringAtom("SQLObjectList");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1356 = new StringAtom("IndexedColumns");

		/// <summary>
		/// z11351 holds SQLDMO_INDEX_TYPE and m1350 holds IndexType. m224, further down, holds the
		/// full SMO IndexType enum name, which is a third and distinct text.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351 = new StringAtom("SQLDMO_INDEX_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new StringAtom("IndexType");

		/// <summary>
		/// m1346, z11337 and z11329 hold SpaceUsed, FillFactor and FileGroup. FileGroup here is
		/// bare, while z1963 holds the full SMO FileGroup type name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346 = new StringAtom("SpaceUsed");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new StringAtom("FillFactor");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new StringAtom("FileGroup");

		/// <summary>
		/// m1318 names the SMO Index type. z11279 and m1264 hold Text and the full SMO
		/// ScriptingOptions type name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1318 = new StringAtom("Microsoft.SqlServer.Management.Smo.Index");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11279 = new StringAtom("Text");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1264 = new StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");

		/// <summary>
		/// z11215 through z11131 hold database option texts such as RecoveryModel, SingleUser,
		/// ReadOnly and AutoShrink. z11157 holds NoMapMember among them and is stored the same way,
		/// as a plain literal.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new StringAtom("RecoveryModel");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new StringAtom("SingleUser");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166 = new StringAtom("RecursiveTriggersEnabled");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161 = new StringAtom("ReadOnly");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new StringAtom("NoMapMember");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new StringAtom("ColumnsNullByDefault");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new StringAtom("AutoUpdateStatistics");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = new StringAtom("AutoShrink");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new StringAtom("AutoCreateStatistics");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new StringAtom("AutoClose");

		/// <summary>
		/// m1120 names the SMO DatabaseOptions type with its full namespace. The option texts above
		/// it carry no prefix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");

		/// <summary>
		/// Pairs such as z11027 MaxSize and m1026 MaximumSize, z11051 FileName and m1050
		/// PhysicalName, or z11011 Growth and m1010 FileGrowth are separate atoms. Changing one
		/// text leaves its partner untouched.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080 = new StringAtom("Size");

		/// <summary>
		/// z11071 holds SQLDMO_SHRINK_TYPE and z11069 holds Shrink. m136 holds the full SMO
		/// ShrinkMethod enum name, and the three texts share no characters that tie them together.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new StringAtom("SQLDMO_SHRINK_TYPE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069 = new StringAtom("Shrink");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new StringAtom("FileName");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new StringAtom("PhysicalName");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = new StringAtom("MaxSize");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new StringAtom("MaximumSize");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new StringAtom("GrowthType");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new StringAtom("Growth");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = new StringAtom("FileGrowth");

		/// <summary>
		/// z11005 holds DbFile and z1977 holds DBFiles. They differ in the case of the B as well as
		/// the trailing s, so neither equals the other under an exact comparison.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005 = new StringAtom("DbFile");

		/// <summary>
		/// z1991 and m982 hold the full SMO DataFile and DataFileCollection type names. z1973 holds
		/// the bare Files text.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new StringAtom("DBFiles");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973 = new StringAtom("Files");

		/// <summary>
		/// z1963 and z1915 name the SMO FileGroup and FileGroupCollection types, and z1957 holds
		/// ItemById as a plain member text.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new StringAtom("ItemById");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");

		/// <summary>
		/// z1875, z1873, m868 and m836 hold Column, SQLDMO, Add and Count. m830 names the SMO
		/// ColumnCollection type.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new StringAtom("Column");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new StringAtom("SQLDMO");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new StringAtom("Add");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836 = new StringAtom("Count");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");

		/// <summary>
		/// z1813 through z1773 hold column property texts such as DRIDefault, NumericScale,
		/// NumericPrecision, Name, Length and Nullable.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new StringAtom("DRIDefault");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new StringAtom("NumericScale");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new StringAtom("NumericPrecision");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new StringAtom("Name");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new StringAtom("Length");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataType");

		/// <summary>
		/// m778 holds DataType and z1779 holds the full SMO DataType type name. The bare and
		/// qualified forms live in separate fields.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new StringAtom("DataType");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new StringAtom("Nullable");

		/// <summary>
		/// m764 holds _VbControlExtender_Intrinsic with its leading underscore, m762 holds
		/// INHERITANCE in capitals and m760 names the SMO Column type.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764 = new StringAtom("_VbControlExtender_Intrinsic");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = new StringAtom("INHERITANCE");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = new StringAtom("Microsoft.SqlServer.Management.Smo.Column");

		/// <summary>
		/// z1707 holds Microsoft.SqlServer.Management.Smo.RestoreActionType. m712 and z1717 hold
		/// that same text followed by .Database and .Files, so each member atom equals the enum
		/// atom plus a dot and the member name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");

		/// <summary>
		/// m702 holds SQLDMOBackup_Differential. z1681 holds the BackupActionType enum name, and
		/// z1687, m692 and z1697 append .Database, .Files and .Log to it. For example, z1681 plus
		/// .Log gives the text in z1697.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new StringAtom("SQLDMOBackup_Differential");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");

		/// <summary>
		/// m650 holds the agent StepCompletionAction enum name. m656, z1661, m666 and z1671 append
		/// GotoNextStep, GotoStep, QuitWithFailure and QuitWithSuccess to it. m676 holds
		/// SQLDMOjobStepAction_Unknown, with a lower-case j kept as written.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new StringAtom("SQLDMOjobStepAction_Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");

		/// <summary>
		/// z1599 holds the replication ScheduleFrequencyType enum name. The atoms around it append
		/// members such as .Continuously, .Daily, .Monthly, .MonthlyRelative, .Onetime, .OnIdle,
		/// .Unknown and .Weekly. m640, in their midst, holds SQLDMOFreq_Valid, a text without that
		/// prefix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new StringAtom("SQLDMOFreq_Valid");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");

		/// <summary>
		/// m568 holds the replication ScheduleFrequencySubDay enum name. m594, z1589, m584, z1579
		/// and m574 append .Valid, .Unknown, .Once, .Minute and .Hour. The enum-name atom is
		/// declared after its member atoms, which is harmless because no initializer reads another
		/// field.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");

		/// <summary>
		/// z1527 holds the replication ScheduleRelativeIntervals enum name. The atoms above it
		/// append .Valid, .Unknown, .Third, .Second, .Last, .Fourth and .First to that same text.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");

		/// <summary>
		/// z1481 holds the SMO ServerStatus enum name. m522, z1517, m512, z1507 and m502 append
		/// .Unknown, .OfflinePending, .Offline, .OnlinePending and .Online. z1497, m492 and z1487
		/// hold SQLDMOSvc_ texts without the prefix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new StringAtom("SQLDMOSvc_Pausing");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new StringAtom("SQLDMOSvc_Paused");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new StringAtom("SQLDMOSvc_Continuing");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");

		/// <summary>
		/// m464, z1459, z1451 and m446 hold SQLDMOJobOutcome_ texts ending in Unknown, InProgress,
		/// Succeeded and Failed. Each uses the same prefix and an underscore before the outcome
		/// word.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new StringAtom("SQLDMOJobOutcome_Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new StringAtom("SQLDMOJobOutcome_InProgress");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new StringAtom("SQLDMOJobOutcome_Succeeded");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new StringAtom("SQLDMOJobOutcome_Failed");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new StringAtom("CLASSNOTSUPPORTED");

		/// <summary>
		/// From m436 to z1307 the SQLDMO_DType texts name column data types such as Varchar,
		/// UVarBinary, Text, NText, Money4, Int4, Float8, DateTime4, Bit and BigInt. Each keeps the
		/// SQLDMO_DType prefix inside the literal.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new StringAtom("SQLDMO_DTypeVarchar");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new StringAtom("SQLDMO_DTypeUVarBinary");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new StringAtom("SQLDMO_DTypeUVarchar");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new StringAtom("SQLDMO_DTypeUnknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new StringAtom("SQLDMO_DTypeUChar");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new StringAtom("SQLDMO_DTypeText");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new StringAtom("SQLDMO_DTypeSQLVariant");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new StringAtom("SQLDMO_DTypeNText");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new StringAtom("SQLDMO_DTypeMoney4");

		/// <summary>
		/// m390 holds Decimal with a capital D, placed among the SQLDMO_DType texts. It is a plain
		/// literal like its neighbours.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new StringAtom("Decimal");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new StringAtom("SQLDMO_DTypeMoney");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new StringAtom("SQLDMO_DTypeInt4");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new StringAtom("SQLDMO_DTypeInt2");

		/// <summary>
		/// z1373, m356, z1349 and m330 hold int, double, single and string in lower case, while
		/// m318, m308 and z1337 hold Boolean, Long and DateTime capitalized. Each text keeps
		/// exactly the case written, and a comparison with different casing sees a different
		/// string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new StringAtom("int");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new StringAtom("SQLDMO_DTypeInt1");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new StringAtom("SQLDMO_DTypeImage");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new StringAtom("SQLDMO_DTypeDateGUID");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new StringAtom("double");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355 = new StringAtom("SQLDMO_DTypeFloat8");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349 = new StringAtom("single");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new StringAtom("SQLDMO_DTypeFloat4");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new StringAtom("SQLDMO_DTypeDateTime4");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new StringAtom("DateTime");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new StringAtom("SQLDMO_DTypeDateTime");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new StringAtom("string");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new StringAtom("SQLDMO_DTypeChar");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new StringAtom("SQLDMO_DTypeBit");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new StringAtom("Boolean");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new StringAtom("SQLDMO_DTypeBinary");

		/// <summary>
		/// z1311 holds typeof and m300 holds System.Type as text. No type lookup or reflection
		/// happens when these atoms are built.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new StringAtom("typeof");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new StringAtom("Long");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new StringAtom("SQLDMO_DTypeBigInt");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new StringAtom("System.Type");

		/// <summary>
		/// z1295 through m240 hold SQLDMOIndex_ texts such as Valid, Unique, PadIndex, IgnoreDupKey
		/// and DRIPrimaryKey. m224 holds the SMO IndexType enum name, and z1235 and m230 append
		/// .NonClusteredIndex and .ClusteredIndex to it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new StringAtom("SQLDMOIndex_Valid");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new StringAtom("SQLDMOIndex_Unique");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new StringAtom("SQLDMOIndex_SortedDataReorg");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new StringAtom("SQLDMOIndex_SortedData");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new StringAtom("SQLDMOIndex_PadIndex");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new StringAtom("SQLDMOIndex_NoRecompute");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new StringAtom("SQLDMOIndex_IgnoreDupKey");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new StringAtom("SQLDMOIndex_Hypothetical");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new StringAtom("SQLDMOIndex_DropExist");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new StringAtom("SQLDMOIndex_DRIUniqueKey");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new StringAtom("SQLDMOIndex_DRIPrimaryKey");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new StringAtom("SQLDMOIndex_DRIIndex");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");

		/// <summary>
		/// m188 holds Microsoft.SqlServer.Management.Smo.MediaTypes. m194, for example, holds that
		/// text plus .All, and the atoms from z1219 up append .Tape, .SharedFixedDisk, .Floppy,
		/// .FixedDisk and .CDRom in the same way.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");

		/// <summary>
		/// z1183 holds SQLDMORECOVERY_Unknown. m162 holds the SMO RecoveryModel enum name, and
		/// m178, z1173 and m168 append .Simple, .Full and .BulkLogged to it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new StringAtom("SQLDMORECOVERY_Unknown");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");

		/// <summary>
		/// m136 holds the SMO ShrinkMethod enum name. z1157, m152, z1147 and m142 append
		/// .TruncateOnly, .NoTruncate, .EmptyFile and .Default.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");

		/// <summary>
		/// z1115 holds the SMO FileGrowthType enum name, and z1131 and m126 append .Percent and
		/// .None. z1121 holds SQLDMOGrowth_MB, a text in the SQL-DMO style without that prefix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new StringAtom("SQLDMOGrowth_MB");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");

		/// <summary>
		/// m94 holds the SMO LoginType enum name. m110, z1105 and m100 append .WindowsGroup,
		/// .WindowsUser and .SqlLogin to it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");

		/// <summary>
		/// z143 holds the SMO DatabaseStatus enum name and is declared after its members. z189,
		/// m84, z179, m74, z169, m64 and z159 append .Suspect, .Standby, .Offline, .Normal,
		/// .Restoring, .Inaccessible and .EmergencyMode.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");

		/// <summary>
		/// z153 holds SQLDMODBStat_All, a SQL-DMO style text sitting next to the DatabaseStatus
		/// atoms without their prefix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new StringAtom("SQLDMODBStat_All");

		/// <summary>
		/// z145 holds TYPEMAPS in all capitals, the same style as m42 ACTIVEXTOINTRINSIC and m2284
		/// SPECIALCONSTRUCTOR.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new StringAtom("TYPEMAPS");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");

		/// <summary>
		/// m42 holds ACTIVEXTOINTRINSIC. Like every atom here, it is constructed once during type
		/// initialization and then shared until a caller assigns a different object.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new StringAtom("ACTIVEXTOINTRINSIC");

		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new StringAtom("");

	}
}
