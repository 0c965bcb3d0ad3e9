/*
 * Holds two sets of shared static data reached through the type name: 226 public static Compound
 * slots that all start as null, and 185 public static StringAtom objects, each built once from a
 * fixed literal when the type initializes. Nothing in the class reads, combines or assigns these
 * fields, so what a Compound slot holds depends entirely on whoever assigns it. The atoms carry
 * member, type and enum names such as MoveFirst, BOF, CommandText and System.Data.DbType.Int32 as
 * plain text. No initializer reads another field, so declaration order affects only when each
 * object is created, not its value.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_CPGBdujpoDpotubout_drarovel
{
	/// <summary>
	/// Lets formatters that honor this attribute serialize instances. The class has no instance
	/// fields, so a serialized instance carries no data. The static Compound slots and atoms are
	/// never part of the stream, and deserializing an instance neither restores nor resets them.
	/// </summary>
	[Serializable]
	public class xxxxx
	{

		/// <summary>
		/// Does no work. The class declares no static constructor, so the runtime may run the
		/// static field initializers at any time before the first static field is read. Calling
		/// this constructor is therefore not what guarantees the atoms exist; reading any static
		/// field is. Every field below is static, so all instances see the same values.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// Begins 226 public static Compound slots, each explicitly initialized to null. No code in
		/// this class assigns them, so each stays null until something stores a Compound in it. A
		/// caller that reads one first gets null, and calling a member on that null throws
		/// NullReferenceException. The slots are neither readonly nor const, so an assignment
		/// replaces the value that every later reader sees.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2284 = null;
		/// <summary>
		/// Like every Compound slot here, this one has no link to any StringAtom field. A similar
		/// numeric suffix on an atom does not tie the two together in this class, and nothing here
		/// copies an atom into a slot.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2272 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2270 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2226 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2218 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2212 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2210 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2208 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2128 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2126 = null;
		/// <summary>
		/// The z-prefixed and m-prefixed slots have the same type and the same null start. The
		/// runtime treats them identically, and they are interleaved only by where they are
		/// declared.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12077 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12067 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2062 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2042 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12037 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12025 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12017 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2012 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12007 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11999 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11993 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11991 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11989 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1950 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11945 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1940 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11935 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11927 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11925 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1870 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11853 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1848 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11843 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1822 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11807 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11793 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1788 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1780 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11749 = null;
		/// <summary>
		/// These are plain static fields with no lock, volatile marker or other guard. Code that
		/// assigns slots from one thread while other threads read them must supply its own
		/// synchronization, because the declarations themselves add none.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1744 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1738 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11733 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11655 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11653 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11607 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1602 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1598 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1588 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1578 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11573 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11569 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1562 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11557 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1534 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1526 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1524 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1510 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1494 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11463 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11459 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11455 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11445 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1440 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11435 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1430 = null;
		/// <summary>
		/// A lookup of these fields by name through reflection must use the identifier exactly as
		/// declared, including its letter prefix and digits. The compiler keeps field names as
		/// written, and a near miss returns no field rather than a similar one.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11425 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1416 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11395 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11383 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1340 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11335 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11325 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11315 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1302 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11299 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1298 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11241 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11231 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1220 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1218 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11097 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1092 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11059 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1018 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m970 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1939 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
		/// <summary>
		/// Reading a slot is a plain field load. There is no property getter or setter, so no code
		/// runs when a slot is read or written, and a change to one cannot be observed except by
		/// reading the field again.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m806 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
		/// <summary>
		/// These fields are public, so their names and types are part of the class's visible
		/// surface. Renaming, removing or retyping one breaks any compiled code that refers to it,
		/// even though nothing in this class uses it.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		/// <summary>
		/// Last of the Compound slots; the StringAtom initializers that follow run after it in
		/// textual order. The slots only receive null, so their position relative to the atoms has
		/// no observable effect.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		/// <summary>
		/// Begins 185 public static StringAtom fields, each built by its own new expression from a
		/// literal. Static field initializers run in textual order, so this atom is created first
		/// and the final declaration last. None of them reads another field, so moving a
		/// declaration changes only creation order, not any value. A new initializer that read a
		/// field declared below it would see null, because that field would not yet be assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
		/// <summary>
		/// EOFActionEnum here, EOFActionConstants and EOFAction further down are three separate
		/// atoms with separate text. Each new expression yields a distinct object, so a comparison
		/// by reference treats any two fields as unequal, even if their text happened to match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
		/// <summary>
		/// The leading dot is part of the stored text. This atom's text .MoveFirst is 10
		/// characters, while the plain MoveFirst atom further down holds 9, so the two are never
		/// the same string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
		/// <summary>
		/// BOFActionEnum mirrors EOFActionEnum in spelling. Nothing here ties it to that atom or to
		/// the BOFAction and BOFActionConstants atoms; each one is just its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
		/// <summary>
		/// Holds a fully qualified System.Data enum member name as text, in the platform's own
		/// spelling for CommandType.StoredProcedure. The atom stores only the string and does not
		/// reference the enum, so the compiler cannot catch a misspelled member or a change to the
		/// enum here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
		/// <summary>
		/// Holds the bare type name without any member, next to its two member names. The full
		/// member text lives only in the longer atoms, because this one ends at CommandType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
		/// <summary>
		/// Five dotted literals start here and differ only after their common prefix: Values,
		/// RowVer, ReadOnly, Lock and Batch. Each keeps its leading dot, like .BOF and .MoveFirst,
		/// so its text is not interchangeable with an undotted form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurValues");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurRowVer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurLock");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurBatch");
		/// <summary>
		/// Holds a System.Data.DbType member name as text. The DbType atoms are interleaved with
		/// short rdType literals such as rdTypeTIME and rdTypeREAL, but this class does not link
		/// any DbType atom to any rdType atom. Any pairing depends on how both fields are used, not
		/// on their order here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeTIME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeREAL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12041 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeFLOAT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		/// <summary>
		/// The bare DbType type name is declared after its member names. That order is harmless,
		/// because no initializer reads another field. Its text still names the platform enum in
		/// full as System.Data.DbType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		/// <summary>
		/// Four ParameterDirection member names and the bare type name follow. As with the
		/// CommandType and DbType atoms, the text matches the platform's fully qualified spelling,
		/// and a mistyped member would only show up where the text is used, not at compile time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1944 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// ChunkRequired, GetChunk and, further down, AppendChunk are separate atoms spread across
		/// the list. Their placement fixes only the order in which they are created.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChunkRequired");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		/// <summary>
		/// DataType through SetOrdinal are short member names with no namespace. Unlike the
		/// System.Data atoms, they carry no type prefix, so the same text can name a member on more
		/// than one type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOrdinal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ordinal");
		/// <summary>
		/// AllowDBNull keeps its upper-case DB in the middle. Changing the case changes the exact
		/// text that every reader of this field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDBNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchConflictValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
		/// <summary>
		/// The only atom naming DataColumn. It holds a full type name, unlike the short column
		/// property names around it, such as ColumnName and MaxLength.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateControls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateRow");
		/// <summary>
		/// RollbackTrans, CommitTrans and BeginTrans are distinct from the Rollback,
		/// CommitTransaction and BeginTransaction atoms declared later. For example, BeginTrans is
		/// 10 characters and BeginTransaction is 16, so neither text stands in for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RollbackTrans");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTrans");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTrans");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		/// <summary>
		/// Holds only the property name ConnectionString. No connection details appear anywhere in
		/// the literals of this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSourceName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11523 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11509 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11493 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSRDC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1454 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResultsetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11449 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prompt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogMessages");
		/// <summary>
		/// LoginTimeout here and LoginTimeOut further down differ only by the case of one letter.
		/// Both fields exist and hold different text: an ordinal comparison of the two strings
		/// finds them unequal, while a case-insensitive one would treat them as the same.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrorThreshold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Align");
		/// <summary>
		/// m1380 is one of several literals ending in Helper, along with z11217, z11017, m434 and
		/// m44. Each is only a string, and nothing in this class requires a type with that name to
		/// exist.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDODataControlHelper");
		/// <summary>
		/// hEnv, like the later hStmt, keeps its lower-case leading h. As with every atom here, the
		/// literal is the whole value, and no handle of any kind is created or held.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hEnv");
		/// <summary>
		/// Holds the eight-character word Password as a name only. No credential value is stored in
		/// this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeOut");
		/// <summary>
		/// Names a platform method as text. The atom does not bind to System.Convert.ToString, so a
		/// spelling change or an overload choice goes unnoticed until the text is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEnvironmentHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultLoginTimeOut");
		/// <summary>
		/// Environments and the m1116 atom hold different text. m1116 has three extra leading
		/// characters, so it is 15 characters long against 12 here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoEnvironments");
		/// <summary>
		/// z11111 is the one literal with a dot between two short names, rather than a leading dot
		/// or a System namespace path. It is stored verbatim like the rest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11111 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDO.rdoEngine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoVersion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoLocaleID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoErrors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultPassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultErrorThreshold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultCursorDriver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEnvironment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1030 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoRegisterDataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11017 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEngineHelper");
		/// <summary>
		/// Prepare and the next atom, Prepared, differ by one trailing letter: 7 characters against
		/// 8. Both are kept as separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1969 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		/// <summary>
		/// This atom holds only the 11-character name CommandType. z12207 holds the 23-character
		/// System.Data.CommandType, so the two are never the same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m878 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsAffected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeysetSize");
		/// <summary>
		/// hStmt follows the same pattern as hEnv: it is a fixed name with a lower-case h, and no
		/// statement object is involved.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hStmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsetSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindThreshold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		/// <summary>
		/// Names ExecuteNonQuery as text. It sits near CreateCommand, Parameters and the
		/// System.Data.Common type names, all plain strings with no compiled link to the types they
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		/// <summary>
		/// The only literal here that contains a hyphen and ends in an exclamation mark. The atom
		/// stores those characters as they are, and this class gives the text no meaning of its
		/// own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		/// <summary>
		/// m570 holds DbType alone, six characters, not the System.Data.DbType text held by m1988.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		/// <summary>
		/// MoveNext, MovePrevious, MoveLast, MoveFirst and Move are five separate atoms. The
		/// MoveFirst among them has no leading dot, unlike z12279.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		/// <summary>
		/// Three atoms begin with Cancel: CancelBatch, CancelUpdate and Cancel. A prefix match on
		/// Cancel would hit all three, so their exact text matters wherever they are compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		/// <summary>
		/// Update is the shortest of several literals built around those letters, including
		/// BatchUpdate, UpdateRow, UpdateControls, UpdateOperation and UpdateCriteria. Updatable
		/// drops the e, so it does not start with Update at all.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
		/// <summary>
		/// Bookmarkable and the next atom, Bookmark, share their first eight letters. Bookmarkable
		/// is 12 characters and Bookmark is 8, so one is a prefix of the other without being equal
		/// to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// BatchSize, BatchCollisionRows and BatchCollisionCount share the Batch start. The last
		/// two differ only after BatchCollision, so code that matches on a shortened form would mix
		/// them up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
		/// <summary>
		/// EOF here and BOF on the next line have no leading dot and are three characters each.
		/// z12285 holds .BOF, which is four characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		/// <summary>
		/// SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored in upper
		/// case exactly as written. A case-sensitive comparison would not match them against the
		/// same words in mixed case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore and the inner underscore are part of the stored text, which is
		/// kept verbatim like every other literal here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
