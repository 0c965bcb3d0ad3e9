// Slots the rules read from Symbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Evaluation
{
	partial class Symbols
	{
		/// <summary>
		/// Every field here is public static and not readonly, so assigning one replaces the symbol
		/// for all code that reads it afterwards.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3904 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3904");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3922 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3922");
		/// <summary>
		/// Each string passed to getSymbol matches its field name. Renaming a field keeps the old
		/// symbol text unless the string changes with it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3934 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3934");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3936 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3936");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3952 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3952");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3954 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3954");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3956 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3956");
		/// <summary>
		/// Initializers run in text order within this file, at or before the first use of a static
		/// member of Symbols.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3978 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3978");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3980 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3980");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4004 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4018 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4018");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4048 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4048");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4054 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4054");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4062 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4062");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4076 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4076");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4082 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4082");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4098 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m4098");
		/// <summary>
		/// Reference comparisons against these fields match only if getSymbol hands back the same
		/// instance for the same name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13899 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z13899");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13921 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z13921");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13923 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z13923");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13941 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z13941");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13955 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z13955");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13985 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z13985");
		/// <summary>
		/// If a getSymbol call throws during initialization, it surfaces as
		/// TypeInitializationException, and Symbols stays unusable for the rest of the process.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14005 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14005");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14015 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14015");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14031 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14031");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14043 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14043");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14051 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14051");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14073 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14073");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14089 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14089");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14093 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14093");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14097 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14097");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14107 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z14107");
	}
}
