// Slots the rules read from MatchKeywords that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Bootstrap2
{
	partial class MatchKeywords
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m255340 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m255340");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m255364 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m255364");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255093 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1255093");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255349 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1255349");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255357 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1255357");
	}
}
