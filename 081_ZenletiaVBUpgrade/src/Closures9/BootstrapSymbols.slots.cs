// The table the rules here read as BootstrapSymbols, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
namespace Zenletia.VBUpgrade.Closures9
{
	public partial class BootstrapSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EntrySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
	}
}
