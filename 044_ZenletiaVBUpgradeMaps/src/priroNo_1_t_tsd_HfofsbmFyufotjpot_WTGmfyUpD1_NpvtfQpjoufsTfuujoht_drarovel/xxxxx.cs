/*
 * Creates a fixed set of public static S-expression atoms when the type initializes, and declares
 * a larger set of public static Compound slots that start null. The atoms carry literal text:
 * qualified names of System.Windows.Forms, System.Drawing, System.Collections and
 * C1.Win.C1FlexGrid types and enum members, bare flex-prefixed names, primitive type names, typeof
 * and GetType, some upper-case words, two integers and two Rule didn't match messages. There are
 * no methods, and all state is static and writable by any code. Initializers run once, top to
 * bottom, before the first static field is read, while Compound slots stay null until something
 * assigns them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using System.Collections.Generic;

namespace  Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel
{
    /// <summary>
    /// Serializable affects instances only, and this class has no instance fields, so a serialized
    /// instance carries no data. The static atoms and Compound slots are never written to or read
    /// from a serialization stream. In a new process they come back only from the initializers
    /// below, so any value assigned to a Compound slot at run time is gone and must be assigned
    /// again.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
		/// <summary>
		/// Every Compound field from here to the Atoms marker is initialized to null, which is the
		/// default a static reference field gets anyway, so the explicit null changes nothing. The
		/// fields are public and not readonly, so any code can assign or clear them at any time.
		/// Reading one before it is assigned returns null, and calling a member on that result
		/// throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1710 = null ;
		/// <summary>
		/// Fields in this block differ only in their m or z prefix and numeric suffix. A one-digit
		/// slip, such as writing z11695 where z11685 was meant, still compiles because both exist,
		/// and it quietly binds to another slot. Check each reference against the exact field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11703 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11695 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1690 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11685 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1680 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11675 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1670 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11665 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1660 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11655 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1650 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11645 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1640 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11635 = null ;
		/// <summary>
		/// z11629, z11627 and z11625 sit together with suffixes two apart, the same spacing seen in
		/// many neighbouring names such as z1981, z1979 and z1977. Nothing in this class ties a
		/// field's value to its name, so a rename breaks only code that refers to the field by
		/// name, including reflection lookups by field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11627 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11625 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1586 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11509 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11453 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11437 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1432 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1424 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1422 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11417 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11409 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1404 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1396 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1394 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11387 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11385 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11341 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11337 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1326 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1324 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11279 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1264 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11259 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1254 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11205 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1200 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11195 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11185 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1180 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1174 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1172 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11131 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1126 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1116 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11111 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1106 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1096 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11091 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1080 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1078 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11037 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1032 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1022 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1002 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1997 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1987 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1979 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1977 = null ;
		/// <summary>
		/// Because these slots are static, one write replaces the value for every reader in the
		/// same application domain. The class keeps no per-instance copy and takes no lock around
		/// reads or writes, so callers that assign from several threads have to order those writes
		/// themselves.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1933 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1923 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1917 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1915 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1863 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1861 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m812 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1689 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m650 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1645 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m640 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m634 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m632 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m630 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m504 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m440 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m424 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m420 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1371 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null ;
		/// <summary>
		/// Last Compound slot. Unlike the atom fields that follow, none of these slots receives an
		/// object during type initialization. The atoms are therefore ready as soon as the type is
		/// touched, while these slots hold something only after later assignment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null ;

		// Atoms
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		/// <summary>
		/// Each StringAtom is built from a string literal alone and reads no other field, so no
		/// atom's value depends on declaration order. Moving a line changes only the order in which
		/// the constructors run during type initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Hand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
		/// <summary>
		/// Spellings follow the member names of the Cursors class exactly, including inner capitals
		/// as in WaitCursor and UpArrow. A change in casing yields a different string value under
		/// ordinal comparison, so keep each literal the same character for character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1684 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
		/// <summary>
		/// SizeWE, SizeNWSE, SizeNS and SizeNESW differ only in their direction letters, and
		/// SizeAll follows them. Edit them one at a time. Swapping two texts leaves the set looking
		/// complete, but each field then carries the other's direction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1674 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1654 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
		/// <summary>
		/// Arrow closes the run of named cursor members before the second Default atom. From z11709
		/// to m1634 the run holds fifteen atoms but fourteen distinct texts, because Default
		/// appears twice.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
		/// <summary>
		/// The Cursors group holds two separate atoms for System.Windows.Forms.Cursors.Default.
		/// They are distinct objects, each used for its own setting. Merging them would make
		/// those settings share one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1634 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		/// <summary>
		/// m1624 names the type System.Windows.Forms.Cursor, the singular class that the Cursors
		/// properties return, and not one of its members. Its text has no member segment after the
		/// type name, which is how the bare type atoms in the groups below are written too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1624 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
		/// <summary>
		/// From here the texts change from qualified names to bare names. flexMCTrimNoCase,
		/// flexMCNoCase, flexMCExact and MergeCompareSettings carry no namespace or type prefix,
		/// so, unlike the qualified entries, their text does not say which type they belong to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexMCTrimNoCase");
		/// <summary>
		/// z11579 and z11547 each hold a whole diagnostic message: a run of dashes, the phrase Rule
		/// didn't match, then a qualified name ending in flexMCNoCase or flexMCExact. Within this
		/// class the wording lives only in these two initializers. An edit here changes the text
		/// for everything that prints or compares these atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
		/// <summary>
		/// z11575 names System.Collections.CaseInsensitiveComparer, a framework class that
		/// implements the IComparer interface named by m1506. Both are stored as text only, so no
		/// comparer object is created here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.CaseInsensitiveComparer");
		/// <summary>
		/// m1554 holds flexMCNoCase without any prefix, while the message in z11579 spells the same
		/// member after a dotted qualifier. The two texts differ, so a plain string match of one
		/// against the other fails; only a search for a substring or last segment would connect
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1554 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexMCNoCase");
		/// <summary>
		/// z11553 and m1516 are the only IntegerAtom fields in the class, and every other atom is a
		/// StringAtom. z11553 holds the number 1, so code that checks the atom kind or reads a
		/// numeric value gets an integer, not the one-character text 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
		/// <summary>
		/// MergeCompareSettings appears here as its own bare atom and again inside both message
		/// texts, after a prefixed qualifier. Editing this atom leaves the messages unchanged, and
		/// the reverse holds as well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MergeCompareSettings");
		/// <summary>
		/// z11517 holds flexMCExact with no prefix. With m1554 and z11585 it makes three flexMC
		/// names in this group. Only flexMCNoCase and flexMCExact also appear inside a message
		/// text, and flexMCTrimNoCase has no message atom here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexMCExact");
		/// <summary>
		/// m1516 holds the number 0 and sits right after flexMCExact, just as z11553 with 1 sits
		/// right after the flexMCNoCase atom. Its kind is IntegerAtom, so it is not equal to any
		/// string atom, the empty one included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		/// <summary>
		/// m1506 names System.Collections.IComparer as text. This is the non-generic interface
		/// whose Compare method takes two objects and returns a negative, zero or positive int.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.IComparer");
		/// <summary>
		/// The next ten atoms hold type names in mixed spellings. The lower-case C# keywords are
		/// object, string, short and int. The capitalised names are Single, Integer, Double,
		/// DateTime, Decimal and Boolean. The casing is part of each text, so object and Object
		/// would be different values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		/// <summary>
		/// Single is the framework name of the 32-bit floating-point type that C# spells float.
		/// Only the capitalised spelling is present as an atom in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		/// <summary>
		/// Integer is the Visual Basic keyword and int the C# keyword for the same 32-bit type. The
		/// text Integer equals z11421 and the text int equals z11423, yet the two atoms share no
		/// object or value, so anything keyed on one spelling does not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
		/// <summary>
		/// z11395 and z11393 hold the words typeof and GetType: the C# operator and the
		/// System.Object method, both of which yield a System.Type. m1384 holds the name of that
		/// type next. All three are plain text, and none is a reflection object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		/// <summary>
		/// These three BorderStyleEnum members, XpThemes, Light3D and FixedSingle, are split from
		/// the rest of their enum. None, Fixed3D and the bare type name sit much lower, at m188,
		/// z1183 and z1173. When editing one enum's atoms, search the whole class for its type
		/// path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		/// <summary>
		/// flexOutlineBarSymbolsLeaf is a bare flex-prefixed name placed just before the
		/// TreeStyleFlags members, in the same unqualified style as the flexMC names above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexOutlineBarSymbolsLeaf");
		/// <summary>
		/// Six qualified TreeStyleFlags members follow: Symbols, Simple, None, CompleteLeaf,
		/// Complete and SimpleLeaf. The Leaf forms extend their base names, so a prefix or
		/// StartsWith match on Complete or Simple would also accept CompleteLeaf or SimpleLeaf.
		/// Exact comparison keeps them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11263 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
		/// <summary>
		/// z11243 is the bare TreeStyleFlags type name. It has no trailing member segment, so it
		/// equals none of the six member texts above, even though each of them begins with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
		/// <summary>
		/// CheckEnum has six member atoms. TSUnchecked, TSGrayed and TSChecked carry a TS prefix,
		/// and None, Checked and Unchecked do not. TSChecked and Checked are distinct texts and
		/// distinct atoms, so each has to be edited on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum");
		/// <summary>
		/// TextAlignEnum has ten member atoms. Each pairs a horizontal part (Left, Center, Right or
		/// General) with a vertical one (Top, Center or Bottom), and only GeneralCenter uses
		/// General. The bare type name follows at z11075.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		/// <summary>
		/// ImageAlignEnum has eleven member atoms: Tile and Stretch, which name no position, then
		/// the nine Left, Center and Right combinations with Top, Center and Bottom. Names such as
		/// RightBottom also occur under TextAlignEnum, and only the type segment keeps those texts
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m996 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m976 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		/// <summary>
		/// AllowFreezingEnum lists Both, Rows, Columns and None, then the bare type name at m912.
		/// Rows, Columns, Both and None recur as AllowResizingEnum members near the end of the
		/// class, where again only the type prefix separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		/// <summary>
		/// TextEffectEnum lists Raised, Inset and Flat, and m796 closes the group. Raised and Inset
		/// also end two FocusRectEnum texts further down, so a match on the last segment alone
		/// would mix up the two enums.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// KeyActionEnum has two member atoms here, None and MoveAcross, followed by its bare type
		/// name in m742.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		/// <summary>
		/// SubtotalPositionEnum lists BelowData and AboveData, then m688 with the bare type name.
		/// Both members end in Data, so only the first part of the last segment tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		/// <summary>
		/// ShowButtonsEnum lists WithFocus, WhenEditing and Always, and z1629 closes the group.
		/// WithFocus and Always also end HighLightEnum texts below, and only the enum segment of
		/// the qualified name separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		/// <summary>
		/// SelectionModeEnum lists ListBox, Default, Row and Column, then z1565. This Default
		/// shares only its last segment with the two Cursors.Default atoms at the top, and its full
		/// text differs from both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// ScrollBars comes from System.Windows.Forms, not from C1.Win.C1FlexGrid, even though it
		/// sits among the grid enums. Its four members Vertical, None, Horizontal and Both are
		/// followed by z1501 with the bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// AllowMergingEnum has seven member atoms: Spill, RestrictRows, RestrictCols, RestrictAll,
		/// None, Free and FixedOnly. z1419 follows them. The three Restrict forms share a stem, so
		/// only an exact match distinguishes them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// HighLightEnum keeps the capital L in its type name, and every text in the group repeats
		/// that spelling. Its three members WithFocus, Never and Always come before m360 with the
		/// bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// FocusRectEnum lists Solid, Raised, None, Light, Inset and Heavy, and m286 closes the
		/// group. Here, as in several other groups, the members run in reverse alphabetical order.
		/// No value depends on that order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// StringTrimming belongs to System.Drawing. This class lists only None, EllipsisPath and
		/// EllipsisCharacter for it, then z1227 with the bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// With these two, BorderStyleEnum has five member atoms in this class. Its type path runs
		/// through Util.BaseControls, deeper than the other C1.Win.C1FlexGrid enums. Copying the
		/// shorter prefix from a neighbouring group would produce a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// AutoSearchEnum lists None, FromTop and FromCursor, then m114. FromCursor shares a word
		/// with the Cursors atoms at the top, but its text begins with the C1.Win.C1FlexGrid
		/// prefix, so a comparison of full texts never confuses them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// AllowResizingEnum's members Rows, None, Columns, BothUniform and Both come next. Both is
		/// a prefix of BothUniform, so only a whole-string comparison keeps them apart. Three
		/// unrelated words sit between these members and the bare type name at m42.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// TYPEMAPS, _VbControlExtender_Intrinsic and INHERITANCE are plain StringAtom texts like
		/// the rest. This class gives them no special type, flag or grouping, so anything they
		/// stand for comes only from how other code compares their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// m42 holds the bare AllowResizingEnum type name. It comes after the three words above
		/// rather than right after its members, and its value does not depend on that position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		/// <summary>
		/// ACTIVEXTOINTRINSIC is the last non-empty text. Like TYPEMAPS and INHERITANCE it is
		/// written in capitals, and the casing is part of the string, so a lower-case spelling
		/// would be a different value under ordinal comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// m6 is the final initializer, so it is the last atom constructed during type
		/// initialization. Its text is empty, and it is the only atom here whose text is empty.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
