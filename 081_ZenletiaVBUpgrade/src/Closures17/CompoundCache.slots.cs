// Slots the rules read from CompoundCache that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures17
{
	partial class CompoundCache
	{
		/// <summary>
		/// The Compound slots start null and stay null until something assigns them. A read before
		/// the first fill sees null. With the `field != null ? field : (field = ...)` pattern used
		/// in BuildProgram, the value is built once and reused afterwards.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m259688 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m259690 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m259734 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m259736 = null;
		/// <summary>
		/// Each string slot holds its own member name as text, so the text of m259814 is "m259814".
		/// Renaming the field without changing the string makes the two differ.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m259814 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m259814");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m259816 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m259816");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m259818 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m259818");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m259820 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m259820");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m259824 = null;
		/// <summary>
		/// The z string slots follow the same rule: the text of z1259687 is "z1259687". The field
		/// names alternate between string and Compound slots, and each keeps the type declared on
		/// its line.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259687 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1259687");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259689 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1259689");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259733 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1259733");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259735 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1259735");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259737 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1259737");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1259815 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1259817 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1259819 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1259821 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259823 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1259823");
	}
}
