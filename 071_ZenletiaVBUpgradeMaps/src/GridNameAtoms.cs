/*
 * Holds two sets of shared, static parse-tree atoms for the grid upgrade maps. RubySymbols fetches
 * symbol atoms by name from the runtime's SymbolTable when the class is first touched, so code
 * that builds or matches s-expressions has one ready reference per name and needs no lookup at
 * each use. GridNameAtoms holds string atoms for grid member names, fully qualified grid and enum
 * type names, and upper-case section tags. It also holds 49 Compound slots that start empty. All
 * fields are public, static and writable, so any code can read or replace them, and every reader
 * sees the same instance.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {

    /// <summary>
    /// Only the class is marked serializable, and all its members are static; static fields are not
    /// stored with a serialized instance, so an instance carries no symbol data.
    /// </summary>
    [Serializable]
    public class RubySymbols {
        /// <summary>
        /// Each initializer runs once, in declaration order, when the class is first used. A field
        /// is set by passing the exact text shown to SymbolTable.getSymbol, so renaming a field
        /// leaves its symbol unchanged, while editing the string passes different text.
        /// </summary>
        public static SymbolAtom DbgridRowColCorrectionCall = SymbolTable.getSymbol("rubyeventdbgridrowcolcodecorrection-call");
        public static SymbolAtom DbgridCodeCorrection = SymbolTable.getSymbol("rubyeventdbgridcodecorrection");
        public static SymbolAtom CallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        public static SymbolAtom DbgridErrorCorrection = SymbolTable.getSymbol("rubyeventdbgriderror-correction");
        /// <summary>
        /// The texts of the cancel, before-col-update and before-col-edit fields contain "tdbg" and
        /// come in pairs: one field's text starts with "rubycallevent" and the other's with
        /// "rubyevent", for example CallEventCancelCorrection and EventCancelCorrection.
        /// </summary>
        public static SymbolAtom CallEventCancelCorrection = SymbolTable.getSymbol("rubycalleventtdbgcancel-correction");
        public static SymbolAtom EventCancelCorrection = SymbolTable.getSymbol("rubyeventtdbgcancel-correction");
        public static SymbolAtom CallBeforeColUpdateCorrection = SymbolTable.getSymbol("rubycalleventtdbgbeforecolupdate-correction");
        public static SymbolAtom BeforeColUpdateCorrection = SymbolTable.getSymbol("rubyeventtdbgbeforecolupdate-correction");
        public static SymbolAtom CallBeforeColEditCorrection = SymbolTable.getSymbol("rubycalleventtdbgbeforecoledit-correction");
        /// <summary>
        /// DefaultCallEventFun and DefaultMigrationEventFun both use texts beginning with
        /// "default-"; they are two separate lookups with different full names.
        /// </summary>
        public static SymbolAtom DefaultCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        /// <summary>
        /// Texts starting with "&gt;&gt;" are passed with the prefix included; ApplyEventCall and
        /// ApplyEventDecl differ only in their final word, "call" versus "decl".
        /// </summary>
        public static SymbolAtom ApplyEventCall = SymbolTable.getSymbol(">>apply-event-call");
        public static SymbolAtom BeforeColEditCorrection = SymbolTable.getSymbol("rubyeventtdbgbeforecoledit-correction");
        public static SymbolAtom DefaultMigrationEventFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        /// <summary>
        /// From here the texts move from event names to plain words and marker forms, but each
        /// field still rests only on the string passed to getSymbol.
        /// </summary>
        public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
        public static SymbolAtom ApplyEventDecl = SymbolTable.getSymbol(">>apply-event-decl");
        public static SymbolAtom KindSymbol = SymbolTable.getSymbol("kind");
        public static SymbolAtom FlagsSymbol = SymbolTable.getSymbol("flags");
        public static SymbolAtom TheParamsSymbol = SymbolTable.getSymbol("the-params");
        public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
        /// <summary>
        /// Several texts carry a leading "&amp;" or ":", such as &amp;paren, :funcall and
        /// &amp;call. The prefix is part of the name, so "&amp;dot" and ":dot" below are two
        /// different lookups, held in AmpDotSymbol and DotSymbol.
        /// </summary>
        public static SymbolAtom ParenSymbol = SymbolTable.getSymbol("&paren");
        public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
        public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
        /// <summary>
        /// AssignSymbol and AndAssignSymbol hold the texts ":=" and "&amp;=". These are symbol
        /// names in the s-expression data, not C# operators.
        /// </summary>
        public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
        public static SymbolAtom AndAssignSymbol = SymbolTable.getSymbol("&=");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
        /// <summary>
        /// ResSymbol's text begins with "-&gt;", which sets it apart from ResultSymbol further
        /// down, whose text is the plain word "result".
        /// </summary>
        public static SymbolAtom ResSymbol = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
        public static SymbolAtom AmpDotSymbol = SymbolTable.getSymbol("&dot");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        /// <summary>
        /// StringSymbol, IntegerSymbol and BooleanSymbol name "&amp;"-prefixed forms. They are
        /// SymbolAtoms and are separate from the StringAtom and IntegerAtom values held in
        /// GridNameAtoms.
        /// </summary>
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("&string");
        public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol("&integer");
        public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol("&boolean");
        /// <summary>
        /// StandardFieldOptions matches StandardFunOptions above in naming; both are looked up with
        /// their full hyphenated text.
        /// </summary>
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>
        /// XSymbol, EvalSymbol, ResultSymbol and EvalDepthFirstSymbol follow the same pattern as
        /// the rest: one getSymbol call each while the class initializes.
        /// </summary>
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The text here is wrapped in asterisks and spelled exactly as shown; any other spelling
        /// would be a different string passed to getSymbol.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Unlike RubySymbols, this class builds its atoms with constructors. Each StringAtom and
    /// IntegerAtom is a new object, made once when the class initializes and then shared by every
    /// reader.
    /// </summary>
    [Serializable]
    public class GridNameAtoms {
        /// <summary>
        /// The 49 Compound slots are set explicitly to null. A reader must treat null as the
        /// unfilled state and must store a built Compound before relying on a slot's contents.
        /// </summary>
        public static Compound CachedCompound01 = null;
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
        /// <summary>
        /// These atoms hold bare grid member names such as Focus, Row, Col and Enabled, with the
        /// text kept exactly as written, mixed case included.
        /// </summary>
        public static StringAtom FocusAtom = new StringAtom("Focus");
        public static StringAtom RowContainingAtom = new StringAtom("RowContaining");
        public static StringAtom RefreshAtom = new StringAtom("Refresh");
        public static StringAtom ColContainingAtom = new StringAtom("ColContaining");
        public static StringAtom VisibleRowsAtom = new StringAtom("VisibleRows");
        public static StringAtom VisibleColsAtom = new StringAtom("VisibleCols");
        public static StringAtom SelectedTextAtom = new StringAtom("SelectedText");
        public static StringAtom RowAtom = new StringAtom("Row");
        public static StringAtom EnabledAtom = new StringAtom("Enabled");
        public static StringAtom DefColWidthAtom = new StringAtom("DefColWidth");
        public static StringAtom ColAtom = new StringAtom("Col");
        public static StringAtom AllowUpdateAtom = new StringAtom("AllowUpdate");
        public static StringAtom AllowAddNewAtom = new StringAtom("AllowAddNew");
        /// <summary>
        /// The fully qualified type names here and below are kept as whole dotted strings, each in
        /// a single atom, not split into namespace and name parts.
        /// </summary>
        public static StringAtom GridTypeNameAtom = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        public static StringAtom MappedAtom = new StringAtom("mapped");
        /// <summary>
        /// Each of the four alignment atoms holds the enum type name plus one member (General, Far,
        /// Near or Center). AlignHorzEnumTypeAtom holds only the type prefix they share.
        /// </summary>
        public static StringAtom AlignGeneralAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.General");
        public static StringAtom AlignFarAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static StringAtom AlignNearAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static StringAtom AlignCenterAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static StringAtom AlignHorzEnumTypeAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
        public static StringAtom CellTextAtom = new StringAtom("CellText");
        public static StringAtom VisibleAtom = new StringAtom("Visible");
        public static StringAtom ValueAtom = new StringAtom("Value");
        public static StringAtom CellValueAtom = new StringAtom("CellValue");
        public static StringAtom LockedAtom = new StringAtom("Locked");
        public static StringAtom CaptionAtom = new StringAtom("Caption");
        public static StringAtom DataColumnAtom = new StringAtom("DataColumn");
        public static StringAtom HorizontalAlignmentAtom = new StringAtom("HorizontalAlignment");
        public static StringAtom StyleAtom = new StringAtom("Style");
        public static StringAtom TextAtom = new StringAtom("Text");
        /// <summary>
        /// DisplayColumnTypeAtom, and DataColumnCollectionTypeAtom further down, hold two more
        /// fully qualified type names from the same namespace as GridTypeNameAtom.
        /// </summary>
        public static StringAtom DisplayColumnTypeAtom = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
        public static StringAtom DisplayColumnsAtom = new StringAtom("DisplayColumns");
        /// <summary>
        /// ZeroIntegerAtom wraps the long value 0L and is the only atom in this class that is not a
        /// StringAtom.
        /// </summary>
        public static IntegerAtom ZeroIntegerAtom = new IntegerAtom(0L);
        public static StringAtom SplitsAtom = new StringAtom("Splits");
        public static StringAtom AddAtom = new StringAtom("Add");
        /// <summary>
        /// CountSssAtom holds "CountSSS", which is different text from CountAtom's "Count", so the
        /// two atoms are not interchangeable.
        /// </summary>
        public static StringAtom CountSssAtom = new StringAtom("CountSSS");
        public static StringAtom CountAtom = new StringAtom("Count");
        public static StringAtom SelectedRowsAtom = new StringAtom("SelectedRows");
        public static StringAtom ItemAtom = new StringAtom("Item");
        /// <summary>
        /// The upper-case atoms (DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC)
        /// differ in case from the member-name atoms above, so they carry distinct text even where
        /// the words overlap.
        /// </summary>
        public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        /// <summary>
        /// This atom's text starts with an underscore and keeps its mixed case exactly as written.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        public static StringAtom DataColumnCollectionTypeAtom = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// UnnamedStringAtom wraps a zero-length string; it is still a real StringAtom object, not
        /// null.
        /// </summary>
        public static StringAtom UnnamedStringAtom = new StringAtom("");
    }
}
