// Slots the rules read from MigrationSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	partial class MigrationSymbols
	{
		/// <summary>
		/// getSymbol is called once per field, when the class is first initialized. The string
		/// passed in decides which symbol a rule sees; the field name does not, so a field can be
		/// renamed freely but its string must stay exactly as spelled, asterisks and hyphens
		/// included.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceControl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*advance-control*");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceFile = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-file");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Chars = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("chars");
		/// <summary>
		/// The spelling is run together here, while the neighbouring asterisk names
		/// (*current-form-is-mdi*) are hyphenated. Keep each string as written, because the two
		/// styles name different symbols.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHasResources = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*currentformhasresources*");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHelpContextIds = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-form-help-context-ids");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdi = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdi*");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdichild = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdichild*");
		/// <summary>
		/// Trailing digits are part of the name. def-value0, default-flag1 and default-flag2 are
		/// separate symbols, not indexed views of one.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefValue0 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-value0");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisplayName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisplayTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*display-table*");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoesntUseLocation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("doesnt-use-location");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Font = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontAttrsToOcxString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-attrs-to-ocx-string");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMembers1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-members1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMembers2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-members2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeAForm = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-a-form");
		/// <summary>
		/// The string has no hyphen (logmessage), unlike most names here. Normalising it to the
		/// hyphenated style would fetch a different symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMessage = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuObjectDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-object-declaration");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPropertySegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-property-segment");
		/// <summary>
		/// The leading colon is part of the string. OrKeyword, PretranslatedExpKeyword and
		/// SngValueKeyword carry it, but TypeKeyword below does not.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":pretranslated-exp");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		/// <summary>
		/// The arrow characters are part of the name itself (res-&gt;); they are not an operator
		/// applied to it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeObjectDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-object-declaration");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":sng-value");
		/// <summary>
		/// The leading ampersand belongs to the name. StringType looks up &amp;string, not string.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Style = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
		/// <summary>
		/// The fields are capitalised but the strings are lower case (t1, t2, and x, y below). Only
		/// the strings count.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheMenuItem = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-menu-item");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-ampersand");
		/// <summary>
		/// Despite the field name, this looks up plain type with no colon, so it is a different
		/// symbol from a :type keyword.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-prop-keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	}
}
