/*
 * Looks up a fixed set of symbol atoms once and keeps each one in a public static field, so other
 * code can reach an atom through the field instead of repeating the lookup. Each field's
 * initializer passes one literal name to SymbolTable.getSymbol. All of the work happens when the
 * runtime initializes the type, which runs these initializers from top to bottom before the first
 * static field is read. The class has no instance state, and its only member besides the fields is
 * an empty constructor. The earlier names mostly end in "-correction". The later ones are shorter,
 * and several start with a colon, an ampersand or an asterisk.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel {
    /// <summary>
    /// Serialization writes instance fields, and this class declares none, so a serialized xxxx
    /// carries no symbols. The static atoms belong to the type, and its own initializers fill them
    /// in each process that loads it.
    /// </summary>
    [System.Serializable]
    public class xxxx {
        /// <summary>
        /// The constructor is empty and reads no field, so creating an instance does not depend on
        /// the symbols. Fields are reached through the type name, for example xxxx.m784, and that
        /// read guarantees the initializers have finished first.
        /// </summary>
        public xxxx() { }

        /// <summary>
        /// The runtime runs static initializers once per type, in the order written, and blocks
        /// other threads until that is done, so every first reader sees completed fields. This call
        /// therefore runs first and the one for z15 runs last, and any effect getSymbol has follows
        /// that order. If any call throws, the runtime wraps the exception in a
        /// TypeInitializationException, and every later access to xxxx fails the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11419 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-writedatatocellvalue-correction");
        /// <summary>
        /// No field is readonly, so any code can assign a different atom to it. There is one copy
        /// per type, so every later reader sees that change, and the getSymbol lookup is not run
        /// again.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1416 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvaluepushed-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1408 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-readdataextocellvalue-correction");
        /// <summary>
        /// A "rubycall..." name usually sits just before a "rubyevent..." name, as here with m1408
        /// and z11405. The field names carry no part of their strings, so find a symbol by the
        /// string it is given, not by its field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11405 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvalueneededex-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11397 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-readdatatocellvalue-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1394 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvalueneeded-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1386 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-unboundgetrelativebookmark-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11383 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridunboundgetrelativebookmark-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11373 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-booktorow-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1370 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagriddeletedrow-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11353 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-adddatatocell-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1350 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrowvalidating-correction");
        /// <summary>
        /// This name and the one for m1330 have no "tdbg" segment, unlike their neighbours. The one
        /// for m1330 also puts "correction" before a hyphenated tail rather than at the end, as the
        /// name for m976 does.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11333 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventparamcancelevent-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1330 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultcanceltwfcarguments");
        /// <summary>
        /// "default-rubyeventmigrationfun-new" and the "default-rubyeventmigrationfun" string held
        /// by m780 differ only by the "-new" tail. Each is fetched by its own full string in a
        /// separate call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11329 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridselchange-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1302 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-rowcoltocellmouse-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11299 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrowcolchange-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11237 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-onaddnew-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1234 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridonaddnew-correction");
        /// <summary>
        /// The ampersands in "mouseup&amp;down&amp;move", and in the "keyup&amp;down" names held by
        /// m1166 and z11163, are characters inside the string literal, not C# operators.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1224 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11221 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11177 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventkeypress-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeypress-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1166 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11163 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeyup&down-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-columntocellmouse-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1136 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-tocellformatting-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11133 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridformaterror-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11053 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-todataerror-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1050 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagriddataerror-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1979 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m976 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m968 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-classicwrite-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1965 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicwrite-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1955 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-classicread-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m952 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicread-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m942 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-classicdelete-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1939 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicdelete-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1929 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-classicadd-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m926 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicadd-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m898 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-beforeupdate-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1895 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridbeforeupdate-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1885 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-canceltocell-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1875 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-canceltorow-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m872 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrow-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m864 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-canceltorowcancel-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1861 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcancel-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1853 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-colupdatingtocellvalue-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1841 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-coleditingtocellcancel-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1831 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-afterupdate-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m828 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridafterupdate-correction");
        /// <summary>
        /// From here on the names are general ones such as "make-quote", "list" and "eval". They
        /// are fetched the same way as the longer correction names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1825 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-quote");
        /// <summary>
        /// This string and the one for m814 both end in "-no-migrate-towfc" and differ only in the
        /// "rubycalleventfun" versus "rubyeventmigrationfun" part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1817 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m814 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m806 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-torow-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m796 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-columntocellvalue-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m786 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalltdbg-columntocell-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1785 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
        /// <summary>
        /// "&gt;&gt;apply-event-call", and the "&gt;&gt;apply-event-decl" string held by m778,
        /// begin with two greater-than signs. They are separate strings from the plain "&gt;" held
        /// by m298.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m784 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1781 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcolindex-correction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m780 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1779 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m778 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1773 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
        /// <summary>
        /// Names starting with "&amp;", such as "&amp;default-value", "&amp;call",
        /// "&amp;param-list", "&amp;integer", "&amp;boolean" and "&amp;type", are passed with the
        /// ampersand. "&amp;=", held by z1129, and ":=", held by z1131, differ only in their first
        /// character, and both are requested.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1653 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        /// <summary>
        /// The "logm-" names here and for m442 sit beside "log-ewi" and the two
        /// "log-was-not-upgraded" strings. "log-was-not-upgraded-func" for m160 and
        /// "log-was-not-upgraded" for m108 are separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1647 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-parameter-removed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m578 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m574 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m566 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1557 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m546 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1543 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1541 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m442 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1441 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        /// <summary>
        /// Colon-prefixed names such as ":funcall", ":if", ":not", ":new" and ":dot" are passed
        /// with the colon. So ":param" for m140 and "param" for z1557 are two different strings,
        /// and likewise ":dot" and "&amp;dot" for z1107.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// "number?" and "is-feature-on?" for z1119 keep the question mark as part of the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1305 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        /// <summary>
        /// ":*" here, "*" for z1295, ":&gt;" for z1303 and "&gt;" for m298 form colon and bare
        /// pairs for the same operator characters. Each one comes from its own call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m304 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1303 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m302 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expression-without-secondary-effects");
        /// <summary>
        /// "expresion" differs by one letter from the "expression" string held by z1101, so the two
        /// fields come from separate lookups on different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1301 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expresion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m298 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        /// <summary>
        /// Names wrapped in asterisks keep the asterisks in the string passed to getSymbol. These
        /// are "*is-design-mode*", "*pixelsperinch-vertical*", "*statements-control*",
        /// "*symbol-table*", "*switchable-feature-manager*", "*helpers*" and "*deff-identation*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1297 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m296 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pixelsperinch-vertical*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1295 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m294 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1283 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/");
        /// <summary>
        /// "res-x" and the "resx" string held by m184 differ only by the hyphen, and each is looked
        /// up on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m282 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1275 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("min-column-header-height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1241 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m238 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1237 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-data-source");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m192 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        /// <summary>
        /// The plus sign in ":vb+is-nothing", and in "sc+class-ref-str" for m42, is part of the
        /// name string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1187 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m186 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m184 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resx");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m180 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m144 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m134 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1131 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        /// <summary>
        /// "z", "y", "x", "f" and "e" are one-letter strings, held by m126, m104, m12, z1543 and
        /// z155. Each one is fetched like every other name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m126 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m120 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m114 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// "-&gt;res" starts with a hyphen and a greater-than sign, and these go to getSymbol
        /// unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1113 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m112 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m108 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1107 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m104 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1101 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m76 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m56 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z151 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m42 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m40 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// "eval" here and "eval-depth-first" for z17 share a prefix, but each is fetched by its
        /// own full string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer, so it runs after all the others. By the time any field of
        /// xxxx can be read, this field and every earlier one have been assigned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
