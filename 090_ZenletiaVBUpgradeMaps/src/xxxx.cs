/*
 * Builds a fixed set of public static SymbolAtom fields on the xxxx class, each filled by one
 * SymbolTable.getSymbol call with a literal name. The runtime runs these field initializers in
 * textual order during type initialization, which the CLR performs once per type per application
 * domain, under its own lock. Any other code reads the atoms straight from the fields, so a name
 * is resolved only once rather than at each use. The names cover web-browser event correction
 * pairs, defaults and apply hooks, option keys, prefixed markers, log names, single letters and
 * evaluation names. No field depends on another, so the initializers share no state beyond
 * whatever SymbolTable itself keeps.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable]
    public partial class xxxx{
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1866 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowsertitlechange-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11863 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsertitlechange-correction");
        /// <summary>
        /// Status-text pair, with the call-side name first. Note that the ordering of call and
        /// event fields is not uniform: here z11855 holds the call name and m1852 the event name,
        /// the reverse of the title pair above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11855 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserstatustextchange-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1852 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserstatustextchange-correction");
        /// <summary>
        /// m1844 takes the generic "rubycalleventdefault-correction" name. Its neighbour z11841
        /// does not follow the "rubyevent...-correction" pattern: its text puts "correction" in the
        /// middle. A lookup elsewhere that expects a "-correction" ending would not match it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1844 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11841 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        /// <summary>
        /// Progress-change pair, call name in m1824, event name in z11821.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1824 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserprogresschange-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11821 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserprogresschange-correction");
        /// <summary>
        /// NewWindow2 and NavigateComplete2 pairs keep the digit 2 inside the name, so the lookup
        /// text must include it exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11723 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowsernewwindow2-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1720 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsernewwindow2-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11703 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowsernavigatecomplete2-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1700 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsernavigatecomplete2-correction");
        /// <summary>
        /// File-download pair, call name in m1692, event name in z11689.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1692 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserfiledownload-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11689 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserfiledownload-correction");
        /// <summary>
        /// Document-complete pair, call name in z11663, event name in m1660.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11663 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserdocumentcomplete-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1660 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserdocumentcomplete-correction");
        /// <summary>
        /// The no-migrate pair breaks the pattern. The call side uses "rubycalleventfun-" while the
        /// event side uses "rubyeventmigrationfun-". Neither ends in "-correction".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11643 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1640 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        /// <summary>
        /// The before-navigate pair is split. m1632 holds the call name here and z11627 the event
        /// name three lines down. The two default names and "&gt;&gt;apply-event-call" sit between
        /// them. Moving these lines only changes the order in which getSymbol runs, not which atom
        /// a field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserbeforenavigate2-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11631 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
        /// <summary>
        /// m1630 and m1624 hold the two "&gt;&gt;apply-event" names, one ending in "call" and one
        /// in "decl". The leading "&gt;&gt;" is part of the text passed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1630 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11627 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserbeforenavigate2-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1626 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
        /// <summary>
        /// Plain-word names "list", "kind" and "level" carry no prefix, so each is one getSymbol
        /// call with the bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11625 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1624 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11619 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11583 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("level");
        /// <summary>
        /// The trailing question mark in "postdata?", "headers?", "equal?" and "string?" belongs to
        /// the name. A lookup without it names a different symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11479 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("postdata?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1478 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("headers?");
        /// <summary>
        /// The ampersand-prefixed names are &amp;default-value, &amp;long, &amp;call,
        /// &amp;param-list, &amp;string, &amp;boolean, &amp;id, &amp;=, &amp;dot and &amp;type.
        /// Each is passed with its "&amp;" intact. Here z11465 takes "&amp;default-value".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11465 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1458 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11453 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11447 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11435 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1408 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1394 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
        /// <summary>
        /// The colon-prefixed names are :param, :new, :funcall, :concat, :=, :nop, :id, :dot and
        /// :constructor. Each is a separate getSymbol call from any ampersand form of the same
        /// word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11393 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1390 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11387 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        /// <summary>
        /// Single-letter names are resolved like any other. m1384 holds "s", z11159 holds "y",
        /// m1036 holds "z", m1000 holds "e" and m960 holds "x". A field whose own name starts with
        /// z may hold a different letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1384 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1382 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        /// <summary>
        /// z11379 holds "pcy" and m1378 holds "pcx", one getSymbol call each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11379 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pcy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1378 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pcx");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1358 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        /// <summary>
        /// The log names do not share one prefix. "log-different-behavior-ewi", "log-ewi" and
        /// "log-was-not-upgraded-func" use "log-", while three others use "logm-". Each string is
        /// passed exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11349 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        /// <summary>
        /// m1234, m1044 and m954 hold the asterisk-wrapped names. The asterisks are part of the
        /// text passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1234 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        /// <summary>
        /// z11233 "get-expr" and z11231 "get-string-res" flank m1232, which holds "ids-property".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11233 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1232 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11231 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11229 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1220 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11219 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1218 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11173 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11159 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1148 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1146 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1098 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1064 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        /// <summary>
        /// m1060 takes a single joined name with no separators after "get-", passed as one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1060 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-listviewcausesvalidation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11059 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1044 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11043 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1042 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11039 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1036 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1030 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11029 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        /// <summary>
        /// m1028 ":dot" and z11027 "&amp;dot" sit next to each other but differ in their first
        /// character. Each field gets its own atom from its own call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1028 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11027 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1022 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11001 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1000 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m992 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m990 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m988 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        /// <summary>
        /// "extend", "segment", "map-segment", "rest" and "new-rest" are resolved on separate
        /// lines. "segment" and "map-segment" are distinct strings, as are "rest" and "new-rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1987 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1983 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m982 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1977 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m970 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1969 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1965 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m964 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m960 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// z1959 holds "eval" and z1955 holds "eval-depth-first", two separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1959 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m958 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1955 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer. Every field above is assigned before any of them can be
        /// read from outside the class. If any getSymbol call throws, the runtime raises
        /// TypeInitializationException. Every later access to xxxx's static members then fails the
        /// same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m954 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
