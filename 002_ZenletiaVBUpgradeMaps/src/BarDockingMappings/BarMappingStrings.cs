/*
 * Builds two sets of shared constants for the Kablok s-expression runtime. LispSymbols holds
 * SymbolAtom values that it gets by name from SymbolTable.getSymbol. BarMappingStrings holds
 * StringAtom and IntegerAtom constants made directly, along with 84 Compound slots that start as
 * null. Many of the strings are fully qualified DevExpress XtraBars type and enum member names, or
 * bare property and method names such as Caption, ItemLinks and Where. Nothing here reads or
 * changes the fields after start-up. Each field is filled by its static initializer, in the order
 * written, when the runtime initializes its class.
 */
namespace Zenletia.VBUpgrade.Maps.BarDockingMappings
{
    /// <summary>
    /// Every member that carries data is static, so the Serializable attribute gives an instance
    /// nothing to serialize, because static fields are not part of an object's serialized state.
    /// The symbols are shared by every caller in the application domain, whether or not an instance
    /// exists.
    /// </summary>
    [System.Serializable]
    public class LispSymbols
    {
        /// <summary>
        /// The constructor is empty and sets no state. Code can read every symbol through the class
        /// name without creating an instance, and creating one changes nothing that readers see.
        /// </summary>
        public LispSymbols()
        {
        }
        /// <summary>
        /// Each symbol comes from SymbolTable.getSymbol with a lowercase name rather than from a
        /// new SymbolAtom, so the value depends on how that table resolves the name. The fields are
        /// public, static and not readonly, so any assignment to one replaces it for every reader
        /// in the process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// The text given to getSymbol is exactly the string shown, including hyphens and
        /// asterisks. Changing a single character asks the table for a different name, and anything
        /// matching on the old name stops lining up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// Hyphenated names such as original-structure and map-segment are passed whole as one
        /// string. The code does not split them, so the hyphen is part of the name that is looked
        /// up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// This field is looked up with the single-letter name x. It is used as it stands, and
        /// nothing in this class says what it binds to.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// This name and the one looked up for EvalSymbol are separate strings. They reach
        /// getSymbol as two distinct lookups, even though one starts with the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The name in this call is passed exactly as written, asterisks and spelling included.
        /// Code that builds or compares against this symbol by its text must use the same
        /// characters, or the two sides will not meet.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Like LispSymbols, this class keeps every value in public static fields. Serializable has no
    /// effect on them, and all readers share the same objects for the life of the application
    /// domain.
    /// </summary>
    [System.Serializable]
    public class BarMappingStrings
    {
        /// <summary>
        /// The constructor is empty. No field depends on an instance, and constructing one neither
        /// resets nor reinitializes the static atoms or the Compound slots.
        /// </summary>
        public BarMappingStrings()
        {
        }
        /// <summary>
        /// Each of the 84 Compound slots is set to null by its initializer, and no line in this
        /// class gives it another value. Code that reads a slot before something assigns it gets
        /// null, and calling a member on that value throws NullReferenceException. Because the
        /// slots are public and not readonly, an assignment to one is seen by all readers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
        /// <summary>
        /// The slots run in one unbroken sequence, from CompoundSlot01 to CompoundSlot84. They are
        /// separate named fields, not an array, so they cannot be walked with an index. Adding or
        /// removing a slot means declaring or deleting a field by name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot65 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot67 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot69 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot71 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot73 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot74 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot75 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot77 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot79 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot81 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot83 = null;
        /// <summary>
        /// The last slot is also null. The string and integer atoms start on the next line, and
        /// unlike the slots, each of them is a new object created once when this class is
        /// initialized.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot84 = null;
        /// <summary>
        /// From here on, each constant is built with new StringAtom or new IntegerAtom. A single
        /// object is created per field when the static initializers run, and every reader of the
        /// field then shares that one object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockLine");
        /// <summary>
        /// Several keys share a prefix, such as DockingOffset, DockingArea and DockingAreaTypes.
        /// Each is its own full string atom, so code comparing against one of them does not match
        /// the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingOffsetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingOffset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingArea");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ManagerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Manager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuCaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCaption");
        /// <summary>
        /// This atom holds a fully qualified DevExpress XtraBars type name as plain string text. It
        /// is not a reference to a loaded type, so a misspelling here shows up only where the
        /// string is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupMenuTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.PopupMenu");
        /// <summary>
        /// This value and the CanDockStyle string on the next line are different text. One is a
        /// short token and the other a fully qualified enum member, so they are not interchangeable
        /// where a literal match is needed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockAreaBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddDABottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanDockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawDragBorderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawDragBorder");
        /// <summary>
        /// This atom and MenuBarTypeName hold the type names exactly as written, fakeType_ prefix
        /// included. They sit beside the real names for PopupMenu, Bar and Bars, and each is
        /// matched only by its own text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMoreToolsButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMoreToolsButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        /// <summary>
        /// Unlike the other property-name keys, this one is in lowercase. Any match that is
        /// sensitive to case must use the same spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
        /// <summary>
        /// OneValue and ZeroValue are the only IntegerAtom constants in the class. They are built
        /// from the literals 1 and 0 and are shared objects, not fresh numbers made for each use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        /// <summary>
        /// DockRow, DockCol and Offset are separate keys from DockingOffset and UseWholeRow, which
        /// are also defined in this class. Each field holds exactly the text shown.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
        /// <summary>
        /// BarTypeName and BarsTypeName, defined further down, differ only by a trailing s. Since a
        /// string atom carries its text exactly, swapping one for the other gives a different type
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
        /// <summary>
        /// Add, Bands, First, EndsWith, Where, Clear and Count are bare member names with no type
        /// in front. The atom by itself does not say which type's member is meant.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
        /// <summary>
        /// This atom holds a single underscore character. It is a full string value of length one,
        /// separate from EmptyValue at the end of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
        /// <summary>
        /// This key is lowercase, unlike BarNameKey just above it. The two are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
        /// <summary>
        /// The namespace is kept as one dotted string rather than as separate parts. Code that
        /// needs its parts must split the text itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        /// <summary>
        /// The leading underscore and the mixed case are part of this value. Any lookup that uses
        /// it must give the same characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// InheritanceKey, ClassNotSupportedKey, TypeMapsKey and ActiveXToIntrinsicKey are all
        /// uppercase. They hold exactly the text shown and do not match lowercase or mixed-case
        /// versions of the same word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// The four AnimationType members come first, then the bare enum type name. Each member
        /// string repeats the full namespace and type prefix, so the member atoms do not depend on
        /// AnimationTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeUnfoldValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeSlideValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeRandomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
        /// <summary>
        /// These six BarDockStyle member strings are Standalone, None, Right, Left, Bottom and Top.
        /// BarDockStyleName follows with the bare type name. Each member string is the type name
        /// plus a dot and the member, written out in full.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleStandaloneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        /// <summary>
        /// This string and the one in CanDockStyleBottomValue both end in Bottom, but they name
        /// members of different enums. Only the text before the member name sets them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleTopValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
        /// <summary>
        /// The four BarItemPaintStyle members are CaptionGlyph, Standard, Caption and
        /// CaptionInMenu. BarItemPaintStyleName holds the enum's type name on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleCaptionGlyphValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleStandardValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleCaptionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleCaptionInMenuValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        /// <summary>
        /// The three BarItemLinkAlignment members are Right, Left and Default. TypeMapsKey is
        /// declared between them and BarItemLinkAlignmentName, but declaration order only sets the
        /// order in which the initializers run, and none of these initializers reads another field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentDefaultValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is the last field, and it is built from an empty string literal. Unlike the
        /// Compound slots, it holds a real StringAtom object, so reading it never gives null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
