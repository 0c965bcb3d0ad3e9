// Slots the rules read from ListCache that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Interpreter
{
	partial class ListCache
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdSymbolList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabLprintResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabLprintResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133079 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z133079");
	}
}
