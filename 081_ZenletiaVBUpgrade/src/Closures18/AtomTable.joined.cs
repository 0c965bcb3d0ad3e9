// Members the rules read from AtomTable that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures18
{
	partial class AtomTable
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTarget = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call->");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-kind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeName");
	}
}
