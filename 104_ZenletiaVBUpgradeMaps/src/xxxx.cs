/*
 * Holds a fixed set of symbol atoms, each fetched once from
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol by its exact name string and kept in a
 * public static field so other code can use the atom without repeating the lookup. The class has
 * no behaviour of its own: its only instance member is an empty constructor, and the 104 field
 * initializers are its only code that does work. All the fields are filled when the runtime
 * initializes the type, in the order they are declared. Callers read a field such as z15565 where
 * they need the atom for the string that field was built from.
 */
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serialization covers instance fields only, and this class declares none, so a serialized
    /// xxxx instance carries no data; the static atoms below are neither written nor restored by
    /// it.
    /// </summary>
    [System.Serializable()]
    public class xxxx
    {
        /// <summary>
        /// The constructor does nothing, and every other member is static, so creating an instance
        /// gains nothing. The class has no static constructor, so the runtime may run the field
        /// initializers at any time before the first static field is read; code should not rely on
        /// exactly when the getSymbol calls happen.
        /// </summary>
        public xxxx()
        {
        }
        /// <summary>
        /// Each initializer makes one getSymbol call with a literal name, and these run in
        /// declaration order during type initialization. If any of these calls throws, the runtime
        /// wraps the error in a TypeInitializationException, and after that no field of this class
        /// can be read for the rest of the process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m11956 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        /// <summary>
        /// The string passed to getSymbol is the whole lookup key, so changing even its spelling or
        /// case changes which symbol the field receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111821 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width");
        /// <summary>
        /// This is the first of five names here that end in a question mark, the others being
        /// equal?, number?, string? and is-tdbdropdown?; each is fetched like any other name, with
        /// no special handling in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m11098 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111097 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111087 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mergeproperty");
        /// <summary>
        /// Kept in its own field separate from the others; two fields are only known to hold the
        /// same atom if they were built from the same string, and no string in this class appears
        /// twice.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z19589 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8798 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dropdown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18777 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("splits");
        /// <summary>
        /// Eleven of the names here begin with a colon, such as :nothing, :long, :cast, :funcall
        /// and :nop; the colon is part of the string handed to getSymbol, so removing it would look
        /// up a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8758 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18755 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dropdown-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8754 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18751 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-truedbgrid-dropdown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8734 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-literal-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8460 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        /// <summary>
        /// The horizontal himetric name sits beside axis-x, coord-pixel, get-scalemode,
        /// evaltwipstopixels and coord-conv only by declaration order; this class does not link
        /// these fields in any way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18459 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-himetric");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8458 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18457 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8456 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18455 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8454 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18453 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
        /// <summary>
        /// Each field is public and static but not readonly, so assigning a new atom to one of
        /// these fields replaces it for every reader in the process from then on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8452 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8156 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8074 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7950 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7942 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7918 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7910 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        /// <summary>
        /// Twelve of the names begin with an ampersand, among them &amp;string, &amp;boolean,
        /// &amp;integer, &amp;call, &amp;id and &amp;type; as with the colon names, the prefix is
        /// part of the exact key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17897 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7892 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// Five names are wrapped in asterisks: this one, *statements-control*, *symbol-table*,
        /// *is-design-mode* and *deff-identation*. The asterisks are part of the string, so the
        /// lookup must match them character for character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7672 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17671 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        /// <summary>
        /// A single letter name, like the ones at z, y, e and x further down; it is fetched the
        /// same way as the longer names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17667 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7660 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6992 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6120 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("allowfocus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16069 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5936 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("autodropdown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5900 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-assignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15861 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5852 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("autocompletion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5800 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("auto");
        /// <summary>
        /// This name and get-complete-name at m5722 differ only by the -safe suffix, so they are
        /// two separate lookup keys held in two separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15763 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15747 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objtype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15723 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5722 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15721 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5720 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5712 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5682 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15681 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-current-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5680 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15679 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-post-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15671 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5664 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15659 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5648 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15647 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5644 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-tdbdropdown?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15643 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-grid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5624 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15623 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// The colon prefix and the rest of the name together make the key, exactly as for the
        /// other colon names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15621 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15619 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15615 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5608 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5604 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5600 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15599 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15595 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5592 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5588 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("truedbgrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15587 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15575 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15571 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        /// <summary>
        /// :id here and &amp;id at z15587 share a stem but have different prefixes, so they are two
        /// different strings and two different fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5568 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15567 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5566 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        /// <summary>
        /// :=, the :== at m11956 and the &amp;= at z15509 are three different strings held in three
        /// different fields; swapping any two of these fields would hand callers the wrong atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15565 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15511 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-enum-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15509 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5506 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15505 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5502 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5498 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        /// <summary>
        /// log-was-not-upgraded at m8156 and this name ending in -func are separate keys, so each
        /// has its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5488 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15487 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15477 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15475 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5472 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15471 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15467 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5466 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15461 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5454 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15453 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15449 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5448 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5444 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// eval here and eval-depth-first at z15439 are separate keys; the shorter name does not
        /// stand for the longer one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15443 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5442 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15439 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer, so it runs after all the others during type
        /// initialization. The string is spelled deff-identation exactly as shown, and since
        /// getSymbol matches the exact text, changing that spelling here would fetch a different
        /// symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5438 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
