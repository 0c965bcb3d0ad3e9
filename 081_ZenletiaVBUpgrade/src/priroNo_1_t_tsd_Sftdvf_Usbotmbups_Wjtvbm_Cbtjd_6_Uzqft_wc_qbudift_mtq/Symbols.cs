/*
 * Gives other code typed fields to use instead of repeating symbol names as strings: each public
 * static field of one serializable class holds the atom that SymbolTable.getSymbol returns for a
 * fixed name. All 151 lookups are static field initializers, so they run in the order written when
 * Symbols is initialized, before any of its static fields is first read. The class has no instance
 * fields and an empty constructor, so its instances carry no data. Callers read the fields
 * directly, and nothing in this file reads them back or assigns them again.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
   /// <summary>
   /// Runtime serialization covers instance fields only, and Symbols has none, so a serialized
   /// instance holds no atoms; the static fields are filled by the getSymbol calls in whatever
   /// process loads the type.
   /// </summary>
   [System.Serializable()]
   public class Symbols {
      
      /// <summary>
      /// The empty constructor does no work, and no instance is needed to use the fields.
      /// </summary>
      public Symbols() {}
      /// <summary>
      /// Symbols has no static constructor, so the runtime may run these initializers at any point
      /// up to the first static field access; do not count on the getSymbol calls happening at a
      /// set moment. If any one of them throws, type initialization fails, and every later access
      /// to Symbols throws TypeInitializationException.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VB6FunctorHavingWithoutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-functor-having-withoutmap");
      /// <summary>
      /// The string passed decides which symbol a field holds, not the field's name. The fields are
      /// not readonly, so code outside the class can assign them, and later readers then see
      /// whatever was assigned.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-statement");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Owner = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("owner");
      /// <summary>
      /// The ampersand is part of the name passed. Most fields whose names start with "&amp;" carry
      /// a Ref suffix, as here and in VariantRef, LongRef, IntegerRef, StringRef and CallRef.
      /// TypeDot and ArrowRes-style fields show that the suffix is not a rule, so check the string
      /// itself.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
      /// <summary>
      /// The leading colon is part of the string handed to getSymbol, so ":char-constant" and
      /// "char-constant" are different names. Funcall, Cast, Def, Param, Constructor, New, Id and
      /// Dot also pass colon names, although their field names show no prefix.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");
      /// <summary>
      /// Call passes "call", CallMarker ":call", PercentCall "%call" and CallRef "&amp;call". The
      /// four names differ only in the first character, so each use site has to pick the field
      /// whose exact name it matches.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
      /// <summary>
      /// The asterisks stay in the string passed, here and in MapsTable, SymbolTableRoot,
      /// GlobalNewindexVariables and DeffIdentation; dropping them would pass a different name.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratingRescue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generating-rescue*");
      /// <summary>
      /// Inside Symbols the simple name StackTrace binds to this field before any type of that
      /// name, so code added in this class that means such a type has to qualify it.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
      /// <summary>
      /// Each of the three names ending in "?" (here, TypeExtendsP and SegmentIncludesP) has a
      /// field ending in P, since "?" cannot appear in a C# identifier.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMsdbgridColumn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-msdbgrid-column");
      /// <summary>
      /// Expr, WholeExpr, Expression and RExpression pass four different names, so these fields are
      /// not interchangeable.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WholeExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("whole-expr");
      /// <summary>
      /// TypeDot keeps the ampersand in its string even though its field name has no Ref suffix.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tables = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tables");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("formfields");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bookmarks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bookmarks");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cols = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cols");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Borders = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("borders");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
      /// <summary>
      /// TAtom and PAtom pass the one-letter names "t" and "p"; X and Y also pass one-letter names,
      /// so a one-character slip at a use site still compiles.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sheet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sheet");
      /// <summary>
      /// Inside Symbols the simple name Range binds to this field before any type named Range that
      /// is in scope, and Index, Value, Name, List and Result do the same for their names.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Range = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("range");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom App = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("app");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Worksheet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("worksheet");
      /// <summary>
      /// Cast passes ":cast"; without the colon the string would differ.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Worksheets = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("worksheets");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddActivexPatchMappings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-activex-patch-mappings");
      /// <summary>
      /// Def passes ":def" and DefList passes ":def-list"; the shared start does not make them one
      /// name.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handl");
      /// <summary>
      /// S0, S1 and S2, and D1 and D2, pass names that differ in a single digit or letter, so
      /// picking the wrong field still compiles but passes a different name.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
      /// <summary>
      /// The caret is passed as a one-character name with no escaping on this side.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
      /// <summary>
      /// VbSubDecl passes ":vb-sub-decl" and Decl passes "decl"; they are separate names.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
      /// <summary>
      /// In the list-box names, colon forms such as ":vb6-listbox-itemdata" sit next to "r-" forms
      /// such as "r-vb-itemdata". The field's leading Vb6 or R tells which form it passes.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNewindexUpgradeNote = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-newindex-upgrade-note");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RVbItemdata = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-vb-itemdata");
      /// <summary>
      /// Vb6ListboxItemdataSet and Vb6ListboxItemdata differ only by the "-set" ending of the name
      /// passed.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListboxItemdataSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-itemdata-set");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListboxItemdata = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-itemdata");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSimplifiedInsItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-simplifiedinsitem");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSimplifiedAddItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-simplifiedadditem");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RVbAddItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-vb-additem");
      /// <summary>
      /// VbSimplifiedAddItemRef and VbSimplifiedAddItem pass the same text except for the leading
      /// "&amp;", and VbSimplifiedInsItemRef and VbSimplifiedInsItem pair the same way.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSimplifiedAddItemRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-simplifiedadditem");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSimplifiedInsItemRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-simplifiedinsitem");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
      /// <summary>
      /// GetCompleteName passes "get-complete-name" and GetCompleteNameSafe passes the longer
      /// "get-complete-name-safe".
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
      /// <summary>
      /// A field may be named New because C# keywords are case-sensitive and only lower-case new is
      /// reserved.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
      /// <summary>
      /// ArrowRes passes "-&gt;res" and ResArrow passes "res-&gt;". Each field name puts Arrow
      /// where the arrow sits in the string, and ToRes "to-res" and ResTo "res-to" mirror the same
      /// way, so these pairs are easy to swap.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableRoot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
      /// <summary>
      /// A field named GetType would hide the object.GetType method that Symbols inherits, and the
      /// compiler warns about that; the Atom suffix avoids hiding it.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-list");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
      /// <summary>
      /// PercentSeq passes "%seq" and Seq passes ":seq"; only the first character differs.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
      /// <summary>
      /// StringName passes plain "string", while StringRef passes "&amp;string".
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tempvariable");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListboxAddItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-additem");
      /// <summary>
      /// WithJoker passes ":with-joker" and WithJokerRef passes "&amp;with-joker". DotWith passes
      /// "%dot-with", a name separate from both.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-joker");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot-with");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
      /// <summary>
      /// Vb6ListboxNewindex and Vb6ListboxNewindexUpgradeNote differ by the "-upgrade-note" ending,
      /// and RNewindexUpgradeNote uses the "r-" form instead of the colon.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListboxNewindex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-newindex");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SrcObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("src-obj");
      /// <summary>
      /// Inside Symbols the simple name Object binds to this field rather than to System.Object,
      /// while the keyword object still names the type.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListboxNewindexUpgradeNote = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-newindex-upgrade-note");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
      /// <summary>
      /// Inside Symbols the simple name Type binds to this field, so code here that needs
      /// System.Type must qualify it.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
      /// <summary>
      /// NewVarName, AddListboxVariableDeclaration and TempVariable pass names with no hyphens, so
      /// capitals in a field name do not always map to hyphens in its string.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newvarname");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddListboxVariableDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addlistboxvariabledeclaration");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalNewindexVariables = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*globalnewindexvariables*");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Paren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
      /// <summary>
      /// Valinarray passes ":valinarray" and ValinarrayRef passes "&amp;valinarray"; only the
      /// prefix differs.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Valinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-exp");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSubexpFromMappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-subexp-from-mapping-table");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%todo");
      /// <summary>
      /// The slashes sit inside a string literal, so they are plain characters in the name "%//"
      /// and start no C# comment.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSlashSlash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%rem");
      /// <summary>
      /// PercentEquals "%=", Assign ":=" and EqualsRef "&amp;=" share the "=" and differ only in
      /// the prefix character.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Todo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":todo");
      /// <summary>
      /// Comment passes "comment" with no prefix; Rem ":rem" and PercentRem "%rem" are separate
      /// names.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValinarrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
      /// <summary>
      /// IdRef "&amp;id", Id ":id" and PercentId "%id" form one prefix family, and DotRef
      /// "&amp;dot", Dot ":dot" and PercentDot "%dot" form another.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
      /// <summary>
      /// CallXOperator passes all-lower "callxoperator" with no hyphens, unlike multiword names
      /// such as "original-structure".
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
      /// <summary>
      /// MapSegment "map-segment", Segment "segment" and SegmentIncludesP "segment-includes?" are
      /// three distinct names.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
      /// <summary>
      /// Eval passes "eval" and EvalDepthFirst passes "eval-depth-first".
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
      /// <summary>
      /// The string is passed exactly as spelled, and only the string decides which symbol the
      /// field holds. As the last initializer in the class, this lookup runs after all the others.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
   }
}
