/*
 * Keeps a shared pool of Kablok s-expression values: Compound references from z14091 to m44 that
 * start as null, then StringAtom values and two IntegerAtom values built from literals. Every
 * field is public and static, so an xxxxx object carries no state and its empty constructor does
 * no work. The atom initializers run once, in declaration order, during type initialization, and
 * all readers then share those instances. Nothing here assigns the Compound fields, so each reads
 * as null until other code stores a value. The literals spell SQL Server SMO, replication and
 * SQL-DMO names, .NET conversion calls and a few all-caps keywords.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_TupsfeQspdfevsf_drarovel {
	/// <summary>
	/// Marks xxxxx for runtime serialization. Static fields are not part of an object's serialized
	/// state, and this class has no instance fields, so a serialized xxxxx carries no field data.
	/// Deserializing one neither restores nor resets any Compound or atom field; the receiving
	/// process sees whatever its own copy of the type holds at that moment.
	/// </summary>
	[Serializable]
	public class xxxxx {
		/// <summary>
		/// Empty public parameterless constructor, equivalent to the one C# supplies when none is
		/// declared. It sets no static field. Those fields are set by their initializers, which the
		/// runtime runs before the first static field of xxxxx is read, whether or not an instance
		/// has been created.
		/// </summary>
		public xxxxx() {
		}
		/// <summary>
		/// The Compound fields run from z14091 here through m44, one per declaration. Compound
		/// accepts null, so it is a reference type and each field holds a reference, never a copy.
		/// The explicit null initializers give the default value anyway. Type initialization runs
		/// only once and finishes before any field is read, so these initializers can never
		/// overwrite a value that other code has already stored.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13989 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3988 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13983 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13927 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13925 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13923 = null;
		/// <summary>
		/// None of these fields is readonly, so any code that can see xxxxx can replace a value at
		/// any time. The last assignment wins, and every later reader in any part of the program
		/// sees the new reference. A field only goes back to its starting state if null is assigned
		/// to it explicitly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13871 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13865 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13863 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3768 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3762 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3760 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3756 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13755 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3754 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3716 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13715 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3706 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13627 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13607 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3594 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13593 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13551 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3550 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13545 = null;
		/// <summary>
		/// Adding readonly to these fields would turn any assignment made outside a static
		/// constructor of xxxxx into a compile error. That change is only possible if nothing
		/// outside this class writes them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3526 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3502 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13501 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13461 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3430 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3400 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13395 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3388 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3386 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3384 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3344 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13339 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3334 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3328 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13315 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3000 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2984 = null;
		/// <summary>
		/// Worked case: if nothing has assigned z12967, reading it yields null. Calling any member
		/// on that null reference throws NullReferenceException at the caller, not here. Code that
		/// may run before a value is stored has to test the field against null first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12967 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12949 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12931 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2914 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2886 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12881 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2880 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2876 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12839 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2826 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12817 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2808 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12803 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12799 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12777 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2758 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12743 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2734 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2718 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2716 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2714 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2710 = null;
		/// <summary>
		/// These are public fields, not properties. Turning one into a property later changes how
		/// compiled callers reference it, so assemblies built against the field must be recompiled.
		/// Renaming a field breaks every caller that uses the old name. A lookup that finds a field
		/// through reflection by its name string fails at run time rather than at compile time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12709 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12707 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12705 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2652 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12481 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2464 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12447 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2430 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12411 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2394 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12389 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2370 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2346 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12341 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2318 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2314 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12287 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2282 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12101 = null;
		/// <summary>
		/// Every Compound declaration carries the same null value and none refers to another field.
		/// Reordering, splitting or regrouping these declarations therefore changes nothing at run
		/// time. Declaration order matters only where an initializer does work, as the atom
		/// initializers further down do.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072 = null;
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
		/// <summary>
		/// A field holds one reference that every reader shares. Any change made to the object
		/// reached through m1746 is seen by all readers at once, because no reader gets a copy of
		/// its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1734 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1728 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11697 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1694 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1688 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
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
		/// <summary>
		/// Because the fields are static, a test that assigns one leaves that value in place for
		/// every later test in the same application domain. The field keeps the value unless the
		/// test puts null back afterwards.
		/// </summary>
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
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
		/// <summary>
		/// Names differ only by a prefix letter and digits. A slip such as writing z1983 for z1993,
		/// both declared here as Compound, still compiles and silently reads or writes the other
		/// field. The compiler cannot catch it because every Compound field has the same type.
		/// </summary>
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
		/// <summary>
		/// Assigning one field from another, for example m718 = m708, makes both names refer to the
		/// same Compound object; no copy is taken. Setting one of them back to null afterwards
		/// leaves the other still holding the object.
		/// </summary>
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
		/// <summary>
		/// Reading any of these fields starts xxxxx's type initialization if it has not happened
		/// yet, and that builds every atom field below as well. The first access to a Compound
		/// field therefore also pays for constructing all the StringAtom and IntegerAtom objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1575 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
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
		/// <summary>
		/// A static field keeps its object reachable for the lifetime of the application domain.
		/// Any Compound stored here is not garbage-collected until the field is set to null or
		/// replaced, and storing large trees in many of these fields keeps all of them alive
		/// together.
		/// </summary>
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
		/// <summary>
		/// Each field belongs to the type, not to an instance, so there is one storage slot per
		/// name in each application domain. Separate application domains each get their own set of
		/// these fields, starting from null.
		/// </summary>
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
		/// m44 is the last Compound field. From here on the fields are atoms built from literals
		/// instead of being left null, so each initializer creates an object when the type is
		/// initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;
		/// <summary>
		/// The atom fields start here. Each initializer calls a StringAtom constructor, or in two
		/// cases an IntegerAtom constructor, exactly once during type initialization, in
		/// declaration order from z14083 down to m6. If any of these constructors threw, type
		/// initialization would fail. Every later access to any static field of xxxxx, Compound
		/// fields included, would then throw TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StoredProcedure");
		/// <summary>
		/// Like the Compound fields, these fields are writable. Replacing z14051 with another
		/// StringAtom affects every later reader, and the literal is only the starting value, not a
		/// guarantee of what the field holds later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SqlServer.Management.Smo.StoredProcedure");
		/// <summary>
		/// A fully qualified SMO type name like this one splits at its last dot into namespace and
		/// type: Microsoft.SqlServer.Management.Smo and Database. The text is stored exactly as
		/// written, so casing and every dot are part of the value that readers receive.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14041 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SqlServer.Management.Smo.StoredProcedureCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13987 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.UserCollection");
		/// <summary>
		/// Bare member names such as User, Role and HasDBAccess sit near the full type names. A
		/// bare name carries no namespace, so User here and Microsoft.SqlServer.Management.Smo.User
		/// a few fields down are different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3974 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("User");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Role");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasDBAccess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.User");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13883 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseDestinationTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseCollation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceTranslateChar");
		/// <summary>
		/// The SQLDMO_ names are upper case with underscores and sit beside mixed-case property
		/// names: SQLDMO_SCRIPT_TYPE next to ScriptType, and SQLDMO_SCRIPT2_TYPE next to
		/// Script2Type. String.Equals without a comparer is ordinal and case-sensitive. Under it,
		/// SQLDMO_SCRIPT_TYPE and sqldmo_script_type would not be equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SCRIPT_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScriptType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SCRIPT2_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Script2Type");
		/// <summary>
		/// The Include, Destination and Copy names down to CopyAllDefaults are declared before the
		/// Transfer type name that follows them in z13759. Declaration order has no bearing on
		/// which strings exist, because each initializer stands alone and none reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IncludeUsers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IncludeLogins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IncludeDependencies");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IncludeDB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDestinationObjectsFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationLoginSecure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationPassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationLogin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13815 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopySchema");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllViews");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13803 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllUserDefinedDataTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllTriggers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllTables");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13791 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllStoredProcedures");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllRules");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3780 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllFunctions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyAllDefaults");
		/// <summary>
		/// The prefix Microsoft.SqlServer.Management.Smo plus its trailing dot is 35 characters.
		/// This 43-character literal therefore gives Transfer from Substring(35). The same offset
		/// yields the simple name from any other literal in the Smo namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Transfer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogFiles");
		/// <summary>
		/// View2 and View are separate literals, and the 2 is part of the text. An equality test
		/// for View never matches View2, but a StartsWith("View") test matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("View2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextBody");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("View");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.View");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ViewCollection");
		/// <summary>
		/// Collection type names such as this TableCollection, ViewCollection and UserCollection
		/// differ from their element type names only by the Collection suffix. An
		/// EndsWith("Collection") test tells them apart: Microsoft.SqlServer.Management.Smo.Table
		/// fails it, and Microsoft.SqlServer.Management.Smo.TableCollection passes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.TableCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indexes");
		/// <summary>
		/// Plural names such as Columns and Indexes are separate strings from the singular Column
		/// and Index forms held elsewhere in the class. Each field carries exactly one spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3394 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerRole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerRoleCollection");
		/// <summary>
		/// SQLServer2 here and SQLServer further down differ only by the trailing digit. SQLServer
		/// is a prefix of SQLServer2, so a prefix test would match both, while exact equality keeps
		/// them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLServer2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstanceName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13057 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadErrorLog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PingSQLServerVersion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KillProcess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13019 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteWithResults");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteInmediate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12999 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumProcesses");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumServerAttributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumLocks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumErrorLogs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumDirectories");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12913 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_MEDIA_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumAvailableMedia");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12885 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisConnect");
		/// <summary>
		/// ServerConnection lives under Microsoft.SqlServer.Management.Common, not under Smo like
		/// most of the type names here. Stripping the last segment from this literal gives
		/// Microsoft.SqlServer.Management.Common.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Common.ServerConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempConnection");
		/// <summary>
		/// Version.ToString, Version.Major and Version.Minor are dotted paths without parentheses,
		/// whereas GetColumns().Count further down includes them. Splitting Version.ToString at the
		/// dot gives Version and ToString, and m2836 holds Version on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version.ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VersionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version.Major");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version.Minor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Registry");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ServerRoles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Roles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeOut");
		/// <summary>
		/// ConnectionContext.LoginSecure and the LoginSecure below it share a final segment. Taking
		/// the text after the last dot of m2776 yields exactly the string in z12775, while a
		/// whole-string comparison keeps the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionContext.LoginSecure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12775 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginSecure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12755 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Login");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Databases");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Server");
		/// <summary>
		/// Three simple assembly names follow here: Microsoft.SqlServer.ConnectionInfo,
		/// Microsoft.SqlServer.SmoExtended and Microsoft.SqlServer.Smo. Two more,
		/// Microsoft.SqlServer.SqlEnum and Microsoft.SqlServer.Rmo, appear further down. None has a
		/// version, culture, public key token or .dll ending, so each is a bare simple name rather
		/// than a full assembly identity or a file name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.ConnectionInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.SmoExtended");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2704 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Smo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackupDirectory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDataRoot");
		/// <summary>
		/// Tables.Count joins the text of z12313 (Tables) and m836 (Count) with a dot, but it is
		/// one string. Under exact matching, a search for Tables finds z12313 and not this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToDateTime");
		/// <summary>
		/// System.DBNull.Value is the single instance that stands for a database null.
		/// Convert.IsDBNull, named in z12391, returns true only for that value. A plain null
		/// reference is not DBNull, so Convert.IsDBNull(null) returns false.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DBNull.Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2410 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToDouble");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToBoolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.IsDBNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRecordSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
		/// <summary>
		/// The L suffix makes 1L a 64-bit long literal. Like every initializer in the class, this
		/// one refers to no other field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		/// <summary>
		/// This is the second IntegerAtom, built from 0L. With m2344 the class has two numeric
		/// atoms, holding 0 and 1; every other atom field is a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		/// <summary>
		/// GetColumns().Count is the only literal here with parentheses. Splitting it at the dot
		/// yields GetColumns() and Count, so the parentheses stay with the first segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumns().Count");
		/// <summary>
		/// SPECIALCONSTRUCTOR is all upper case with no dots or underscores, like TYPEMAPS,
		/// INHERITANCE, CLASSNOTSUPPORTED and ACTIVEXTOINTRINSIC elsewhere in the class. That shape
		/// sets these keywords apart from the dotted mixed-case type and member names and from the
		/// SQLDMO_ names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameList");
		/// <summary>
		/// This is the full name of the .NET StringCollection class. Its namespace is
		/// System.Collections.Specialized rather than System.Collections, and stripping the last
		/// segment from this literal gives exactly that namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Specialized.StringCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangePassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2106 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListMembers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_LOGIN_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logintype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Language");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12087 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSystemObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2082 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("denyWindowsLogin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Login");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LogFile");
		/// <summary>
		/// Agent types carry one more namespace segment than the core SMO types. This literal
		/// splits into Microsoft.SqlServer.Management.Smo.Agent and JobStepCollection, so code that
		/// assumes the namespace is exactly Microsoft.SqlServer.Management.Smo does not match these
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnSuccessAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_JOBSTEPACTION_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnFailAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1846 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseNameUserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Command");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");
		/// <summary>
		/// Microsoft.SqlServer.SqlEnum is another simple assembly name, declared beside the Agent
		/// JobStep type rather than with the other assembly names. Where a literal is declared has
		/// no effect on its value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.SqlEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopMonitor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMonitor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SVCSTATUS_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Jobs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQUENCY_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQSUB_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencySubDay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQRELATIVE_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRelativeInterval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1722 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRecurrenceFactor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyInterval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1710 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11701 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndDate");
		/// <summary>
		/// ReplicationAgentSchedule is in the Microsoft.SqlServer.Replication namespace, and the
		/// next literal is the simple assembly name Microsoft.SqlServer.Rmo. The namespace and the
		/// assembly name differ here, so neither can be derived from the other by cutting the
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Rmo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Schedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoAlter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginAlter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyToTargetServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobStep");
		/// <summary>
		/// JobSteps.Add is a dotted path ending in Add, and m868 also holds Add on its own. As with
		/// Tables.Count, the combined string and the bare one are separate values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddStepToJob");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Job");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartStepID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedules");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Script");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecalculateSpaceUsage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLObjectList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexedColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_INDEX_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpaceUsed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillFactor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecoveryModel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecursiveTriggersEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMapMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsNullByDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoUpdateStatistics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoShrink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCreateStatistics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SHRINK_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shrink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PhysicalName");
		/// <summary>
		/// Near-identical names such as MaxSize and MaximumSize, FileName and PhysicalName, and
		/// Growth, FileGrowth and GrowthType are separate literals. None is derived from another,
		/// so changing one leaves its neighbours unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrowthType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Growth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGrowth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
		/// <summary>
		/// DbFile in z11005 and DBFiles here differ in the case of the b as well as the trailing s.
		/// Under ordinal comparison, DBFile and DbFile would not be equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBFiles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemById");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
		/// <summary>
		/// SQLDMO is also the leading text of every SQLDMO_ and SQLDMO-prefixed name in the class.
		/// A StartsWith("SQLDMO") test matches this field and all of those.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DRIDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericPrecision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
		/// <summary>
		/// This DataType is the bare property name, while z1779 holds the full SMO type
		/// Microsoft.SqlServer.Management.Smo.DataType. The two share a last segment, so comparing
		/// only the text after the last dot treats them alike.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable");
		/// <summary>
		/// _VbControlExtender_Intrinsic is the only literal here that begins with an underscore.
		/// INHERITANCE beside it is another all-caps keyword, and both are plain text to this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");
		/// <summary>
		/// For RestoreActionType, the type name in z1707 is declared after its members. In these
		/// enum groups each member literal is the type literal plus a dot and the member name; for
		/// example, z1707 followed by .Files gives z1717.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
		/// <summary>
		/// Worked example for this group: z1681 is 51 characters long, so Substring(52) skips it
		/// and the dot. On z1687 that call yields Database, on z1697 it yields Log, and on m692 it
		/// yields Files.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
		/// <summary>
		/// StepCompletionAction comes from the Agent namespace, so its members carry the extra
		/// Agent segment. m650 followed by .GotoStep gives z1661, and followed by .QuitWithSuccess
		/// gives z1671.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
		/// <summary>
		/// ScheduleFrequencyType, ScheduleFrequencySubDay and ScheduleRelativeIntervals belong to
		/// Microsoft.SqlServer.Replication, not to Smo. Their shared prefix with its trailing dot
		/// is 32 characters, so Substring(32) of z1599 gives ScheduleFrequencyType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
		/// <summary>
		/// The ordinal member names are declared in no numeric order. Reading down from Valid, the
		/// members run Unknown, Third, Second, Last, Fourth and First. Nothing in the class orders
		/// them, so any ordering has to come from whoever reads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
		/// <summary>
		/// Offline is a prefix of OfflinePending, and Online of OnlinePending, so only exact
		/// comparison tells these members apart. The three SQLDMOSvc_ names that follow carry no
		/// SMO prefix and sit between the members and the type name in z1481.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
		/// <summary>
		/// The SQLDMOJobOutcome_ names share the 17-character prefix SQLDMOJobOutcome_.
		/// Substring(17) yields the outcome word, for example Failed from m446 and InProgress from
		/// z1459.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// The SQLDMO_DType names share the 12-character prefix SQLDMO_DType. Substring(12) gives
		/// the type word, for example Varchar from m436 and Int4 from m384. Plain type words such
		/// as Decimal, int, double, single, DateTime, string, Boolean and Long are interleaved
		/// among them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");
		/// <summary>
		/// The interleaved type words mix casing. Decimal, DateTime, Boolean and Long are
		/// capitalised, while int, double, single and string are lower case. Each is stored exactly
		/// as typed, so ordinal comparison keeps Long and long distinct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");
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
		/// typeof here and System.Type in m300 are plain text. Nothing in this class evaluates
		/// them, and the C# typeof operator has nothing to do with a string field that holds that
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		/// <summary>
		/// The SQLDMOIndex_ names share the 12-character prefix SQLDMOIndex_. Substring(12) of
		/// z1295 gives Valid, and of m250 gives DRIUniqueKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");
		/// <summary>
		/// IndexType has two member literals here, NonClusteredIndex and ClusteredIndex.
		/// ClusteredIndex is a suffix of NonClusteredIndex, so EndsWith("ClusteredIndex") matches
		/// both, while equality on the member part does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
		/// <summary>
		/// Each MediaTypes member literal (Tape, SharedFixedDisk, Floppy, FixedDisk, CDRom and All)
		/// appends one segment to m188. FixedDisk is a suffix of SharedFixedDisk, another pair that
		/// only exact comparison separates.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
		/// <summary>
		/// SQLDMORECOVERY_Unknown does not start with the SMO prefix, unlike the RecoveryModel
		/// members Simple, Full and BulkLogged that follow it. m162 is 48 characters long, so m178,
		/// which is m162 plus a dot plus Simple, is 55 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
		/// <summary>
		/// ShrinkMethod has four member literals here: TruncateOnly, NoTruncate, EmptyFile and
		/// Default. Truncate appears inside both TruncateOnly and NoTruncate, so
		/// Contains("Truncate") matches both even though the full strings differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
		/// <summary>
		/// FileGrowthType has two member literals here, Percent and None, and SQLDMOGrowth_MB sits
		/// between them and the type name in z1115. SQLDMOGrowth_MB has no dot, so a split on the
		/// last dot returns it whole.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
		/// <summary>
		/// The LoginType members are WindowsGroup, WindowsUser and SqlLogin. After splitting at the
		/// last dot, StartsWith("Windows") picks the first two and not SqlLogin.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
		/// <summary>
		/// The DatabaseStatus members are Suspect, Standby, Offline, Normal, Restoring,
		/// Inaccessible and EmergencyMode, with SQLDMODBStat_All and TYPEMAPS declared before the
		/// type name in z143. Offline is also a ServerStatus member, but the two full strings
		/// differ in their type segment, so they never compare equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
		/// <summary>
		/// ACTIVEXTOINTRINSIC is another all-caps keyword with no dots or underscores. Like every
		/// atom here, it is built once at type initialization and shared by every reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
