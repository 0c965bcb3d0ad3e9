/*
 * Holds process-wide static literals: symbol atoms fetched from SymbolTable by name, 83 Compound
 * slots that start null, and string atoms built from fixed text. Each class initializes its fields
 * in declaration order when it is first touched. None of the fields is readonly, so every reader
 * sees whatever value was last assigned. CSTextLib___Library__ reads EpairSymbol, ExtendSymbol and
 * XSymbol, builds CachedCompound01 from ActiveXToIntrinsicKey and MappedMarker, and stores that
 * list back here.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.Literals
{
    /// <summary>
    /// Only static fields carry data, and [System.Serializable] covers instance state, so
    /// serializing an instance writes none of these symbols.
    /// </summary>
    [System.Serializable]
    public class SymbolNames
    {
        /// <summary>
        /// There is no instance state, so creating an instance has no effect on the symbols;
        /// members are reached through the type name.
        /// </summary>
        public SymbolNames()
        {
        }

        /// <summary>
        /// Resolved once through SymbolTable.getSymbol during type initialization; apply looks this
        /// symbol up in its frame environment and applies the value it finds to the cached form.
        /// </summary>
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        /// <summary>
        /// Looked up the same way; its value is applied last, to the epair result after crossCons
        /// with nil, and the return of that call is what apply returns.
        /// </summary>
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        /// <summary>
        /// Like the two above, each holds whatever atom getSymbol returned for its text when the
        /// type was initialized; reassigning one changes it for every reader.
        /// </summary>
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Name bound to the single argument in the frame that BuildArgumentFrame builds, so a call
        /// with argument a makes x resolve to a inside frameEnv.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Shared cache of list literals and string atoms; as with SymbolNames, static fields are not
    /// part of serialized state, so a filled cache slot is not carried by serializing an instance.
    /// </summary>
    [System.Serializable]
    public class LiteralCache
    {
        public LiteralCache()
        {
        }

        /// <summary>
        /// Null until the first apply call, which stores the two-element list (ACTIVEXTOINTRINSIC
        /// "mapped") here; that call tests for null by reference and builds the list only when it
        /// finds null.
        /// </summary>
        public static Compound CachedCompound01 = null;
        /// <summary>
        /// Slots 02 through 83 also start null, and nothing in this class fills them, so code
        /// reading one must treat null as not built, as apply does for slot 01.
        /// </summary>
        public static Compound CachedCompound02 = null;
        public static Compound CachedCompound03 = null;
        public static Compound CachedCompound04 = null;
        public static Compound CachedCompound05 = null;
        public static Compound CachedCompound06 = null;
        public static Compound CachedCompound07 = null;
        public static Compound CachedCompound08 = null;
        public static Compound CachedCompound09 = null;
        public static Compound CachedCompound10 = null;
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static Compound CachedCompound13 = null;
        public static Compound CachedCompound14 = null;
        public static Compound CachedCompound15 = null;
        public static Compound CachedCompound16 = null;
        public static Compound CachedCompound17 = null;
        public static Compound CachedCompound18 = null;
        public static Compound CachedCompound19 = null;
        public static Compound CachedCompound20 = null;
        public static Compound CachedCompound21 = null;
        public static Compound CachedCompound22 = null;
        public static Compound CachedCompound23 = null;
        public static Compound CachedCompound24 = null;
        public static Compound CachedCompound25 = null;
        public static Compound CachedCompound26 = null;
        public static Compound CachedCompound27 = null;
        public static Compound CachedCompound28 = null;
        public static Compound CachedCompound29 = null;
        public static Compound CachedCompound30 = null;
        public static Compound CachedCompound31 = null;
        public static Compound CachedCompound32 = null;
        public static Compound CachedCompound33 = null;
        public static Compound CachedCompound34 = null;
        public static Compound CachedCompound35 = null;
        public static Compound CachedCompound36 = null;
        public static Compound CachedCompound37 = null;
        public static Compound CachedCompound38 = null;
        public static Compound CachedCompound39 = null;
        public static Compound CachedCompound40 = null;
        public static Compound CachedCompound41 = null;
        public static Compound CachedCompound42 = null;
        public static Compound CachedCompound43 = null;
        public static Compound CachedCompound44 = null;
        public static Compound CachedCompound45 = null;
        public static Compound CachedCompound46 = null;
        public static Compound CachedCompound47 = null;
        public static Compound CachedCompound48 = null;
        public static Compound CachedCompound49 = null;
        public static Compound CachedCompound50 = null;
        public static Compound CachedCompound51 = null;
        public static Compound CachedCompound52 = null;
        public static Compound CachedCompound53 = null;
        public static Compound CachedCompound54 = null;
        public static Compound CachedCompound55 = null;
        public static Compound CachedCompound56 = null;
        public static Compound CachedCompound57 = null;
        public static Compound CachedCompound58 = null;
        public static Compound CachedCompound59 = null;
        public static Compound CachedCompound60 = null;
        public static Compound CachedCompound61 = null;
        public static Compound CachedCompound62 = null;
        public static Compound CachedCompound63 = null;
        public static Compound CachedCompound64 = null;
        public static Compound CachedCompound65 = null;
        public static Compound CachedCompound66 = null;
        public static Compound CachedCompound67 = null;
        public static Compound CachedCompound68 = null;
        public static Compound CachedCompound69 = null;
        public static Compound CachedCompound70 = null;
        public static Compound CachedCompound71 = null;
        public static Compound CachedCompound72 = null;
        public static Compound CachedCompound73 = null;
        public static Compound CachedCompound74 = null;
        public static Compound CachedCompound75 = null;
        public static Compound CachedCompound76 = null;
        public static Compound CachedCompound77 = null;
        public static Compound CachedCompound78 = null;
        public static Compound CachedCompound79 = null;
        public static Compound CachedCompound80 = null;
        public static Compound CachedCompound81 = null;
        public static Compound CachedCompound82 = null;
        public static Compound CachedCompound83 = null;

        /// <summary>
        /// Second element of the list cached in CachedCompound01; that list ends in Compound.nil
        /// right after it.
        /// </summary>
        public static StringAtom MappedMarker = new StringAtom("mapped");
        /// <summary>
        /// Text atoms holding fully qualified names of System.Windows.Forms enum members and their
        /// types; each is created once at type initialization.
        /// </summary>
        public static StringAtom HorizontalAlignmentRightValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static StringAtom HorizontalAlignmentCenterValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static StringAtom HorizontalAlignmentLeftValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
        public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// Each atom wraps exactly the text shown, and the field name is only a label; for example,
        /// ErrorInfoBeepOnError wraps ErrorInfo.BeepOnError with its dot.
        /// </summary>
        public static StringAtom FmtHours = new StringAtom("FmtHours");
        public static StringAtom ErrorInfoBeepOnError = new StringAtom("ErrorInfo.BeepOnError");
        public static StringAtom ValidateMask = new StringAtom("ValidateMask");
        public static StringAtom CharacterTable = new StringAtom("CharacterTable");
        public static StringAtom Characters = new StringAtom("Characters");
        public static StringAtom Insert = new StringAtom("Insert");
        public static StringAtom MaxLength = new StringAtom("MaxLength");
        public static StringAtom FillChar = new StringAtom("FillChar");
        public static StringAtom HideSelection = new StringAtom("HideSelection");
        public static StringAtom EditMask = new StringAtom("EditMask");
        /// <summary>
        /// Fully qualified type name held as text, alongside the numeric and date edit type names
        /// further down.
        /// </summary>
        public static StringAtom C1TextBoxTypeName = new StringAtom("C1.Win.C1Input.C1TextBox");
        public static StringAtom Tooltip = new StringAtom("Tooltip");
        public static StringAtom TabStop = new StringAtom("TabStop");
        /// <summary>
        /// Wraps the text GetType as a method name, not a call; nothing here invokes it.
        /// </summary>
        public static StringAtom GetTypeName = new StringAtom("GetType");
        public static StringAtom DataType = new StringAtom("DataType");
        public static StringAtom C1NumericEditTypeName = new StringAtom("C1.Win.C1Input.C1NumericEdit");
        public static StringAtom Focus = new StringAtom("Focus");
        /// <summary>
        /// Two fully qualified member names of the same InitialSelectionEnum type, kept as text.
        /// </summary>
        public static StringAtom InitialSelectionCaretAtStartValue = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.CaretAtStart");
        public static StringAtom InitialSelectionSelectAllValue = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.SelectAll");
        public static StringAtom InitialSelection = new StringAtom("InitialSelection");
        public static StringAtom MinValue = new StringAtom("MinValue");
        public static StringAtom MaxValue = new StringAtom("MaxValue");
        public static StringAtom FmtControl = new StringAtom("FmtControl");
        public static StringAtom FmtThousands = new StringAtom("FmtThousands");
        /// <summary>
        /// The text is lower-camel enumBS while the field name starts with Enum, so match on the
        /// atom's contents rather than the field name.
        /// </summary>
        public static StringAtom EnumBSName = new StringAtom("enumBS");
        public static StringAtom EnumJUName = new StringAtom("enumJU");
        public static StringAtom TextAlign = new StringAtom("TextAlign");
        public static StringAtom Modified = new StringAtom("Modified");
        public static StringAtom DataProperty = new StringAtom("DataProperty");
        public static StringAtom EnumBEName = new StringAtom("enumBE");
        public static StringAtom BorderStyle = new StringAtom("BorderStyle");
        public static StringAtom TabIndex = new StringAtom("TabIndex");
        public static StringAtom ReadOnly = new StringAtom("ReadOnly");
        public static StringAtom Visible = new StringAtom("Visible");
        /// <summary>
        /// A single atom holds the dotted text Handle.ToInt64; it is not split into a member and a
        /// call.
        /// </summary>
        public static StringAtom HandleToInt64Name = new StringAtom("Handle.ToInt64");
        public static StringAtom SelectionStart = new StringAtom("SelectionStart");
        public static StringAtom SelectionLength = new StringAtom("SelectionLength");
        public static StringAtom Enabled = new StringAtom("Enabled");
        public static StringAtom Value = new StringAtom("Value");
        public static StringAtom Text = new StringAtom("Text");
        public static StringAtom VisibleButtons = new StringAtom("VisibleButtons");
        public static StringAtom FormatType = new StringAtom("FormatType");
        /// <summary>
        /// Upper-case key text; TYPEMAPS and INHERITANCE sit beside ACTIVEXTOINTRINSIC, which apply
        /// places at the head of the cached list.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom C1DateEditTypeName = new StringAtom("C1.Win.C1Input.C1DateEdit");
        /// <summary>
        /// First element of the CachedCompound01 list; reassigning this field after that slot is
        /// filled does not change the stored list, which keeps the old atom until the slot is reset
        /// to null.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyString = new StringAtom("");
    }
}
