// Slots the rules read from RuleStrings that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.FileInitialization
{
	partial class RuleStrings
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecutionTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecutionTag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m255418 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m255418");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255419 = null;
	}
}
