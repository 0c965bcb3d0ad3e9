/*
 * Holds a shared table of parser values, all as public static fields reached through the type name
 * rather than through an instance. The atoms are built once from literals: mostly strings such as
 * member names (Navigate, GoBack, Refresh), fully qualified .NET type and enum-member names, and
 * upper-case constant names, plus four integer atoms. The Compound slots start as null and nothing
 * in this class fills them, so any code that reads one depends on something having stored a value
 * there first. Every field is static and writable, so one assignment is seen by all readers, and
 * instances carry no state of their own.
 */
namespace Zenletia.VBUpgrade.Maps
{
  using System;

  /// <summary>
  /// The attribute applies to instances, and the standard formatters that honour it write instance
  /// fields only. This class has no instance fields, so a serialized xxxxx carries no data.
  /// Deserializing one neither restores nor changes any of the static atoms or Compound slots
  /// below.
  /// </summary>
  [Serializable]
  public class xxxxx
  {
    /// <summary>
    /// The constructor does nothing, so making an instance sets up nothing and resets nothing. All
    /// state lives in static fields, so two instances see the very same values. An instance is
    /// needed only where a caller insists on an object, such as for serialization.
    /// </summary>
    public xxxxx()
    {
    }

    /// <summary>
    /// The Compound block starts here and runs down to z143, one field per line. Each slot is given
    /// an explicit null, which is the same value a static reference field would get anyway, and
    /// this class never assigns any of them. Code that reads a slot before a Compound has been
    /// stored in it gets null, and dereferencing that without a check throws
    /// NullReferenceException.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11615 = null;
    /// <summary>
    /// These fields are public, static and not readonly, so one assignment replaces the value for
    /// every reader in the application domain. Nothing here locks around reads or writes, so code
    /// that fills slots from several threads has to order those writes itself.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1610 = null;
    /// <summary>
    /// The field names pair a letter prefix with a number and must be used exactly as written.
    /// Renaming one breaks every reference to it, including any lookup that finds the field by its
    /// name as a string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11605 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11601 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11597 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1594 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11559 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1554 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11549 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1544 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11501 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11441 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11425 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1420 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1410 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1404 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11389 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1368 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11363 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11351 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1340 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11327 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11317 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1308 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11303 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1298 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11293 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1288 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1278 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11259 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1250 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11211 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11197 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1192 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11187 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1182 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11175 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11165 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11157 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11145 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1124 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11119 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1114 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11107 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1104 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1102 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1100 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1090 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11085 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11075 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1066 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11053 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11041 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1032 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1018 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11013 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1008 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11003 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m996 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1991 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1787 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1751 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1711 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m670 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1665 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m606 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m596 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1557 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1547 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1443 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m438 = null;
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
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m348 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1323 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m318 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1313 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m308 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1303 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m298 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1293 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m288 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1199 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1145 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m140 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1129 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
    /// <summary>
    /// This is the last Compound slot. The Compound fields are declared before every atom field,
    /// but because their initializers are null, their position has no effect on the atom
    /// initializers below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
    /// <summary>
    /// The atom fields start here. Each initializer calls new on a literal, so every field refers
    /// to its own object. Static initializers run once, top to bottom in declaration order. Because
    /// the class has no static constructor, the runtime may run them at any point before the first
    /// static field access, not exactly at it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1614 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11609 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowBrowserBar");
    /// <summary>
    /// Here and at m1600, m1596 and z11593 the text is a fully qualified WebBrowserRefreshOption
    /// member name. Unlike bare names such as Stop or Refresh, each string carries namespace, enum
    /// type and member together in one atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1604 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserRefreshOption.Completely");
    /// <summary>
    /// This integer atom holds the literal 3, and the (long) cast makes the argument a 64-bit
    /// integer before it reaches the constructor. Across the class the four integer atoms hold 3,
    /// 2, 0 and 1. Each is its own object, so a reference comparison will not find it equal to
    /// another atom that was created separately with the same number.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1602 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 3);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1600 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserRefreshOption.Continue");
    /// <summary>
    /// This holds the literal 2, again cast to long. It sits between two refresh option names, but
    /// nothing in this class links the number to either string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1598 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 2);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1596 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserRefreshOption.IfExpired");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11593 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserRefreshOption.Normal");
    /// <summary>
    /// This wraps the literal 0. The values are fixed literals, so nothing computed can overflow;
    /// the cast only widens the int literal to long.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11591 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 0);
    /// <summary>
    /// Refresh2 and Refresh are separate atoms, and Refresh is a prefix of Refresh2. A test for a
    /// string that starts with Refresh would therefore match both, and only a whole-string
    /// comparison tells them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1566 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1558 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
    /// <summary>
    /// From Quit down to ExecWB the strings are bare member names with no namespace or type prefix.
    /// Each text is stored exactly as written in the literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11553 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Quit");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1548 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryStatusWB");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11543 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PutProperty");
    /// <summary>
    /// GoSearch, GoHome, GoForward and GoBack all begin with Go and differ only in the rest of the
    /// word. Each has its own field, so they never share an atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1424 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoSearch");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11419 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoHome");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1414 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoForward");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11409 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoBack");
    /// <summary>
    /// GetProperty here and PutProperty at z11543 differ only in their first three letters. As with
    /// the other names, each is a separate object.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11403 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetProperty");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecWB");
    /// <summary>
    /// System.Drawing.Point is a fully qualified type name, declared next to the bare member name
    /// PointToClient. The two are separate atoms, and nothing in this class ties one to the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11391 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1388 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointToClient");
    /// <summary>
    /// ViewMode and ViewID begin a run of single names without dots that continues down to
    /// ReadyState. The texts are plain identifiers, with no enum-type or namespace prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11367 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ViewMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1362 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ViewID");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11339 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transparent");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11331 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolBar");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1326 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TheaterMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1316 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StatusText");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11307 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StatusBar");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1302 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleSelection");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11297 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleClick");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1292 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Silent");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resizable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11277 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowWebBrowserDrop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1268 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterAsBrowser");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1258 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadyState");
    /// <summary>
    /// Path and FindForm are plain names. FindForm is followed by SHDocVw.WebBrowser, which
    /// contains a dot but no System prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11249 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11235 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
    /// <summary>
    /// This type name and the System.Windows.Forms.WebBrowser text at m708 are two different
    /// strings in two atoms. Both end in WebBrowser, so an exact comparison of the whole text is
    /// what separates them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1230 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SHDocVw.WebBrowser");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1210 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsOffline");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11201 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoWebView");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1196 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoFolders");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11191 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoClientEdge");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1186 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuBar");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11181 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocationURL");
    /// <summary>
    /// ToString is held as ordinary text, like the other member names. Storing the name in an atom
    /// does not call any method.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1174 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1164 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocationName");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1156 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentTitle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1144 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Url");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11137 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
    /// <summary>
    /// hWnd keeps its mixed case, a lower-case h followed by an upper-case W, exactly as the
    /// literal gives it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1128 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWnd");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11123 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HideFileNames");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1118 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullScreen");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11113 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullName");
    /// <summary>
    /// AssemblyName, the backslash, DirectoryPath, Info and My are declared one after another as
    /// five separate atoms. No field here holds any of them joined into one dotted name or path.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1106 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AssemblyName");
    /// <summary>
    /// The escape \\ in the C# literal yields exactly one backslash character, so this atom's text
    /// has a length of 1.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11105 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11103 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectoryPath");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11101 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11099 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("My");
    /// <summary>
    /// ExtentY is declared before ExtentX. Field order sets only the order in which initializers
    /// run; each value is still reached by its own field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11089 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtentY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1084 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtentX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1074 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Document");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11065 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1052 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Busy");
    /// <summary>
    /// IsBusy and Busy at m1040 are separate texts, and Busy is contained in IsBusy. As with
    /// Refresh and Refresh2, only an exact comparison tells them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11031 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsBusy");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11017 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoArrange");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1012 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Application");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11007 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlignLeft");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1002 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddressBar");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1995 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
    /// <summary>
    /// DEFAULTPROPERTIES is all upper case, like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC
    /// further down. That sets these apart from the mixed-case member names around them; the
    /// lower-case word mapped follows at m950.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m994 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
    /// <summary>
    /// Navigate2 here and Navigate at z1763 are kept apart as two atoms, and one is a prefix of the
    /// other. The fully qualified names System.Uri and System.Windows.Forms.WebBrowser sit between
    /// them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m852 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Navigate2");
    /// <summary>
    /// This is the integer atom holding 1, the last of the four integer atoms. It is declared
    /// between Navigate2 and System.Uri, and nothing in this class connects the number to either
    /// string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m804 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 1);
    /// <summary>
    /// System.Uri is a fully qualified type name kept whole as a single atom rather than split at
    /// the dot.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m786 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Uri");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Navigate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m708 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowser");
    /// <summary>
    /// Three CSC_ names come first, followed by six OLECMDF_ names, four SWC_ names and then the
    /// OLECMDID_ list. Only the names are stored; no numeric value for any of these constants
    /// appears in this class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CSC_NAVIGATEBACK");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m664 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CSC_NAVIGATEFORWARD");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1659 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CSC_UPDATECOMMANDS");
    /// <summary>
    /// The six OLECMDF_ names run from here to OLECMDF_SUPPORTED. They are not in alphabetical
    /// order, unlike the OLECMDID_ list below, and each is a separate atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDF_DEFHIDEONCTXTMENU");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDF_INVISIBLE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDF_NINCHED");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDF_LATCHED");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m600 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDF_ENABLED");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1595 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDF_SUPPORTED");
    /// <summary>
    /// The four SWC_ names run from SWC_CALLBACK to SWC_EXPLORER. Each is stored as one upper-case
    /// string, underscore included.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m556 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_CALLBACK");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_3RDPARTY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m546 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_BROWSER");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1541 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_EXPLORER");
    /// <summary>
    /// Fifty-two OLECMDID_ names run from here to OLECMDID_ALLOWUILESSSAVEAS, in descending ordinal
    /// order: ZOOM, then UPDATEPAGESTATUS, then UPDATECOMMANDS, and so on. A longer name comes
    /// before its own prefix, so PRINT2 precedes PRINT. The order fixes only when each initializer
    /// runs.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ZOOM");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_UPDATEPAGESTATUS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_UPDATECOMMANDS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_UNDO");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m482 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_STOPDOWNLOAD");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1477 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_STOP");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SPELL");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWSCRIPTERROR");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWPRINT");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWPAGESETUP");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWMESSAGE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWFIND");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m442 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETTITLE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1437 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPROGRESSTEXT");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPROGRESSPOS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPROGRESSMAX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPRINTTEMPLATE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETDOWNLOADSTATE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m412 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SELECTALL");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1407 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SAVECOPYAS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m402 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SAVEAS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1397 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SAVE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m392 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_REFRESH");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1387 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_REDO");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m382 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PROPERTYBAG2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1377 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PROPERTIES");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINTPREVIEW2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINTPREVIEW");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINT2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1357 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINT");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m352 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PREREFRESH");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1347 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PASTESPECIAL");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PASTE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PAGESETUP");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m332 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_OPEN");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ONUNLOAD");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m322 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ONTOOLBARACTIVATED");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_NEW");
    /// <summary>
    /// OLECMDID_HTTPEQUIV_DONE and OLECMDID_HTTPEQUIV on the next line share everything up to the
    /// underscore suffix. A prefix match on the shorter one would also hit the longer, so only a
    /// whole-string comparison separates them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m312 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_HTTPEQUIV_DONE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_HTTPEQUIV");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_HIDETOOLBARS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1297 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_GETZOOMRANGE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m292 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_GETPRINTTEMPLATE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1287 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_FIND");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ENABLE_INTERACTION");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_DONTDOWNLOADCSS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_DELETE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_CUT");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_COPY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_CLOSE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_CLEARSELECTION");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ALLOWUILESSSAVEAS");
    /// <summary>
    /// The four OLECMDEXECOPT_ names run from SHOWHELP down to DODEFAULT, again in descending
    /// alphabetical order. Each is a separate atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_SHOWHELP");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_PROMPTUSER");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m198 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_DONTPROMPTUSER");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_DODEFAULT");
    /// <summary>
    /// Five fully qualified WebBrowserReadyState member names run from Complete to Uninitialized,
    /// and the bare enum type name follows at m124. Every member string begins with that type
    /// string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Complete");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Interactive");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loaded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1139 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loading");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Uninitialized");
    /// <summary>
    /// This is the enum type name on its own. Appending a dot and a member name gives exactly one
    /// of the member strings above; for example, this text followed by .Loaded equals the text of
    /// m144.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState");
    /// <summary>
    /// The WebBrowserEncryptionLevel member names follow the same fully qualified form as the other
    /// .NET enum entries. Their letter case, such as Unknown and Insecure, is kept exactly as
    /// written, and a lookup with different casing may not match.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
    /// <summary>
    /// With z185, this and the next five fields hold seven encryption-level member names. The bare
    /// type name that prefixes each of them is held at m42, which is the same layout as the
    /// ready-state group.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
    /// <summary>
    /// TYPEMAPS, _VbControlExtender_Intrinsic, INHERITANCE and ACTIVEXTOINTRINSIC are interleaved
    /// with the encryption-level type name at m42. Each stays a separate atom, and their order
    /// affects only the order in which they are initialized.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
    /// <summary>
    /// The leading underscore is part of the stored text, so this value differs from the same name
    /// written without it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
    /// <summary>
    /// Each encryption-level member string above is this text plus a dot and a member name. For
    /// example, appending .Bit40 gives the text of m70.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
    /// <summary>
    /// This is the last field and the last initializer to run. Once it has run, every atom field
    /// above holds its object.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
  }
}
