/*
 * Holds a fixed table of shared s-expression atoms: several hundred Compound slots that start out
 * null, followed by StringAtom and IntegerAtom values built from literals. The strings include
 * SQL-DMO constant and member names, fully qualified SMO type, enum-member and assembly names,
 * System.Convert call names, and a few upper-case marker words such as "TYPEMAPS" and
 * "ACTIVEXTOINTRINSIC". No method here reads, links or changes any of these values. The class only
 * creates them when its static fields are initialized, in declaration order, and exposes each one
 * as a writable public static field. Code that reads a Compound field gets null until a value has
 * been stored in it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_Vtfs_drarovel
{
	/// <summary>
	/// The attribute marks instances as serializable, but instance serialization writes only
	/// instance fields, and this class declares none. A serialized instance therefore carries none
	/// of the values below. Every value lives in static fields that belong to the type, not to any
	/// object. The class is not declared static, so it can be instantiated, but an instance adds no
	/// state of its own.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Starts a block of Compound fields that are all explicitly initialized to null, which for
		/// a static reference field matches the default value, so the initializers only make the
		/// starting state visible. Nothing in this class builds or assigns a Compound. Any reader
		/// must therefore handle null until some other code stores a value. Because the fields are
		/// public and not readonly, such an assignment is seen by every later reader in the same
		/// application domain.
		/// </summary>
		public static Compound z13989 = null;
		public static Compound m3988 = null;
		public static Compound z13983 = null;
		public static Compound z13927 = null;
		public static Compound z13925 = null;
		public static Compound z13923 = null;
		public static Compound z13871 = null;
		public static Compound z13865 = null;
		public static Compound z13863 = null;
		public static Compound m3768 = null;
		public static Compound m3764 = null;
		public static Compound m3762 = null;
		public static Compound m3760 = null;
		public static Compound m3756 = null;
		public static Compound z13755 = null;
		public static Compound m3754 = null;
		public static Compound m3716 = null;
		public static Compound z13715 = null;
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
		/// <summary>
		/// Like its neighbours, this slot is independent. Its position in the list has no effect on
		/// its value, because none of these null initializers reads another field.
		/// </summary>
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
		/// <summary>
		/// Compound slots are not grouped by the letter or number in their names. The z and m names
		/// are interleaved throughout this block, so a maintainer searching for a slot should
		/// search by exact name rather than by position.
		/// </summary>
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
		/// <summary>
		/// From here the name numbers in both the z and m series drop to three and four digits, but
		/// the declarations themselves are unchanged: each is a separate null Compound with no link
		/// to the StringAtom fields further down.
		/// </summary>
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
		/// <summary>
		/// Reassigning any slot in this block replaces the single shared reference. There is no
		/// copy per caller, and this class provides no locking around writes.
		/// </summary>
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
		/// Last of the null Compound slots. Every field after this one is created with new and a
		/// literal, so from here on the type initializer allocates objects instead of leaving
		/// references empty.
		/// </summary>
		public static Compound m44 = null;
		/// <summary>
		/// First of the StringAtom fields. C# runs static field initializers in textual order as
		/// part of the type initializer. Because the class declares no static constructor, the
		/// runtime may run them at any point up to the first read of a static field, not
		/// necessarily at that moment. If any constructor call here threw, the type initializer
		/// would fail and every later access to any field of the class would throw
		/// TypeInitializationException.
		/// </summary>
		public static StringAtom z13987 = new StringAtom("Microsoft.SqlServer.Management.Smo.UserCollection");
		/// <summary>
		/// Short names such as "User" and "Role" sit next to the fully qualified SMO user
		/// collection type above and the user type below. Each field is its own StringAtom
		/// instance, created by its own new expression, even where its text overlaps a longer
		/// string elsewhere.
		/// </summary>
		public static StringAtom m3974 = new StringAtom("User");
		public static StringAtom z13949 = new StringAtom("Role");
		public static StringAtom z13943 = new StringAtom("HasDBAccess");
		public static StringAtom m3922 = new StringAtom("Microsoft.SqlServer.Management.Smo.User");
		/// <summary>
		/// A run of property names ending at the fully qualified SMO Transfer type on the
		/// CopyAllDefaults line's neighbour below. It covers destination settings, Include flags
		/// and the CopyAll switches, with the SQLDMO_SCRIPT_TYPE and SQLDMO_SCRIPT2_TYPE enum names
		/// embedded among them.
		/// </summary>
		public static StringAtom z13883 = new StringAtom("UseDestinationTransaction");
		public static StringAtom z13879 = new StringAtom("UseCollation");
		public static StringAtom z13875 = new StringAtom("SourceTranslateChar");
		public static StringAtom m3870 = new StringAtom("SQLDMO_SCRIPT_TYPE");
		public static StringAtom z13869 = new StringAtom("ScriptType");
		public static StringAtom m3864 = new StringAtom("SQLDMO_SCRIPT2_TYPE");
		public static StringAtom m3860 = new StringAtom("Script2Type");
		public static StringAtom m3856 = new StringAtom("IncludeUsers");
		public static StringAtom m3852 = new StringAtom("IncludeLogins");
		public static StringAtom m3848 = new StringAtom("IncludeDependencies");
		public static StringAtom m3844 = new StringAtom("IncludeDB");
		public static StringAtom m3840 = new StringAtom("DropDestinationObjectsFirst");
		public static StringAtom m3836 = new StringAtom("DestinationLoginSecure");
		/// <summary>
		/// "DestServer", "DestinationLogin" and "DestinationPassword" are stored only as member
		/// names. None of these atoms holds a server, login or password value.
		/// </summary>
		public static StringAtom m3832 = new StringAtom("DestServer");
		public static StringAtom m3828 = new StringAtom("DestinationPassword");
		public static StringAtom m3824 = new StringAtom("DestinationLogin");
		public static StringAtom z13819 = new StringAtom("DestinationDatabase");
		public static StringAtom z13815 = new StringAtom("CopySchema");
		public static StringAtom z13811 = new StringAtom("CopyData");
		public static StringAtom z13807 = new StringAtom("CopyAllViews");
		public static StringAtom z13803 = new StringAtom("CopyAllUserDefinedDataTypes");
		public static StringAtom z13799 = new StringAtom("CopyAllTriggers");
		public static StringAtom z13795 = new StringAtom("CopyAllTables");
		public static StringAtom z13791 = new StringAtom("CopyAllStoredProcedures");
		public static StringAtom z13787 = new StringAtom("CopyAllRules");
		public static StringAtom m3780 = new StringAtom("CopyAllFunctions");
		public static StringAtom m3774 = new StringAtom("CopyAllDefaults");
		public static StringAtom z13759 = new StringAtom("Microsoft.SqlServer.Management.Smo.Transfer");
		/// <summary>
		/// View and table entries: the collection and item type names for SMO views and tables, the
		/// "TextBody", "Owner" and "Parent" members, and the "Columns" and "Indexes" collections.
		/// </summary>
		public static StringAtom m3712 = new StringAtom("LogFiles");
		public static StringAtom z13661 = new StringAtom("View2");
		public static StringAtom m3626 = new StringAtom("TextBody");
		public static StringAtom z13621 = new StringAtom("View");
		public static StringAtom m3606 = new StringAtom("Parent");
		public static StringAtom m3602 = new StringAtom("Owner");
		public static StringAtom m3592 = new StringAtom("Microsoft.SqlServer.Management.Smo.View");
		public static StringAtom z13549 = new StringAtom("Microsoft.SqlServer.Management.Smo.ViewCollection");
		public static StringAtom m3500 = new StringAtom("Microsoft.SqlServer.Management.Smo.TableCollection");
		public static StringAtom z13399 = new StringAtom("Indexes");
		public static StringAtom m3394 = new StringAtom("Columns");
		public static StringAtom z13383 = new StringAtom("Microsoft.SqlServer.Management.Smo.Table");
		/// <summary>
		/// "AddMember" and "DropMember" are method names, placed just before the SMO ServerRole and
		/// ServerRoleCollection type strings.
		/// </summary>
		public static StringAtom z13343 = new StringAtom("DropMember");
		public static StringAtom m3338 = new StringAtom("AddMember");
		public static StringAtom m3332 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerRole");
		public static StringAtom m3314 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerRoleCollection");
		/// <summary>
		/// A long run of server-level names: instance and collation properties, SQL-DMO-style calls
		/// such as "ReadErrorLog", "KillProcess", "ExecuteWithResults" and the Enum* methods, plus
		/// connection-related names. The text is kept exactly as written, spelling and casing
		/// included, so any lookup on these atoms sees exactly these characters.
		/// </summary>
		public static StringAtom m3126 = new StringAtom("SQLServer2");
		public static StringAtom m3104 = new StringAtom("InstanceName");
		public static StringAtom z13069 = new StringAtom("Collation");
		public static StringAtom z13057 = new StringAtom("ReadErrorLog");
		public static StringAtom m3040 = new StringAtom("PingSQLServerVersion");
		public static StringAtom z13035 = new StringAtom("KillProcess");
		public static StringAtom z13019 = new StringAtom("ExecuteWithResults");
		public static StringAtom m3014 = new StringAtom("ExecuteInmediate");
		public static StringAtom z12999 = new StringAtom("EnumProcesses");
		public static StringAtom z12983 = new StringAtom("EnumServerAttributes");
		public static StringAtom m2966 = new StringAtom("EnumLocks");
		public static StringAtom m2948 = new StringAtom("EnumErrorLogs");
		public static StringAtom m2930 = new StringAtom("EnumDirectories");
		/// <summary>
		/// "SQLDMO_MEDIA_TYPE" is the only enum-type name in this server run. It is placed just
		/// before "EnumAvailableMedia".
		/// </summary>
		public static StringAtom z12913 = new StringAtom("SQLDMO_MEDIA_TYPE");
		public static StringAtom z12901 = new StringAtom("EnumAvailableMedia");
		public static StringAtom z12885 = new StringAtom("DisConnect");
		/// <summary>
		/// The SMO ServerConnection type name. It sits next to "TempConnection" and "DisConnect"
		/// rather than next to the Server type string further down.
		/// </summary>
		public static StringAtom z12879 = new StringAtom("Microsoft.SqlServer.Management.Common.ServerConnection");
		public static StringAtom z12875 = new StringAtom("TempConnection");
		/// <summary>
		/// Several atoms here hold dotted member paths, such as "Version.ToString", "Version.Major"
		/// and "Version.Minor", and later "ConnectionContext.LoginSecure", as one string with the
		/// dot included. They are not split into separate atoms per segment.
		/// </summary>
		public static StringAtom m2838 = new StringAtom("Version.ToString");
		public static StringAtom m2836 = new StringAtom("Version");
		public static StringAtom z12835 = new StringAtom("VersionString");
		public static StringAtom z12825 = new StringAtom("Version.Major");
		public static StringAtom m2816 = new StringAtom("Version.Minor");
		public static StringAtom z12807 = new StringAtom("Registry");
		public static StringAtom m2798 = new StringAtom("ServerRoles");
		public static StringAtom z12797 = new StringAtom("Roles");
		public static StringAtom m2792 = new StringAtom("LoginTimeOut");
		public static StringAtom m2776 = new StringAtom("ConnectionContext.LoginSecure");
		public static StringAtom z12775 = new StringAtom("LoginSecure");
		public static StringAtom m2770 = new StringAtom("SQLServer");
		public static StringAtom z12755 = new StringAtom("Logins");
		public static StringAtom z12749 = new StringAtom("Login");
		public static StringAtom m2742 = new StringAtom("JobServer");
		public static StringAtom z12733 = new StringAtom("Databases");
		/// <summary>
		/// The fully qualified SMO Server type name. It is followed by three strings that are the
		/// names of SMO library assemblies, with two more assembly names, SqlEnum and Rmo,
		/// appearing later next to the job and schedule entries.
		/// </summary>
		public static StringAtom z12713 = new StringAtom("Microsoft.SqlServer.Management.Smo.Server");
		public static StringAtom m2708 = new StringAtom("Microsoft.SqlServer.ConnectionInfo");
		public static StringAtom m2706 = new StringAtom("Microsoft.SqlServer.SmoExtended");
		public static StringAtom m2704 = new StringAtom("Microsoft.SqlServer.Smo");
		/// <summary>
		/// Directory-style server property names, kept as plain member names.
		/// </summary>
		public static StringAtom m2666 = new StringAtom("BackupDirectory");
		public static StringAtom m2658 = new StringAtom("SQLDataRoot");
		/// <summary>
		/// Names tied to a record-set helper: "Tables.Count", System.Convert method names for
		/// string, Int32, Single, DateTime, Double and Boolean, "Convert.IsDBNull", and the
		/// "System.DBNull.Value" expression. Each is stored as the full dotted call or member text.
		/// </summary>
		public static StringAtom m2494 = new StringAtom("Tables.Count");
		public static StringAtom m2480 = new StringAtom("Convert.ToString");
		public static StringAtom z12463 = new StringAtom("Convert.ToInt32");
		public static StringAtom m2446 = new StringAtom("Convert.ToSingle");
		public static StringAtom z12429 = new StringAtom("Convert.ToDateTime");
		public static StringAtom z12427 = new StringAtom("System.DBNull.Value");
		public static StringAtom m2410 = new StringAtom("Convert.ToDouble");
		public static StringAtom z12393 = new StringAtom("Convert.ToBoolean");
		public static StringAtom z12391 = new StringAtom("Convert.IsDBNull");
		/// <summary>
		/// "CurrentRecordSet", "Connection", "ColumnName" and "ColumnType" are member names listed
		/// among the conversion calls.
		/// </summary>
		public static StringAtom m2388 = new StringAtom("CurrentRecordSet");
		public static StringAtom z12369 = new StringAtom("ColumnType");
		public static StringAtom m2364 = new StringAtom("Connection");
		public static StringAtom z12345 = new StringAtom("ColumnName");
		/// <summary>
		/// One of only two IntegerAtom fields in the class. The other, z12315, holds 0, and every
		/// other literal field is a StringAtom.
		/// </summary>
		public static IntegerAtom m2344 = new IntegerAtom(1);
		public static StringAtom m2340 = new StringAtom("GetColumns");
		/// <summary>
		/// "Rows", "Tables", "RecordCount" and "GetColumns().Count" continue the record-set names.
		/// The last is kept as a call expression with parentheses, not as a bare member name.
		/// </summary>
		public static StringAtom m2316 = new StringAtom("Rows");
		/// <summary>
		/// The second IntegerAtom, holding 0. Like the 1 above, it is created once by the type
		/// initializer and shared by every reader.
		/// </summary>
		public static IntegerAtom z12315 = new IntegerAtom(0);
		public static StringAtom z12313 = new StringAtom("Tables");
		public static StringAtom m2298 = new StringAtom("RecordCount");
		public static StringAtom z12293 = new StringAtom("GetColumns().Count");
		/// <summary>
		/// "SPECIALCONSTRUCTOR" is one of the upper-case marker words in this table, next to the
		/// "ADORecordSetHelper" name. Like "INHERITANCE", "CLASSNOTSUPPORTED", "TYPEMAPS" and
		/// "ACTIVEXTOINTRINSIC", it is stored as a literal with no further data attached.
		/// </summary>
		public static StringAtom m2284 = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom z12281 = new StringAtom("ADORecordSetHelper");
		/// <summary>
		/// Name-list entries: the "IndexOf" and "FindName" member names, "NameList", and the fully
		/// qualified StringCollection type from System.Collections.Specialized.
		/// </summary>
		public static StringAtom z12229 = new StringAtom("IndexOf");
		public static StringAtom m2228 = new StringAtom("FindName");
		public static StringAtom z12223 = new StringAtom("NameList");
		public static StringAtom m2186 = new StringAtom("System.Collections.Specialized.StringCollection");
		/// <summary>
		/// Login entries: the SMO LoginCollection and Login type names, with members such as
		/// "ChangePassword", "ListMembers", "Language", "IsSystemObject" and "denyWindowsLogin",
		/// and the SQLDMO_LOGIN_TYPE enum name next to "Logintype", kept in that casing.
		/// </summary>
		public static StringAtom z12141 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginCollection");
		public static StringAtom z12135 = new StringAtom("ChangePassword");
		public static StringAtom m2106 = new StringAtom("ListMembers");
		public static StringAtom m2100 = new StringAtom("SQLDMO_LOGIN_TYPE");
		public static StringAtom m2096 = new StringAtom("Logintype");
		public static StringAtom z12091 = new StringAtom("Language");
		public static StringAtom z12087 = new StringAtom("IsSystemObject");
		public static StringAtom m2082 = new StringAtom("denyWindowsLogin");
		public static StringAtom z12071 = new StringAtom("Microsoft.SqlServer.Management.Smo.Login");
		/// <summary>
		/// "LogFile" and the fully qualified SMO LogFile type, separate from the "LogFiles"
		/// collection name listed earlier.
		/// </summary>
		public static StringAtom m1966 = new StringAtom("LogFile");
		public static StringAtom m1946 = new StringAtom("Microsoft.SqlServer.Management.Smo.LogFile");
		/// <summary>
		/// Job-step entries: the Agent JobStepCollection and JobStep types, and the
		/// "OnSuccessAction" and "OnFailAction" properties alongside the SQLDMO_JOBSTEPACTION_TYPE
		/// enum name. "DatabaseNameUserName" is kept as one string, distinct from "DatabaseName".
		/// </summary>
		public static StringAtom z11867 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");
		public static StringAtom z11863 = new StringAtom("ID");
		public static StringAtom z11859 = new StringAtom("OnSuccessAction");
		public static StringAtom m1854 = new StringAtom("SQLDMO_JOBSTEPACTION_TYPE");
		public static StringAtom z11853 = new StringAtom("OnFailAction");
		public static StringAtom m1846 = new StringAtom("DatabaseNameUserName");
		public static StringAtom m1842 = new StringAtom("DatabaseName");
		public static StringAtom m1838 = new StringAtom("Command");
		public static StringAtom m1832 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");
		/// <summary>
		/// The SqlEnum assembly name, the fourth SMO assembly string in the class after
		/// ConnectionInfo, SmoExtended and Smo.
		/// </summary>
		public static StringAtom m1830 = new StringAtom("Microsoft.SqlServer.SqlEnum");
		/// <summary>
		/// Job-server entries: the "StartMonitor", "StopMonitor" and "Refresh" calls, "Status" with
		/// the SQLDMO_SVCSTATUS_TYPE enum name, "Jobs", and the fully qualified Agent JobServer
		/// type.
		/// </summary>
		public static StringAtom z11799 = new StringAtom("StopMonitor");
		public static StringAtom m1794 = new StringAtom("StartMonitor");
		public static StringAtom m1776 = new StringAtom("Refresh");
		public static StringAtom z11771 = new StringAtom("SQLDMO_SVCSTATUS_TYPE");
		public static StringAtom m1770 = new StringAtom("Status");
		public static StringAtom z11765 = new StringAtom("Jobs");
		public static StringAtom z11759 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");
		/// <summary>
		/// Schedule entries mixing two namespaces: the Agent JobScheduleCollection and JobSchedule
		/// types, and the Replication ReplicationAgentSchedule type with the Rmo assembly name. The
		/// Frequency* and Active* property names are interleaved with the SQLDMO_FREQUENCY_TYPE,
		/// SQLDMO_FREQSUB_TYPE and SQLDMO_FREQRELATIVE_TYPE enum names.
		/// </summary>
		public static StringAtom m1744 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");
		public static StringAtom z11739 = new StringAtom("SQLDMO_FREQUENCY_TYPE");
		public static StringAtom m1738 = new StringAtom("FrequencyType");
		public static StringAtom z11733 = new StringAtom("SQLDMO_FREQSUB_TYPE");
		public static StringAtom m1732 = new StringAtom("FrequencySubDay");
		public static StringAtom z11727 = new StringAtom("SQLDMO_FREQRELATIVE_TYPE");
		public static StringAtom m1726 = new StringAtom("FrequencyRelativeInterval");
		public static StringAtom m1722 = new StringAtom("FrequencyRecurrenceFactor");
		public static StringAtom m1718 = new StringAtom("FrequencyInterval");
		public static StringAtom m1714 = new StringAtom("ActiveStartTime");
		public static StringAtom m1710 = new StringAtom("ActiveEndTime");
		public static StringAtom m1706 = new StringAtom("ActiveStartDate");
		public static StringAtom z11701 = new StringAtom("ActiveEndDate");
		public static StringAtom z11695 = new StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");
		public static StringAtom z11693 = new StringAtom("Microsoft.SqlServer.Rmo");
		public static StringAtom z11687 = new StringAtom("Schedule");
		/// <summary>
		/// "DoAlter", "Alter" and "BeginAlter" are three separate method-name atoms. Nothing in
		/// this class relates them to one another or sets an order among them.
		/// </summary>
		public static StringAtom z11679 = new StringAtom("DoAlter");
		public static StringAtom z11661 = new StringAtom("Alter");
		public static StringAtom m1660 = new StringAtom("BeginAlter");
		public static StringAtom z11659 = new StringAtom("JobSchedule");
		public static StringAtom m1640 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");
		/// <summary>
		/// Job entries: the Agent JobCollection and Job types, the "Drop", "Remove", "Start" and
		/// "Stop" calls, step-related names such as "AddStepToJob", "JobSteps.Add" and
		/// "StartStepID", and "JobID" next to the bare "ToString".
		/// </summary>
		public static StringAtom z11615 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");
		public static StringAtom m1610 = new StringAtom("Drop");
		public static StringAtom z11609 = new StringAtom("Remove");
		public static StringAtom m1590 = new StringAtom("Stop");
		public static StringAtom z11575 = new StringAtom("Start");
		public static StringAtom z11559 = new StringAtom("ApplyToTargetServer");
		public static StringAtom z11553 = new StringAtom("JobStep");
		public static StringAtom m1550 = new StringAtom("JobSteps.Add");
		public static StringAtom z11549 = new StringAtom("AddStepToJob");
		public static StringAtom m1544 = new StringAtom("Job");
		public static StringAtom m1520 = new StringAtom("StartStepID");
		public static StringAtom m1512 = new StringAtom("JobSteps");
		public static StringAtom m1504 = new StringAtom("JobSchedules");
		public static StringAtom z11491 = new StringAtom("ToString");
		public static StringAtom z11489 = new StringAtom("JobID");
		public static StringAtom m1472 = new StringAtom("Category");
		public static StringAtom z11461 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");
		/// <summary>
		/// Index entries: the SMO IndexCollection and Index types, "IndexType" with the
		/// SQLDMO_INDEX_TYPE enum name, "IndexedColumns", "FillFactor", "FileGroup" and
		/// "SpaceUsed". Also included are the "Script" and "RecalculateSpaceUsage" calls and the
		/// "SQLObjectList" name.
		/// </summary>
		public static StringAtom z11413 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");
		public static StringAtom m1390 = new StringAtom("Script");
		public static StringAtom z11363 = new StringAtom("RecalculateSpaceUsage");
		public static StringAtom z11357 = new StringAtom("SQLObjectList");
		public static StringAtom m1356 = new StringAtom("IndexedColumns");
		public static StringAtom z11351 = new StringAtom("SQLDMO_INDEX_TYPE");
		public static StringAtom m1350 = new StringAtom("IndexType");
		public static StringAtom m1346 = new StringAtom("SpaceUsed");
		public static StringAtom z11337 = new StringAtom("FillFactor");
		public static StringAtom z11329 = new StringAtom("FileGroup");
		public static StringAtom m1318 = new StringAtom("Microsoft.SqlServer.Management.Smo.Index");
		/// <summary>
		/// "Text" and the SMO ScriptingOptions type name stand on their own between the index and
		/// database-option groups.
		/// </summary>
		public static StringAtom z11279 = new StringAtom("Text");
		public static StringAtom m1264 = new StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
		/// <summary>
		/// Database-option entries: property names such as "RecoveryModel", "SingleUser",
		/// "ReadOnly" and the Auto* switches, ending with the SMO DatabaseOptions type name.
		/// "NoMapMember" is kept in the same run.
		/// </summary>
		public static StringAtom z11215 = new StringAtom("RecoveryModel");
		public static StringAtom m1170 = new StringAtom("SingleUser");
		public static StringAtom m1166 = new StringAtom("RecursiveTriggersEnabled");
		public static StringAtom z11161 = new StringAtom("ReadOnly");
		public static StringAtom z11157 = new StringAtom("NoMapMember");
		public static StringAtom m1152 = new StringAtom("ColumnsNullByDefault");
		public static StringAtom m1146 = new StringAtom("AutoUpdateStatistics");
		public static StringAtom z11141 = new StringAtom("AutoShrink");
		public static StringAtom m1136 = new StringAtom("AutoCreateStatistics");
		public static StringAtom z11131 = new StringAtom("AutoClose");
		public static StringAtom m1120 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
		/// <summary>
		/// Data-file entries. Several names appear side by side in related forms: "FileName" with
		/// "PhysicalName", "MaxSize" with "MaximumSize", and "Growth" with "GrowthType" and
		/// "FileGrowth". The group also holds "Size", "Shrink" with the SQLDMO_SHRINK_TYPE enum
		/// name, and the SMO DataFile, DataFileCollection, FileGroup and FileGroupCollection types.
		/// </summary>
		public static StringAtom m1080 = new StringAtom("Size");
		public static StringAtom z11071 = new StringAtom("SQLDMO_SHRINK_TYPE");
		public static StringAtom z11069 = new StringAtom("Shrink");
		public static StringAtom z11051 = new StringAtom("FileName");
		public static StringAtom m1050 = new StringAtom("PhysicalName");
		public static StringAtom z11027 = new StringAtom("MaxSize");
		public static StringAtom m1026 = new StringAtom("MaximumSize");
		public static StringAtom m1016 = new StringAtom("GrowthType");
		public static StringAtom z11011 = new StringAtom("Growth");
		public static StringAtom m1010 = new StringAtom("FileGrowth");
		public static StringAtom z11005 = new StringAtom("DbFile");
		public static StringAtom z1991 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
		public static StringAtom m982 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
		public static StringAtom z1977 = new StringAtom("DBFiles");
		public static StringAtom z1973 = new StringAtom("Files");
		public static StringAtom z1963 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
		/// <summary>
		/// "ItemById" is a member name stored between the file-group type strings.
		/// </summary>
		public static StringAtom z1957 = new StringAtom("ItemById");
		public static StringAtom z1915 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
		/// <summary>
		/// Column entries: "Column", the SMO ColumnCollection and Column types, the DataType type
		/// and property, and "Name", "Length", "Nullable", "NumericPrecision", "NumericScale" and
		/// "DRIDefault". The plain "SQLDMO", "Add" and "Count" strings also sit in this run.
		/// </summary>
		public static StringAtom z1875 = new StringAtom("Column");
		public static StringAtom z1873 = new StringAtom("SQLDMO");
		public static StringAtom m868 = new StringAtom("Add");
		public static StringAtom m836 = new StringAtom("Count");
		public static StringAtom m830 = new StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
		public static StringAtom z1813 = new StringAtom("DRIDefault");
		public static StringAtom z1799 = new StringAtom("NumericScale");
		public static StringAtom m794 = new StringAtom("NumericPrecision");
		public static StringAtom m790 = new StringAtom("Name");
		public static StringAtom z1785 = new StringAtom("Length");
		public static StringAtom z1779 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
		public static StringAtom m778 = new StringAtom("DataType");
		public static StringAtom z1773 = new StringAtom("Nullable");
		/// <summary>
		/// "_VbControlExtender_Intrinsic" and the "INHERITANCE" marker are kept beside the column
		/// entries. They are stored as literal text exactly as shown, leading underscore included.
		/// </summary>
		public static StringAtom m764 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m762 = new StringAtom("INHERITANCE");
		public static StringAtom m760 = new StringAtom("Microsoft.SqlServer.Management.Smo.Column");
		/// <summary>
		/// Restore and backup action entries: the RestoreActionType and BackupActionType enum names
		/// with their fully qualified members, and the SQL-DMO constant "SQLDMOBackup_Differential"
		/// placed among them.
		/// </summary>
		public static StringAtom z1717 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
		public static StringAtom m712 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
		public static StringAtom z1707 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
		public static StringAtom m702 = new StringAtom("SQLDMOBackup_Differential");
		public static StringAtom z1697 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
		public static StringAtom m692 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
		public static StringAtom z1687 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
		public static StringAtom z1681 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
		/// <summary>
		/// Step-completion entries: the Agent StepCompletionAction enum and four of its members,
		/// plus the SQL-DMO constant "SQLDMOjobStepAction_Unknown".
		/// </summary>
		public static StringAtom m676 = new StringAtom("SQLDMOjobStepAction_Unknown");
		public static StringAtom z1671 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
		public static StringAtom m666 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
		public static StringAtom z1661 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
		public static StringAtom m656 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
		public static StringAtom m650 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
		/// <summary>
		/// Replication schedule entries: ScheduleFrequencyType, ScheduleFrequencySubDay and
		/// ScheduleRelativeIntervals, each as a fully qualified enum name with member strings, plus
		/// the SQL-DMO constant "SQLDMOFreq_Valid". Each member string carries the full namespace,
		/// enum and member path.
		/// </summary>
		public static StringAtom z1645 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
		public static StringAtom m640 = new StringAtom("SQLDMOFreq_Valid");
		public static StringAtom z1635 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
		public static StringAtom m630 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
		public static StringAtom z1625 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
		public static StringAtom m620 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
		public static StringAtom z1615 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
		public static StringAtom m610 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
		public static StringAtom z1605 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
		public static StringAtom z1599 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
		public static StringAtom m594 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
		public static StringAtom z1589 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
		public static StringAtom m584 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
		public static StringAtom z1579 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
		public static StringAtom m574 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
		public static StringAtom m568 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
		public static StringAtom z1563 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
		public static StringAtom m558 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
		public static StringAtom z1553 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
		public static StringAtom m548 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
		public static StringAtom z1543 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
		public static StringAtom m538 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
		public static StringAtom z1533 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
		public static StringAtom z1527 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
		/// <summary>
		/// Server-status entries: the SMO ServerStatus enum and its members, with the SQL-DMO
		/// service constants for pausing, paused and continuing placed among them.
		/// </summary>
		public static StringAtom m522 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
		public static StringAtom z1517 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
		public static StringAtom m512 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
		public static StringAtom z1507 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
		public static StringAtom m502 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
		public static StringAtom z1497 = new StringAtom("SQLDMOSvc_Pausing");
		public static StringAtom m492 = new StringAtom("SQLDMOSvc_Paused");
		public static StringAtom z1487 = new StringAtom("SQLDMOSvc_Continuing");
		public static StringAtom z1481 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
		/// <summary>
		/// SQL-DMO job-outcome constant names, followed by the "CLASSNOTSUPPORTED" marker word.
		/// </summary>
		public static StringAtom m464 = new StringAtom("SQLDMOJobOutcome_Unknown");
		public static StringAtom z1459 = new StringAtom("SQLDMOJobOutcome_InProgress");
		public static StringAtom z1451 = new StringAtom("SQLDMOJobOutcome_Succeeded");
		public static StringAtom m446 = new StringAtom("SQLDMOJobOutcome_Failed");
		public static StringAtom z1441 = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// Data-type entries: SQL-DMO SQLDMO_DType* constants interleaved with .NET type names
		/// written as plain text, such as "int", "double", "single", "DateTime", "string",
		/// "Boolean", "Long" and "Decimal". "typeof" and "System.Type" also appear here. Their
		/// casing varies and is stored exactly as given.
		/// </summary>
		public static StringAtom m436 = new StringAtom("SQLDMO_DTypeVarchar");
		public static StringAtom z1431 = new StringAtom("SQLDMO_DTypeUVarBinary");
		public static StringAtom m426 = new StringAtom("SQLDMO_DTypeUVarchar");
		public static StringAtom z1421 = new StringAtom("SQLDMO_DTypeUnknown");
		public static StringAtom m416 = new StringAtom("SQLDMO_DTypeUChar");
		public static StringAtom z1411 = new StringAtom("SQLDMO_DTypeText");
		public static StringAtom m406 = new StringAtom("SQLDMO_DTypeSQLVariant");
		public static StringAtom z1401 = new StringAtom("SQLDMO_DTypeNText");
		public static StringAtom m396 = new StringAtom("SQLDMO_DTypeMoney4");
		public static StringAtom m390 = new StringAtom("Decimal");
		public static StringAtom z1389 = new StringAtom("SQLDMO_DTypeMoney");
		public static StringAtom m384 = new StringAtom("SQLDMO_DTypeInt4");
		public static StringAtom z1379 = new StringAtom("SQLDMO_DTypeInt2");
		public static StringAtom z1373 = new StringAtom("int");
		public static StringAtom m372 = new StringAtom("SQLDMO_DTypeInt1");
		public static StringAtom z1367 = new StringAtom("SQLDMO_DTypeImage");
		public static StringAtom m362 = new StringAtom("SQLDMO_DTypeDateGUID");
		public static StringAtom m356 = new StringAtom("double");
		public static StringAtom z1355 = new StringAtom("SQLDMO_DTypeFloat8");
		public static StringAtom z1349 = new StringAtom("single");
		public static StringAtom m348 = new StringAtom("SQLDMO_DTypeFloat4");
		public static StringAtom z1343 = new StringAtom("SQLDMO_DTypeDateTime4");
		public static StringAtom z1337 = new StringAtom("DateTime");
		public static StringAtom m336 = new StringAtom("SQLDMO_DTypeDateTime");
		public static StringAtom m330 = new StringAtom("string");
		public static StringAtom z1329 = new StringAtom("SQLDMO_DTypeChar");
		public static StringAtom m324 = new StringAtom("SQLDMO_DTypeBit");
		public static StringAtom m318 = new StringAtom("Boolean");
		public static StringAtom z1317 = new StringAtom("SQLDMO_DTypeBinary");
		public static StringAtom z1311 = new StringAtom("typeof");
		public static StringAtom m308 = new StringAtom("Long");
		public static StringAtom z1307 = new StringAtom("SQLDMO_DTypeBigInt");
		public static StringAtom m300 = new StringAtom("System.Type");
		/// <summary>
		/// Index-option entries: SQL-DMO SQLDMOIndex_* constant names followed by the SMO IndexType
		/// enum with its clustered and non-clustered members.
		/// </summary>
		public static StringAtom z1295 = new StringAtom("SQLDMOIndex_Valid");
		public static StringAtom m290 = new StringAtom("SQLDMOIndex_Unique");
		public static StringAtom z1285 = new StringAtom("SQLDMOIndex_SortedDataReorg");
		public static StringAtom m280 = new StringAtom("SQLDMOIndex_SortedData");
		public static StringAtom z1275 = new StringAtom("SQLDMOIndex_PadIndex");
		public static StringAtom m270 = new StringAtom("SQLDMOIndex_NoRecompute");
		public static StringAtom z1265 = new StringAtom("SQLDMOIndex_IgnoreDupKey");
		public static StringAtom m260 = new StringAtom("SQLDMOIndex_Hypothetical");
		public static StringAtom z1255 = new StringAtom("SQLDMOIndex_DropExist");
		public static StringAtom m250 = new StringAtom("SQLDMOIndex_DRIUniqueKey");
		public static StringAtom z1245 = new StringAtom("SQLDMOIndex_DRIPrimaryKey");
		public static StringAtom m240 = new StringAtom("SQLDMOIndex_DRIIndex");
		public static StringAtom z1235 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
		public static StringAtom m230 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
		public static StringAtom m224 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
		/// <summary>
		/// Media-type entries: the SMO MediaTypes enum and its members, each as a fully qualified
		/// string.
		/// </summary>
		public static StringAtom z1219 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
		public static StringAtom m214 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
		public static StringAtom z1209 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
		public static StringAtom m204 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
		public static StringAtom z1199 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
		public static StringAtom m194 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
		public static StringAtom m188 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
		/// <summary>
		/// Recovery-model entries: the SQL-DMO constant "SQLDMORECOVERY_Unknown" followed by the
		/// SMO RecoveryModel enum and its members.
		/// </summary>
		public static StringAtom z1183 = new StringAtom("SQLDMORECOVERY_Unknown");
		public static StringAtom m178 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
		public static StringAtom z1173 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
		public static StringAtom m168 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
		public static StringAtom m162 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
		/// <summary>
		/// Shrink-method entries: the SMO ShrinkMethod enum and its members.
		/// </summary>
		public static StringAtom z1157 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
		public static StringAtom m152 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
		public static StringAtom z1147 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
		public static StringAtom m142 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
		public static StringAtom m136 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
		/// <summary>
		/// File-growth entries: the SMO FileGrowthType enum with two of its members, and the
		/// SQL-DMO constant "SQLDMOGrowth_MB" between them.
		/// </summary>
		public static StringAtom z1131 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
		public static StringAtom m126 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
		public static StringAtom z1121 = new StringAtom("SQLDMOGrowth_MB");
		public static StringAtom z1115 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
		/// <summary>
		/// Login-type entries: the SMO LoginType enum and three of its members.
		/// </summary>
		public static StringAtom m110 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
		public static StringAtom z1105 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
		public static StringAtom m100 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
		public static StringAtom m94 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
		/// <summary>
		/// Database-status entries: the SMO DatabaseStatus enum and its members, the SQL-DMO
		/// constant "SQLDMODBStat_All", and the "TYPEMAPS" marker word placed just before the enum
		/// type string.
		/// </summary>
		public static StringAtom z189 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
		public static StringAtom m84 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
		public static StringAtom z179 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
		public static StringAtom m74 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
		public static StringAtom z169 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
		public static StringAtom m64 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
		public static StringAtom z159 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
		public static StringAtom z153 = new StringAtom("SQLDMODBStat_All");
		public static StringAtom z145 = new StringAtom("TYPEMAPS");
		public static StringAtom z143 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
		/// <summary>
		/// "ACTIVEXTOINTRINSIC" is the last marker word. Like the others, it is a plain StringAtom
		/// created in textual order during type initialization.
		/// </summary>
		public static StringAtom m42 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
