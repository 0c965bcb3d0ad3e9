// Slots the rules read from MatchSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Bootstrap2
{
	partial class MatchSymbols
	{
		/// <summary>
		/// Every field here is filled from SymbolTable.getSymbol with text identical to its own
		/// name, so m255092 is looked up as "m255092". Renaming a field without its string changes
		/// which lookup the new name stands for. Static initializers in this declaration run top to
		/// bottom, but C# leaves the order between partial declarations of one class unspecified.
		/// So none of these initializers may read a field that another partial declaration of
		/// MatchSymbols sets.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255092 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255092");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255094 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255094");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255098 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255098");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255104 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255104");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255108 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255108");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255116 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255116");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255122 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255122");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255174 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255174");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255176 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255176");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255220 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255220");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255300 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255300");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255304 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255304");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255308 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255308");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255310 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255310");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255312 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255312");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255314 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255314");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255316 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255316");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255338 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255338");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255362 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255362");
		/// <summary>
		/// The z1 fields keep the same rule as the m fields above: name and lookup text match
		/// character for character, e.g. z1255097 looks up "z1255097". If any getSymbol call in
		/// this class throws, the type initializer of MatchSymbols fails. Every later access to the
		/// class, not only this field, then raises TypeInitializationException.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255097 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255097");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255099 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255099");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255103 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255103");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255109 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255109");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255121 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255121");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255123 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255123");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255127 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255127");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255179 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255179");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255203 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255203");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255309 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255309");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255311 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255311");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255313 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255313");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255315 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255315");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255317 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255317");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255343 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255343");
		/// <summary>
		/// These fields are public static and not readonly, so any code can replace a symbol after
		/// start-up, and the rules see the new value on their next read. A name already declared in
		/// another declaration of MatchSymbols cannot be added here, since a second member of the
		/// same name in one partial class does not compile.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255363 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255363");
	}
}
