// Slots the rules read from RescueSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq
{
	partial class RescueSymbols
	{
		/// <summary>
		/// Each initializer calls getSymbol once. That happens by the time any static field of
		/// RescueSymbols is first read. If getSymbol throws there, the exception surfaces as a
		/// TypeInitializationException, and the class cannot be used for the rest of the process.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvaluatedArguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaluated-arguments");
		/// <summary>
		/// The field name and the symbol text differ in form here: StreamMode is looked up as
		/// "stream-mode", and EvaluatedArguments as "evaluated-arguments". Rules see the symbol
		/// found for the string. Renaming a field changes only the C# name, while editing the
		/// string changes which symbol every reader gets.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StreamMode = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stream-mode");
		/// <summary>
		/// From here on, the symbol text equals the field name, so m28106 looks up "m28106". Keep
		/// the two equal when editing either one, since nothing checks that they match.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28106 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28106");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28128 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28128");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28138 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28138");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28140 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28140");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28142 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28142");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28144 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28144");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28148 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28148");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28150 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28150");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28152 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28152");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28154 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28154");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28162 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28162");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28164 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28164");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28170 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28170");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28172 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28172");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28182 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28182");
		/// <summary>
		/// Entries are kept in ascending name order. A new slot goes in its sorted place, which
		/// makes a repeated name visible at once.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28226 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28226");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28228 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28228");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28232 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28232");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28234 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28234");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28244 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28244");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28250 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28250");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28252 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28252");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28264 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28264");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28284 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28284");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28286 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28286");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28298 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28298");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28318 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28318");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28320 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m28320");
		/// <summary>
		/// A name declared here must not also be declared in another part of RescueSymbols, because
		/// C# rejects a duplicate member across partial parts. C# also leaves the initializer order
		/// between parts unspecified, so no initializer here may read a field from another part.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128105 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128105");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128137 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128137");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128139 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128139");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128141 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128141");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128143 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128143");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128145 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128145");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128163 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128163");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128167 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128167");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128185 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128185");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128187 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128187");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128199 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128199");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128201 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128201");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128213 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128213");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128215 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128215");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128229 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128229");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128247 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128247");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128267 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128267");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128269 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128269");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128281 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128281");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128301 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128301");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128303 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128303");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128313 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128313");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128315 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128315");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128317 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128317");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128319 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128319");
		/// <summary>
		/// These fields are static and writable. An assignment from any code replaces the value for
		/// every reader afterwards, and the initializer's value holds only until then.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128321 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z128321");
	}
}
