/*
 * Keeps a shared pool of prebuilt s-expression values as public static fields: IntegerAtom objects
 * named after the number each one wraps, one StringAtom built from a zero-length string, and
 * Compound slots named by number. The integer and string fields are built by their initializers
 * when the type is initialized. The Compound fields start as null and hold something only after
 * outside code assigns them. No field is readonly and there is no locking, so any assignment
 * changes what every later reader in the application domain sees, and callers must coordinate the
 * order in which slots are written and read.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5 {

/// <summary>
/// Serialization covers instance fields only, and this class declares none, so a serialized
/// AtomConstants object carries none of the atoms or slots below. The class is not static, so the
/// default constructor still allows instances, but an instance adds nothing over using the static
/// fields directly.
/// </summary>
[Serializable()]
public class AtomConstants {


  /// <summary>
  /// Each name states the value given to its constructor, so Integer9004Atom wraps 9004. Nothing
  /// checks the name against the argument, so keep the two matched when adding or editing entries,
  /// because callers choose an atom by name. The type is written in full on every line because no
  /// using directive imports the Zenletia namespaces.
  /// </summary>
  static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer9004Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9004);

  /// <summary>
  /// Static initializers run once, in the textual order of the declarations, so this atom is built
  /// right after Integer9004Atom. Because the class has no static constructor, the runtime may run
  /// all of these initializers at any point before the first static field is read, not exactly at
  /// that read.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer9003Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9003);

  /// <summary>
  /// If any IntegerAtom constructor here throws during type initialization, the whole type fails to
  /// initialize. Every later access to any AtomConstants field then throws
  /// TypeInitializationException, even for fields whose own initializer would have succeeded.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer9002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9002);

  /// <summary>
  /// The 9000 block is split: 9004, 9003, 9002 and 9000 are declared here, while Integer9001Atom
  /// comes after the 8000 run below. No initializer reads another field, so this scattered order
  /// has no effect on any value, but finding an entry means searching by name rather than position.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer9000Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9000);

  /// <summary>
  /// Integer7000Atom sits apart from Integer7001Atom through Integer7016Atom further down. Together
  /// they cover every value from 7000 to 7016.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7000Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7000);

  /// <summary>
  /// Integer4008Atom is declared here, away from the other 4000 entries (4009, 4007 and 4005 down
  /// to 4001) further below.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4008Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4008);

  /// <summary>
  /// From 8008 down to 8001 the values run without a gap, which is eight atoms declared in
  /// descending order.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8008Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8008);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8007Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8007);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8006Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8006);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8005Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8005);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8004Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8004);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8003Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8003);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8002);

  /// <summary>
  /// Integer8001Atom ends the 8000 run. No field wraps 8000, so code that needs that value gets no
  /// shared atom from this class.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8001Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8001);

  /// <summary>
  /// Integer9001Atom belongs with the 9000 entries at the top but is declared here, after the 8000
  /// run. Moving it would change only the order in which initializers run, not any value.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer9001Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9001);

  /// <summary>
  /// The 7000 entries continue from 7016 down to 7001 with no gaps, joining Integer7000Atom above.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7016Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7016);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7015Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7015);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7014Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7014);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7013Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7013);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7012Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7012);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7011Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7011);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7010Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7010);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7009Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7009);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7008Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7008);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7007Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7007);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7006Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7006);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7005Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7005);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7004Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7004);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7003Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7003);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7002);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7001Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7001);

  /// <summary>
  /// The 6000 entries are sparse: 6024 to 6020, then 6016 to 6007, then 6005, 6004 and 6002. A
  /// value such as 6018, 6006, 6003 or 6001 has no field, so asking for Integer6006Atom does not
  /// compile.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6024Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6024);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6023Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6023);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6022Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6022);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6021Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6021);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6020Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6020);

  /// <summary>
  /// Integer6016Atom begins the second 6000 run. Values 6017 to 6019 are skipped between it and
  /// Integer6020Atom above.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6016Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6016);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6015Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6015);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6014Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6014);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6013Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6013);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6012Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6012);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6011Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6011);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6010Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6010);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6009Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6009);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6008Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6008);

  /// <summary>
  /// Integer6007Atom is the lowest value of the 6016-to-6007 run. The next declaration jumps to
  /// 6005.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6007Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6007);

  /// <summary>
  /// 6006 is skipped between Integer6007Atom above and this entry.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6005Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6005);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6004Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6004);

  /// <summary>
  /// Integer6002Atom is the lowest 6000 entry. There is no 6003 or 6001 field around it.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6002);

  /// <summary>
  /// The 5000 entries are just 5003, 5002 and 5001, declared consecutively.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer5003Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5003);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer5002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5002);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer5001Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5001);

  /// <summary>
  /// This is the first of the lower 4000 entries: 4009 here, then 4007, then 4005 down to 4001.
  /// 4008 was declared near the top, and 4006 has no field.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4009Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4009);

  /// <summary>
  /// 4007 sits between 4009 above and 4005 below. The 4008 atom is the one declared near the top of
  /// the class.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4007Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4007);

  /// <summary>
  /// The values 4005 down to 4001 follow without gaps.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4005Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4005);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4004Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4004);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4003Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4003);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4002);

  /// <summary>
  /// Integer4001Atom is the lowest 4000 entry. There is no field for 4000.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4001Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4001);

  /// <summary>
  /// The only 3000 entries are 3066, 3065 and 3064, declared consecutively.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer3066Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3066);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer3065Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3065);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer3064Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3064);

  /// <summary>
  /// Integer2099Atom stands alone. The next 2000 entry is 2081, so nothing from 2082 to 2098 has a
  /// field.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2099Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2099);

  /// <summary>
  /// From 2081 the 2000 entries are sparse. Short runs such as 2081 to 2079 and 2077 to 2073 are
  /// broken by single skipped values like 2078 and 2072.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2081Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2081);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2080Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2080);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2079Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2079);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2077Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2077);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2076Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2076);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2075Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2075);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2074Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2074);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2073Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2073);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2071Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2071);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2070Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2070);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2068Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2068);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2067Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2067);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2066Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2066);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2065Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2065);

  /// <summary>
  /// Integer2064Atom ends the 2068-to-2064 run. The following entry drops to 2059, leaving 2060 to
  /// 2063 without fields.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2064Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2064);

  /// <summary>
  /// Below 2059 the entries thin out further: 2056, 2055, 2050, 2049, 2045, 2042, 2041, 2038, 2036.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2059Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2059);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2056Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2056);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2055Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2055);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2050Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2050);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2049Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2049);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2045Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2045);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2042Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2042);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2041Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2041);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2038Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2038);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2036Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2036);

  /// <summary>
  /// The last 2000 entries are 2020, 2018, 2010 and 2009. Each pair of neighbours here has a gap,
  /// for example 2019 between 2020 and 2018.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2020Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2020);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2018Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2018);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2010Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2010);

  /// <summary>
  /// Integer2009Atom is the lowest 2000 entry. The next declaration starts the 1000 entries at
  /// 1071.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2009Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2009);

  /// <summary>
  /// From 1071 down to 1053 the values are consecutive, 19 atoms in descending order.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1071Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1071);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1070Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1070);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1069Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1069);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1068Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1068);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1067Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1067);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1066Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1066);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1065Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1065);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1064Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1064);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1063Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1063);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1062Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1062);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1061Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1061);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1060Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1060);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1059Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1059);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1058Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1058);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1057Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1057);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1056Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1056);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1055Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1055);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1054Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1054);

  /// <summary>
  /// Integer1053Atom ends the first 1000 run. 1052 is skipped before Integer1051Atom.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1053Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1053);

  /// <summary>
  /// 1051 down to 1046 forms a run of six consecutive values.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1051Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1051);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1050Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1050);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1049Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1049);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1048Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1048);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1047Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1047);

  /// <summary>
  /// Integer1046Atom ends that run. 1045 is skipped, so the next entry is 1044.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1046Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1046);

  /// <summary>
  /// 1044 and 1043 form a pair. Then 1042 and 1041 are skipped before Integer1040Atom.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1044Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1044);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1043Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1043);

  /// <summary>
  /// 1040 down to 1037 is the last consecutive run in the 1000 entries.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1040Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1040);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1039Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1039);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1038Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1038);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1037Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1037);

  /// <summary>
  /// Below 1037 the 1000 entries are single values with gaps: 1035, 1033, 1029, 1021, 1016, 1014,
  /// 1010, 1005, 1003, 1002.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1035Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1035);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1033Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1033);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1029Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1029);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1021Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1021);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1016Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1016);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1014Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1014);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1010Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1010);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1005Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1005);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1003Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1003);

  /// <summary>
  /// Integer1002Atom is the lowest of the sparse entries. No field wraps 1001, 1000 or anything
  /// from 473 to 999.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1002Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1002);

  /// <summary>
  /// Here begins a run with a field for every integer from 472 down to 0, one per declaration in
  /// descending order. A value n in that range is always reachable as IntegerNAtom, for example
  /// Integer231Atom for 231.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer472Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(472);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer471Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(471);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer470Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(470);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer469Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(469);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer468Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(468);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer467Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(467);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer466Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(466);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer465Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(465);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer464Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(464);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer463Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(463);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer462Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(462);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer461Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(461);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer460Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(460);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer459Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(459);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer458Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(458);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer457Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(457);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer456Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(456);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer455Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(455);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer454Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(454);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer453Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(453);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer452Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(452);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer451Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(451);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer450Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(450);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer449Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(449);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer448Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(448);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer447Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(447);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer446Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(446);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer445Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(445);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer444Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(444);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer443Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(443);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer442Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(442);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer441Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(441);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer440Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(440);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer439Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(439);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer438Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(438);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer437Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(437);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer436Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(436);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer435Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(435);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer434Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(434);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer433Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(433);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer432Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(432);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer431Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(431);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer430Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(430);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer429Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(429);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer428Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(428);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer427Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(427);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer426Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(426);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer425Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(425);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer424Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(424);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer423Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(423);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer422Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(422);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer421Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(421);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer420Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(420);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer419Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(419);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer418Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(418);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer417Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(417);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer416Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(416);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer415Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(415);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer414Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(414);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer413Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(413);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer412Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(412);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer411Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(411);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer410Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(410);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer409Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(409);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer408Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(408);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer407Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(407);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer406Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(406);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer405Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(405);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer404Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(404);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer403Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(403);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer402Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(402);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer401Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(401);

  /// <summary>
  /// Each atom is a separate named field with no array or dictionary behind it. Code that holds a
  /// number only at run time, say 400, must map it to Integer400Atom with its own switch or table.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer400Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(400);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer399Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(399);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer398Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(398);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer397Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(397);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer396Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(396);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer395Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(395);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer394Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(394);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer393Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(393);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer392Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(392);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer391Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(391);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer390Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(390);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer389Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(389);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer388Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(388);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer387Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(387);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer386Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(386);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer385Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(385);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer384Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(384);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer383Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(383);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer382Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(382);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer381Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(381);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer380Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(380);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer379Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(379);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer378Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(378);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer377Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(377);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer376Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(376);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer375Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(375);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer374Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(374);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer373Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(373);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer372Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(372);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer371Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(371);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer370Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(370);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer369Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(369);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer368Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(368);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer367Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(367);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer366Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(366);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer365Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(365);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer364Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(364);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer363Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(363);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer362Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(362);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer361Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(361);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer360Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(360);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer359Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(359);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer358Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(358);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer357Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(357);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer356Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(356);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer355Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(355);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer354Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(354);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer353Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(353);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer352Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(352);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer351Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(351);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer350Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(350);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer349Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(349);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer348Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(348);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer347Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(347);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer346Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(346);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer345Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(345);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer344Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(344);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer343Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(343);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer342Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(342);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer341Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(341);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer340Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(340);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer339Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(339);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer338Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(338);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer337Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(337);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer336Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(336);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer335Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(335);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer334Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(334);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer333Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(333);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer332Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(332);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer331Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(331);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer330Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(330);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer329Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(329);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer328Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(328);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer327Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(327);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer326Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(326);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer325Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(325);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer324Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(324);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer323Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(323);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer322Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(322);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer321Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(321);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer320Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(320);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer319Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(319);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer318Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(318);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer317Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(317);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer316Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(316);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer315Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(315);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer314Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(314);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer313Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(313);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer312Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(312);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer311Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(311);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer310Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(310);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer309Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(309);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer308Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(308);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer307Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(307);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer306Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(306);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer305Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(305);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer304Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(304);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer303Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(303);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer302Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(302);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer301Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(301);

  /// <summary>
  /// Because the field is not readonly, an assignment such as AtomConstants.Integer300Atom = other
  /// replaces what every later reader of Integer300Atom gets, for the rest of the application
  /// domain's life.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer300Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(300);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer299Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(299);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer298Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(298);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer297Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(297);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer296Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(296);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer295Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(295);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer294Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(294);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer293Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(293);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer292Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(292);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer291Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(291);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer290Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(290);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer289Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(289);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer288Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(288);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer287Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(287);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer286Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(286);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer285Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(285);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer284Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(284);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer283Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(283);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer282Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(282);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer281Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(281);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer280Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(280);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer279Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(279);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer278Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(278);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer277Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(277);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer276Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(276);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer275Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(275);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer274Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(274);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer273Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(273);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer272Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(272);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer271Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(271);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer270Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(270);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer269Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(269);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer268Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(268);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer267Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(267);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer266Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(266);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer265Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(265);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer264Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(264);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer263Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(263);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer262Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(262);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer261Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(261);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer260Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(260);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer259Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(259);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer258Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(258);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer257Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(257);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer256Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(256);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer255Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(255);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer254Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(254);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer253Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(253);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer252Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(252);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer251Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(251);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer250Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(250);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer249Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(249);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer248Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(248);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer247Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(247);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer246Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(246);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer245Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(245);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer244Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(244);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer243Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(243);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer242Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(242);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer241Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(241);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer240Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(240);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer239Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(239);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer238Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(238);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer237Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(237);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer236Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(236);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer235Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(235);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer234Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(234);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer233Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(233);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer232Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(232);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer231Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(231);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer230Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(230);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer229Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(229);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer228Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(228);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer227Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(227);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer226Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(226);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer225Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(225);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer224Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(224);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer223Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(223);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer222Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(222);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer221Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(221);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer220Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(220);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer219Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(219);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer218Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(218);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer217Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(217);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer216Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(216);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer215Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(215);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer214Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(214);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer213Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(213);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer212Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(212);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer211Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(211);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer210Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(210);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer209Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(209);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer208Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(208);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer207Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(207);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer206Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(206);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer205Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(205);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer204Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(204);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer203Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(203);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer202Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(202);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer201Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(201);

  /// <summary>
  /// Declaration order does not matter to readers: Integer200Atom is built from its own literal
  /// argument and does not depend on Integer201Atom, which is initialized just before it.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer200Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(200);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer199Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(199);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer198Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(198);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer197Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(197);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer196Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(196);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer195Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(195);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer194Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(194);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer193Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(193);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer192Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(192);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer191Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(191);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer190Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(190);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer189Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(189);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer188Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(188);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer187Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(187);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer186Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(186);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer185Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(185);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer184Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(184);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer183Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(183);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer182Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(182);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer181Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(181);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer180Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(180);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer179Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(179);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer178Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(178);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer177Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(177);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer176Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(176);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer175Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(175);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer174Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(174);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer173Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(173);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer172Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(172);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer171Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(171);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer170Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(170);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer169Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(169);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer168Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(168);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer167Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(167);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer166Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(166);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer165Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(165);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer164Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(164);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer163Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(163);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer162Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(162);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer161Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(161);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer160Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(160);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer159Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(159);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer158Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(158);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer157Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(157);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer156Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(156);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer155Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(155);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer154Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(154);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer153Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(153);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer152Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(152);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer151Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(151);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer150Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(150);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer149Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(149);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer148Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(148);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer147Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(147);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer146Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(146);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer145Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(145);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer144Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(144);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer143Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(143);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer142Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(142);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer141Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(141);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer140Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(140);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer139Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(139);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer138Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(138);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer137Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(137);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer136Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(136);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer135Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(135);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer134Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(134);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer133Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(133);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer132Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(132);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer131Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(131);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer130Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(130);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer129Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(129);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer128Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(128);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer127Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(127);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer126Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(126);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer125Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(125);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer124Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(124);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer123Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(123);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer122Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(122);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer121Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(121);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer120Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(120);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer119Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(119);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer118Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(118);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer117Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(117);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer116Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(116);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer115Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(115);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer114Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(114);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer113Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(113);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer112Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(112);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer111Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(111);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer110Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(110);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer109Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(109);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer108Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(108);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer107Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(107);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer106Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(106);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer105Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(105);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer104Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(104);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer103Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(103);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer102Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(102);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer101Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(101);

  /// <summary>
  /// Integer100Atom follows the same pattern as the rest of the dense run: the name number and the
  /// constructor argument are equal, and each line is one less than the line before.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer100Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer99Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer98Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(98);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer97Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(97);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer96Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(96);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer95Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(95);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer94Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(94);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer93Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(93);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer92Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(92);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer91Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(91);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer90Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(90);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer89Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(89);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer88Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(88);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer87Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(87);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer86Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(86);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer85Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(85);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer84Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(84);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer83Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(83);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer82Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(82);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer81Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(81);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer80Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(80);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer79Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(79);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer78Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(78);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer77Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(77);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer76Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(76);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer75Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(75);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer74Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(74);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer73Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(73);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer72Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(72);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer71Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(71);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer70Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(70);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer69Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(69);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer68Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(68);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer67Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(67);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer66Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(66);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer65Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(65);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(64);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer63Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(63);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer62Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(62);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer61Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(61);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer60Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(60);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer59Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(59);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer58Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(58);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer57Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(57);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer56Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(56);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer55Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(55);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer54Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(54);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer53Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(53);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer52Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(52);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer51Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(51);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer50Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(50);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer49Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(49);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer48Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(48);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer47Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(47);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer46Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(46);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer45Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(45);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer44Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(44);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer43Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(43);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer42Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(42);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer41Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(41);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer40Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(40);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer39Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(39);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer38Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(38);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer37Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(37);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer36Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(36);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer35Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(35);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer34Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(34);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer33Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(33);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(32);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer31Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(31);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer30Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(30);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer29Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(29);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer28Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(28);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer27Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(27);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer26Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(26);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer25Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(25);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer24Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(24);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer23Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(23);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer22Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(22);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer21Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(21);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer20Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(20);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer19Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(19);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer18Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(18);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer17Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer15Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer14Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer13Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer12Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer11Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11);

  /// <summary>
  /// Single- and double-digit values are plain members of the same descending run. There is no
  /// separate block for small numbers.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer10Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer9Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer6Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer5Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer4Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer3Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer2Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer1Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);

  /// <summary>
  /// Integer0Atom is the lowest integer field. No negative value has a shared atom here.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Integer0Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);

  /// <summary>
  /// EmptyStringAtom is the only StringAtom in the class. It is built once, when the type is
  /// initialized, and shared by every reader of the field.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

  /// <summary>
  /// The Compound slots start as null and stay null until other code assigns them. A read before
  /// that assignment returns null, so callers must check before using the value. Unlike the atoms
  /// above, these initializers build nothing.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6774 = null;

  /// <summary>
  /// The slots come in pairs: a lower-numbered slot followed by one whose number is 9995 higher.
  /// For example, 6774 + 9995 = 16769, and 6762 + 9995 = 16757 for the next pair.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16769 = null;

  /// <summary>
  /// From 6774 downward the lower slot numbers step down by 12 and then 10 in turn: 6774, 6762,
  /// 6752, 6740, 6730. The upper numbers follow the same steps: 16769, 16757, 16747, 16735.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6762 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16757 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6752 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16747 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6740 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16735 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6730 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16725 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6718 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16713 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6708 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16703 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6696 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16691 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6686 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16681 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6674 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16669 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6664 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16659 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6652 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16647 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6642 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16637 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6630 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16625 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6620 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16615 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6608 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16603 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6598 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16593 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6586 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16581 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6576 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16571 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6564 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16559 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6554 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16549 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6542 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16537 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6532 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16527 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6520 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16515 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6510 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16505 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6498 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16493 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6488 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16483 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6476 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16471 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6466 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16461 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6454 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16449 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6444 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16439 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6432 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16427 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6422 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16417 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6410 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16405 = null;

  /// <summary>
  /// These slots are shared across threads with no synchronization. A reference assignment is
  /// atomic, so a reader racing a writer sees either the old value (possibly null) or the new
  /// Compound. Callers that fill slots on first use must coordinate so that two threads do not each
  /// build and store their own.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6400 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16395 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6388 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16383 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6378 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16373 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6366 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16361 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6356 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16351 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6344 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16339 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6334 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16329 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6322 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16317 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6312 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16307 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6300 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16295 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6290 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16285 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6278 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16273 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6268 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16263 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6256 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16251 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6246 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16241 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6234 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16229 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6224 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16219 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6212 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16207 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6202 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16197 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6190 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16185 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6180 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16175 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6168 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16163 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6158 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16153 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6146 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16141 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6136 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16131 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6124 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16119 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6114 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16109 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6102 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16097 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6092 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16087 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6080 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16075 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6070 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16065 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6058 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16053 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6048 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16043 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6036 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16031 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6026 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16021 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6014 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16009 = null;

  /// <summary>
  /// Here the lower numbers cross from the 6000s into the 5000s. The step after 6004 is 12, giving
  /// 5992 two declarations later.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6004 = null;

  /// <summary>
  /// CompoundSlot15999 pairs with CompoundSlot6004 just above (6004 + 9995 = 15999). It is the
  /// first upper slot below 16000.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15999 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5992 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15987 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5982 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15977 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5970 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15965 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5960 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15955 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5948 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15943 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5938 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15933 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5926 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15921 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5916 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15911 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5904 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15899 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5894 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15889 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5882 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15877 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5872 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15867 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5860 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15855 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5850 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15845 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5838 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15833 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5828 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15823 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5816 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15811 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5806 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15801 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5794 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15789 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5784 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15779 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5772 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15767 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5762 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15757 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5750 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15745 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5740 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15735 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5728 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15723 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5718 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15713 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5706 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15701 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5696 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15691 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5684 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15679 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5674 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15669 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5662 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15657 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5652 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15647 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5640 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15635 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5630 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15625 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5618 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15613 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5608 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15603 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5596 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15591 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5586 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15581 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5574 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15569 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5564 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15559 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5552 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15547 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5542 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15537 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5530 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15525 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5520 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15515 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5508 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15503 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5498 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15493 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5486 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15481 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5476 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15471 = null;

  /// <summary>
  /// A slot holds at most one Compound. Assigning again silently overwrites the earlier value, and
  /// assigning null returns the slot to its starting state.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5464 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15459 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5454 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15449 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5442 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15437 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5432 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15427 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5420 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15415 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5410 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15405 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5398 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15393 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5388 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15383 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5376 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15371 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5366 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15361 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5354 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15349 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5344 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15339 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5332 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15327 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5322 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15317 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5310 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15305 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5300 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15295 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5288 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15283 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5278 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15273 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5266 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15261 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5256 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15251 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5244 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15239 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5234 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15229 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5222 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15217 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5212 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15207 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5200 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15195 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5190 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15185 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5178 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15173 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5168 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15163 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5156 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15151 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5146 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15141 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5134 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15129 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5124 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15119 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5112 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15107 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5102 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15097 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5090 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15085 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5080 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15075 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5068 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15063 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5058 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15053 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5046 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15041 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5036 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15031 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5024 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15019 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5014 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15009 = null;

  /// <summary>
  /// The lower numbers cross from the 5000s into the 4000s around here. The 12-and-10 steps
  /// continue: 5014, 5002, 4992.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5002 = null;

  /// <summary>
  /// CompoundSlot14997 pairs with CompoundSlot5002 (5002 + 9995 = 14997). It is the first upper
  /// slot below 15000.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14997 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4992 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14987 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4980 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14975 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4970 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14965 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4958 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14953 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4948 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14943 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4936 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14931 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4926 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14921 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4914 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14909 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4904 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14899 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4892 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14887 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4882 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14877 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4870 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14865 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4860 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14855 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4848 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14843 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4838 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14833 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4826 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14821 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4816 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14811 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4804 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14799 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4794 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14789 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4782 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14777 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4772 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14767 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4760 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14755 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4750 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14745 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4738 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14733 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4728 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14723 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4716 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14711 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4706 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14701 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4694 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14689 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4684 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14679 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4672 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14667 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4662 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14657 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4650 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14645 = null;

  /// <summary>
  /// Once a slot is assigned, its Compound is reachable from a static field, so the garbage
  /// collector keeps it alive until the slot is overwritten or the application domain unloads.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4640 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14635 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4628 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14623 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4618 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14613 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4606 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14601 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4596 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14591 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4584 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14579 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4574 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14569 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4562 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14557 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4552 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14547 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4540 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14535 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4530 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14525 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4518 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14513 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4508 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14503 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4496 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14491 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4486 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14481 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4474 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14469 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4464 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14459 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4452 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14447 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4442 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14437 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4430 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14425 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4420 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14415 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4408 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14403 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4398 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14393 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4386 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14381 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4376 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14371 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4364 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14359 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4354 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14349 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4342 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14337 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4332 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14327 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4320 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14315 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4310 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14305 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4298 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14293 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4288 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14283 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4276 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14271 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4266 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14261 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4254 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14249 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4244 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14239 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4232 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14227 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4222 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14217 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4210 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14205 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4200 = null;

  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14195 = null;

  /// <summary>
  /// CompoundSlot4188 and CompoundSlot14183 below form the last complete pair (4188 + 9995 =
  /// 14183).
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4188 = null;

  /// <summary>
  /// The upper slot numbers end at 14183, which is 12 below the previous upper slot, 14195.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14183 = null;

  /// <summary>
  /// CompoundSlot4178 is the last declaration. It is 10 below 4188, following the same step
  /// pattern, but no higher-numbered slot follows it, so code that walks the pairs must treat this
  /// one as standing alone.
  /// </summary>
  static public  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4178 = null;
}
}
