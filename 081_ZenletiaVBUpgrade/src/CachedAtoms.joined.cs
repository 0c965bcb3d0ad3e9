// Members the rules read from CachedAtoms that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade
{
	partial class CachedAtoms
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodNameAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MethodName");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeName");
	}
}
