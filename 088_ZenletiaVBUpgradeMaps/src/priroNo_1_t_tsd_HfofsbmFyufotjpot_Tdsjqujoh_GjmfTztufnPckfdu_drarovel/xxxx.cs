/*
 * Holds a fixed set of parser symbol atoms, each fetched from SymbolTable.getSymbol by a literal
 * spelling and kept in a public static field for other code to read. All fields are set by the
 * type's static initializer, in the order they appear here, before the first use of any member of
 * the class. The class has no instance fields, so every piece of data it holds belongs to the type
 * rather than to an instance.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    /// <summary>
    /// Serializers write instance fields, and this class declares none, so a serialized instance
    /// carries no data and none of the static symbol fields below travel with it.
    /// </summary>
    [System.Serializable()]
    public class xxxx
    {
        
        /// <summary>
        /// Sets nothing: a new instance holds no state. Constructing one still makes the runtime
        /// run the static initializer first if no other member has been used yet.
        /// </summary>
        public xxxx()
        {
        }
        
        /// <summary>
        /// Each initializer passes its spelling to getSymbol and stores the returned atom
        /// unchanged. The fields are not readonly, so any code can assign a different atom to one
        /// of them, and every later reader of that field sees the new value.
        /// </summary>
        public static SymbolAtom z1957 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
        
        public static SymbolAtom z1945 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        
        /// <summary>
        /// If any getSymbol call throws during static initialization, the runtime wraps the error
        /// in a TypeInitializationException, and the type stays unusable for the rest of the
        /// application domain, so every field becomes unreachable, not just the failing one.
        /// </summary>
        public static SymbolAtom z1943 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fileaccess");
        
        public static SymbolAtom z1941 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
        
        public static SymbolAtom z1929 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create");
        
        public static SymbolAtom z1925 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iomode");
        
        /// <summary>
        /// A leading ampersand is part of the spelling passed in. "&amp;type" and "type" are
        /// different arguments and lead to separate lookups.
        /// </summary>
        public static SymbolAtom z1853 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        
        public static SymbolAtom z1849 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
        
        public static SymbolAtom z1841 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sp");
        
        public static SymbolAtom z1711 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        
        public static SymbolAtom z1701 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filepath");
        
        public static SymbolAtom z1667 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
        
        public static SymbolAtom z1619 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drivespec");
        
        public static SymbolAtom z1593 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("folderspec");
        
        /// <summary>
        /// "&amp;id" here and ":id" further down differ only in their first character. They are two
        /// separate getSymbol calls with different arguments, and both fields exist side by side.
        /// The same holds for "&amp;dot" and ":dot".
        /// </summary>
        public static SymbolAtom z1561 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        
        public static SymbolAtom z1549 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        
        public static SymbolAtom z1545 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rightside");
        
        /// <summary>
        /// The asterisks around this name are part of the literal and are passed to getSymbol
        /// unchanged.
        /// </summary>
        public static SymbolAtom z1543 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
        
        public static SymbolAtom z1539 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftsidevar");
        
        public static SymbolAtom z1533 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        
        /// <summary>
        /// Spellings made mostly of punctuation, such as ":?", "&gt;" and ":==", go through the
        /// same call as word-like names. Nothing here parses or checks them first.
        /// </summary>
        public static SymbolAtom z1529 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        
        public static SymbolAtom z1515 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-literal-value");
        
        public static SymbolAtom z1509 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        
        /// <summary>
        /// "overwrite" and "overwrite?" further down differ only by the trailing question mark, so
        /// they are two distinct arguments held in two fields.
        /// </summary>
        public static SymbolAtom z1507 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("overwrite");
        
        public static SymbolAtom z1459 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        
        public static SymbolAtom z1457 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        
        public static SymbolAtom z1453 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("computerinstrument");
        
        public static SymbolAtom z1449 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("computervar");
        
        public static SymbolAtom z1433 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        
        /// <summary>
        /// A trailing question mark is kept as part of the spelling, as it is for "equal?" and
        /// "isrightsideinassignment?".
        /// </summary>
        public static SymbolAtom z1427 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("overwrite?");
        
        public static SymbolAtom z1413 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source");
        
        public static SymbolAtom z1403 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        
        public static SymbolAtom z1399 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        public static SymbolAtom z1395 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
        
        public static SymbolAtom z1393 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        
        public static SymbolAtom z1387 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        
        public static SymbolAtom z1375 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        
        public static SymbolAtom z1371 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        
        /// <summary>
        /// "segment" is one of a family of related spellings ("segment-rest", "segment-length",
        /// "segment-first", "map-segment"). Each is passed to getSymbol as its own complete string,
        /// with no prefix shared between the calls.
        /// </summary>
        public static SymbolAtom z1367 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static SymbolAtom z1361 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom z1353 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static SymbolAtom z1349 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom z1343 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static SymbolAtom z1339 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The field names switch from one letter prefix to another from here on. This changes
        /// nothing about how the fields are set: they follow the same pattern and are still
        /// initialized in textual order after the ones above.
        /// </summary>
        public static SymbolAtom m958 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        
        public static SymbolAtom m944 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        
        public static SymbolAtom m938 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        
        public static SymbolAtom m930 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
        
        public static SymbolAtom m792 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("folderpath");
        
        /// <summary>
        /// "file-path" with a hyphen and "filepath" above are different strings. Code that reads
        /// one of these fields gets only the atom for that exact spelling.
        /// </summary>
        public static SymbolAtom m742 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-path");
        
        public static SymbolAtom m684 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drivename");
        
        public static SymbolAtom m636 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filespec");
        
        public static SymbolAtom m572 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file");
        
        public static SymbolAtom m548 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
        
        /// <summary>
        /// "leftside" and "leftsidevar" above are separate fields. One string is a prefix of the
        /// other, but that does not link the two lookups.
        /// </summary>
        public static SymbolAtom m544 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftside");
        
        public static SymbolAtom m540 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isrightsideinassignment?");
        
        public static SymbolAtom m530 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basicresult");
        
        public static SymbolAtom m522 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-number");
        
        public static SymbolAtom m512 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filemode");
        
        public static SymbolAtom m510 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        
        public static SymbolAtom m508 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        
        public static SymbolAtom m500 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
        
        public static SymbolAtom m460 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        
        public static SymbolAtom m458 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        
        public static SymbolAtom m454 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        
        public static SymbolAtom m450 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
        
        /// <summary>
        /// "force-type" and "force-types" differ by one letter. Each one's field holds the result
        /// of its own getSymbol call.
        /// </summary>
        public static SymbolAtom m422 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        
        public static SymbolAtom m414 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("destination");
        
        public static SymbolAtom m402 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
        
        public static SymbolAtom m400 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        public static SymbolAtom m398 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        
        public static SymbolAtom m390 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-params");
        
        /// <summary>
        /// Single-letter spellings such as "y", "x" and "s" are looked up like any longer name.
        /// </summary>
        public static SymbolAtom m384 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        
        public static SymbolAtom m380 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        
        public static SymbolAtom m372 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        public static SymbolAtom m366 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom m354 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        public static SymbolAtom m348 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static SymbolAtom m344 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        public static SymbolAtom m342 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        /// <summary>
        /// The spelling is passed exactly as written. Any other code that builds this name from a
        /// differently spelled string passes getSymbol a different argument than this field used.
        /// </summary>
        public static SymbolAtom m338 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
