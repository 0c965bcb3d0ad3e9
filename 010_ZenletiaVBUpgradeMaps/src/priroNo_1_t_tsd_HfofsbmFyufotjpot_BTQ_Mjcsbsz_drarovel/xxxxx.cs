/*
 * Holds a shared set of s-expression building blocks: a long run of Compound slots that start out
 * null, then string, integer and character atoms built from literals. Most atom texts are names
 * from classic Visual Basic or VBScript, such as MsgBoxStyle constants, date, string and
 * conversion functions, and control class names. Beside them sit .NET Framework type and member
 * paths. Every field is static, so all instances and every caller share the same objects. The
 * runtime builds all the atoms in one pass when it initializes the type, before any static field
 * is first read. No method in the class reads, links or changes the fields after that.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel
{[System.Serializable()] public class xxxxx
{public xxxxx() {}


/// <summary>
/// Every field from here down to z117 is a public static Compound set to null, and this class never
/// assigns one, so each reads as null until a caller stores a value. Because the fields are static,
/// a value stored by one user is seen by every other user of the type, and creating a new xxxxx
/// does not reset it. Because they are not readonly, any caller can also replace a stored value, so
/// two reads of the same slot may return different objects.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14237 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14197 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14185 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14173 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14161 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14133 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14123 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14121 = null;
/// <summary>
/// Moving these null slots within the list has no effect. C# runs static field initializers in the
/// order they appear, but each of these writes only the constant null to its own field and reads
/// nothing. Reordering, or inserting a new null slot, therefore cannot change what any other field
/// holds once the type is initialized.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4110 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14101 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4096 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14083 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4074 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14073 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4068 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14039 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4010 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3940 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3936 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13925 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13923 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13921 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13829 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13827 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13801 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3770 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3744 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13715 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13691 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3620 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13617 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13591 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3564 = null;
/// <summary>
/// Nothing in this class ties a Compound slot to any atom declared further down. The two kinds of
/// field share only the class they are declared in, and no initializer refers to another field. Any
/// pairing between a slot and an atom therefore has to be made by whatever code assigns the slots.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13563 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3556 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13553 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13491 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3490 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3468 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3450 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13441 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13437 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3388 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3374 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3372 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13361 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3312 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3206 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3204 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13201 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13145 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3026 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3022 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13017 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2962 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2936 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2896 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12891 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12889 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12871 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12839 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12809 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12807 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12709 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2704 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12665 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2650 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12585 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12581 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12507 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12449 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12445 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12389 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12365 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12341 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2336 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12265 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12263 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2154 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12035 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2016 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1992 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1990 = null;
/// <summary>
/// Compound must be a reference type, because C# accepts a plain null initializer only for such
/// types. Calling a member on a slot that was never assigned therefore throws
/// NullReferenceException. A null check before use is the only protection against an unset slot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1940 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1928 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11913 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11911 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1872 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1814 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1788 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1760 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11709 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11683 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1658 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11633 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11607 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1578 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1514 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11483 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11481 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1472 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1440 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1438 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1436 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1408 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11349 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1290 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11263 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11259 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11227 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11223 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1218 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11205 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11039 = null;
/// <summary>
/// A static field keeps its object reachable for as long as the type stays loaded. A structure
/// stored in one of these slots is therefore not garbage collected until the slot is set back to
/// null, even if nothing else refers to it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1022 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1002 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1000 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m948 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m920 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1907 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1885 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1853 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1817 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1791 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1739 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1647 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m622 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m572 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1507 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m492 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1479 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m474 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1457 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1439 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1413 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m408 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1403 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1393 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m388 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1383 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m378 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1373 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m358 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1353 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1345 = null;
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
/// <summary>
/// Each read or write of a slot is a single reference assignment, which the runtime performs
/// atomically. Nothing here locks or orders those writes, though. If one thread fills several slots
/// while another reads them, the reader can see some slots already set and others still null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m262 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1213 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m208 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1203 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m198 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1193 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m188 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1183 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m180 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m134 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1129 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m124 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m114 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m104 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z199 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m94 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z189 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m84 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z179 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m74 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z169 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m64 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z159 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m54 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z139 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m34 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z129 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m24 = null;
/// <summary>
/// This is the last of the null Compound slots. The atom fields after it are all built by their own
/// initializers, so unlike the slots above they are never null unless a caller overwrites them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z117 = null;
/// <summary>
/// From here on every field gets a new atom from its initializer, so no two fields share an
/// instance, even where their texts look alike. The atoms are created together, once, when the type
/// is initialized. The word mapped, like statement in m3466, is a lower-case plain word rather than
/// an identifier or a dotted .NET path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
/// <summary>
/// The four ScriptEngine texts are bare identifiers with no namespace prefix. Three of them start
/// with the whole text of m4160. A prefix test for ScriptEngine would therefore match all four,
/// while an exact string comparison matches only m4160.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScriptEngineBuildVersion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScriptEngineMinorVersion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4172 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScriptEngineMajorVersion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScriptEngine");
/// <summary>
/// Source, Clear, Number, HelpFile, HelpContext and Description are member names of the Visual
/// Basic Err object, kept as bare words. Err in m4120 and ErrObj in m4072 sit among them. z14067
/// holds the fully qualified text Microsoft.VisualBasic.Information.Err, the .NET path to the same
/// error object.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4122 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Err");
/// <summary>
/// Number is held as a StringAtom containing the word, not as an IntegerAtom. The numeric atoms in
/// this class are built only from long literals such as 34L and -1L.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4082 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4072 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrObj");
/// <summary>
/// This text names a Microsoft.VisualBasic member by its full dotted path. Splitting it at each dot
/// gives four parts: Microsoft, VisualBasic, Information and Err. Many later texts follow the same
/// namespace, class and member shape.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14067 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.Err");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorDepth");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4046 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
/// <summary>
/// LoadPicture is the Visual Basic function name, and m4038 holds System.Drawing.Image.FromFile,
/// the .NET method that loads an image from a path. In .NET, Image.FromFile throws
/// FileNotFoundException for a missing file and OutOfMemoryException for a file it cannot decode as
/// an image. Size, ColorDepth and Y are bare property-style words kept beside them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadPicture");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4038 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image.FromFile");
/// <summary>
/// Array is a single bare word. The same letters also appear inside VariantType.Array in z1357, but
/// that is a separate atom with longer text, so an exact comparison does not match the two.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
/// <summary>
/// These two texts differ from their neighbours only by whitespace. z13939 ends with a space,
/// making it 44 characters against 43 for the GetObject text in m3922. z13935 starts with a space,
/// making it 55 characters. An exact string comparison therefore treats z13939 and m3922 as
/// different.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Interaction.GetObject ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Runtime.InteropServices.Marshal.GetActiveObject");
/// <summary>
/// String.Empty here is the nine letters of the member name, not an empty value. The same holds for
/// System.String.Empty in z1467. The zero-length literal in this class is z12705.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String.Empty");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Interaction.GetObject");
/// <summary>
/// BindToMoniker and GetActiveObject are the two System.Runtime.InteropServices.Marshal methods
/// named next to Interaction.GetObject. In .NET Framework, Marshal.GetActiveObject returns a
/// running COM object for a ProgID, and Marshal.BindToMoniker binds to an object through a moniker
/// string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.BindToMoniker");
/// <summary>
/// InputBox appears twice: as the qualified Microsoft.VisualBasic.Interaction.InputBox path and as
/// the bare function name. The two are separate atoms. As strings, one ends with the other's text
/// but they are not equal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Interaction.InputBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3826 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InputBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3800 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.ChrW");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.AscW");
/// <summary>
/// IntegerAtom built from the literal 34. The L suffix makes the literal a 64-bit long, and every
/// IntegerAtom in this class receives a long in the same way, whatever its size.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(34L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
/// <summary>
/// ChrB and Chr are bare names. The qualified Microsoft.VisualBasic.Strings.Chr text is a different
/// atom, m438, further down. Its text ends with Chr but does not equal it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChrB");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Chr");
/// <summary>
/// vbNewLine, vbNullString, vbTab, vbCr, vbCrLf and vbNullChar are stored as constant names, not as
/// the characters those constants stand for. For example, the atom in m3630 holds the four letters
/// of vbCr, so its text has length 4, not 1.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbNewLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbNullString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTab");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbCr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbCrLf");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3624 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbNullChar");
/// <summary>
/// -1L is unary minus applied to the long literal 1L, which the compiler folds into the constant
/// -1. The atom receives -1 directly. It is the only negative IntegerAtom in the class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13619 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Split");
/// <summary>
/// Char() is Visual Basic syntax for an array of Char, held as type-name text. It sits between the
/// qualified Strings.Split path and the bare Split name. The parentheses are part of the text, so
/// it would not match a plain Char.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Char()");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA");
/// <summary>
/// InStr appears in three shapes: the VBScript_Global.GlobalObj path, the
/// Microsoft.VisualBasic.Strings path, and InStrSpecialMap in z13467, with the .NET String method
/// IndexOf alongside. Visual Basic InStr counts from 1 and returns 0 when nothing is found.
/// String.IndexOf counts from 0 and returns -1. Searching "abc" for "b" gives 2 from InStr and 1
/// from IndexOf.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13555 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBScript_Global.GlobalObj.InStr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3552 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.InStr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
/// <summary>
/// A CharacterAtom holding one apostrophe. Inside a C# char literal the apostrophe has to be
/// written with a backslash escape, but the value is a single character. The backslash itself is
/// not stored.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z13477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\'');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InStrSpecialMap");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
/// <summary>
/// MonthName sits beside two DateTimeFormatInfo.CurrentInfo methods, GetMonthName and
/// GetAbbreviatedMonthName. In .NET both accept a month number from 1 to 13 and throw
/// ArgumentOutOfRangeException outside that range. Their results follow the current thread culture,
/// so the same number can yield different text on different machines.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13449 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.MonthName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName");
/// <summary>
/// GetDayName and GetAbbreviatedDayName take a System.DayOfWeek value, whose type name is in
/// z13373. WeekdayName in m3360 takes a number. System.DayOfWeek gives Sunday 0 and Saturday 6,
/// while the Visual Basic weekday numbering starts at Sunday as 1, so the same day is one higher
/// there.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DayOfWeek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.WeekdayName");
/// <summary>
/// The FormatDateTime path is surrounded by format constant names (vbLongTime, vbShortDate,
/// vbLongDate, vbGeneralDate) and the one-letter texts T, d and D. As .NET standard date and time
/// format strings these letters are case sensitive: d is the short date pattern, D the long date
/// pattern and T the long time pattern. m3282 and m3268 are therefore distinct both as atoms and as
/// formats.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.FormatDateTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("T");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbLongTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("d");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbShortDate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("D");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbLongDate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbGeneralDate");
/// <summary>
/// VbTriState and VBScript_Global are bare type-style names with no dots. VBScript_Global also
/// begins the longer paths in z13555, z13025, z12459 and z12399, each a separate atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbTriState");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBScript_Global");
/// <summary>
/// P, C and N, in m3186, z13063 and m3006, are the .NET standard numeric format specifiers for
/// percent, currency and number. Each sits beside the matching FormatPercent, FormatCurrency or
/// FormatNumber path. P multiplies by 100 before formatting, so 0.25 shows as 25 with the culture's
/// decimal places and percent sign.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.FormatPercent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("P");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.FormatCurrency");
/// <summary>
/// vbUseDefault and vbTrue are Visual Basic tri-state constant names, held as text. The IntegerAtom
/// 2 in m3064 sits next to them with no further link, and the letter C follows as its own
/// StringAtom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbUseDefault");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTrue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C");
/// <summary>
/// FormatNumber appears twice, once through VBScript_Global.GlobalObj and once through
/// Microsoft.VisualBasic.Strings, following the same two-path pattern as InStr, LTrim and RTrim.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBScript_Global.GlobalObj.FormatNumber");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.FormatNumber");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("N");
/// <summary>
/// InStrRev sits beside the .NET name LastIndexOf. String.LastIndexOf returns the 0-based position
/// of the last match, or -1 when there is none. Searching "abcb" for "b" gives 3 from LastIndexOf,
/// while InStrRev, which counts from 1, gives 4.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12961 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.InStrRev");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastIndexOf");
/// <summary>
/// ToCharArray copies a string into a new char array. System.Array.Reverse returns nothing and
/// reverses the array it is given in place. Reversing "abc" takes the array from ToCharArray, the
/// in-place reverse, and a new string built from the array to get "cba". stringArray is a plain
/// identifier text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array.Reverse");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2888 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stringArray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Replace");
/// <summary>
/// Substring takes a 0-based start and a length, and throws ArgumentOutOfRangeException when they
/// run past the end. For example, "hello" with start 1 and length 3 gives "ell". The Replace path
/// and the bare Replace name sit on either side.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2810 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'");
/// <summary>
/// m2810 is a one-character string holding an apostrophe. m2808 is two characters, a backslash then
/// an apostrophe, because a doubled backslash in a C# string literal yields one backslash.
/// Replacing each m2810 with m2808 in it's gives it, a backslash, then 's, adding one character for
/// each apostrophe.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\'");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Replace");
/// <summary>
/// The double quote needs no escape inside a C# char literal, so m2722 holds exactly one character.
/// Concat and Join are String method names. z12705 is a zero-length string, unlike the member-name
/// texts in m3924 and z1467.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m2722 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('"');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Concat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Join");
/// <summary>
/// VbCompareMethod is the bare Visual Basic enum name, followed by the qualified Strings.Filter
/// path. The compare constants vbBinaryCompare and vbTextCompare appear separately in z12275 and
/// m2272.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbCompareMethod");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Filter");
/// <summary>
/// m2584 is exactly one space, length 1. Applying any of the Trim, TrimStart or TrimEnd methods
/// named nearby to it yields a zero-length string. System.String is the full .NET name of the
/// string type, while z11019 further down holds the bare String.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
/// <summary>
/// VBA.Strings.UCase is the only text here rooted at VBA with a module name. VBA alone is held in
/// m3562, and VBA.Collection in z11967.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.UCase");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimEnd");
/// <summary>
/// LTrim and RTrim appear in their VBScript_Global.GlobalObj forms beside TrimStart, Trim and
/// TrimEnd. Called without arguments, the .NET trim methods remove every leading or trailing
/// white-space character, tabs and line breaks included. A tab, then x, then a space, trimmed at
/// the start, leaves x followed by the space.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBScript_Global.GlobalObj.LTrim");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimStart");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Trim");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBScript_Global.GlobalObj.RTrim");
/// <summary>
/// ToUpper and ToLower called with no arguments use the current culture. The same input can
/// therefore change differently across cultures, as with the Turkish dotted and dotless i.
/// ToUpperInvariant and ToLowerInvariant avoid that.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToUpper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToLower");
/// <summary>
/// StrComp returns exactly -1, 0 or 1. String.Compare, named in z12335, returns a negative number,
/// zero or a positive number that need not be -1 or 1. A test for exactly -1 is sound for StrComp
/// but not for String.Compare. vbBinaryCompare and vbTextCompare are its mode constants, held as
/// names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.StrComp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Compare");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbBinaryCompare");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTextCompare");
/// <summary>
/// Length is the .NET string property and Len the Visual Basic function. Strings.Len returns 0 for
/// a null string, while reading Length on null throws NullReferenceException. For "abc" both give
/// 3.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Len");
/// <summary>
/// GetUpperBound and GetLowerBound take a 0-based dimension index. For a one-dimensional array of
/// length 5, GetLowerBound(0) is 0 and GetUpperBound(0) is 4. For an empty array GetUpperBound(0)
/// is -1. The IntegerAtom 1 in z12043 sits between them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUpperBound");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12043 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2034 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLowerBound");
/// <summary>
/// DateDiff is kept under its full DateAndTime path. Name and GetType follow as bare member names.
/// On a string value, GetType() returns System.String, and its Name property gives just String.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12015 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.DateDiff");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11989 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
/// <summary>
/// VB.Form through VB.FileListBox, plus VBA.Collection, are control and class names held as text.
/// Most use the VB. prefix, but m1956 and z11955 read vb.Label and vb.PictureBox in lower case. An
/// ordinal comparison with VB.Label reports them unequal; only a case-insensitive comparison
/// matches.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Collection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.FileListBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11965 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.DirListBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1964 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.DriveListBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Timer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1962 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.VScrollBar");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11961 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.HScrollBar");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1960 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ListBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11959 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ComboBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.CheckBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.TextBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Label");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11955 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1954 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.UserControl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11953 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
/// <summary>
/// TypeName is the bare Visual Basic function name that returns a type's name as a string. It sits
/// after the control class texts and before the week-of-year names, with no code linking it to
/// either.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeName");
/// <summary>
/// VbFirstWeekOfYear is the bare enum name. m1912 holds the fully qualified
/// Microsoft.VisualBasic.FirstWeekOfYear.Jan1, while z163 further down holds the short
/// FirstWeekOfYear.Jan1. These are three separate atoms with three different texts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbFirstWeekOfYear");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.Jan1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1910 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.DatePart");
/// <summary>
/// DateAdd is followed by the DateTime methods AddSeconds, AddMinutes, AddHours, AddDays, AddMonths
/// and AddYears. The character atoms s, h, d and m and the string yyyy are interleaved with them. A
/// CharacterAtom holds one char, so the four-letter yyyy has to be a StringAtom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11871 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.DateAdd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddSeconds");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMinutes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddHours");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11833 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('h');
/// <summary>
/// DateTime is immutable, so each Add method returns a new value and leaves the original unchanged.
/// AddMonths clamps the day to the length of the target month, so adding one month to day 31 lands
/// on day 30 when the next month has 30 days.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddDays");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMonths");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddYears");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("yyyy");
/// <summary>
/// TimeSerial and DateSerial are kept as qualified DateAndTime paths. DateTime.Parse reads text
/// using the current culture and throws FormatException when it cannot parse it. TryParse reports
/// the same failure by returning false.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.TimeSerial");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.DateSerial");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Parse");
/// <summary>
/// Second, Minute, Hour, Year, Month and Day match DateTime property names and are held as bare
/// words. Weekday in z11577 is stored qualified, and VbDayOfWeek is the bare Visual Basic enum
/// name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Second");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11657 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minute");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hour");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Year");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbDayOfWeek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.Weekday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Month");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11513 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Day");
/// <summary>
/// System.DateTime.Today has its time part at midnight, while System.DateTime.Now includes the
/// current time. TimeOfDay.TotalSeconds on a DateTime is a double running from 0 up to just under
/// 86400. At 1:00:30 it is 3630. Today and Date are bare words beside them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Today");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Today");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11471 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeOfDay.TotalSeconds");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Now");
/// <summary>
/// Round, Math and System are three separate one-word atoms, unlike System.Math.Abs in m1348, which
/// is one dotted text. By default Math.Round rounds halves to the nearest even number, so 2.5
/// becomes 2 and 3.5 becomes 4.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Round");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Math");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
/// <summary>
/// Rnd and Randomize are held as qualified VBMath paths. In Visual Basic, Rnd returns a Single that
/// is at least 0 and less than 1, and Randomize reseeds the generator that Rnd draws from.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VBMath.Rnd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VBMath.Randomize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math.Abs");
/// <summary>
/// Sign through Atan are bare System.Math method names, while Abs is stored fully qualified.
/// Math.Log with one argument is the natural logarithm, so Log of 1 is 0. Log of a negative number
/// and Sqrt of a negative number both return NaN rather than throwing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sign");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sqrt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Log");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tan");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sin");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cos");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Atan");
/// <summary>
/// Color.FromArgb with a single int reads it as a 32-bit ARGB value, alpha in the highest byte and
/// blue in the lowest. The integer 255 therefore gives alpha 0, red 0, green 0 and blue 255, a
/// fully transparent blue.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.FromArgb");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsObject");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.IsReference");
/// <summary>
/// IsNumeric sits beside the pieces of a Double.TryParse call: NumberStyles.Number,
/// CurrentCulture.NumberFormat, and the identifier text dbNumericTemp. NumberStyles.Number allows
/// surrounding white space, a leading or trailing sign, a decimal point and thousands separators,
/// but not an exponent. In a culture with comma thousands, "1,234.5" parses and "1e3" does not. On
/// failure TryParse returns false and sets the output to 0.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.IsNumeric");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1226 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.CultureInfo.CurrentCulture.NumberFormat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.NumberStyles.Number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Double.TryParse");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbNumericTemp");
/// <summary>
/// IsArray is held as its qualified Microsoft.VisualBasic.Information path, like IsNumeric,
/// IsReference, IsDate and VarType nearby.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.IsArray");
/// <summary>
/// ADODB.Recordset and ADOR.Recordset are two dotted class names that differ only in their first
/// part. match-case! contains a hyphen and an exclamation mark, so it is not a valid identifier in
/// C# or Visual Basic.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Recordset");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.Recordset");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsNull");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11067 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
/// <summary>
/// Convert.IsDBNull returns true only for DBNull.Value, not for a null reference, so passing null
/// gives false. String.IsNullOrEmpty, whose parts are z11021 and z11019, returns true for both null
/// and a zero-length string. IsNull, Value, Item, Fields and Object are bare words around them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1054 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.IsDBNull");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1038 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsNullOrEmpty");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11019 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
/// <summary>
/// DateTime.FromOADate takes a double in OLE Automation form, where the whole part counts days from
/// a fixed base day and the fraction is the time of day. A value of 0.5 is the base day at noon.
/// The qualified path is in z1673, and the bare FromOADate and DateTime texts are here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromOADate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1999 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
/// <summary>
/// a comparison is a two-word phrase containing a space, unlike the identifier texts around it.
/// Equals, in z1993, is the .NET method name next to it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("a comparison");
/// <summary>
/// IsEmpty is a bare name. IsDate and VarType appear both qualified, in z1947 and z1919, and bare,
/// in m906. The VariantType member names that VarType relates to appear further down without a
/// namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1987 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsEmpty");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1947 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.IsDate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.VarType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m906 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarType");
/// <summary>
/// Math.Floor rounds toward negative infinity and Math.Ceiling toward positive infinity. For -2.5,
/// Floor gives -3 and Ceiling gives -2, while dropping the fraction would give -2 for both. The
/// IntegerAtom 8 in m818 follows them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m884 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math.Ceiling");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math.Floor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m818 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
/// <summary>
/// X is the .NET standard format specifier for upper-case hexadecimal, so the integer 255 formatted
/// with X gives FF. Convert.ToString also has overloads that take a base, which must be 2, 8, 10 or
/// 16; any other base throws ArgumentException.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
/// <summary>
/// CStr, CSng, CDbl, CDate, CByte, CBool, CInt, CShort and CDec are Visual Basic conversion
/// function names held as bare text. CInt rounds halves to even, so CInt of 2.5 is 2 and of 3.5 is
/// 4, whereas a C# cast to int truncates them to 2 and 3.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CStr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CSng");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDbl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.FromOADate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDate");
/// <summary>
/// CByte accepts values from 0 to 255 after rounding; outside that range Visual Basic raises an
/// overflow error. Next to it, z1671 holds CDate and z1673 the System.DateTime.FromOADate path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m646 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CByte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CBool");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CInt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1571 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CShort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDec");
/// <summary>
/// Yellow, White, Red, Magenta, Lime, Cyan, Blue and Black are System.Drawing.Color property paths.
/// ColorTranslator.ToOle turns a Color into an int with red in the lowest byte. Red gives 255, Lime
/// 65280 and Blue 16711680.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Yellow");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.White");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Red");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Magenta");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Lime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Cyan");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Blue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m478 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");
/// <summary>
/// This run mixes CharacterAtom and IntegerAtom values: the characters t, 0, n and r, a backslash
/// in z1443, and the longs 9, 0, 10 and 13. m462 holds the digit character 0 and z1461 the integer
/// 0, so they are different atom types, not two copies of one value. The doubled backslash in the
/// C# literal yields one character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('0');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z1443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13L);
/// <summary>
/// Chr, vbVerticalTab, vbLf, vbFormFeed and vbObjectError are held as fully qualified
/// Microsoft.VisualBasic paths. vbObjectError is an integer constant rather than a character, yet
/// like the others it is stored only as its name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Chr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Constants.vbVerticalTab");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Constants.vbLf");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Constants.vbFormFeed");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Constants.vbObjectError");
/// <summary>
/// The DateFormat texts carry only the enum name and member, without the Microsoft.VisualBasic
/// prefix that the Constants texts above include. Their spelling differs from the vbShortDate and
/// vbLongDate style names earlier in the list.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateFormat.ShortTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateFormat.LongTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateFormat.ShortDate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateFormat.LongDate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateFormat.GeneralDate");
/// <summary>
/// Text and Binary are held as qualified CompareMethod paths. DatabaseCompare sits between them as
/// a bare word with no enum prefix, so it shares no leading text with either.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.CompareMethod.Text");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseCompare");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.CompareMethod.Binary");
/// <summary>
/// Three TriState members are held in short form here. Microsoft.VisualBasic.TriState defines False
/// as 0, True as -1 and UseDefault as -2.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TriState.UseDefault");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TriState.True");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TriState.False");
/// <summary>
/// The VariantType member names, from Array down to Empty, are held without a namespace.
/// VariantType is the Microsoft.VisualBasic enum that VarType returns, so these match only texts
/// written in the same short form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Array");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Byte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.DataObject");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Error");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.String");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Decimal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Double");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Short");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Null");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantType.Empty");
/// <summary>
/// These are fully qualified forms of the same three TriState members held in short form in m372,
/// z1367 and m362. m260 holds the bare qualified enum name. A short and a qualified text for the
/// same member are unequal strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.TriState.UseDefault");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1271 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.TriState.True");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.TriState.False");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.TriState");
/// <summary>
/// In Microsoft.VisualBasic.FirstDayOfWeek, Sunday is 1 through Saturday as 7, and System is 0. The
/// texts in m58 through m28 further down name the same days under a System.FirstDayOfWeek prefix
/// and are different strings from these.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Saturday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Friday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Thursday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Wednesday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Tuesday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Monday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Sunday");
/// <summary>
/// System.Windows.Forms.DialogResult defines OK as 1, Cancel 2, Abort 3, Retry 4, Ignore 5, Yes 6
/// and No 7, with None as 0. These texts name the members by full path, and z1179 holds the bare
/// enum path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.No");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.Yes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.Ignore");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m202 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.Retry");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.Abort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m192 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.Cancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult.OK");
/// <summary>
/// TYPEMAPS and ACTIVEXTOINTRINSIC are all-capital words with no dots, unlike the member paths on
/// either side of them. Their exact case is part of the text, so an ordinal comparison with a
/// lower-case spelling fails.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
/// <summary>
/// The MsgBoxStyle member texts omit the Microsoft.VisualBasic prefix. The button sets are OKOnly
/// 0, OKCancel 1, AbortRetryIgnore 2, YesNoCancel 3, YesNo 4 and RetryCancel 5. The icons are
/// Critical 16, Question 32, Exclamation 48 and Information 64. These values combine by addition,
/// so YesNo with Question is 36.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.MsgBoxRtlReading");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.MsgBoxRight");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.MsgBoxSetForeground");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.MsgBoxHelp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.SystemModal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.ApplicationModal");
/// <summary>
/// DefaultButton1, DefaultButton2 and DefaultButton3 are 0, 256 and 512 in MsgBoxStyle.
/// ApplicationModal is 0 and SystemModal is 4096. Adding DefaultButton2 to YesNo gives 260.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.DefaultButton3");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.DefaultButton2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.DefaultButton1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.Information");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.Exclamation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.Question");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.Critical");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1103 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.RetryCancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m98 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.YesNo");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.YesNoCancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.AbortRetryIgnore");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.OKCancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m78 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsgBoxStyle.OKOnly");
/// <summary>
/// In FirstWeekOfYear, System is 0, Jan1 1, FirstFourDays 2 and FirstFullWeek 3. These texts are in
/// short form, while m1912 holds Jan1 with the full Microsoft.VisualBasic prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstWeekOfYear.FirstFullWeek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m68 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstWeekOfYear.FirstFourDays");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z163 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstWeekOfYear.Jan1");
/// <summary>
/// These day texts begin with System.FirstDayOfWeek rather than
/// Microsoft.VisualBasic.FirstDayOfWeek. Apart from that prefix they match z1255 through z1225, but
/// as strings they are never equal to them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m58 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Saturday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Friday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Thursday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Wednesday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m38 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Tuesday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Monday");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m28 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.FirstDayOfWeek.Sunday");
/// <summary>
/// vbUseSystemDayOfWeek is a bare Visual Basic constant name. It sits next to the
/// FirstWeekOfYear.System text in m16, which shares the System word but no prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbUseSystemDayOfWeek");
/// <summary>
/// This is the last field that the type initializer creates. Every atom above is already built once
/// any static member of xxxxx has been read.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstWeekOfYear.System");
}}
