// The table the rules here read as z1124411, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
namespace Zenletia.VBUpgrade.Closures27
{
	public partial class z1124411
	{
		/// <summary>
		/// Every slot here is public, static and not readonly, so any code may reassign it, and
		/// rules read whatever it holds at that moment. The static initializer sets the slots in
		/// textual order, at or before the first access to a static field of the type. By the rule
		/// above, a slot that no other table declares takes its own name. So the string passed to
		/// getSymbol must stay identical to the field name. A mismatch still compiles but binds the
		/// slot to a different symbol. Renaming the field without the string, or the string without
		/// the field, breaks that match.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124428 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124428");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124486 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124486");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124492 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124492");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124494 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124494");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124518 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124518");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124522 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124522");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124524 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124524");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124534 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124534");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124598 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124598");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124648 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124648");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124762 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124762");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124798 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124798");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m124810 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m124810");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m125064 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m125064");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m125066 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m125066");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m125074 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m125074");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m125076 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m125076");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m125194 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m125194");
		/// <summary>
		/// The z-prefixed slots follow the same own-name rule as the m-prefixed ones above. Each
		/// group is kept in ascending numeric order, and a new slot belongs in the group of its
		/// prefix. That way a second field passing the same string sits beside the first and is
		/// easy to spot. Two fields with the same name would not compile, but two fields passing
		/// one string would.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124441 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124441");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124479 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124479");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124493 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124493");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124495 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124495");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124497 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124497");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124515 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124515");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124531 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124531");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124669 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124669");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124747 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124747");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124813 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124813");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1124833 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1124833");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1125029 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1125029");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1125063 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1125063");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1125075 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1125075");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1125081 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1125081");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1125119 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1125119");
	}
}
