// Slots the rules read from MigrationSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
	partial class MigrationSymbols
	{
		/// <summary>
		/// These slots are public, static and not readonly. Assigning one replaces the atom for
		/// every rule that reads it afterwards. The language leaves the order of static
		/// initializers across the files of a partial class open. Each slot here reads only a
		/// string literal, so none of them depends on a slot declared in another file.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ButtonsName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttons-name");
		/// <summary>
		/// The field name is the symbol name in Pascal case with the hyphens dropped, so
		/// "control-props1" becomes ControlProps1. Editing the string changes which symbol the
		/// rules receive, while every reference to the field stays the same.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlProps1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-props1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlProps2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-props2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagY2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag-y2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMembers1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-members1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMembers2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-members2");
		/// <summary>
		/// The symbol name keeps its surrounding asterisks and the field name drops them. A symbol
		/// spelled without the asterisks is a different string and so a different lookup.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalToolbarButtonsButtonmenu = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-toolbar-buttons-buttonmenu*");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-ampersand");
		/// <summary>
		/// Here the field name does not follow the symbol name: the string is "equal?" with the
		/// question mark, not "is-equal". A search by field name will not find the symbol text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineObjectDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line-object-declaration");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineProps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line-props");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuObjectDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-object-declaration");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuProps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-props");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjExports = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-exports");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type-complete-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		/// <summary>
		/// The symbol name is the single character "+". No Pascal-case rule applies, so the field
		/// name has to be chosen by hand and is not derived from the string.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-args");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropRest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-rest");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveContextId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-context-id");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeObjectDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-object-declaration");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeProps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-props");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stop-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheButtons = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-buttons");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-definition");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheMenuItem = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-menu-item");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheToolbarElement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-toolbar-element");
		/// <summary>
		/// The digit stays attached to its segment: "top-numeric-value-y2" becomes
		/// TopNumericValueY2. FlagY2 follows the same pattern, so the two share the "y2" suffix in
		/// both spellings.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopNumericValueY2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-numeric-value-y2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot-keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-prop-keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	}
}
