// The table the rules here read as ArgSlots, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	public partial class ArgSlots
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatSeparator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("concat-separator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatTerminator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("concat-terminator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeparatorValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("separator-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TailMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tail-marker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m26800 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m26800");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m26802 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m26802");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m27002 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m27002");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z126803 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z126803");
	}
}
