// Slots the rules read from ClosureSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq
{
	partial class ClosureSymbols
	{
		/// <summary>
		/// These initializers run in the order written within this file. C# leaves the order
		/// between different parts of a partial class unspecified, so no initializer here may read
		/// a field declared in another part of ClosureSymbols.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllSolutionsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("all-solutions-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuilderSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("builder-symbol");
		/// <summary>
		/// The string passed to getSymbol is what the lookup uses, not the field name. For example,
		/// HeadSymbol holds the symbol looked up as "head-symbol". Renaming the field leaves the
		/// symbol alone, but editing the string hands every rule that reads HeadSymbol a different
		/// symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeadSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("head-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapFunctionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-function-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappedRestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapped-rest-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSegmentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-segment-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransformSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transform-symbol");
		/// <summary>
		/// From here on, each field's symbol text equals its own name, so m35346 looks up "m35346".
		/// Change the field and the string together to keep them equal.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35346 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35346");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35356 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35356");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35414 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35414");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35432 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35432");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35452 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35452");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35478 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35478");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35480 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35480");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35500 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m35500");
		/// <summary>
		/// Entries stay sorted by name, which makes a repeat easy to spot. A name declared here
		/// must not also be declared in another part of ClosureSymbols, because C# rejects a
		/// duplicate member across partial parts.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135341 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135341");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135359 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135359");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135361 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135361");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135365 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135365");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135433 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135433");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135441 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135441");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135443 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135443");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135451 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135451");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135453 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135453");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135461 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135461");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135463 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135463");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135489 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135489");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135497 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135497");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135499 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z135499");
	}
}
