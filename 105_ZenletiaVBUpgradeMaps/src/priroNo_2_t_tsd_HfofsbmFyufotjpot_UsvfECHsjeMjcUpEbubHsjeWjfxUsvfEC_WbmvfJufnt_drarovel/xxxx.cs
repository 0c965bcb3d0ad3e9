/*
 * Holds the symbols that generated maps in this namespace use as variable and function names, each
 * obtained from SymbolTable.getSymbol with its printed name when the class is initialized. The
 * Validate closure reads z11713, m1590 and m1652 to find its callees and to bind and read back its
 * argument. Changing one of those strings therefore changes which environment entry that code
 * finds. Every field is public and static, so every user of the class shares it.
 */
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel
{
	/// <summary>
	/// The class has only static fields, and .NET serialization stores instance state, so a
	/// serialized instance carries none of these symbols.
	/// </summary>
	[System.Serializable]
	public class xxxx
	{
		/// <summary>
		/// The Validate closure looks this name up and calls it with segment's result. Whatever
		/// that call returns is applied next, so the name must resolve to a function that returns
		/// an applicable value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11713 = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1712 = SymbolTable.getSymbol("logm-tdbg-gridreference-problem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11709 = SymbolTable.getSymbol("other");
		/// <summary>
		/// The leading colon is part of the name string: getSymbol receives ":=" whole, so code
		/// matching on this symbol must use the same spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1708 = SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11705 = SymbolTable.getSymbol("val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11695 = SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1692 = SymbolTable.getSymbol("translate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11689 = SymbolTable.getSymbol("valueitems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1688 = SymbolTable.getSymbol("col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11681 = SymbolTable.getSymbol(":nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11679 = SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1676 = SymbolTable.getSymbol(">>without-map");
		/// <summary>
		/// The surrounding asterisks are likewise part of the string, not syntax handled by the
		/// initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11675 = SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1674 = SymbolTable.getSymbol("comment-current-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11673 = SymbolTable.getSymbol("logm-tdbg-presentationmode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1672 = SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1666 = SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11653 = SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// The parameter name under which _PRIDALIN_TrueDBGrid_ValueItems_Validate binds its argument
		/// and later reads it back.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1652 = SymbolTable.getSymbol("e");
		/// <summary>
		/// Prefixed names are requested with strings that differ from their unprefixed or
		/// differently prefixed forms. For example, :call and &amp;call below are two separate
		/// getSymbol requests.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1628 = SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11627 = SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1626 = SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11625 = SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1624 = SymbolTable.getSymbol("value-item-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1622 = SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1618 = SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11615 = SymbolTable.getSymbol("value-item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11613 = SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1610 = SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1606 = SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1602 = SymbolTable.getSymbol("sc+constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1600 = SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11597 = SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1596 = SymbolTable.getSymbol("sc+class-ref-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11595 = SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1594 = SymbolTable.getSymbol("extend");
		/// <summary>
		/// The Validate closure looks this up and calls it first, with a one-element argument list
		/// built from z11719 of xxxxx and cached there in m1720 on first use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1590 = SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11589 = SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1584 = SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11577 = SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1576 = SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1572 = SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11571 = SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11567 = SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1566 = SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11565 = SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1562 = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Static field initializers run in textual order, ending with this one, no later than the
		/// first access to a static field of xxxx. Every getSymbol call here has therefore happened
		/// by the time the Validate closure reads a field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11561 = SymbolTable.getSymbol("*deff-identation*");

	}
}
