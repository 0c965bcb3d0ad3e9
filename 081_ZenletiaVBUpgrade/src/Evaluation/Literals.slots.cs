// Slots the rules read from Literals that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Evaluation
{
	partial class Literals
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14099 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14099");
	}
}
