// Members the rules read from AtomConstants that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Rules
{
	partial class AtomConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		/// <summary>
		/// This is a different instance from MigrationConstants.EmptyString, even though both hold
		/// empty text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MEMBER");
		/// <summary>
		/// This is a StringAtom whose text is "nil", not the empty list Compound.nil. The two are
		/// different objects of different types.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NilAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nil");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("-");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Undefined = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("undefined");
		/// <summary>
		/// The symbol text keeps its leading ':' or '&amp;', so these names do not follow the field
		/// name the way the other symbols here do.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnknownType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":unknown-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
	}
}
