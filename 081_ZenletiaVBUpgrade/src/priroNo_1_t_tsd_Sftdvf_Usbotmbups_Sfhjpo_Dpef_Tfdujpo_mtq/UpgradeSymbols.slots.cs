// Slots the rules read from UpgradeSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
	partial class UpgradeSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalStreamSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("additional-stream-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PendingCommentLinesSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pending-comment-lines-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateFieldCommentLinesSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-field-comment-lines-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-union-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1264275 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1264275");
	}
}
