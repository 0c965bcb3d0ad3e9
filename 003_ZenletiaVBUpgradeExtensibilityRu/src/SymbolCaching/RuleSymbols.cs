/*
 * Holds shared constants for the extensibility rules as public static fields on two classes. The
 * first class holds symbol atoms looked up by name through SymbolTable.getSymbol. The second holds
 * string atoms with type names, member names and other text, plus fifteen Compound slots. There is
 * no logic beyond field initializers, which the runtime runs once per class, in textual order, the
 * first time the class is touched. Callers read the fields directly, so each atom is built or
 * looked up once rather than at every use.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ExtensibilityRules.SymbolCaching
{
    /// <summary>
    /// Every member is static, so an instance carries no state and serializing a RuleSymbols object
    /// records none of these symbols; they exist only in the static fields, filled again in each
    /// process that loads the class.
    /// </summary>
    [Serializable()]
    public class RuleSymbols
    {
        /// <summary>
        /// Each initializer passes its literal name to SymbolTable.getSymbol unchanged, including
        /// punctuation such as %, &amp;, *, :, ? and -&gt;. The C# field name is only a label and
        /// does not always spell that text, so find a symbol by its string, not by the field name.
        /// If any lookup here throws, the type fails to initialize and every later access to any
        /// field of it throws TypeInitializationException.
        /// </summary>
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        /// <summary>
        /// The fields are public and not readonly, so any code can reassign one, and every rule
        /// that reads it afterwards sees the new value. No initializer reads another field, so
        /// their order only sets the order of the getSymbol calls.
        /// </summary>
        public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
        public static SymbolAtom RubyObjectSymbol = SymbolTable.getSymbol("&ruby-object");
        public static SymbolAtom PopupNameSymbol = SymbolTable.getSymbol("popup-name");
        public static SymbolAtom Props1Symbol = SymbolTable.getSymbol("props1");
        public static SymbolAtom Props2Symbol = SymbolTable.getSymbol("props2");
        public static SymbolAtom VbPropSymbol = SymbolTable.getSymbol("&vb-prop");
        public static SymbolAtom TheNameSymbol = SymbolTable.getSymbol("the-name");
        public static SymbolAtom ActiveBarBandPopupTypeCompleteNameSymbol = SymbolTable.getSymbol("activebar-band-popup-type-complete-name");
        public static SymbolAtom Type2Symbol = SymbolTable.getSymbol("type2");
        public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteNameSafeSymbol = SymbolTable.getSymbol("get-complete-name-safe");
        public static SymbolAtom Type1Symbol = SymbolTable.getSymbol("type1");
        public static SymbolAtom AmpTypeSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom ActiveBarControlTypeNameSymbol = SymbolTable.getSymbol("activebar-control-type-name");
        public static SymbolAtom ToResSymbol = SymbolTable.getSymbol("->res");
        public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom NullPredicateSymbol = SymbolTable.getSymbol("null?");
        public static SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
        public static SymbolAtom GetNewGuidSymbol = SymbolTable.getSymbol("get-new-guid");
        public static SymbolAtom NewGuidSymbol = SymbolTable.getSymbol("new-guid");
        public static SymbolAtom CategorySymbol = SymbolTable.getSymbol("category");
        public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
        public static SymbolAtom GetActiveBarToolCategoryGuidSymbol = SymbolTable.getSymbol("get-activebar-tool-category-guid");
        public static SymbolAtom PictureIsActivexSymbol = SymbolTable.getSymbol("picture-is-activex?");
        public static SymbolAtom PictureS1Symbol = SymbolTable.getSymbol("picture-s1");
        public static SymbolAtom BaritemsIsActivexSymbol = SymbolTable.getSymbol("baritems-is-activex?");
        public static SymbolAtom BaritemsNameSymbol = SymbolTable.getSymbol("baritems-name");
        public static SymbolAtom BaritemsDataBindingsSymbol = SymbolTable.getSymbol("baritems-data-bindings");
        public static SymbolAtom BaritemsRestSymbol = SymbolTable.getSymbol("baritems-rest");
        public static SymbolAtom ObjectsS2Symbol = SymbolTable.getSymbol("objects-s2");
        public static SymbolAtom BaritemsObjectsSymbol = SymbolTable.getSymbol("baritems-objects");
        public static SymbolAtom ObjectsS1Symbol = SymbolTable.getSymbol("objects-s1");
        public static SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol("object-type");
        public static SymbolAtom IsActivex2Symbol = SymbolTable.getSymbol("is-activex2?");
        public static SymbolAtom Name2Symbol = SymbolTable.getSymbol("name2");
        public static SymbolAtom DataBindings2Symbol = SymbolTable.getSymbol("data-bindings2");
        public static SymbolAtom Rest2Symbol = SymbolTable.getSymbol("rest2");
        public static SymbolAtom Rest1Symbol = SymbolTable.getSymbol("rest1");
        public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
        public static SymbolAtom DataBindingsSymbol = SymbolTable.getSymbol("data-bindings");
        public static SymbolAtom IsActivexSymbol = SymbolTable.getSymbol("is-activex?");
        public static SymbolAtom ActiveBarControlTypeCompleteNameSymbol = SymbolTable.getSymbol("activebar-control-type-complete-name");
        public static SymbolAtom OldTypeSymbol = SymbolTable.getSymbol("old-type");
        /// <summary>
        /// When adding a symbol, give it a new field with its exact name text; reusing or renaming
        /// an existing field changes which symbol every reader of that field gets.
        /// </summary>
        public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
        public static SymbolAtom InstantiatedToolsArraySymbol = SymbolTable.getSymbol("instantiated-tools-array");
        public static SymbolAtom ToolNameSymbol = SymbolTable.getSymbol("tool-name");
        public static SymbolAtom ToolsSymbol = SymbolTable.getSymbol("tools");
        public static SymbolAtom ActiveBarToolsSymbol = SymbolTable.getSymbol("activebar-tools");
        public static SymbolAtom InstantiatedBarManagerCategoryArraySymbol = SymbolTable.getSymbol("instantiated-barmanagercategory-array");
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        public static SymbolAtom KeySymbol = SymbolTable.getSymbol("key");
        public static SymbolAtom InstantiatedCategoriesSymbol = SymbolTable.getSymbol("instantiated-categories");
        public static SymbolAtom HashtableToSegmentSymbol = SymbolTable.getSymbol("hashtable->segment");
        public static SymbolAtom CategoriesInfoSymbol = SymbolTable.getSymbol("categories-info");
        public static SymbolAtom ActiveBarCategoriesSymbol = SymbolTable.getSymbol("activebar-categories");
        public static SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom CurlySymbol = SymbolTable.getSymbol("%curly");
        public static SymbolAtom UserTypeSymbol = SymbolTable.getSymbol("%user-type");
        public static SymbolAtom DimensionValueSymbol = SymbolTable.getSymbol("%dimension-value");
        public static SymbolAtom ArraySymbol = SymbolTable.getSymbol("%array");
        public static SymbolAtom NewSymbol = SymbolTable.getSymbol("%new");
        public static SymbolAtom InstantiatedBarsArraySymbol = SymbolTable.getSymbol("instantiated-bars-array");
        public static SymbolAtom SegmentMinusSymbol = SymbolTable.getSymbol("segment-minus");
        public static SymbolAtom ObjectsSymbol = SymbolTable.getSymbol("objects");
        public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom ActiveBarGenericToolTargetTypeCompleteNameSymbol = SymbolTable.getSymbol("activebar-generic-tool-target-type-complete-name");
        public static SymbolAtom NopSymbol = SymbolTable.getSymbol("%nop");
        public static SymbolAtom ObjectNameSymbol = SymbolTable.getSymbol("object-name");
        public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("%=");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
        public static SymbolAtom ThisSymbol = SymbolTable.getSymbol("%this");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
        public static SymbolAtom WfcObjectSymbol = SymbolTable.getSymbol(":wfc-object");
        public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
        public static SymbolAtom BarsArrayValuesSymbol = SymbolTable.getSymbol("bars-array-values");
        public static SymbolAtom InternalControlsSymbol = SymbolTable.getSymbol("internal-controls");
        public static SymbolAtom PopupMenuManagerSymbol = SymbolTable.getSymbol("popupmenu-manager");
        public static SymbolAtom ActiveBarStatusbarSymbol = SymbolTable.getSymbol("activebar-statusbar");
        public static SymbolAtom ActiveBarMainMenuSymbol = SymbolTable.getSymbol("activebar-mainmenu");
        public static SymbolAtom ActiveBarBandsSymbol = SymbolTable.getSymbol("activebar-bands");
        public static SymbolAtom CreateAddonsSymbol = SymbolTable.getSymbol("createaddons");
        public static SymbolAtom CurrentActiveBarToolNamesSymbol = SymbolTable.getSymbol("*current-activebar-tool-names*");
        public static SymbolAtom CurrentActiveBarToolCategoriesInfoHashSymbol = SymbolTable.getSymbol("*current-activebar-tool-categories-info-hash*");
        public static SymbolAtom MakeHashEqualSymbol = SymbolTable.getSymbol("makehash-equal");
        public static SymbolAtom CurrentActiveBarPopupBandNamesSymbol = SymbolTable.getSymbol("*current-activebar-popup-band-names*");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// A symbol added after this line is still fetched in the same static initialization pass,
        /// before any field of the class is first read.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// As with RuleSymbols, every member is static, so serializing an instance records none of
    /// these atoms or compounds; the field initializers rebuild the atoms in each process, and the
    /// compound slots start out null again there.
    /// </summary>
    [Serializable()]
    public class ActiveBarTypeNameMap
    {
        /// <summary>
        /// Each field builds its own StringAtom once, at class initialization, and every reader
        /// then shares that single object, so reassigning a field changes what all later users see.
        /// </summary>
        public static StringAtom NameText = new StringAtom("Name");
        public static StringAtom FakeTypePopupBandText = new StringAtom("fakeType_PopupBand");
        public static StringAtom StdolePictureText = new StringAtom("stdole.Picture");
        public static StringAtom SystemDrawingImageText = new StringAtom("System.Drawing.Image");
        /// <summary>
        /// Type texts are fully qualified type names held as plain strings; nothing here resolves
        /// or checks them, so a misspelled name still initializes without error and only shows up
        /// wherever the text is later used.
        /// </summary>
        public static StringAtom BarItemLinkCollectionText = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        public static StringAtom BarsTypeText = new StringAtom("DevExpress.XtraBars.Bars");
        public static StringAtom BarManagerTypeText = new StringAtom("DevExpress.XtraBars.BarManager");
        public static StringAtom ItemsText = new StringAtom("Items");
        public static StringAtom BarItemTypeText = new StringAtom("DevExpress.XtraBars.BarItem");
        public static StringAtom CategoriesText = new StringAtom("Categories");
        public static StringAtom GuidTypeText = new StringAtom("System.Guid");
        public static StringAtom BarManagerCategoryTypeText = new StringAtom("DevExpress.XtraBars.BarManagerCategory");
        /// <summary>
        /// Member texts such as these are bare names with no type prefix and no argument list.
        /// </summary>
        public static StringAtom AddRangeText = new StringAtom("AddRange");
        public static StringAtom BarsText = new StringAtom("Bars");
        public static StringAtom AddText = new StringAtom("Add");
        public static StringAtom ControlsText = new StringAtom("Controls");
        public static StringAtom ManagerText = new StringAtom("Manager");
        public static StringAtom PopupMenuTypeText = new StringAtom("DevExpress.XtraBars.PopupMenu");
        public static StringAtom StatusBarText = new StringAtom("StatusBar");
        public static StringAtom FakeTypeStatusBarText = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static StringAtom MainMenuText = new StringAtom("MainMenu");
        public static StringAtom FakeTypeMenuBarText = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        public static StringAtom BarTypeText = new StringAtom("DevExpress.XtraBars.Bar");
        public static StringAtom EmptyText = new StringAtom("");
        /// <summary>
        /// The fifteen Compound fields start as null and nothing in this class assigns them, so any
        /// reader must handle null until some other code stores a compound; once stored, a value is
        /// shared by every caller in the process.
        /// </summary>
        public static Compound CachedCompoundOne = null;
        public static Compound CachedCompoundTwo = null;
        public static Compound CachedCompoundThree = null;
        public static Compound CachedCompoundFour = null;
        public static Compound CachedCompoundFive = null;
        public static Compound CachedCompoundSix = null;
        public static Compound CachedCompoundSeven = null;
        public static Compound CachedCompoundEight = null;
        public static Compound CachedCompoundNine = null;
        public static Compound CachedCompoundTen = null;
        public static Compound CachedCompoundEleven = null;
        public static Compound CachedCompoundTwelve = null;
        public static Compound CachedCompoundThirteen = null;
        public static Compound CachedCompoundFourteen = null;
        /// <summary>
        /// The slots are numbered in words rather than held in an array, so there is nothing to
        /// loop over and each one must be read or set through its own field.
        /// </summary>
        public static Compound CachedCompoundFifteen = null;
    }
}
