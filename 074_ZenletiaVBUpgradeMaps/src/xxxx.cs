/*
 * Holds a fixed set of interpreter symbols as public static fields. Each field is filled once by
 * passing its name string to SymbolTable.getSymbol, so other code can use the field instead of
 * repeating the lookup. C# runs all these static initializers in declaration order before the
 * first of these fields is read. No member of the class reads or changes them afterwards. The
 * class has an empty constructor and no instance state, so an instance adds nothing beyond access
 * to the same static fields.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Only instance fields take part in serialization under this attribute. Since every field here
	/// is static, a serialized instance carries no symbol data. In any process that reads it back,
	/// the symbols come from that process's own static initializers.
	/// </summary>
	[System.Serializable]
	public class xxxx
	{
		/// <summary>
		/// Does nothing. The static fields are set up independently of this constructor and shared
		/// by all instances, so no instance has to be created before the fields are used.
		/// </summary>
		public xxxx ()
		{
		}
		
		/// <summary>
		/// Every field is public, static and not readonly, so any code can overwrite it, and later
		/// readers then see the replacement rather than the getSymbol result. The field names give
		/// no hint of the symbol text, so the string argument is the only way to tell which symbol
		/// a field holds.
		/// </summary>
		public static SymbolAtom m2230 = SymbolTable.getSymbol (":curly");
		
		public static SymbolAtom z12227 = SymbolTable.getSymbol (":dimensions");
		
		public static SymbolAtom m2226 = SymbolTable.getSymbol (":array");
		
		public static SymbolAtom z12223 = SymbolTable.getSymbol (":call");
		
		/// <summary>
		/// Names wrapped in asterisks are passed to getSymbol like any other name. The asterisks
		/// are part of the string and must be kept when searching for the field that holds this
		/// symbol.
		/// </summary>
		public static SymbolAtom m2222 = SymbolTable.getSymbol ("*current-ruby-object*");
		
		public static SymbolAtom z12221 = SymbolTable.getSymbol ("add-additional-objects");
		
		public static SymbolAtom m2220 = SymbolTable.getSymbol ("*symbol-table*");
		
		public static SymbolAtom z12219 = SymbolTable.getSymbol ("get-complete-name-safe");
		
		public static SymbolAtom m2218 = SymbolTable.getSymbol ("get-right-side");
		
		public static SymbolAtom z12217 = SymbolTable.getSymbol ("grid-name");
		
		/// <summary>
		/// Operator names such as "&gt;" and "-" go through the same lookup as word names. The text
		/// is taken character for character, so "&gt;" here and "&gt;&gt;without-map" further down
		/// are separate arguments.
		/// </summary>
		public static SymbolAtom m2212 = SymbolTable.getSymbol (">");
		
		public static SymbolAtom z12201 = SymbolTable.getSymbol (":wfc-object");
		
		public static SymbolAtom m2200 = SymbolTable.getSymbol ("-");
		
		public static SymbolAtom z12199 = SymbolTable.getSymbol ("n");
		
		public static SymbolAtom m2198 = SymbolTable.getSymbol ("number->string");
		
		public static SymbolAtom m2196 = SymbolTable.getSymbol ("string-append");
		
		public static SymbolAtom z12195 = SymbolTable.getSymbol ("new-name");
		
		public static SymbolAtom z12193 = SymbolTable.getSymbol ("the-grid-name");
		
		public static SymbolAtom m2188 = SymbolTable.getSymbol ("generate-columns");
		
		public static SymbolAtom z12187 = SymbolTable.getSymbol ("generated-columns");
		
		public static SymbolAtom z12179 = SymbolTable.getSymbol ("*is-design-mode*");
		
		public static SymbolAtom m2178 = SymbolTable.getSymbol ("integer?");
		
		public static SymbolAtom z12177 = SymbolTable.getSymbol ("n-cols");
		
		/// <summary>
		/// A leading ampersand is part of the looked-up text. "&amp;object", "&amp;string",
		/// "&amp;integer" and the other ampersand names are each passed in full, ampersand
		/// included.
		/// </summary>
		public static SymbolAtom m2128 = SymbolTable.getSymbol ("&object");
		
		public static SymbolAtom z12123 = SymbolTable.getSymbol ("get-flexgridcursor");
		
		public static SymbolAtom m2122 = SymbolTable.getSymbol ("cur");
		
		public static SymbolAtom z12037 = SymbolTable.getSymbol ("t");
		
		public static SymbolAtom m2030 = SymbolTable.getSymbol ("ctl");
		
		public static SymbolAtom z11991 = SymbolTable.getSymbol ("param");
		
		public static SymbolAtom z11967 = SymbolTable.getSymbol ("statement-opt");
		
		public static SymbolAtom z11963 = SymbolTable.getSymbol ("a-string");
		
		public static SymbolAtom m1962 = SymbolTable.getSymbol ("has-index?");
		
		public static SymbolAtom m1954 = SymbolTable.getSymbol ("b");
		
		public static SymbolAtom z11953 = SymbolTable.getSymbol ("a");
		
		public static SymbolAtom m1946 = SymbolTable.getSymbol ("&string");
		
		public static SymbolAtom z11933 = SymbolTable.getSymbol ("removeparenthesissimple");
		
		public static SymbolAtom z11925 = SymbolTable.getSymbol ("col");
		
		public static SymbolAtom m1924 = SymbolTable.getSymbol ("row");
		
		public static SymbolAtom z11901 = SymbolTable.getSymbol (":mod");
		
		public static SymbolAtom m1900 = SymbolTable.getSymbol (":/");
		
		public static SymbolAtom z11899 = SymbolTable.getSymbol ("res-cell-index");
		
		public static SymbolAtom m1892 = SymbolTable.getSymbol ("cell-index");
		
		/// <summary>
		/// ":param" here and "param" above differ only by the leading colon, so they are separate
		/// strings. Editing one of them leaves the field holding the other unchanged.
		/// </summary>
		public static SymbolAtom z11863 = SymbolTable.getSymbol (":param");
		
		public static SymbolAtom m1860 = SymbolTable.getSymbol (":new");
		
		public static SymbolAtom z11833 = SymbolTable.getSymbol (":-");
		
		public static SymbolAtom m1832 = SymbolTable.getSymbol ("simplify-arithmetic-expression");
		
		public static SymbolAtom m1738 = SymbolTable.getSymbol ("colindex");
		
		/// <summary>
		/// Short operator-like strings such as ":?" and ":==" depend on every character. Changing a
		/// single character changes which symbol the field ends up holding.
		/// </summary>
		public static SymbolAtom m1728 = SymbolTable.getSymbol (":?");
		
		public static SymbolAtom m1712 = SymbolTable.getSymbol (":==");
		
		public static SymbolAtom m1662 = SymbolTable.getSymbol (">>without-map");
		
		public static SymbolAtom z11661 = SymbolTable.getSymbol ("*statements-control*");
		
		public static SymbolAtom m1660 = SymbolTable.getSymbol ("comment-current-statement");
		
		public static SymbolAtom m1658 = SymbolTable.getSymbol ("logm-was-notupgrated");
		
		public static SymbolAtom m1652 = SymbolTable.getSymbol ("exp");
		
		public static SymbolAtom z11635 = SymbolTable.getSymbol (":nop");
		
		public static SymbolAtom m1632 = SymbolTable.getSymbol (":rem");
		
		public static SymbolAtom m1624 = SymbolTable.getSymbol ("get-int-literal-value");
		
		public static SymbolAtom z11623 = SymbolTable.getSymbol ("int-value");
		
		public static SymbolAtom m1622 = SymbolTable.getSymbol ("res-instance");
		
		public static SymbolAtom m1594 = SymbolTable.getSymbol ("dot-x-scrollbars");
		
		public static SymbolAtom z11561 = SymbolTable.getSymbol ("value");
		
		public static SymbolAtom m1546 = SymbolTable.getSymbol ("f");
		
		public static SymbolAtom m1542 = SymbolTable.getSymbol ("index");
		
		public static SymbolAtom m1516 = SymbolTable.getSymbol ("standard-fun-options");
		
		public static SymbolAtom z11475 = SymbolTable.getSymbol ("standard-sub-options");
		
		public static SymbolAtom z11459 = SymbolTable.getSymbol ("get-library-name");
		
		public static SymbolAtom m1458 = SymbolTable.getSymbol ("library-name");
		
		public static SymbolAtom m1450 = SymbolTable.getSymbol ("prop");
		
		public static SymbolAtom z11443 = SymbolTable.getSymbol ("logm-error-behavior-different");
		
		public static SymbolAtom m1442 = SymbolTable.getSymbol ("log-ewi");
		
		public static SymbolAtom m1438 = SymbolTable.getSymbol ("s");
		
		public static SymbolAtom m1376 = SymbolTable.getSymbol ("map-data-source");
		
		public static SymbolAtom m1342 = SymbolTable.getSymbol ("s2");
		
		public static SymbolAtom m1338 = SymbolTable.getSymbol ("s1");
		
		public static SymbolAtom m1308 = SymbolTable.getSymbol ("log-was-not-upgraded-func");
		
		public static SymbolAtom m1194 = SymbolTable.getSymbol ("&integer");
		
		public static SymbolAtom z11193 = SymbolTable.getSymbol ("force-types");
		
		public static SymbolAtom m1190 = SymbolTable.getSymbol (":valinarray");
		
		public static SymbolAtom z11189 = SymbolTable.getSymbol ("&call");
		
		public static SymbolAtom m1186 = SymbolTable.getSymbol ("flags");
		
		public static SymbolAtom m1184 = SymbolTable.getSymbol ("&param-list");
		
		public static SymbolAtom z11181 = SymbolTable.getSymbol ("the-params");
		
		public static SymbolAtom m1166 = SymbolTable.getSymbol ("&type-dot");
		
		public static SymbolAtom z11165 = SymbolTable.getSymbol ("force-type");
		
		public static SymbolAtom m1138 = SymbolTable.getSymbol ("get-literal-value");
		
		public static SymbolAtom z11121 = SymbolTable.getSymbol ("&boolean");
		
		public static SymbolAtom m1100 = SymbolTable.getSymbol ("map-color-prop");
		
		public static SymbolAtom m1096 = SymbolTable.getSymbol ("number?");
		
		public static SymbolAtom z11077 = SymbolTable.getSymbol ("dot-x-borderstyle");
		
		public static SymbolAtom m1058 = SymbolTable.getSymbol (":funcall");
		
		public static SymbolAtom m1056 = SymbolTable.getSymbol ("ref");
		
		public static SymbolAtom m1018 = SymbolTable.getSymbol ("generate-allow-userresizing");
		
		/// <summary>
		/// Single-letter names such as "l", "z", "y", "e" and "x" are looked up by the same rule.
		/// The field names are also short and unrelated to the text, so two swapped string
		/// arguments would still compile.
		/// </summary>
		public static SymbolAtom m1010 = SymbolTable.getSymbol ("l");
		
		public static SymbolAtom z11007 = SymbolTable.getSymbol ("&id");
		
		public static SymbolAtom m1000 = SymbolTable.getSymbol ("res-x");
		
		public static SymbolAtom m998 = SymbolTable.getSymbol ("&=");
		
		public static SymbolAtom z1995 = SymbolTable.getSymbol ("z");
		
		public static SymbolAtom m990 = SymbolTable.getSymbol ("sc+fun-call-generic-id");
		
		public static SymbolAtom z1989 = SymbolTable.getSymbol ("&dot");
		
		public static SymbolAtom m986 = SymbolTable.getSymbol ("y");
		
		public static SymbolAtom z1983 = SymbolTable.getSymbol ("expression");
		
		public static SymbolAtom z1969 = SymbolTable.getSymbol ("standard-field-options");
		
		public static SymbolAtom m968 = SymbolTable.getSymbol ("e");
		
		public static SymbolAtom m964 = SymbolTable.getSymbol ("rubycalleventparamvalidateevent-correction");
		
		public static SymbolAtom z1961 = SymbolTable.getSymbol ("rubyeventvalidate-correction");
		
		/// <summary>
		/// A long hyphenated name with ampersands inside it is one string argument. The ampersands
		/// and hyphens in it are passed through as they stand.
		/// </summary>
		public static SymbolAtom m908 = SymbolTable.getSymbol ("rubycalleventmouseup&down&move-correction");
		
		public static SymbolAtom z1905 = SymbolTable.getSymbol ("rubyeventmouseup&down&move-correction");
		
		public static SymbolAtom m870 = SymbolTable.getSymbol ("rubycalleventkeyup&down-correction");
		
		public static SymbolAtom z1867 = SymbolTable.getSymbol ("rubyeventkeyup&down-correction");
		
		public static SymbolAtom z1859 = SymbolTable.getSymbol ("rubycalleventkeypress-correction");
		
		public static SymbolAtom m856 = SymbolTable.getSymbol ("rubyeventkeypress-correction");
		
		public static SymbolAtom m830 = SymbolTable.getSymbol ("rubycalleventdefault-correction");
		
		public static SymbolAtom z1829 = SymbolTable.getSymbol ("default-rubycalleventfun");
		
		public static SymbolAtom m828 = SymbolTable.getSymbol (">>apply-event-call");
		
		public static SymbolAtom z1825 = SymbolTable.getSymbol ("rubyeventcorrection-justchangetodefaultwfcarguments");
		
		public static SymbolAtom m824 = SymbolTable.getSymbol ("default-rubyeventmigrationfun");
		
		public static SymbolAtom z1823 = SymbolTable.getSymbol ("list");
		
		public static SymbolAtom m822 = SymbolTable.getSymbol (">>apply-event-decl");
		
		public static SymbolAtom z1817 = SymbolTable.getSymbol ("kind");
		
		public static SymbolAtom z1813 = SymbolTable.getSymbol (":seq");
		
		public static SymbolAtom m812 = SymbolTable.getSymbol ("add-initializecomponent-begin-init-statements");
		
		public static SymbolAtom z1811 = SymbolTable.getSymbol ("get-rescue-instance-name");
		
		public static SymbolAtom m810 = SymbolTable.getSymbol ("gridcontrolname");
		
		public static SymbolAtom m796 = SymbolTable.getSymbol ("get-design-property-value");
		
		/// <summary>
		/// Trailing question marks, as in "null?" and "equal?", belong to the string given to
		/// getSymbol.
		/// </summary>
		public static SymbolAtom z1795 = SymbolTable.getSymbol ("null?");
		
		public static SymbolAtom z1773 = SymbolTable.getSymbol (":id");
		
		public static SymbolAtom m772 = SymbolTable.getSymbol (":=");
		
		public static SymbolAtom z1771 = SymbolTable.getSymbol ("default-values");
		
		/// <summary>
		/// The arrow in "-&gt;res" is part of the looked-up text, just as the prefix is in
		/// "&gt;&gt;apply-event-call" and similar names.
		/// </summary>
		public static SymbolAtom m770 = SymbolTable.getSymbol ("->res");
		
		public static SymbolAtom z1769 = SymbolTable.getSymbol (":this");
		
		public static SymbolAtom m768 = SymbolTable.getSymbol (":dot");
		
		public static SymbolAtom z1767 = SymbolTable.getSymbol ("this-res-item");
		
		public static SymbolAtom m766 = SymbolTable.getSymbol ("item");
		
		public static SymbolAtom m760 = SymbolTable.getSymbol ("*helpers*");
		
		public static SymbolAtom z1759 = SymbolTable.getSymbol ("sc+class-ref-str");
		
		public static SymbolAtom m758 = SymbolTable.getSymbol ("*generate-csharp*");
		
		public static SymbolAtom z1757 = SymbolTable.getSymbol ("*helpers-integration-mode*");
		
		public static SymbolAtom z1755 = SymbolTable.getSymbol ("equal?");
		
		public static SymbolAtom m754 = SymbolTable.getSymbol ("current-migration-to-net-framework-4-8?");
		
		public static SymbolAtom z1751 = SymbolTable.getSymbol ("add-project-reference");
		
		public static SymbolAtom m746 = SymbolTable.getSymbol (":constructor");
		
		public static SymbolAtom m744 = SymbolTable.getSymbol ("&type");
		
		public static SymbolAtom z1741 = SymbolTable.getSymbol ("epair");
		
		public static SymbolAtom m740 = SymbolTable.getSymbol ("extend");
		
		public static SymbolAtom m736 = SymbolTable.getSymbol ("segment");
		
		public static SymbolAtom z1735 = SymbolTable.getSymbol ("callxoperator");
		
		public static SymbolAtom m730 = SymbolTable.getSymbol ("original-structure");
		
		public static SymbolAtom z1723 = SymbolTable.getSymbol ("functor");
		
		public static SymbolAtom m722 = SymbolTable.getSymbol ("rest");
		
		public static SymbolAtom m718 = SymbolTable.getSymbol ("map-segment");
		
		public static SymbolAtom z1717 = SymbolTable.getSymbol ("new-rest");
		
		public static SymbolAtom z1713 = SymbolTable.getSymbol ("x");
		
		public static SymbolAtom m712 = SymbolTable.getSymbol ("eval");
		
		public static SymbolAtom z1711 = SymbolTable.getSymbol ("result");
		
		public static SymbolAtom m708 = SymbolTable.getSymbol ("eval-depth-first");
		
		/// <summary>
		/// This is the last field written with the short type names imported by the using
		/// directives. The fields after it spell out the full namespaces, but they name the same
		/// SymbolAtom type and SymbolTable.getSymbol method.
		/// </summary>
		public static SymbolAtom z1707 = SymbolTable.getSymbol ("*deff-identation*");
		/// <summary>
		/// ":id" was already looked up for z1773, and the lines below repeat more names from above:
		/// "x", "extend", "epair", "&amp;type" and ":constructor". Each repeat is an independent
		/// call. Whether the two fields refer to one object depends on getSymbol, not on anything
		/// in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m408 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// Uses the same text as z1713. Like every field in this group, it is initialized after all
		/// the fields declared above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m370 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Repeats the "extend" lookup made for m740.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1397 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		/// <summary>
		/// Repeats the "epair" lookup made for z1741.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m398 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		/// <summary>
		/// Repeats the "&amp;type" lookup made for m744.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1401 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// Repeats the ":constructor" lookup made for m746. It is the last static initializer to
		/// run, so by the time any field of the class is read, every field, this one included, has
		/// been assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1403 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	}
}
