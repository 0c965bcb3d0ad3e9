/*
 * Holds the symbol and literal atoms that the sort-settings closure reads through static fields.
 * Symbols gets each atom once, in its static constructor, by passing its name to
 * SymbolTable.getSymbol. Constants wraps fixed strings in new StringAtom objects the same way and
 * also keeps Compound slots that start out null. The closure in
 * MSFlexGridLib_SortSettings_flexSortStringDescending reads Symbols.X, ScFieldRef and Helpers and
 * Constants.SortSettings and SortStringDescending, and stores the argument list it builds back
 * into Constants.SortStringDescendingArgs.
 */
namespace Zenletia.VBUpgrade.Maps.SortSettingsLiterals {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [System.Serializable()]
    public class Symbols {
        public static SymbolAtom LogmErrorBehaviorDifferent;
        public static SymbolAtom LogEwi;
        public static SymbolAtom ScFieldRef;
        public static SymbolAtom Constructor;
        public static SymbolAtom AmpType;
        public static SymbolAtom Helpers;
        public static SymbolAtom ScClassRefStr;
        public static SymbolAtom Epair;
        public static SymbolAtom Extend;
        public static SymbolAtom Segment;
        public static SymbolAtom CallxOperator;
        public static SymbolAtom OriginalStructure;
        public static SymbolAtom Functor;
        public static SymbolAtom Rest;
        public static SymbolAtom MapSegment;
        public static SymbolAtom NewRest;
        public static SymbolAtom X;
        public static SymbolAtom Eval;
        public static SymbolAtom Result;
        public static SymbolAtom EvalDepthFirst;
        public static SymbolAtom DeffIdentation;

        /// <summary>
        /// C# runs this once, before the first read of any Symbols field or the first new
        /// Symbols(), so a reader never sees these fields null unless something assigns null later.
        /// Each name is passed with its exact text, punctuation included; X, for example, is the
        /// symbol for "x" that MatchArguments binds the single argument to, and Helpers is the name
        /// the closure passes to lookupVariable.
        /// </summary>
        static Symbols() {
            LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
            LogEwi = SymbolTable.getSymbol("log-ewi");
            // The closure pairs this symbol with the value of *helpers* when it asks
            // MUtils.the_sexecuting for the function it applies.
            ScFieldRef = SymbolTable.getSymbol("sc+field-ref");
            Constructor = SymbolTable.getSymbol(":constructor");
            AmpType = SymbolTable.getSymbol("&type");
            Helpers = SymbolTable.getSymbol("*helpers*");
            ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
            Epair = SymbolTable.getSymbol("epair");
            Extend = SymbolTable.getSymbol("extend");
            Segment = SymbolTable.getSymbol("segment");
            CallxOperator = SymbolTable.getSymbol("callxoperator");
            OriginalStructure = SymbolTable.getSymbol("original-structure");
            Functor = SymbolTable.getSymbol("functor");
            Rest = SymbolTable.getSymbol("rest");
            MapSegment = SymbolTable.getSymbol("map-segment");
            NewRest = SymbolTable.getSymbol("new-rest");
            X = SymbolTable.getSymbol("x");
            Eval = SymbolTable.getSymbol("eval");
            Result = SymbolTable.getSymbol("result");
            EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
            DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
        }

        /// <summary>
        /// Symbols has no instance state, and constructing one only forces the static constructor
        /// to run first. Because every field is static, serializing an instance stores none of
        /// these atoms.
        /// </summary>
        public Symbols() {
        }
    }

    /// <summary>
    /// Holds two kinds of values: Compound lists that callers fill in lazily, and StringAtom
    /// literals created once by the static constructor.
    /// </summary>
    [System.Serializable()]
    public class Constants {
        /// <summary>
        /// Null until the closure's first apply. That call stores new Compound(SortSettings, new
        /// Compound(SortStringDescending, nil)), the two-element list ("SortSettings"
        /// "SortStringDescending"). Every later apply finds it non-null and passes the same object
        /// again.
        /// </summary>
        public static Compound SortStringDescendingArgs;
        /// <summary>
        /// None of the CachedCompound fields is assigned in this class, so each stays null until
        /// some caller stores a list in it.
        /// </summary>
        public static Compound CachedCompound02;
        public static Compound CachedCompound03;
        public static Compound CachedCompound04;
        public static Compound CachedCompound05;
        public static Compound CachedCompound06;
        public static Compound CachedCompound07;
        public static Compound CachedCompound08;
        public static Compound CachedCompound09;
        public static Compound CachedCompound10;
        public static Compound CachedCompound11;
        public static Compound CachedCompound12;
        public static Compound CachedCompound13;
        public static Compound CachedCompound14;
        public static Compound CachedCompound15;
        public static Compound CachedCompound16;
        public static Compound CachedCompound17;
        public static Compound CachedCompound18;
        public static Compound CachedCompound19;
        public static Compound CachedCompound20;
        public static Compound CachedCompound21;
        public static Compound CachedCompound22;
        public static Compound CachedCompound23;
        public static Compound CachedCompound24;
        public static Compound CachedCompound25;
        public static Compound CachedCompound26;
        public static Compound CachedCompound27;
        public static Compound CachedCompound28;
        public static Compound CachedCompound29;
        public static Compound CachedCompound30;
        public static Compound CachedCompound31;
        public static Compound CachedCompound32;
        public static Compound CachedCompound33;
        public static Compound CachedCompound34;
        public static Compound CachedCompound35;
        public static Compound CachedCompound36;
        public static Compound CachedCompound37;
        public static Compound CachedCompound38;
        public static Compound CachedCompound39;
        public static Compound CachedCompound40;
        public static Compound CachedCompound41;
        public static Compound CachedCompound42;
        public static Compound CachedCompound43;
        public static Compound CachedCompound44;
        public static Compound CachedCompound45;
        public static Compound CachedCompound46;
        public static Compound CachedCompound47;
        public static Compound CachedCompound48;
        public static Compound CachedCompound49;
        public static Compound CachedCompound50;
        public static Compound CachedCompound51;

        /// <summary>
        /// Each StringAtom is a new object made once in the static constructor. A field's name does
        /// not always match its text: TypeMaps holds "TYPEMAPS", and FlexSortNumericDescending
        /// holds "flexSortNumericDescending" with a lower-case f. The text, not the field name, is
        /// what a caller gets.
        /// </summary>
        public static StringAtom SortStringDescending;
        public static StringAtom SortStringAscending;
        public static StringAtom SortStringNoCaseDescending;
        public static StringAtom SortStringNoCaseAscending;
        public static StringAtom SortNumericDescending;
        public static StringAtom FlexSortNumericDescending;
        public static StringAtom SortNumericAscending;
        public static StringAtom FlexSortNumericAscending;
        public static StringAtom SortGenericDescending;
        public static StringAtom SortGenericAscending;
        public static StringAtom SortNone;
        /// <summary>
        /// The closure uses this atom as the first element of its argument list, ahead of
        /// SortStringDescending.
        /// </summary>
        public static StringAtom SortSettings;
        /// <summary>
        /// Several of these atoms hold fully qualified System.Windows.Forms type and member names
        /// as plain text, such as DataGridViewSelectionMode.FullRowSelect, ScrollBars.Both,
        /// DataGridViewCellBorderStyle.Sunken and BorderStyle.Fixed3D. Nothing here loads those
        /// types. The Highlight and Focus fields hold bare names instead.
        /// </summary>
        public static StringAtom SelectionModeFullColumnSelect;
        public static StringAtom SelectionModeFullRowSelect;
        public static StringAtom SelectionModeCellSelect;
        public static StringAtom SelectionModeType;
        public static StringAtom ScrollBarsBoth;
        public static StringAtom ScrollBarsVertical;
        public static StringAtom ScrollBarsHorizontal;
        public static StringAtom ScrollBarsNone;
        public static StringAtom ScrollBarsType;
        public static StringAtom HighlightWithFocus;
        public static StringAtom HighlightAlways;
        public static StringAtom HighlightNever;
        public static StringAtom HighLightSettings;
        public static StringAtom CellBorderStyleRaised;
        public static StringAtom CellBorderStyleSunken;
        public static StringAtom CellBorderStyleSingle;
        public static StringAtom CellBorderStyleNone;
        public static StringAtom CellBorderStyleType;
        public static StringAtom FocusHeavy;
        public static StringAtom FocusLight;
        public static StringAtom FocusNone;
        public static StringAtom FocusRectSettings;
        public static StringAtom BorderStyleNone;
        public static StringAtom BorderStyleFixed3D;
        public static StringAtom BorderStyleFixedSingle;
        public static StringAtom TypeMaps;
        public static StringAtom VbControlExtenderIntrinsic;
        public static StringAtom Inheritance;
        public static StringAtom BorderStyleType;
        public static StringAtom ActiveXToIntrinsic;
        public static StringAtom EmptyText;

        /// <summary>
        /// Runs once, before the first access to any Constants member. The closure's first read is
        /// of SortStringDescendingArgs, which triggers this constructor, so SortSettings and
        /// SortStringDescending are already set when the closure then reads them to build that
        /// list. No initializer here reads another field, so the order of these assignments does
        /// not change any value.
        /// </summary>
        static Constants() {
            SortStringDescending = new StringAtom("SortStringDescending");
            SortStringAscending = new StringAtom("SortStringAscending");
            SortStringNoCaseDescending = new StringAtom("SortStringNoCaseDescending");
            SortStringNoCaseAscending = new StringAtom("SortStringNoCaseAscending");
            SortNumericDescending = new StringAtom("SortNumericDescending");
            FlexSortNumericDescending = new StringAtom("flexSortNumericDescending");
            SortNumericAscending = new StringAtom("SortNumericAscending");
            FlexSortNumericAscending = new StringAtom("flexSortNumericAscending");
            SortGenericDescending = new StringAtom("SortGenericDescending");
            SortGenericAscending = new StringAtom("SortGenericAscending");
            SortNone = new StringAtom("SortNone");
            SortSettings = new StringAtom("SortSettings");
            SelectionModeFullColumnSelect = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect");
            SelectionModeFullRowSelect = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect");
            SelectionModeCellSelect = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.CellSelect");
            SelectionModeType = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode");
            ScrollBarsBoth = new StringAtom("System.Windows.Forms.ScrollBars.Both");
            ScrollBarsVertical = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
            ScrollBarsHorizontal = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
            ScrollBarsNone = new StringAtom("System.Windows.Forms.ScrollBars.None");
            ScrollBarsType = new StringAtom("System.Windows.Forms.ScrollBars");
            HighlightWithFocus = new StringAtom("HighlightWithFocus");
            HighlightAlways = new StringAtom("HighlightAlways");
            HighlightNever = new StringAtom("HighlightNever");
            HighLightSettings = new StringAtom("HighLightSettings");
            CellBorderStyleRaised = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
            CellBorderStyleSunken = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
            CellBorderStyleSingle = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
            CellBorderStyleNone = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None");
            CellBorderStyleType = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle");
            FocusHeavy = new StringAtom("FocusHeavy");
            FocusLight = new StringAtom("FocusLight");
            FocusNone = new StringAtom("FocusNone");
            FocusRectSettings = new StringAtom("FocusRectSettings");
            BorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");
            BorderStyleFixed3D = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
            BorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
            TypeMaps = new StringAtom("TYPEMAPS");
            VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
            Inheritance = new StringAtom("INHERITANCE");
            BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
            ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
            EmptyText = new StringAtom("");
        }

        /// <summary>
        /// As with Symbols, an instance holds nothing, and creating one only ensures the static
        /// constructor has run.
        /// </summary>
        public Constants() {
        }
    }
}
