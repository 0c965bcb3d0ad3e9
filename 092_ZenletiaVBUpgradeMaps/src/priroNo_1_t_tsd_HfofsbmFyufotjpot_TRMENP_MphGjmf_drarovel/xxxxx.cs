/*
 * Declares one serializable class whose only members are public static fields: a long run of
 * Compound slots that all start as null, followed by a run of StringAtom values, each built from a
 * fixed string literal. The strings include SQLDMO-prefixed names, bare member names such as
 * MaximumSize, AddStepToJob or Refresh, fully qualified SQL Server Management Objects and
 * Replication Management Objects type, enum and enum-member names, and a few all-capital words.
 * The class does not relate one field to another. The atoms are built once, top to bottom, when
 * the type initializes. Every field is shared by all callers in the application domain.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_MphGjmf_drarovel {
	/// <summary>
	/// The Serializable attribute marks the type for the runtime's serialization formatters, but
	/// those formatters write instance fields only. Every field here is static, so a serialized
	/// instance carries none of these atoms or compounds. Deserializing one does not bring back any
	/// value a caller assigned to a compound slot.
	/// </summary>
	[Serializable]
	public class xxxxx {
		/// <summary>
		/// Every Compound field from here down to m44 is writable and starts as null; the explicit
		/// null initializers only restate the default. Code that dereferences a slot before a
		/// caller has assigned it gets a NullReferenceException. Each use therefore needs a null
		/// check, or an assignment that is certain to have run earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12001 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1988 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1980 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1974 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11951 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11949 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11947 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1868 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11855 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1834 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11833 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11831 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1800 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11795 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11777 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1772 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11761 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1760 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1746 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11745 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1740 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1734 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1728 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11697 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1694 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1688 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
		/// <summary>
		/// These slots are public and not readonly, so an assignment by any caller replaces the
		/// value that every other caller in the application domain then reads. The class takes no
		/// lock and offers no atomic update. Callers that assign slots from more than one thread
		/// must order those writes themselves.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1642 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11617 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1616 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11591 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1560 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11551 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11513 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1490 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1466 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1464 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1358 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11323 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11265 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1216 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;
		/// <summary>
		/// The numbers inside these field names carry no behavior here. Nothing in the class
		/// compares, sorts or indexes by them, so a field is reached only by its exact name.
		/// Renaming one changes every reference that must be updated to match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1965 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m920 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m832 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1765 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1761 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m718 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m652 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1631 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m606 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m590 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1585 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1575 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
		/// <summary>
		/// A caller may set a slot back to null, since the Compound type allows it, and that
		/// returns the slot to its starting state. A reader cannot tell a slot that was never
		/// assigned from one that was cleared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m534 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;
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
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;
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
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1385 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m380 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m350 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
		/// <summary>
		/// Reading a slot is a plain static field load with no lazy creation. If the slot is still
		/// null when read, nothing here builds a value on demand, and the reader receives null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m210 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m190 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		/// <summary>
		/// m44 ends the compound run. Every slot above has the same declared type, so any slot can
		/// hold any Compound value. Beyond the field's name, the compiler gives no help in keeping
		/// one slot's content distinct from another's.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;
		/// <summary>
		/// From here each StringAtom is constructed once, with its literal, during type
		/// initialization, in the order written. Each field keeps pointing at that one object until
		/// a caller reassigns it, since none is readonly. If any StringAtom constructor throws,
		/// type initialization fails. Every later access to any field of xxxxx, compound slots
		/// included, then throws TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogFile");
		/// <summary>
		/// The short "LogFile" just above and this fully qualified name are independent literals;
		/// nothing here derives one from the other. A change to the namespace part must be made in
		/// this string by hand, and the short form stays as it is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LogFile");
		/// <summary>
		/// JobStepCollection follows a form used again for JobCollection, JobScheduleCollection,
		/// IndexCollection, DataFileCollection, FileGroupCollection and ColumnCollection. Each is
		/// the element type's full name with Collection appended, and each is written out as its
		/// own complete literal rather than built from the element's name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");
		/// <summary>
		/// ID is two upper-case letters. A text search for ID also finds StartStepID and JobID
		/// further down, so a find-and-replace aimed at this literal must be limited to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ID");
		/// <summary>
		/// OnSuccessAction, OnFailAction, ID, DatabaseName, DatabaseNameUserName and Command are
		/// stored as bare member names with no type prefix. The type atoms for JobStep and
		/// JobStepCollection carry the full Microsoft.SqlServer.Management.Smo.Agent path. Nothing
		/// in the string itself ties a bare name to a type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnSuccessAction");
		/// <summary>
		/// Seven atoms share the all-capital SQLDMO_..._TYPE form: job step action here, then
		/// service status, frequency, frequency sub-day, frequency relative, index and shrink. Each
		/// string is kept exactly as written, underscores and case included, since nothing in this
		/// class changes case or separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_JOBSTEPACTION_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnFailAction");
		/// <summary>
		/// DatabaseNameUserName joins two name-like parts with no separator and is one atom with
		/// one string. DatabaseName on the next line is a separate atom even though its text is a
		/// prefix of this one. Matching by prefix instead of by whole string would hit both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1846 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseNameUserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Command");
		/// <summary>
		/// The Agent types (JobStep, JobServer, JobSchedule, Job, their collections and
		/// StepCompletionAction) use the prefix Microsoft.SqlServer.Management.Smo.Agent., which is
		/// 41 characters, instead of the 35-character Microsoft.SqlServer.Management.Smo. prefix.
		/// Dropping the Agent segment during an edit still gives a well-formed name, but a
		/// different one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");
		/// <summary>
		/// Microsoft.SqlServer.SqlEnum is the name of an SMO assembly, not of a type, as is
		/// Microsoft.SqlServer.Rmo further down. Both look like dotted type names but name no
		/// class, so they should not be edited as if they were namespaces.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.SqlEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopMonitor");
		/// <summary>
		/// StartMonitor, StopMonitor and Refresh are bare method-style names with no parentheses or
		/// argument lists. An atom records only the identifier text, so nothing here says how many
		/// arguments a call takes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMonitor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SVCSTATUS_TYPE");
		/// <summary>
		/// Status is a bare name, while the ServerStatus and DatabaseStatus enums below appear only
		/// in fully qualified form. A plain text search for Status matches all three kinds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Jobs");
		/// <summary>
		/// The bare name Jobs and this full JobServer type name sit next to each other but are
		/// separate atoms. Each must be kept consistent by hand if either spelling changes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQUENCY_TYPE");
		/// <summary>
		/// FrequencyType, FrequencySubDay and FrequencyRelativeInterval each come directly after an
		/// SQLDMO_..._TYPE atom. FrequencyRecurrenceFactor, FrequencyInterval and the four Active
		/// names have no such neighbor. The order of declaration has no effect at run time, because
		/// fields are reached by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQSUB_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencySubDay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQRELATIVE_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRelativeInterval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1722 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRecurrenceFactor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyInterval");
		/// <summary>
		/// ActiveStartTime, ActiveEndTime, ActiveStartDate and ActiveEndDate differ only in Start
		/// or End and in Time or Date. A one-word slip while editing one of them gives another name
		/// already in this set rather than an obviously wrong one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1710 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11701 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndDate");
		/// <summary>
		/// ReplicationAgentSchedule is the only Replication type here besides the
		/// ScheduleFrequencyType, ScheduleFrequencySubDay and ScheduleRelativeIntervals enum names
		/// further down. All of them use the Microsoft.SqlServer.Replication namespace rather than
		/// the Smo one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");
		/// <summary>
		/// Microsoft.SqlServer.Rmo names the replication assembly in the same dotted style as
		/// SqlEnum above. It is held as text only; building the atom loads no assembly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Rmo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Schedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoAlter");
		/// <summary>
		/// Alter, BeginAlter and DoAlter are three separate atoms whose texts all end in Alter. A
		/// suffix match on Alter would hit all three, while whole-string matching keeps them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginAlter");
		/// <summary>
		/// The bare JobSchedule here and the fully qualified JobSchedule type name on the next line
		/// are independent literals. The same split between a bare name and a full Agent name
		/// recurs for JobStep and Job.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drop");
		/// <summary>
		/// Drop and Remove, and likewise Stop and Start, are kept as separate short atoms. Each is
		/// a single word with no type prefix, so nothing in the string shows which type's member it
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyToTargetServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobStep");
		/// <summary>
		/// JobSteps.Add joins a member name and a method name with a dot, unlike the
		/// namespace-qualified names. JobSteps and Add also exist as separate atoms elsewhere, so
		/// anything that split atoms on dots would produce two strings already present in this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddStepToJob");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Job");
		/// <summary>
		/// StartStepID and JobID both end in the upper-case ID used by z11863 above. They are whole
		/// separate atoms, and editing one of the three changes none of the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartStepID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps");
		/// <summary>
		/// JobSchedules and JobSteps are plural bare names, while the Collection-suffixed full
		/// names for schedules and steps are written out elsewhere. The plural and Collection forms
		/// are distinct strings that nothing here links.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedules");
		/// <summary>
		/// ToString is the name of the method every .NET object inherits. It is held here only as
		/// text and is not called when the atom is built.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
		/// <summary>
		/// This full Job type name is also a prefix of the full JobStep, JobServer, JobSchedule and
		/// JobCollection names. A prefix test against it would match all of them, so whole-string
		/// comparison is needed to single out Job.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");
		/// <summary>
		/// Script here and ScriptingOptions a few lines down share their first six letters but are
		/// whole separate strings. ScriptingOptions is fully qualified and Script is bare.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Script");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecalculateSpaceUsage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLObjectList");
		/// <summary>
		/// IndexedColumns, SQLObjectList and RecalculateSpaceUsage are bare names kept among the
		/// index atoms. Their place in the list gives them no tie to the Index type at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexedColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_INDEX_TYPE");
		/// <summary>
		/// IndexType here is a bare name. m224 holds the full enum name
		/// Microsoft.SqlServer.Management.Smo.IndexType, and both strings end in IndexType, so a
		/// text search finds both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpaceUsed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillFactor");
		/// <summary>
		/// FileGroup here is bare. z1963 holds Microsoft.SqlServer.Management.Smo.FileGroup and
		/// z1915 holds its collection name. All three stay independent literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Index");
		/// <summary>
		/// Text is also the tail of SQLDMO_DTypeText and SQLDMO_DTypeNText below. As whole strings
		/// they differ, and this atom holds exactly the four letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
		/// <summary>
		/// RecoveryModel is bare here, while the enum of the same name appears fully qualified in
		/// m162 with its members just before it. Only the full form carries a namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecoveryModel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleUser");
		/// <summary>
		/// RecursiveTriggersEnabled, the four Auto names, ColumnsNullByDefault, ReadOnly and
		/// SingleUser are bare names placed just before the full DatabaseOptions type name. The
		/// grouping is by position only; no field refers to another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecursiveTriggersEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
		/// <summary>
		/// NoMapMember sits between ReadOnly and ColumnsNullByDefault, but its position gives it no
		/// link to them at run time. It is reached only through the field z11157.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMapMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsNullByDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoUpdateStatistics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoShrink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCreateStatistics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
		/// <summary>
		/// Size is a substring of MaxSize and MaximumSize a few lines down. A contains-style match
		/// on Size would hit all three, whereas whole-string matching keeps them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SHRINK_TYPE");
		/// <summary>
		/// Shrink is a bare name. The ShrinkMethod enum and its four members appear fully qualified
		/// near the end of the class, and SQLDMO_SHRINK_TYPE sits on the line above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shrink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PhysicalName");
		/// <summary>
		/// MaxSize and MaximumSize, FileName and PhysicalName, and Growth and FileGrowth appear as
		/// adjacent pairs. Each member of a pair is its own atom, so changing the text of one
		/// leaves its neighbor untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrowthType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Growth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGrowth");
		/// <summary>
		/// DbFile and the later DBFiles differ in the case of the B and in the trailing s. Nothing
		/// here folds case, so each keeps its exact spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBFiles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
		/// <summary>
		/// ItemById is a bare method-style name. It is stored without the collection type it
		/// belongs to, which appears separately as a fully qualified Collection name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemById");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
		/// <summary>
		/// SQLDMO alone has none of the underscore or suffix that every other SQLDMO atom carries.
		/// A prefix test for SQLDMO would match it along with all of those others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		/// <summary>
		/// Count and Add are among the shortest bare names here. Add also appears as the tail of
		/// JobSteps.Add, so only whole-string comparison tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DRIDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		/// <summary>
		/// NumericPrecision and NumericScale sit side by side as bare names. They share the Numeric
		/// prefix, which a prefix match would treat as common to both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericPrecision");
		/// <summary>
		/// Name is contained in DatabaseName, DatabaseNameUserName, FileName and PhysicalName. A
		/// contains-style match on Name would hit all of them, so this atom is distinct only under
		/// whole-string comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
		/// <summary>
		/// DataType is bare here, while z1779 holds Microsoft.SqlServer.Management.Smo.DataType.
		/// The two share their final segment exactly, including case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable");
		/// <summary>
		/// The leading underscore is part of the stored text. Trimming it would give a different
		/// string from the one this atom holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// INHERITANCE, CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC are all-capital words
		/// with no dots or prefixes. Each is kept exactly as written, and nothing in this class
		/// uses them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This full Column type name is a prefix of the ColumnCollection full name held in m830. A
		/// prefix test on it would match both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
		/// <summary>
		/// RestoreActionType has two members here, Files and Database, and BackupActionType has
		/// three, Database, Files and Log. Each member string repeats its enum's full path, so a
		/// namespace change must be made in the type atom and in every member atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
		/// <summary>
		/// SQLDMO-prefixed atoms are interleaved with SMO enum members in several places:
		/// SQLDMOBackup_Differential here, SQLDMOFreq_Valid, the SQLDMOSvc_ names,
		/// SQLDMORECOVERY_Unknown, SQLDMOGrowth_MB and SQLDMODBStat_All. Their position carries no
		/// meaning at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
		/// <summary>
		/// The text has a lowercase j after SQLDMO, while SQLDMOJobOutcome_ below uses an
		/// upper-case J. Keep the literal exactly as written, since any case-sensitive comparison
		/// sees it only in that spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
		/// <summary>
		/// StepCompletionAction has four members above it: QuitWithSuccess, QuitWithFailure,
		/// GotoStep and GotoNextStep. The member text after the enum's path is all that tells them
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
		/// <summary>
		/// The full Monthly member string is a prefix of the full MonthlyRelative member string. A
		/// match by prefix would hit both, so Monthly is distinct only when whole strings are
		/// compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
		/// <summary>
		/// ScheduleFrequencyType has eight members here: Weekly, Unknown, OnIdle, Onetime,
		/// MonthlyRelative, Monthly, Daily and Continuously. SQLDMOFreq_Valid is placed among them.
		/// Each member string begins with the text of this atom followed by a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
		/// <summary>
		/// ScheduleFrequencySubDay has five members above it: Valid, Unknown, Once, Minute and
		/// Hour. As with the other enums, each member string begins with this type string plus a
		/// dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
		/// <summary>
		/// ScheduleRelativeIntervals has seven members above it: Valid, Unknown, Third, Second,
		/// Last, Fourth and First. The longest member adds ".Unknown", eight characters, to this
		/// type string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
		/// <summary>
		/// The full Offline member string is a prefix of OfflinePending, and Online is a prefix of
		/// OnlinePending. Whole-string comparison is what keeps each pair apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");
		/// <summary>
		/// SQLDMOSvc_Pausing, SQLDMOSvc_Paused and SQLDMOSvc_Continuing share the SQLDMOSvc_
		/// prefix. Pausing and Paused also share "Pa" and "us" after it, so a one-letter slip turns
		/// one into the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");
		/// <summary>
		/// ServerStatus has five members above it: Unknown, OfflinePending, Offline, OnlinePending
		/// and Online. The three SQLDMOSvc_ atoms are placed among them, and position has no effect
		/// at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
		/// <summary>
		/// SQLDMOJobOutcome_ has four atoms here: Unknown, InProgress, Succeeded and Failed. No SMO
		/// enum member string stands next to them in this stretch.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
		/// <summary>
		/// SQLDMO_DTypeMoney4 and SQLDMO_DTypeMoney, like DateTime4 and DateTime, differ only by a
		/// trailing digit. The shorter string is a prefix of the longer, so only whole-string
		/// comparison separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");
		/// <summary>
		/// The plain type words int, double, single and string are in lower case, while Decimal,
		/// DateTime, Boolean and Long start with a capital. These eight texts are stored exactly
		/// so, and nothing here changes their case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateGUID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBinary");
		/// <summary>
		/// typeof is the C# operator keyword, and System.Type, two lines down, is the framework
		/// type it yields. Both are held as plain text, so no type is resolved when these atoms are
		/// built.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");
		/// <summary>
		/// The data type stretch holds twenty-three SQLDMO_DType atoms and the eight plain type
		/// words. The class imposes no one-to-one pairing between the two kinds; only position puts
		/// them near each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
		/// <summary>
		/// SQLDMOIndex_SortedData is a prefix of SQLDMOIndex_SortedDataReorg on the line above. A
		/// prefix match would hit both, so they are distinct only as whole strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
		/// <summary>
		/// Worked example: this type string is 35 characters of Microsoft.SqlServer.Management.Smo.
		/// plus the 9 of IndexType, 44 in all. ClusteredIndex adds a dot and 14 characters, giving
		/// 59. In each enum group here, the text before a member's last dot equals the type atom's
		/// string exactly, and edits must keep that true. The twelve SQLDMOIndex_ atoms above have
		/// only these two IndexType members nearby.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
		/// <summary>
		/// MediaTypes has six members above it: Tape, SharedFixedDisk, Floppy, FixedDisk, CDRom and
		/// All. FixedDisk is also the tail of SharedFixedDisk, so a suffix match would hit both
		/// full member strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
		/// <summary>
		/// SQLDMORECOVERY_Unknown mixes an all-capital section with a capitalized word after the
		/// underscore. It is stored exactly as written and sits next to, but separate from, the
		/// RecoveryModel members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
		/// <summary>
		/// RecoveryModel has three members above it: Simple, Full and BulkLogged. Each member
		/// string repeats this type's full path, so a namespace edit must reach all four strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
		/// <summary>
		/// ShrinkMethod has four members above it: TruncateOnly, NoTruncate, EmptyFile and Default.
		/// TruncateOnly and NoTruncate both contain Truncate, so a contains-style search finds
		/// both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
		/// <summary>
		/// SQLDMOGrowth_MB is placed between the FileGrowthType members and the type name. Its
		/// position links it to them in the listing only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");
		/// <summary>
		/// FileGrowthType has two members above it, Percent and None. Each member string begins
		/// with this type string and a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
		/// <summary>
		/// LoginType has three members above it: WindowsGroup, WindowsUser and SqlLogin.
		/// WindowsGroup and WindowsUser share the Windows prefix within the member part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
		/// <summary>
		/// The DatabaseStatus members include Offline, and ServerStatus also has an Offline member.
		/// The two full strings differ only in the enum segment, so a match on the trailing word
		/// alone would confuse them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
		/// <summary>
		/// "Inaccessible" is kept with the spelling shown. It is matched literally, so changing
		/// the spelling would change what it matches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
		/// <summary>
		/// SQLDMODBStat_All is the only SQLDMODBStat_ atom. Its All ending matches the
		/// MediaTypes.All member word, but the whole strings share nothing else.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// DatabaseStatus has seven members above it: Suspect, Standby, Offline, Normal, Restoring,
		/// Inaccessible and EmergencyMode. SQLDMODBStat_All and TYPEMAPS are placed among them
		/// without any link at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
		/// <summary>
		/// ACTIVEXTOINTRINSIC is all capitals, while _VbControlExtender_Intrinsic earlier uses
		/// mixed case. Both contain the same seven letters of "intrinsic" in different case, so a
		/// case-insensitive search finds both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
