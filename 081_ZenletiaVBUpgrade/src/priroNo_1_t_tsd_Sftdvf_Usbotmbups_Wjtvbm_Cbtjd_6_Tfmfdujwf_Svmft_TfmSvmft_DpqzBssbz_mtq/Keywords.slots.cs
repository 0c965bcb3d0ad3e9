// Slots the rules read from Keywords that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq
{
	partial class Keywords
	{
		/// <summary>
		/// Same rule as the other slot tables: each field holds the symbol named exactly as the
		/// field, fetched from getSymbol when Keywords is first initialized. Initializers across
		/// the parts of Keywords run in no set order, so each entry depends only on its literal and
		/// never on another field. A failing getSymbol call leaves the whole class unusable for the
		/// rest of the run.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194022 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194022");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194024 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194024");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194028 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194028");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194034 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194034");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194046 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194046");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194054 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194054");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194068 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194068");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194072 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194072");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194078 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194078");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194088 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194088");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194094 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194094");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194096 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194096");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194106 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194106");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194110 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194110");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194122 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194122");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194132 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194132");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194234 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194234");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194236 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194236");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194302 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194302");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m194306 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m194306");
		/// <summary>
		/// The z1 entries start here, ascending like the m entries above them. A name already
		/// declared by another part of Keywords would be a duplicate member and would not compile.
		/// So this list holds only names that no other part declares, and a slot added elsewhere
		/// under one of these names must be taken out of here.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194019 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194019");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194023 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194023");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194029 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194029");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194033 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194033");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194041 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194041");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194067 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194067");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194075 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194075");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194077 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194077");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194093 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194093");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194109 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194109");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194135 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194135");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194153 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194153");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194193 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194193");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194233 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194233");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194235 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194235");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194237 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194237");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194303 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194303");
		/// <summary>
		/// These slots are public and assignable, so a write from anywhere changes what every
		/// reader of the slot sees afterwards.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1194307 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1194307");
	}
}
