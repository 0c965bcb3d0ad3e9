/*
 * Holds about five hundred symbol atoms, each fetched by passing a fixed lookup string to
 * SymbolTable.getSymbol and kept in a public static field, so other code can use the atom through
 * a C# name instead of looking the string up itself. The fields share no logic with each other;
 * the only thing that ties a field to its symbol is the exact string in its initializer. The class
 * has no static constructor, so the runtime may run every initializer at any point before the
 * first static field is read, and it runs them in the order they are written. All lookups
 * therefore happen together, including those for fields no caller ever reads. The fields are not
 * readonly, so an assignment to any of them replaces the atom for every later reader in the
 * application domain.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    /// <summary>
    /// Serialization of an instance writes only instance fields. Every field below is static, so a
    /// serialized WellKnownSymbols carries no symbols, and deserializing one neither restores nor
    /// changes the static atoms.
    /// </summary>
    [System.Serializable()]
    public class WellKnownSymbols {
        /// <summary>
        /// Sets nothing. All data lives in static fields that are reached through the type name, so
        /// no caller needs an instance to read a symbol. Creating an instance does not run the
        /// field initializers again, because static initialization runs at most once per
        /// application domain.
        /// </summary>
        public WellKnownSymbols() {
        }
        /// <summary>
        /// This is the first getSymbol call the type makes, because field initializers run top to
        /// bottom. If any lookup in the list throws, the exception reaches callers as a
        /// TypeInitializationException on first use of the type. From then on every field of the
        /// class is unreadable for the rest of the application domain, not only the one whose
        /// lookup failed. VbAttributeAmpSymbol further down looks up "&amp;vb-attribute", a
        /// different string, so the two fields are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
        /// <summary>
        /// Three fields carry near-identical names with different strings: "autoshow-children"
        /// here, "*auto-show-children*" in AutoShowChildrenStarSymbol, and
        /// "&amp;mdiform-autoshowchildren" in MdiFormAutoShowChildrenSymbol. Choose by the exact
        /// string the consuming code expects, not by the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutoShowChildrenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("autoshow-children");
        /// <summary>
        /// The string begins with "logm-", while LogEwiSymbol on the next line begins with "log-".
        /// A text search for the symbol built from the field name's spelling will therefore miss
        /// this one; search by the literal string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogBoundPropertyAssignedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-bound-property-assigned");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        /// <summary>
        /// ControlArrayRefSymbol ("control-array-ref") and ControlArrayAccessExpSymbol
        /// ("control-array-access-exp") share a prefix but are separate strings.
        /// IsActiveXControlArrayElementRefSymbol and IsControlArrayElementSymbol are separate
        /// strings as well, and each ends in a question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-ref");
        /// <summary>
        /// This is one of about twenty strings that begin with an ampersand. Field names mark them
        /// unevenly: this one and ParamListSymbol have no Amp suffix, while CallAmpSymbol,
        /// DotAmpSymbol, IdAmpSymbol and TypeAmpSymbol do. Read the string before assuming which
        /// spelling a field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapAssignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-assignment");
        /// <summary>
        /// The string ends in a question mark, the Scheme convention for a predicate name. The
        /// field name drops the mark and has no "Is" prefix, unlike IsActiveXSymbol or
        /// IsControlSymbol. Field names do not reliably tell whether a string is predicate-shaped.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringContainsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-contains?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-expression");
        /// <summary>
        /// This is one of the strings with a leading colon; others include ":funcall", ":void",
        /// ":call", ":new", ":param", ":dot", ":id" and ":nop". Only DotKeywordSymbol,
        /// IdKeywordSymbol and NewKeywordSymbol say "Keyword" in their names. CastSymbol,
        /// VoidSymbol and CallSymbol hold colon strings without saying so.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayAccessExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-access-exp");
        /// <summary>
        /// Several call-related strings sit in separate fields: ":funcall" here, ":call" in
        /// CallSymbol, "%call" in CallPercentSymbol, "&amp;call" in CallAmpSymbol,
        /// "&amp;call-explicit" in CallExplicitSymbol and "&amp;static-call" in StaticCallSymbol.
        /// Each field holds whatever getSymbol returns for its own spelling, so swapping them
        /// changes which name the consuming code sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertMenuItemInstanceForMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-menu-item-instance-for-map");
        /// <summary>
        /// The string is wrapped in asterisks, the Lisp convention for a global variable name. The
        /// next field's string is built from this one: "is-dotnettype-" + this string + "?". For
        /// example,
        /// "*control-or-container-with-components-in-new-statement-for-initializecomponent*"
        /// becomes
        /// "is-dotnettype-*control-or-container-with-components-in-new-statement-for-initializecomponent*?".
        /// Nothing in the code links the two, so editing one string does not update the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerWithComponentsNewStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*control-or-container-with-components-in-new-statement-for-initializecomponent*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotNetTypeContainerWithComponentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnettype-*control-or-container-with-components-in-new-statement-for-initializecomponent*?");
        /// <summary>
        /// Two later fields embed this string inside their own. IsVb6ContainerWithoutAddSymbol is
        /// "is-vb6-" + this + "?", and IsDotNetTypeContainerWithoutAddSymbol is "is-dotnettype-" +
        /// this + "?". All three strings must be changed together to stay consistent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerWithoutAddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*control-or-container-without-add-for-initializecomponent*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotNetTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnettypename");
        /// <summary>
        /// Three strings share the "definstance" stem but are not variants of one another:
        /// "*use-definstance*" here, "turn-off-generating-definstance" on the next line, and
        /// "turn-off-definstance-code-generation" in TurnOffDefInstanceCodeGenSymbol. The word
        /// order differs between the last two, so copying one spelling into the other field's role
        /// would look up a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseDefInstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*use-definstance*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOffGeneratingDefInstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turn-off-generating-definstance");
        /// <summary>
        /// "&amp;param-list" is distinct from ":param" (ParamSymbol), "%param" (ParamPercentSymbol)
        /// and "params" (ParamsSymbol). Four parameter-related fields carry four different
        /// prefixes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXControlArrayElementRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activexcontrolarray-element-ref?");
        /// <summary>
        /// ActiveXListPropertiesNoMapInDesignSymbol and
        /// IsPropertyInActiveXListNoRenamedInDesignSymbol differ in more than their "is-" prefix:
        /// one string says "nomap", the other "norenamed". The predicate is not simply the first
        /// string with a question mark added.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXListPropertiesNoMapInDesignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-list-porperties-nomap-indesign*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyInActiveXListNoRenamedInDesignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaproperty-in-activex-list-norenamed-indesign?");
        /// <summary>
        /// NewNameSymbol and OldNameSymbol form a pair of run-together lowercase strings with no
        /// hyphen, as do NewCallSymbol and OldCallSymbol a few lines down. Hyphenated forms such as
        /// "new-name" would be different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangePreviousSubDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changeprevioussubdecl");
        /// <summary>
        /// This is one of the single-character strings. The others are "+", "&lt;" and "&gt;", plus
        /// the one-letter names "r", "s", "x" and "y". The field names spell the character out
        /// (CaretSymbol, PlusSymbol, LessThanSymbol), so the string is the only place the character
        /// itself appears.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangePreviousCallsFromToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changepreviouscallsfromto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
        /// <summary>
        /// "code" and "imps" on the next line are plain lowercase words with no prefix.
        /// ImplementsSymbol later holds "implements" and ImportsSymbol holds "%imports", which are
        /// separate strings from "imps".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImpsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
        /// <summary>
        /// ":void" is held here, and "%void" is held in VoidPercentSymbol. The two field names
        /// differ only by the word Percent, so check which prefix the consuming code matches before
        /// choosing one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PaintCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paintcorrection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideFormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("divide-form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLengthSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// The string keeps its question mark inside the asterisks, giving
        /// "*is-migrating-usercontrol?*". IsMigratingFormSymbol has the same shape but adds "-a-",
        /// as in "*is-migrating-a-form?*", so the two strings are not parallel word for word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubMenuNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-menu-name");
        /// <summary>
        /// "&amp;ruby-object" here and "*ruby-default-property?*" in RubyDefaultPropertySymbol
        /// share only a word. One has an ampersand prefix and the other is wrapped in asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
        /// <summary>
        /// The digit is appended directly ("type1"). Strings like "s0-1" further down put a hyphen
        /// before the last digit, and their field names drop that hyphen, so the string cannot be
        /// rebuilt from the field name alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
        /// <summary>
        /// The one-letter string "r" is separate from "r-string" in RStringSymbol and
        /// "r-commondialog-type" in RCommonDialogTypeSymbol. RSymbol holds only the bare letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameThisComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-thiscomponent-ifisnecessary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopLevelMenuItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-level-menu-items");
        /// <summary>
        /// An asterisk-wrapped name. GetRenamedNameSymbol two lines below holds "get-renamed-name",
        /// and RenameThisComponentSymbol holds "rename-thiscomponent-ifisnecessary". The three are
        /// unrelated strings as far as this class is concerned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collectionname");
        /// <summary>
        /// "+" here is separate from "%+=" in PlusAssignSymbol. The one-character string carries no
        /// prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        /// <summary>
        /// The string uses the Scheme "-&gt;" form for conversion names. HashtableToSegmentSymbol
        /// ("hashtable-&gt;segment") and CompleteNameToTypeDotSymbol ("complete-name-&gt;type-dot")
        /// follow the same pattern, and in each the field name spells the arrow as "To".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArrayNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newarrayname");
        /// <summary>
        /// "index2", "index" and "indexname" (IndexNameSymbol) are three separate strings. The
        /// digit in "index2" is attached without a hyphen, the same style as "type1".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateMenuCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-menu-code");
        /// <summary>
        /// An asterisk-wrapped name. The string uses "arrays", so a search for "menu-array-counter"
        /// in singular form will miss it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuArraysCounterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*menu-arrays-counter*");
        /// <summary>
        /// ":vb-arg" here is different from "&amp;arg" in ArgSymbol and from "args", "%args",
        /// "args1" and "args2" held by other fields. The only shared part is the word arg.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherArglistSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-arglist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveIndexArgumentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeindexargument");
        /// <summary>
        /// A predicate-shaped string whose field name drops both the question mark and any "Is"
        /// prefix. ExpressionSymbol holds the plain "expression", a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionInheritsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-inherits?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjectTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-object-type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
        /// <summary>
        /// This string is written run together without hyphens, and so is
        /// "getdefaultpropallsources" in GetDefaultPropAllSourcesSymbol. Nearby names such as
        /// "get-parent-type" are hyphenated, so the style varies from field to field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
        /// <summary>
        /// "parent-type" here and "get-parent-type" on the next line differ only by the "get-"
        /// prefix. Each is its own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-parent-type");
        /// <summary>
        /// "list" and "listtype" in ListTypeSymbol are separate strings. The second is run together
        /// with no hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsWithEventsFieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-with-events-field?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapComponentNameForEventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-component-name-for-event");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapComponentNameForAddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-component-name-for-add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param-name");
        /// <summary>
        /// Four resource-related strings differ only in arrow placement or spelling: "-&gt;res"
        /// here, "res-&gt;" in ResToSymbol, "to-res" in ToResWordSymbol and plain "res" in
        /// ResSymbol. ToResSymbol and ToResWordSymbol sound alike but hold different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParamNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-param-name");
        /// <summary>
        /// This belongs to the segment family of strings. The others are "segment-length",
        /// "segment-flatten", "segment-sort", "segment-includes?", "empty-segment?",
        /// "cons-segment", "map-segment" and "segment". Two of these are predicate-shaped; the rest
        /// are not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateInitializeCtrArraysCallsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-initialize-ctrarrays-calls");
        /// <summary>
        /// "%handles" here and "handles-name" in HandlesNameSymbol share only a word. One carries a
        /// percent prefix, and the other has no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesPercentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%handles");
        /// <summary>
        /// The "sw-feature+" prefix joins its parts with a plus sign rather than a hyphen. Five
        /// more fields use it: load-to-method, ssdatawidgets_b, sssplitter, truedbgridlib and
        /// truedbgridlibdb. The last of these contains an underscore, so field names cannot be
        /// mapped to strings by a simple case change.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureWebGuiTestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+webguitest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-each");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
        /// <summary>
        /// Three strings share the stem "*current-form-popupcomponents". The plain form is in
        /// CurrentFormPopupComponentsSymbol, "-keys*" is in CurrentFormPopupKeysSymbol, and
        /// "-original-menu*" is here. The suffix sits inside the closing asterisk, not after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormPopupOriginalMenuSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-popupcomponents-original-menu*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("originalreference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listtype");
        /// <summary>
        /// The string is "%+=", with a percent prefix. PlusSymbol holds "+" with no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPopupMenuEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-popupmenu-events-stuff");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormPopupKeysSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-popupcomponents-keys*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%with-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormPopupComponentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-popupcomponents*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("targetname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPopupMenuDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addpopupmenudeclarations");
        /// <summary>
        /// "*current-project-commanddialog-help-component-keys*" here and the same stem without
        /// "-keys" in CurrentProjectHelpComponentSymbol are two separate names. The field names
        /// shorten the middle words, so rely on the strings when tracing them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectHelpComponentKeysSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-project-commanddialog-help-component-keys*");
        /// <summary>
        /// "%private" shares the percent prefix with "%protected" in ProtectedSymbol and "%public"
        /// in PublicSymbol. Each field is independent; removing one does not affect the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectHelpComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-project-commanddialog-help-component*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateDesignFileCodeForPopupMenusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-designfilecode-for-popupmenus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHelpContextIdsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-helpcontextids*");
        /// <summary>
        /// The string ":call" has a colon prefix even though the field name does not say so.
        /// CallPercentSymbol holds "%call" and CallAmpSymbol holds "&amp;call".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateHelpControlsFromCommandDialogsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-helpcontrols-from-commanddialogs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datacontrol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCreateInstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-create-instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddWfcFormMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-wfc-form-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExtensionMethodsMappingSupportCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-extensionmethodsmappingsupport-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsCallRequiredWindowsFormDesignerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-call-required-windows-form-designer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalPreInitializeComponentInvokeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-pre-initializecomponent-invoke*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreInitializeComponentInvokeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-initializecomponent-invoke*");
        /// <summary>
        /// "%finally" here, "%catch" on the next line and "%try" in TrySymbol share the percent
        /// prefix. They are declared in that order, finally before try, which affects only the
        /// order of their getSymbol calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%finally");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");
        /// <summary>
        /// Four comparison or assignment strings are easy to confuse. "%==" is here, "%=" is in
        /// EqualSymbol, "equal?" is in EqualPredicateSymbol, and ":=" is in AssignSymbol. The field
        /// names EqualsOpSymbol and EqualSymbol differ only by "sOp".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
        /// <summary>
        /// "%and" here and "%and-also" on the next line. The field names differ only by the word
        /// Also, so the string is the safer thing to check.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlsoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and-also");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsOnStartupDefaultInstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-on-startup-first-instance-is-default-instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentLineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else");
        /// <summary>
        /// "%nothing" here and "null?" in NullSymbol are unrelated strings, despite the related
        /// meanings of their field names. NullSymbol holds a predicate-shaped string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectUsesHelpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentprojectuseshelp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        /// <summary>
        /// The field name's leading word does not appear in its lookup string, which begins with
        /// "crsprojectinfo-". Search other code by the literal string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetStartupModuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEmptyProjectHelpFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notemptyprojecthelpfile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectHelpFilenameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-project-help-filename*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixHelpFilenameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixhelpfilename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHelpSupportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-help-support");
        /// <summary>
        /// "%false" here and "%true" in TrueSymbol use the percent prefix. BooleanSymbol holds
        /// "%boolean", another separate string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%base");
        /// <summary>
        /// "%args" here and "args" in ArgsWordSymbol differ only by the percent sign. The field
        /// names distinguish them with the word Word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        /// <summary>
        /// "%void", the percent form. VoidSymbol holds ":void", and the two field names differ only
        /// by the word Percent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidPercentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
        /// <summary>
        /// "form-load-name" and "form-load-call-var-name" on the next line share a stem.
        /// "*form-load-event-present*" in FormLoadEventPresentSymbol is asterisk-wrapped, so the
        /// three do not follow one style.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-load-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadCallVarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-load-call-var-name");
        /// <summary>
        /// An asterisk-wrapped name. Its spelling keeps "csharp" in one word, which matters for any
        /// text search.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadEventPresentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*form-load-event-present*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadToMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-to-method");
        /// <summary>
        /// This string, "turn-off-definstance-code-generation", is not the same as
        /// "turn-off-generating-definstance" in TurnOffGeneratingDefInstanceSymbol, even though
        /// both field names start with TurnOff. The two differ in word order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOffDefInstanceCodeGenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turn-off-definstance-code-generation");
        /// <summary>
        /// The string ends in a question mark even though the field name reads as an action, not a
        /// predicate. AddFormConstructorSymbol on the next line has no question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddFormLoadCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-form-load-call?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddFormConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-form-constructor");
        /// <summary>
        /// Built by wrapping ContainerWithoutAddSymbol's string: "is-vb6-" +
        /// "*control-or-container-without-add-for-initializecomponent*" + "?". The next field uses
        /// "is-dotnettype-" as its prefix instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ContainerWithoutAddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6-*control-or-container-without-add-for-initializecomponent*?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotNetTypeContainerWithoutAddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnettype-*control-or-container-without-add-for-initializecomponent*?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureSsDataWidgetsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+ssdatawidgets_b");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureSsSplitterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+sssplitter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
        /// <summary>
        /// ":constructor-control-array" here and ":constructor" in ConstructorSymbol share a
        /// prefix. Each is a separate lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorControlArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-control-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommonDialogTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-commondialog-type");
        /// <summary>
        /// "%curly", "%user-type", "%dimension-value", "%array" and "%new" are declared one after
        /// another, so their getSymbol calls run in that order during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuItemOldCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-item-old-complete-name");
        /// <summary>
        /// "ss1" and "s3" stand apart from "s0", "s1" and "s2" declared further down. There, "s1"
        /// and "ss1" differ by one letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ss1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ss1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
        /// <summary>
        /// The longest string in this stretch. It is held verbatim, so a change to the consuming
        /// code's spelling must be copied here exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateControlInfoDeclareContainerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-control-information-declare-container-if-necessary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXFlagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-flag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotNetControlToIntrinsicInContainerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnet-*control-to-instrinsic-in-container*?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotNetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnettype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlattenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureTrueDbGridLibSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+truedbgridlib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureTrueDbGridLibDbSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+truedbgridlibdb");
        /// <summary>
        /// "*switchable-feature-manager*" is asterisk-wrapped. "is-feature-on?" on the next line is
        /// predicate-shaped. Both sit right after the two "sw-feature+truedbgridlib" strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        /// <summary>
        /// "%this" here and "%dot" on the next line are percent forms. DotKeywordSymbol holds
        /// ":dot", DotAmpSymbol holds "&amp;dot", and DotWithSymbol holds "&amp;dot-with", all
        /// different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        /// <summary>
        /// "old-type-complete-name" here and "old-type" in OldTypeSymbol share a prefix but are
        /// separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypeCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("on");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateAddonsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createaddons");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSortSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-sort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
        /// <summary>
        /// The field name and the string use a different word order: the string is
        /// "rules-to-sort-design-time-objects-special-scenarios". Search by the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortDesignTimeObjectsRulesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rules-to-sort-design-time-objects-special-scenarios");
        /// <summary>
        /// The "2" member is declared before the "1" member, here and again for the statusstrip
        /// pair. Declaration order only decides which getSymbol call runs first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToolstripMembers2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toolstrip-members2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToolstripMembers1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toolstrip-members1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckMultipleToolstripObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-multiple-toolstrip-objects");
        /// <summary>
        /// "&lt;" here and "&gt;" in GreaterThanSymbol are the bare characters with no prefix.
        /// Compare "%==" and "%=" in EqualsOpSymbol and EqualSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortToolstripObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sort-toolstrip-objects");
        /// <summary>
        /// "s0", "s1" and "s2" are plain one-letter-plus-digit strings. SSymbol holds "s" alone,
        /// and S3Symbol holds "s3".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatusstripMembers2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statusstrip-members2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatusstripMembers1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statusstrip-members1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckMultipleStatusstripObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-multiple-statusstrip-objects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes2");
        /// <summary>
        /// Here the field name drops a hyphen: "s0-2" becomes S02Symbol. So S02Symbol holds "s0-2",
        /// not "s02", and S12Symbol holds "s1-2". Rebuilding a string from a field name by
        /// inserting the hyphen only works if the hyphen's position is known.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S02Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0-2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S12Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1-2");
        /// <summary>
        /// "y2" and "x2" here, with "y1" and "x1" further down, appear in y-before-x order in each
        /// pair. XSymbol and YSymbol hold the bare letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x2");
        /// <summary>
        /// ":wfc-object" has a colon prefix. Other "wfc" strings, such as "add-wfc-form-methods"
        /// and "gen-wfc-imports", have none.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S01Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0-1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S11Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1-1");
        /// <summary>
        /// ":=" is the colon-prefixed assignment form. It differs from "%=" in EqualSymbol only in
        /// its first character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x1");
        /// <summary>
        /// ":constructor" here and ":constructor-control-array" in ConstructorControlArraySymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        /// <summary>
        /// "epair" is a short run-together string with no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortStatusstripObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sort-statusstrip-objects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MdiFormAutoShowChildrenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mdiform-autoshowchildren");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        /// <summary>
        /// The plus sign sits inside the asterisk-wrapped name, after "stub".
        /// "*stub+import-namespaces?*" also keeps a question mark inside the asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubImportNamespacesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+import-namespaces?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubNamespacesToImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+namespaces-to-import*");
        /// <summary>
        /// The import-related strings differ in prefix and number: "import-table", "the-import",
        /// "add-import", "%imports", "%import", "*activex-imports*" and "gen-import-list".
        /// "%import" and "%imports" differ only by the final s.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("import-table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyAddProjectReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-add-project-reference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%imports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesAddImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-add-imports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenWfcImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gen-wfc-imports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-imports*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenImportListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gen-import-list");
        /// <summary>
        /// ":dot" here and ":id" on the next line are the colon forms. IdSymbol ("id"),
        /// IdPercentSymbol ("%id") and IdAmpSymbol ("&amp;id") are the other three spellings of id.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-name");
        /// <summary>
        /// The string is "even-name". EventNameSymbol holds "event-name", and the two differ by one
        /// letter, so the fields are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvenNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("even-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetEventScrollRenamedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-eventscrollrenamed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameActiveXNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-activex-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
        /// <summary>
        /// "%=" here, "%==" in EqualsOpSymbol, and ":=" in AssignSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
        /// <summary>
        /// "%var", "%variable", "%variable-list" and "var-name" are four separate strings. The
        /// first three share the percent prefix; "var-name" has none.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
        /// <summary>
        /// The string is "body?", a predicate shape, but the field name has no "Is" prefix and no
        /// trace of the question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamPercentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdPercentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallPercentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        /// <summary>
        /// "dispose-call-renamed-events", "new-call-renamed-events" and "build-call-renames" share
        /// the "call-renamed" or "call-renames" words. The last one uses "renames", not "renamed".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposeCallRenamedEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dispose-call-renamed-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCallRenamedEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-call-renamed-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildCallRenamesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-call-renames");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetMappingFlagsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-mapping-flags");
        /// <summary>
        /// "&amp;vb-attribute", the ampersand form of the string held first in this list by
        /// VbAttributeSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        /// <summary>
        /// "to-res" is written with a word, while ToResSymbol holds "-&gt;res" with an arrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResWordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
        /// <summary>
        /// An asterisk-wrapped name. DefaultSymbol holds "default" and DefaultPropSymbol holds
        /// "default-prop", both separate strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-properties*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        /// <summary>
        /// "skeleton-eval" here, "eval" in EvalSymbol and "eval-depth-first" in
        /// EvalDepthFirstSymbol are three separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
        /// <summary>
        /// The string reads "get-first-element-from-with-expression-stack". The field name omits
        /// "from" and "expression", so a search built from the field name will not match it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementWithStackSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        /// <summary>
        /// "is-com-reference-exp?" here and "is-com-reference?" in IsComReferenceSymbol differ only
        /// by "-exp". Both are predicate-shaped.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComReferenceExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-com-reference-exp?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseWordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-com-reference?");
        /// <summary>
        /// "is-a-usercontrol?" has "-a-" in it, while "is-usercontrol-controlarray?" on the next
        /// line does not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-usercontrol-controlarray?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AspSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected");
        /// <summary>
        /// "&amp;fun-type" here, "fun-ref" in FunRefSymbol and "function-ref" in FunctionRefSymbol.
        /// "fun" and "function" are different words in these strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNativeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-native?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ActiveXToIntrinsicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6activex-to-instrinsic?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyOtherThingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any-other-thing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsoleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
        /// <summary>
        /// Several strings are named "is-...?", which is why their fields start with "Is". The
        /// shape does not hold everywhere: "is-a-prop-default" and its siblings further down have
        /// no question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntrinsicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-intrinsic?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyPartIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-part-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-property-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassWithInterfaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
        /// <summary>
        /// An asterisk-wrapped name. "is-interface-implemented-by-class?" on the next line and
        /// "is-a-class-with-interface?" on the previous line are distinct predicates.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInterfaceImplementedByClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-interface-implemented-by-class?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
        /// <summary>
        /// "get-dot-type" here and "get-dot-type2" in GetDotType2Symbol, where the digit is
        /// attached without a hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassCharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceCharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberCharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActiveXVerifyingInterfaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex-verifying-interface?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
        /// <summary>
        /// "*current-sub-name*" here and "*current-sub*" in CurrentSubSymbol are separate
        /// asterisk-wrapped names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
        /// <summary>
        /// "args" holds no prefix. ArgsSymbol holds "%args", and Args1Symbol and Args2Symbol hold
        /// "args1" and "args2".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsWordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArgumentFromActiveXEventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-argument-from-activex-event?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
        /// <summary>
        /// "arg-parts1" and "arg-parts2" end in a bare digit with no hyphen, unlike "s0-1".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgParts1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-parts1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgParts2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-parts2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArgInListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-arg-in-list?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtensibilityMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-extensibility-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FooSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("foo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempLibNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-lib-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLibraryMappedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-library-mapped?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMappedActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapped-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeCompleteNameToActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-complete-name-to-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
        /// <summary>
        /// The string begins with two greater-than signs. ShiftMultipleHashtableSymbol holds
        /// "&gt;&gt;multiple-hashtable", while MultipleHashtableSymbol holds the same text without
        /// the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftLocalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>local");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExplicitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call-explicit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&static-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-activex?");
        /// <summary>
        /// "string?" here and "string" in StringSymbol differ only by the question mark. The field
        /// names mark this with the "Is" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserLibrariesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-libraries*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameFromActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-from-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameEventActiveXToActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-for-event-activexcomponent-to-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        /// <summary>
        /// Five strings begin with "the-": type-name-string, type-complete-name, type, id and
        /// component-name. "the-event-name" and "the-import" appear elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheComponentTypeNameStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-component-type-name-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheComponentTypeCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-component-type-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheComponentTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-component-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheComponentNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-component-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheEventNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalComponentNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local-component-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameForEventActiveXComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-for-event-activexcomponent?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6RefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromOtherProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-other-project?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXModulesTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-modules-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
        /// <summary>
        /// "gethash" here, "gethash-multiple" in GetHashMultipleSymbol and "puthash" in
        /// PutHashSymbol are written without a hyphen after get or put.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameFromOtherProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-from-other-project?");
        /// <summary>
        /// "ctrl" here, "ctl" in CtlSymbol and "control" in ControlSymbol are three separate
        /// strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsVbControlExtenderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends-vbcontrolextender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXExceptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex-exception?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
        /// <summary>
        /// "&amp;me" is the ampersand form. No plain "me" string is held in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
        /// <summary>
        /// The string is "tem-item". ItemSymbol holds "item", and ItemNameSymbol holds "item-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TemItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tem-item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        /// <summary>
        /// "&amp;dot-with", "&amp;with-joker" and "&amp;dot" are declared together, all with the
        /// ampersand prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        /// <summary>
        /// "is-a-prop-default", "is-a-prop-with-let", "is-a-prop-with-get" and "is-a-prop-with-set"
        /// have no trailing question mark. "has-activex-default-property?" in between does have
        /// one, so the "?" cannot be assumed from the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropDefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasActiveXDefaultPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-activex-default-property?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithLetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithGetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-type");
        /// <summary>
        /// An asterisk-wrapped name. PropertiesSymbol holds the plain "properties".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithSetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashMultiElemIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-multi-elem-includes?");
        /// <summary>
        /// "belong-activex-skeleton?", "var-belong-activex-skeleton?" and
        /// "pme-belong-activex-skeleton?" share a suffix and differ only in their prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BelongActiveXSkeletonSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("belong-activex-skeleton?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryGlobalsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-globals*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarBelongActiveXSkeletonSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-belong-activex-skeleton?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXControlArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex-controlarray?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        /// <summary>
        /// "multiple-hashtable" here and "&gt;&gt;multiple-hashtable" in
        /// ShiftMultipleHashtableSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashMultipleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-multiple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDotsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeBelongActiveXSkeletonSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-belong-activex-skeleton?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-name");
        /// <summary>
        /// The field is named GetSymbol, which matches the method SymbolTable.getSymbol except for
        /// the first letter's case. C# is case-sensitive, so the two do not clash. GetSymbol is a
        /// SymbolAtom holding "get", not a method.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftMultipleHashtableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        /// <summary>
        /// The string is "form-pme?", with no "is-" prefix, even though the field name adds "Is".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFormPmeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-pme?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArrayElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-array-element?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        /// <summary>
        /// "get-complete-name-safe" here and "get-complete-name" in GetCompleteNameSymbol differ
        /// only by the "-safe" suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        /// <summary>
        /// "type-extends?" is predicate-shaped. "type-extends-vbcontrolextender" in
        /// TypeExtendsVbControlExtenderSymbol has no question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        /// <summary>
        /// Its string names a symbol table, but the field is a SymbolAtom fetched from SymbolTable
        /// like every other field here. It is not the SymbolTable class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotType2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-component?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormUsesVbDataControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentformusesvbdatacontrol");
        /// <summary>
        /// The string is "null?", a predicate shape. The field name NullSymbol does not show the
        /// question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetControlArrayFromElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-control-array-from-element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBoundControlNamesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*databound-control-names*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataFieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataSourceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-source");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDataControlBindingsVarsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-datacontrol-bindings-vars");
        /// <summary>
        /// "*datacontrol-bindings-definitions*" here and "*data-bindings-definitions*" in
        /// DataBindingsDefinitionsSymbol differ only by "control".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataControlBindingsDefinitionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*datacontrol-bindings-definitions*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetDataControlBindingsVarsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-datacontrol-bindings-vars");
        /// <summary>
        /// The string keeps its question mark inside the asterisks: "*data-bindings-exception?*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsExceptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-exception?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetDataBindingsVarsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-databindings-vars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetWfcContainerObjectVarsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-wfc-container-object-vars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentControlIsContainerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-control-is-container*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListboxPreprocessTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*listbox-preprocesstable*");
        /// <summary>
        /// An asterisk-wrapped name. It sits among other asterisk names for form state, such as
        /// "*currentformhasresources*", which is run together without hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHasResourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*currentformhasresources*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-events-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingFormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutoShowChildrenStarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*auto-show-children*");
        /// <summary>
        /// "*current-form-is-mdichild*" and "*current-form-is-mdi*" further down differ only by
        /// "child". "*name-for-mdi-form*" sits between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdiChildSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdichild*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameForMdiFormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*name-for-mdi-form*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormMenuStuffSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-menu-stuff*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdi*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHasActiveXControlArraysSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-has-activexcontrolarrays*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyDefaultPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-default-property?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-activex*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MscomctllibListviewKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mscomctllib-listview-key*");
        /// <summary>
        /// "*controlarrayindexesrunt*" is "*controlarrayindexes*" on the next line with "runt"
        /// added before the closing asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayIndexesRuntSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*controlarrayindexesrunt*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayIndexesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*controlarrayindexes*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcControlArrayMembersInitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-controlarraymembersinitialization*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializeComponentCreationStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initializecomponent-object-creation-statements*");
        /// <summary>
        /// "*dispose-method-vars*", "*dispose-method-statements*" and "*new-method-statements*" are
        /// three asterisk-wrapped names declared together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposeMethodVarsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dispose-method-vars*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposeMethodStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dispose-method-statements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMethodStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-method-statements*");
        /// <summary>
        /// "makehash-equal" is run together at "makehash" but hyphenated before "equal".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-info*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsTablesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-tables*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsDefinitionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-definitions*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsFromComponentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*declarations-from-components*");
        /// <summary>
        /// "*wfc-initform-addons-tmp*" and "*wfc-initform-addons*" differ only by "-tmp".
        /// "*wfc-initform-code*" follows them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformAddonsTmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-addons-tmp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformAddonsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-addons*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-code*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// "callxoperator", "original-structure", "functor", "rest", "map-segment", "new-rest",
        /// "x", "eval", "result" and "eval-depth-first" are declared in this closing run. Their
        /// getSymbol calls run in that order near the end of type initialization.
        /// </summary>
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
        /// This is the last initializer in the class, so its getSymbol call is the last to run.
        /// Only after it completes has every field been assigned. If this lookup throws, the type
        /// fails to initialize even though every field above already received its atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
