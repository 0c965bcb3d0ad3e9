// Members the rules read from BasicKeywords that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures
{
	partial class BasicKeywords
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Input");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lock");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnlockKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unlock");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
	}
}
