// Slots the rules read from CachedConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.ClosureRules2
{
	partial class CachedConstants
	{
		/// <summary>
		/// AddNamespaceToCutArgs and AddProjectReferenceArgs are Compound caches that start null.
		/// Each sits beside a StringAtom of a similar name, AddNamespaceToCutArgument and
		/// AddProjectReferenceArgument, whose text is its field name. Nothing in this declaration
		/// assigns the Args fields, so a reader must fill them or test for null before
		/// dereferencing.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddNamespaceToCutArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNamespaceToCutArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNamespaceToCutArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddProjectReferenceArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddProjectReferenceArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddProjectReferenceArgument");
		/// <summary>
		/// Each StringAtom is created with new, so every field is a distinct instance whose text
		/// equals its name, e.g. m256316 holds "m256316".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256316 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256316");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256318 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256318");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256334 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256334");
		/// <summary>
		/// m256336 and m256338 are the only Compound slots among the m fields and start null.
		/// Treating them as a StringAtom like their neighbours does not compile, and dereferencing
		/// them before assignment throws NullReferenceException.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256336 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256338 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256368 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256368");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256432 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256432");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256474 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256474");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256528 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256528");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256552 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256552");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256628 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256628");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256804 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256804");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256812 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m256812");
		/// <summary>
		/// The z1 fields are all StringAtom and none starts null; z1256107 holds "z1256107". A name
		/// already declared in another declaration of CachedConstants cannot be added here, since
		/// duplicate members in one partial class do not compile.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256107 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256107");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256119 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256119");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256129 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256129");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256139 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256139");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256149 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256149");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256159 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256159");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256335 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256335");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256337 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256337");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256369 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256369");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256407 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256407");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256463 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256463");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256497 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256497");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1256545 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1256545");
	}
}
