// Members the rules read from RuleSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.FileInitialization
{
	partial class RuleSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rule-name");
	}
}
