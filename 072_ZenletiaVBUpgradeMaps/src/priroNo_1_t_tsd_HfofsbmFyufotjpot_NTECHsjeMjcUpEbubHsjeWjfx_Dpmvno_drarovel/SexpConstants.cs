/*
 * Holds two groups of shared, static Kablok atoms that other code reads by field name. SymbolCache
 * fetches symbols from the parser's SymbolTable by their exact text. SexpConstants holds Compound
 * slots that start empty and StringAtoms with fixed text, several of them member or type names
 * from the WinForms DataGridView API. Every field is public, static and writable, and each
 * initializer runs once per application domain before the field is first read. Neither class has
 * instance state, so their constructors and the Serializable attribute carry no data.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvno_drarovel {
    /// <summary>
    /// Serializable affects only instance fields. This class has none, so a serialized instance
    /// contains none of the symbols below.
    /// </summary>
    [System.Serializable]
    public class SymbolCache {
        /// <summary>
        /// The constructor sets nothing, and every member is reached through the type rather than
        /// an instance.
        /// </summary>
        public SymbolCache() {
        }
        /// <summary>
        /// Each symbol is fetched by its exact text. The lookup needs the SymbolTable to be usable
        /// when this class is first touched, since a failure in any initializer makes the whole
        /// type unusable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        /// <summary>
        /// Operator-like names such as ":=" and "&amp;=" are passed to getSymbol as plain text, the
        /// same as word names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotIdExpressionResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-id-expression-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotIdExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-id-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
        /// <summary>
        /// Leading characters are part of the name, so "&amp;id", ":id" and "id" (IdSymbol) are
        /// three separate lookups with three different texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// ":dot" and "&amp;dot" (DotRefSymbol) likewise differ only in their first character and
        /// are fetched separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GridReferenceResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid-reference-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// The text "-&gt;res" includes the arrow characters exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCallItemResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call-item-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCallItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call-item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        /// <summary>
        /// Fetched under the one-letter text "e"; XSymbol below does the same with "x".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EShortSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The text is used exactly as written, including the surrounding asterisks and its
        /// spelling, so code looking it up by name must match it character for character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Like SymbolCache, this class holds only static members, so serializing an instance stores
    /// none of them.
    /// </summary>
    [System.Serializable]
    public class SexpConstants {
        public SexpConstants() {
        }
        /// <summary>
        /// The twenty CachedSexp slots and the three named Compound slots below all start as null.
        /// Nothing in this class assigns them, so any code that reads one must treat null as "not
        /// yet built".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp00 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp01 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSexp19 = null;
        /// <summary>
        /// Starts as null like the numbered slots. Being public and writable, it holds whatever
        /// Compound the last writer stored.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataGridColumnsCompound = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlExtenderCompound = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnsCompound = null;
        /// <summary>
        /// Unlike the Compound slots, each StringAtom is created eagerly with fixed text when the
        /// type initializes, and all readers share that single instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataChangedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
        /// <summary>
        /// The text is "Text", while the field is named TextLabel. Code depends on the string, not
        /// the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        /// <summary>
        /// The text includes the trailing exclamation mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentCellText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataGridViewText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridView");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadOnlyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        /// <summary>
        /// The field is named HeaderCaption but holds the text "HeaderText".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderCaption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeaderText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        /// <summary>
        /// A fully qualified type name from the System.Windows.Forms namespace, kept as ordinary
        /// text in a StringAtom rather than as a resolved type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataGridViewColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewColumn");
        /// <summary>
        /// Another fully qualified System.Windows.Forms type name stored as text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewTextBoxCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTemplateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTemplate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        /// <summary>
        /// The mixed casing "UnKnownId" is part of the text, and any comparison against it must
        /// match exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnknownIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnKnownId");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        /// <summary>
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are written in upper case, unlike the
        /// other texts here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbControlExtender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// A fully qualified collection type name from System.Windows.Forms, stored as text like
        /// the other type names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataGridViewColumnCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
