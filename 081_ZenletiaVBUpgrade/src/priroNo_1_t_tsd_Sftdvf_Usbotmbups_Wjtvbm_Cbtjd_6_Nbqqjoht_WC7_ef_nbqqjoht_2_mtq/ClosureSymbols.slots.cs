// Slots the rules read from ClosureSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
	partial class ClosureSymbols
	{
		/// <summary>
		/// Most symbol names are the field name split at each capital, lower-cased and joined with
		/// hyphens: ArgumentVariable becomes "argument-variable" and HandlerVariable becomes
		/// "handler-variable". Fields whose text breaks this pattern carry the value another table
		/// gives a member of the same name, so edit such a name together with that table, not on
		/// its own.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constant-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-function");
		/// <summary>
		/// The text is "fail", not "fail-symbol", so it does not follow the field-name pattern. It
		/// follows the value another table gives FailSymbol, and changing it here alone makes the
		/// two tables disagree.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlerVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InputSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("input-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoinFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("join-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftOperand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-operand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list-functor");
		/// <summary>
		/// Here the Symbol suffix stays in the text, as "nil-symbol", unlike FailSymbol above. The
		/// two fields look alike but come from different rules, so neither is a template for the
		/// other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NilSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nil-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotFoundMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-found-marker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pair-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestOperand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-operand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightOperand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-operand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkipFlag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skip-flag");
		/// <summary>
		/// ValueVariable resolves to "eval-depth-first", not "value-variable". Like FailSymbol, it
		/// takes the name another table declares under this member. A search by the expected text
		/// "value-variable" will not find this line.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-function");
		/// <summary>
		/// A leading underscore is kept and the rest is lower-cased with the same hyphen rule.
		/// _FALSE becomes "_false", _SchemeSymbol1 becomes "_scheme-symbol1" with no hyphen before
		/// the digit, and _ruleHandler becomes "_rule-handler".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _FALSE = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("_false");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _SchemeSymbol1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("_scheme-symbol1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _ruleHandler = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("_rule-handler");
		/// <summary>
		/// Numbered m and z names are passed to getSymbol unchanged, so m222340 is looked up as
		/// "m222340". No case change or hyphen is applied to them.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222340 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222340");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222342 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222342");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222346 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222346");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222352 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222352");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222364 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222364");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222376 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222376");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222380 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222380");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222382 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222382");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222388 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222388");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222392 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222392");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222394 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m222394");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238672 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238672");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238676 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238676");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238682 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238682");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238686 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238686");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238694 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238694");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238700 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238700");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238708 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238708");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238830 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238830");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238834 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m238834");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m239024 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m239024");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m239758 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m239758");
		/// <summary>
		/// Every initializer here passes only a string literal to SymbolTable.getSymbol and reads
		/// no other field. The order of these lines, and the order in which partial-class files are
		/// initialized, therefore has no effect on the text each field is created from. The fields
		/// are public, static and not readonly, so assigning one later replaces the symbol for
		/// every rule that reads it from here.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222337 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222337");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222341 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222341");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222347 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222347");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222351 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222351");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222359 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222359");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222375 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222375");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222379 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222379");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222381 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222381");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222391 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222391");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1222393 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1222393");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1238675 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1238675");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1238677 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1238677");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1238681 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1238681");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1238687 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1238687");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1238699 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1238699");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1238829 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1238829");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1239027 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1239027");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1239759 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1239759");
	}
}
