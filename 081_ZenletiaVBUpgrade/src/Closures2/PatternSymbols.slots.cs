// Slots the rules read from PatternSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures2
{
	partial class PatternSymbols
	{
		/// <summary>
		/// Each string atom is built with new and holds its field name as its text, so every slot
		/// is its own instance. A reference check against an atom built elsewhere from the same
		/// text is false. The matchers shown compare table atoms with equalp instead.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConstantResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SegmentLengthConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SegmentLengthConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3796 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m3796");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3798 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m3798");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3804 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m3804");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3806 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m3806");
		/// <summary>
		/// Like the slots above, these are public static and writable. They are created once, when
		/// the class's statics are initialized, not per rule or per match.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13797 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13797");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13799 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13799");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13803 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13803");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13805 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13805");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13807 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13807");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13823 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13823");
	}
}
