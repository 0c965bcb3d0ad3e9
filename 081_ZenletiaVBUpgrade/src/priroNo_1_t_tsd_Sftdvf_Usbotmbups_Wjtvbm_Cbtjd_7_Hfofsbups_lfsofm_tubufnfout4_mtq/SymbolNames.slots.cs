// Slots the rules read from SymbolNames that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq
{
	partial class SymbolNames
	{
		/// <summary>
		/// C# leaves the order of static initializers across partial declarations in different
		/// files unspecified. So no initializer here may read a field declared in another part of
		/// SymbolNames, because it could still be null when read. Each line passes only its own
		/// literal to getSymbol, so none of them depends on that order.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12368 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12368");
		/// <summary>
		/// The literal decides which symbol the rules see, and the field name does not. Changing
		/// "m12372" to another text gives every reader a different symbol under the same field
		/// name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12372 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12372");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12378 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12378");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12382 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12382");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12390 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12390");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12396 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12396");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12402 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12402");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12406 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12406");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12408 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12408");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12410 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12410");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12412 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12412");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12416 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12416");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12422 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12422");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12430 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12430");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12434 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12434");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12448 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12448");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12450 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12450");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12494 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12494");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12498 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12498");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12500 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12500");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12502 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12502");
		/// <summary>
		/// The z-prefixed symbols follow the same rule: z112371 asks getSymbol for "z112371". A
		/// field renamed without its literal keeps asking for the old text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112371 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112371");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112373 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112373");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112377 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112377");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112383 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112383");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112395 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112395");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112401 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112401");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112405 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112405");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112407 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112407");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112409 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112409");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112411 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112411");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112415 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112415");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112449 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112449");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112495 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112495");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112501 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112501");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112505 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112505");
	}
}
