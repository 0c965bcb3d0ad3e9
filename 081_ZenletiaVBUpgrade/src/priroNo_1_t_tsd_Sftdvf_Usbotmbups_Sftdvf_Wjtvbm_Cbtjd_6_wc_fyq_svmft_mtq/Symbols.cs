/*
 * Supplies shared, ready-made s-expression atoms. Symbols holds symbol atoms, each fetched from
 * SymbolTable.getSymbol by its text. Keywords holds string and integer atoms built directly with
 * their constructors, plus two compound slots. Every member is a public static field set by its
 * initializer, so callers read values such as Symbols.Name or Keywords.Zero without creating an
 * instance. The runtime runs each class's initializers, in the order they appear, before that
 * class's static fields are first used; an exception thrown by any initializer surfaces as a
 * TypeInitializationException at that first use. No field is readonly, so an assignment anywhere
 * changes the value every later reader sees.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq {
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
    using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

    [System.Serializable()]
    public partial class Symbols {
        /// <summary>
        /// The constructor does nothing, and the instances it creates hold no data because all
        /// state lives in static fields. The Serializable attribute therefore has nothing to write
        /// for an instance, since the built-in serialization covers only instance fields.
        /// </summary>
        public Symbols() {
            return;
        }
        
        /// <summary>
        /// Each field keeps whatever atom getSymbol returns for its text at initialization time.
        /// Whether a later getSymbol call with the same text yields this same object is decided
        /// inside SymbolTable, so code comparing atoms against these fields depends on that rule.
        /// </summary>
        public static SymbolAtom Other = SymbolTable.getSymbol("other");
        
        /// <summary>
        /// The text includes the trailing question mark, so the field name and the looked-up text
        /// differ; getSymbol receives the string exactly as written.
        /// </summary>
        public static SymbolAtom IsIntrinsicNotRedefined = SymbolTable.getSymbol("is-intrinsic-not-redefined?");
        
        public static SymbolAtom FuncName = SymbolTable.getSymbol("func-name");
        
        public static SymbolAtom Else = SymbolTable.getSymbol("else");
        
        public static SymbolAtom Id = SymbolTable.getSymbol("id");
        
        public static SymbolAtom IsAStandardLibrary = SymbolTable.getSymbol("is-a-standard-library?");
        
        public static SymbolAtom D = SymbolTable.getSymbol("d");
        
        /// <summary>
        /// Operator texts such as "-", "&gt;", "&gt;=" and "+" go to getSymbol the same way as word
        /// texts; nothing here checks or escapes them.
        /// </summary>
        public static SymbolAtom Minus = SymbolTable.getSymbol("-");
        
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        
        public static SymbolAtom Dim1 = SymbolTable.getSymbol("dim1");
        
        public static SymbolAtom Constructor = SymbolTable.getSymbol("constructor");
        
        public static SymbolAtom RModifier = SymbolTable.getSymbol("r-modifier");
        
        public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
        
        public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
        
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        
        public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
        
        public static SymbolAtom Plus = SymbolTable.getSymbol("+");
        
        public static SymbolAtom GenerateArrayInitialization = SymbolTable.getSymbol("generate-array-initialization");
        
        /// <summary>
        /// Fields whose names end in Tag look up text that begins with a colon. For example,
        /// CurlyTag is looked up as ":curly", with the colon part of the string passed to
        /// getSymbol.
        /// </summary>
        public static SymbolAtom CurlyTag = SymbolTable.getSymbol(":curly");
        
        public static SymbolAtom NewTag = SymbolTable.getSymbol(":new");
        
        public static SymbolAtom CStr = SymbolTable.getSymbol("c-str");
        
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        
        public static SymbolAtom NativeModifierTag = SymbolTable.getSymbol(":native-modifier");
        
        public static SymbolAtom DefTag = SymbolTable.getSymbol(":def");
        
        public static SymbolAtom RemTag = SymbolTable.getSymbol(":rem");
        
        public static SymbolAtom NopTag = SymbolTable.getSymbol(":nop");
        
        public static SymbolAtom SeqTag = SymbolTable.getSymbol(":seq");
        
        public static SymbolAtom CaseTag = SymbolTable.getSymbol(":case");
        
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        
        public static SymbolAtom StringTag = SymbolTable.getSymbol(":string");
        
        public static SymbolAtom S = SymbolTable.getSymbol("s");
        
        /// <summary>
        /// S0, S1 and S2 are declared out of numeric order (S, S0, S2, S1). Declaration order, not
        /// numeric order, is what decides their initialization order.
        /// </summary>
        public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
        
        /// <summary>
        /// Punctuation inside the text, as in ":vb+cstr", is passed through unchanged.
        /// </summary>
        public static SymbolAtom VbPlusCStrTag = SymbolTable.getSymbol(":vb+cstr");
        
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        
        public static SymbolAtom ConcatTag = SymbolTable.getSymbol(":concat");
        
        public static SymbolAtom VbGetImplicitFieldTag = SymbolTable.getSymbol(":vb-get-implicit-field");
        
        public static SymbolAtom SubexpName = SymbolTable.getSymbol("subexp-name");
        
        public static SymbolAtom Object = SymbolTable.getSymbol("object");
        
        public static SymbolAtom VbSetImplicitFieldTag = SymbolTable.getSymbol(":vb-set-implicit-field");
        
        public static SymbolAtom NothingTag = SymbolTable.getSymbol(":nothing");
        
        public static SymbolAtom ThisTag = SymbolTable.getSymbol(":this");
        
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        
        /// <summary>
        /// AssignTag follows the Tag pattern with the text ":=", a colon followed by an equals
        /// sign.
        /// </summary>
        public static SymbolAtom AssignTag = SymbolTable.getSymbol(":=");
        
        public static SymbolAtom CallTag = SymbolTable.getSymbol(":call");
        
        public static SymbolAtom ConstructorTag = SymbolTable.getSymbol(":constructor");
        
        /// <summary>
        /// Expr2 and WholeExpr1 include a digit in their text, and the digit is part of the lookup
        /// string.
        /// </summary>
        public static SymbolAtom Expr2 = SymbolTable.getSymbol("expr2");
        
        public static SymbolAtom WholeExpr1 = SymbolTable.getSymbol("wholeexpr1");
        
        public static SymbolAtom LogmFormControlsControlArray = SymbolTable.getSymbol("logm-formcontrolscontrolarray");
        
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        
        public static SymbolAtom Func = SymbolTable.getSymbol("func");
        
        public static SymbolAtom ObjectTag = SymbolTable.getSymbol(":object");
        
        public static SymbolAtom DimensionsTag = SymbolTable.getSymbol(":dimensions");
        
        public static SymbolAtom ArrayTag = SymbolTable.getSymbol(":array");
        
        public static SymbolAtom VariantTag = SymbolTable.getSymbol(":variant");
        
        public static SymbolAtom Valin = SymbolTable.getSymbol("valin");
        
        public static SymbolAtom CastTag = SymbolTable.getSymbol(":cast");
        
        public static SymbolAtom ParenTag = SymbolTable.getSymbol(":paren");
        
        public static SymbolAtom ValinArrayTag = SymbolTable.getSymbol(":valinarray");
        
        public static SymbolAtom FuncallTag = SymbolTable.getSymbol(":funcall");
        
        public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
        
        public static SymbolAtom IdTag = SymbolTable.getSymbol(":id");
        
        public static SymbolAtom BangWithTag = SymbolTable.getSymbol(":bang-with");
        
        public static SymbolAtom BangTag = SymbolTable.getSymbol(":bang");
        
        public static SymbolAtom WithJokerTag = SymbolTable.getSymbol(":with-joker");
        
        /// <summary>
        /// The asterisks around this text are part of the string looked up.
        /// </summary>
        public static SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");
        
        public static SymbolAtom DotWithTag = SymbolTable.getSymbol(":dot-with");
        
        public static SymbolAtom JokerDotTag = SymbolTable.getSymbol(":joker-dot");
        
        public static SymbolAtom Y = SymbolTable.getSymbol("y");
        
        public static SymbolAtom DotTag = SymbolTable.getSymbol(":dot");
        
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// This is the last initializer in Symbols. Because initializers run in declaration order,
        /// a new field added below may read any field above it. A field placed above one it reads
        /// would see null, since that field would not yet be initialized.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}
    [System.Serializable()]
    public partial class Keywords {
        /// <summary>
        /// This constructor is empty, and instances carry no state. Keywords builds its atoms with
        /// new, so each field holds its own object created during static initialization rather than
        /// one obtained from a table.
        /// </summary>
        public Keywords() {
            return;
        }
        
        /// <summary>
        /// Each StringAtom here wraps the literal shown. The atom's text is fixed at construction,
        /// but the field itself can still be pointed at another atom because it is not readonly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbRun = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vba = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA");
        
        /// <summary>
        /// MatchCase is a StringAtom, not a symbol, even though its hyphenated text resembles the
        /// symbol texts in Symbols. Its text ends in an exclamation mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        
        /// <summary>
        /// The module-name fields from here through ConstantsModule each wrap a single word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringsModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Strings");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MathModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Math");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteractionModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Interaction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InformationModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Information");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinancialModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Financial");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileSystemModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileSystem");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConversionModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Conversion");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsModule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants");
        
        /// <summary>
        /// Zero and One are IntegerAtom instances built from the int values 0 and 1. Code that
        /// needs those numbers as atoms can reuse these shared objects instead of allocating new
        /// ones.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        
        /// <summary>
        /// VbError and the following name fields are plain string atoms like the module names; only
        /// their literal text sets them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbError");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
        
        /// <summary>
        /// Dotted names are stored whole. ControlArrayName's text equals ContainerHelperName's text
        /// followed by ".ControlArray", but it is a separate literal rather than a concatenation,
        /// so editing one does not change the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.ContainerHelper");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.ContainerHelper.ControlArray");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        
        /// <summary>
        /// Both compound fields start as null, and nothing in this class sets them. Any code that
        /// reads them must assign them first or handle null.
        /// </summary>
        public static Compound FirstCompound = null;
        
        /// <summary>
        /// SecondCompound follows the same rule. As a shared static field, a value stored by one
        /// caller is what every later reader gets, including readers on other threads, and nothing
        /// here adds locking.
        /// </summary>
        public static Compound SecondCompound = null;
        }
}
