// Slots the rules read from ScopeSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures4
{
	partial class ScopeSymbols
	{
		/// <summary>
		/// These five slots differ from the rest: the field name is PascalCase, while the symbol
		/// name is lower case with hyphens. For example, DefinitionType holds "definition-type". By
		/// the rule above, such a slot takes the value of the member another table declares under
		/// the same name. So the string must match that table's string, not this field's name.
		/// Renaming the field keeps the symbol, but changing the string yields a different one.
		/// Like every slot here, these are public static and not readonly. The static initializer
		/// sets them in textual order, and any later assignment replaces the value for every
		/// reader.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefinitionType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("definition-type");
		/// <summary>
		/// ScopeInfoManagerInstance and ScopeInfoManagerType share the prefix "scope-info-manager-"
		/// and differ only in the suffix. Swapping their strings would compile and silently
		/// exchange what the rules reading these two slots receive.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManagerInstance = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope-info-manager-instance");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManagerType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope-info-manager-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope-info-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StreamFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stream-function");
		/// <summary>
		/// From here each slot takes its own name as its string, m-prefixed first and then
		/// z-prefixed, each group in ascending numeric order. The field name and the string must
		/// stay identical. A mismatch raises no error but gives the slot another symbol, so rules
		/// reading it would see a value no other table shares.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160954 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160954");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160964 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160964");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160974 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160974");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160980 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160980");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160984 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160984");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160986 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160986");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160990 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160990");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160996 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m160996");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161002 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161002");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161028 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161028");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161044 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161044");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161054 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161054");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161070 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161070");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161074 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161074");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161078 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161078");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161090 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161090");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161104 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161104");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161108 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161108");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161112 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161112");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161134 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161134");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161136 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161136");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161154 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161154");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161156 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161156");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161166 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161166");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161170 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161170");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m161220 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m161220");
		/// <summary>
		/// The z-prefixed slots keep the same own-name rule. Their numbering does not interleave
		/// with the m-prefixed slots above, so a new slot goes into the group of its prefix, in
		/// numeric order, where a duplicate string shows up next to its twin.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1160963 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1160963");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1160967 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1160967");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1160973 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1160973");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1160981 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1160981");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1160997 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1160997");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161009 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161009");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161015 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161015");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161019 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161019");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161047 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161047");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161053 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161053");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161069 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161069");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161071 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161071");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161081 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161081");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161083 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161083");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161089 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161089");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161095 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161095");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161113 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161113");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161129 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161129");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161135 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161135");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161151 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161151");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1161273 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1161273");
	}
}
