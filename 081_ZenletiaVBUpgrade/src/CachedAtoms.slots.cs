// Slots the rules read from CachedAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade
{
	partial class CachedAtoms
	{
		/// <summary>
		/// Each StringAtom here is built with new, so every field holds its own instance even where
		/// two carry the same text. EwiMessageAtom and MappedAtom hold "EwiMessage" and "Mapped",
		/// not their field names; renaming either field leaves its text unchanged.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EwiMessageAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EwiMessage");
		/// <summary>
		/// A Compound slot stays null until some code assigns it. A reader that dereferences
		/// FirstIdArgs, SecondIdArgs or any other Compound field here before it is filled gets a
		/// NullReferenceException. Either test for null or make sure the assignment runs first.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstIdArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mapped");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondIdArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231368 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231368");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231406 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231406");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231410 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231416 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231420 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231420");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231424 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231526 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231716 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231716");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231732 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231732");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231760 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231760");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231778 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231782 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231782");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231810 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231810");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231832 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231832");
		/// <summary>
		/// The z1 string atoms take their field names as text, so z1231405 holds "z1231405".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231405 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231405");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231409 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231409");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231415 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231415");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231421 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231423 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231423");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231525 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231525");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231733 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231777 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231777");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231783 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231811 = null;
		/// <summary>
		/// ConstructorArg holds the text "ConstructorArg". ConstructorArgList and SecondIdArgList
		/// below start null like the other Compound caches. They are not readonly, so the code that
		/// fills them can assign them after type initialization.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstructorArg = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConstructorArg");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstructorArgList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondIdArgList = null;
	}
}
