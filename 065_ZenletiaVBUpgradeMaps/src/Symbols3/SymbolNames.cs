/*
 * Builds a fixed set of parser symbol atoms once, so other code can refer to each symbol through a
 * static field instead of looking its text up again. Every field is public and static. Each
 * initializer passes one literal name to SymbolTable.getSymbol and stores the SymbolAtom that
 * comes back. The initializers run in the order they are written, as part of this type's static
 * initialization, before any code reads a field. The class is partial, and instances carry no
 * state of their own: the only constructor is empty and no instance fields are declared.
 */
namespace Zenletia.VBUpgrade.Maps.Symbols3 {
    
    
    [global::System.Serializable()]
    public partial class SymbolNames {
        
        /// <summary>
        /// The empty constructor gives an instance with nothing in it. Every value this class
        /// provides lives in a static field, read through the class name, so no instance has to
        /// exist for those values to be available.
        /// </summary>
        public SymbolNames() {
        }
        
        /// <summary>
        /// Field names follow the text they look up. A leading colon, as in ":constructor", gives a
        /// name ending in Keyword, and the same holds for CallKeyword, IdKeyword, FuncallKeyword
        /// and DotKeyword. Keep that pairing when adding a field, so the text can be read off the
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        
        /// <summary>
        /// StandardNoMap and StandardMap differ only by the "no-" segment in their text, and each
        /// comes from its own getSymbol call. The fields are not readonly, so an assignment made
        /// anywhere replaces the atom that every later reader of that field sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardNoMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-no-map");
        
        /// <summary>
        /// Rollback, CommitTrans and BeginTrans sit next to each other, but nothing in this class
        /// links them. Their order only fixes the order of the getSymbol calls during static
        /// initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rollback = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rollback");
        
        /// <summary>
        /// The C# name splits words that the looked-up text runs together: CommitTrans looks up
        /// "committrans", with no separator and all in lower case. Renaming the field changes
        /// nothing at run time. Editing the string changes which symbol every user of the field
        /// receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommitTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("committrans");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeginTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("begintrans");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Delete = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delete");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-map");
        
        /// <summary>
        /// TypeMarker, Type and TypeDotMarker hold three different texts: "&amp;type", "type" and
        /// "&amp;type-dot". Every text in this class that starts with an ampersand has a field name
        /// ending in Marker, so pick the Marker field whenever the ampersand form is meant.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        /// <summary>
        /// OpenRecordset, Execute and SqlText use the same run-together lower-case text as most
        /// single-concept names here. When adding a symbol, copy the text exactly as it is meant to
        /// appear, because nothing derives it from the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenRecordset = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("openrecordset");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Execute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("execute");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sqltext");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateQueryDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createquerydef");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Close = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filter");
        
        /// <summary>
        /// StandardFunOptions keeps hyphens in its text ("standard-fun-options"), as do
        /// StandardFieldOptions and StandardFieldRemoveMap further down, unlike OpenRecordset or
        /// CreateQueryDef. Both spellings occur in this class, so the placement of hyphens cannot
        /// be inferred from the PascalCase name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applyfunc");
        
        /// <summary>
        /// Id, IdKeyword and IdMarker look up "id", ":id" and "&amp;id". These are three separate
        /// texts and three separate fields, so a caller must choose the one whose prefix it needs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Affect = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affect");
        
        /// <summary>
        /// ForceParam looks up "force-param" and ForceType, further down, looks up "force-type".
        /// Both keep the hyphen that their C# names drop.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-param");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        
        /// <summary>
        /// DefaultValueMarker follows the Marker rule for its leading ampersand and also keeps the
        /// inner hyphen: its text is "&amp;default-value".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        
        /// <summary>
        /// A trailing question mark in the text gives a name ending in Predicate. EqualPredicate
        /// ("equal?") and StartBookmarkPredicate ("start-bookmark?") are the two fields here that
        /// follow this rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
        
        /// <summary>
        /// RecCount keeps a hyphen ("rec-count"), while names like HasFieldNames and StatusBarText
        /// below do not. Each text has to be checked on its own line.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rec-count");
        
        /// <summary>
        /// StartBookmarkPredicate and StartBookmark, on the next field, differ only by the final
        /// "?" in their text. They are two lookups stored in two fields, and using one in place of
        /// the other passes a different name on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBookmarkPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-bookmark?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBookmark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-bookmark");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields");
        
        /// <summary>
        /// CallKeyword (":call") is separate from CallMarker ("&amp;call") and from FuncallKeyword
        /// (":funcall"). The prefix character is part of the looked-up text, not decoration.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutputFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outputfile");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutputFormat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outputformat");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Version = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("version");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Subcommand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subcommand");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Command = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("command");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menuname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuBar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menubar");
        
        /// <summary>
        /// IntegerMarker, BooleanMarker and StringMarker, with IdMarker and the other Marker
        /// fields, all look up an ampersand form. Their plain-word counterparts, where this class
        /// has them, live in separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Offset = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("offset");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Record = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("record");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objecttypes");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatusBarText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statusbartext");
        
        /// <summary>
        /// EchoOn, HourglassOn and WarningsOn look up "echoon", "hourglasson" and "warningson". The
        /// capital O in each name marks a word boundary that the text does not contain.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EchoOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("echoon");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HourglassOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hourglasson");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Range = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("range");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadsheetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadsheettype");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HtmlTableNameAs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("htmltablenameas");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasFieldNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hasfieldnames");
        
        /// <summary>
        /// FileName ("filename") and TableName ("tablename") are distinct from FName ("fname") and
        /// TName ("tname") declared later. The shorter texts are separate symbols, not
        /// abbreviations resolved by this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecificationName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("specificationname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransferType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transfertype");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseTransaction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("usetransaction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sqlstatement");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Save = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("formname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tablename");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("openargs");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WindowMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("windowmode");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FilterName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filtername");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reportname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datamode");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom View = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("view");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QueryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("queryname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WarningsOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("warningson");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        
        /// <summary>
        /// TypeDotMarker, DotKeyword and DotMarker share the word "dot" but look up
        /// "&amp;type-dot", ":dot" and "&amp;dot". They are three independent atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objectname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentDb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentdb");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExportXml = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exportxml");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("additionaldata");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhereCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wherecondition");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherFlags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("otherflags");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Encoding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("encoding");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageTarget = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imagetarget");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PresentationTarget = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("presentationtarget");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchemaTarget = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("schematarget");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataTarget = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datatarget");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataSource = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datasource");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objecttype");
        
        /// <summary>
        /// ValueIfNull looks up "valueifnull", run together in lower case like the other multi-word
        /// names that have no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueIfNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("valueifnull");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nz = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nz");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stringexpr");
        
        /// <summary>
        /// DCount, DMin and DLookup get their capital D and second capital from the field naming
        /// only. Their texts, "dcount", "dmin" and "dlookup", are entirely lower case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dcount");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DMin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dmin");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrWhere = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strwhere");
        
        /// <summary>
        /// Here the name cannot match the text. The looked-up text is "-&gt;res", and a C#
        /// identifier cannot contain '-' or '&gt;'. ExprArgument ("--expr") and Helpers
        /// ("*helpers*") likewise carry names that are not spellings of their texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        
        /// <summary>
        /// The Sc prefix corresponds to the leading "sc+" in the text, which an identifier cannot
        /// contain. ScMethodCall, ScConstructor and ScClassRefStr all follow this pattern, and
        /// their remaining hyphens are dropped from the names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DLookup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dlookup");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        
        /// <summary>
        /// ParamListMarker follows the Marker rule and keeps the inner hyphen: its text is
        /// "&amp;param-list".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldRemoveMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-remove-map");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        /// <summary>
        /// FuncallKeyword looks up ":funcall" as one word. Despite the shared "call", it is not
        /// related by this class to CallKeyword or CallMarker.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        
        /// <summary>
        /// ExprArgument looks up "--expr", a text starting with two hyphens. Its name describes it
        /// rather than spelling it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");
        
        /// <summary>
        /// Helpers looks up "*helpers*", asterisks included. DeffIdentation at the end of the class
        /// has the same asterisk-wrapped form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        
        /// <summary>
        /// EPair, Extend, Segment and CallXOperator use the run-together lower-case style: "epair",
        /// "extend", "segment", "callxoperator".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        /// <summary>
        /// OriginalStructure keeps its hyphen ("original-structure"), as do MapSegment and NewRest
        /// below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        /// <summary>
        /// Rest looks up "rest" and NewRest looks up "new-rest". Likewise Segment and MapSegment
        /// are separate symbols ("segment", "map-segment"), each stored in its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        /// <summary>
        /// Eval, Result and EvalDepthFirst look up "eval", "result" and "eval-depth-first".
        /// EvalDepthFirst restores hyphens that its name removes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// DeffIdentation carries its text's spelling, "*deff-identation*", without the asterisks
        /// and hyphen, so changing the spelling in the string would make the field look up a
        /// different symbol. As the last initializer, it runs after all the others. If any
        /// getSymbol call in this class throws, static initialization fails, and every later use of
        /// SymbolNames throws TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
