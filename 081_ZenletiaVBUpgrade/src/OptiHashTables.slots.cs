// The table the rules here read as OptiHashTables, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
namespace Zenletia.VBUpgrade
{
	public partial class OptiHashTables
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeLibUtility = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-lib-utility");
	}
}
