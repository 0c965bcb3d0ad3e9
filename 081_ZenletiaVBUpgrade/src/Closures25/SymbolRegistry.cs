/*
 * Looks up a fixed set of SymbolAtom values once and keeps them in public static fields, so other
 * C# code can read an atom through a field name instead of calling
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a string each time. There are 342
 * fields, and each is given its value only by its own initializer, which passes one lowercase
 * string literal to getSymbol. No method in the class reads or writes these fields. The runtime
 * runs the initializers once, in the order they are written, before the first static field is
 * read. Because there is no static constructor, the runtime may also run them earlier than that.
 * The class holds no instance data, so an instance of SymbolRegistry offers nothing beyond what
 * the static fields already give.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    /// <summary>
    /// The attribute lets instances be serialized, but every member is a static field, and static
    /// fields are not part of an object's serialized data. A serialized SymbolRegistry therefore
    /// carries no atoms. A process that deserializes one sees only what its own type initializer
    /// got back from getSymbol.
    /// </summary>
    [System.Serializable()]
    public class SymbolRegistry {
        /// <summary>
        /// Each field takes its value from its string literal, not from its C# name. Renaming a
        /// field leaves the looked-up atom unchanged. Editing the literal changes which atom every
        /// reader of that field gets. When matching a field against rule sources or other lookups,
        /// compare the literal as written here, character for character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-declaration");
        /// <summary>
        /// The leading ampersand is part of the string passed to getSymbol. Several fields below
        /// differ from another field only by such a prefix, for example Call and CallMarker or Seq
        /// and SeqMarker. Each such pair is two separate getSymbol calls with two different
        /// strings, and the code here does nothing to tie them together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        /// <summary>
        /// None of these fields is readonly. An assignment from any code that can see this public
        /// class replaces the atom for every later reader in the process, and nothing here restores
        /// the value the initializer stored. If any initializer throws, the type initializer fails,
        /// and every later access to any field of SymbolRegistry throws
        /// TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// The C# name carries a Marker suffix, yet the literal "wc" has no ampersand. The suffix
        /// on a field name is not a reliable guide to the literal's form; only the string in the
        /// initializer decides what getSymbol receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
        /// <summary>
        /// The leading colon is part of the literal, just as the ampersand is in the fields above.
        /// Colon-prefixed literals appear again in Funcall, Dot, Id, This, VbSubDecl, Seq,
        /// AttributeList, Nop, VbProperty and VbInterfaceProp, and in each case the colon goes into
        /// the getSymbol call unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        /// <summary>
        /// CallMarker ("&amp;call"), Call ("call"), Funcall (":funcall") and CallXOperator
        /// ("callxoperator") share the word call but are four different literals. Code that checks
        /// for one of these atoms does not match the others unless getSymbol itself maps them
        /// together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
        /// <summary>
        /// ParamList uses the literal "&amp;param-list". The fields Param, Params, GetParams,
        /// NewParams, FirstParams and LastParam each pass their own different string. ArgListMarker
        /// ("&amp;arg-list") and Args ("args") are likewise separate lookups, so none of these
        /// fields can replace another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        /// <summary>
        /// The literal is just "ind", which is shorter than the field name. A text search of other
        /// sources for this atom must use "ind", not the C# name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indirection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnColorValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        /// <summary>
        /// The C# names in this file are PascalCase forms of the literals: the hyphens are dropped
        /// and each word is capitalized, as with "vb-numeric-type" becoming VbNumericType. Fields
        /// that break this pattern are noted where they occur, because for those fields the name
        /// alone does not give the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateOleColorTranslation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-ole-color-translation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompoundAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        /// <summary>
        /// The literal is the single letter "z". The Symbol suffix exists only in the C# name and
        /// is not passed to getSymbol. SSymbol ("s") and XSymbol ("x") follow the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        /// <summary>
        /// The trailing question mark is part of the literal. The field name starts with Is where
        /// the literal starts with "is-". Other fields add an Is prefix that the literal lacks, so
        /// that prefix cannot be used to rebuild the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-func");
        /// <summary>
        /// The literal is not spelled the same as the field name. A search in other sources for the
        /// atom this field holds must use the literal exactly as written in this initializer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ActivexToIntrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6activex-to-instrinsic?");
        /// <summary>
        /// Both the literal and the field name are kept as written: "is-ax?" becomes IsAx, with the
        /// trailing question mark dropped only from the C# name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ax?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoMappingOleColor1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-mapping-ole-color-1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingOleColor1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-ole-color-1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoMappingOleColor2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-mapping-ole-color-2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingOleColor2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-ole-color-2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoPutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-put-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetAsIndexer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-as-indexer");
        /// <summary>
        /// The asterisks on both ends are part of the literal. IsDesignMode,
        /// SwitchableFeatureManager, SelectiveRulesManager, LocalRenames, CurrentArgsEwis and the
        /// other fields whose literals are wrapped in asterisks pass those asterisks to getSymbol,
        /// even though the C# names drop them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureDefaultProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+default-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom This = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCustommapModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-custommap-modifiers");
        /// <summary>
        /// The literal "*local-renames*" is a different string from Renames ("renames"),
        /// RenamesQuery ("renames?"), RenamesModified, RenamesToName and RenamesToMarker
        /// ("&amp;renames-to"). Each of these fields stores what getSymbol returns for its own
        /// string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-renames*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentArgsEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-args-ewis*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveRepeatedItems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-repeated-items");
        /// <summary>
        /// The literal ends in a question mark, but the field name has no Is prefix. IsToActivex,
        /// by contrast, has both. The C# name does not show whether a literal ends in "?", so check
        /// the initializer text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitInterfaceDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-explicit-interface-decls?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInterfaceImplementedByClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-interface-implemented-by-class?");
        /// <summary>
        /// The literal keeps the exact word sequence "set-is-this-a-inherit-class-implementation?",
        /// and the C# name copies it word by word, including the single letter A.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsThisAInheritClassImplementation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-this-a-inherit-class-implementation?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-explicit-interface-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsAbstractClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-abstract-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-method-name");
        /// <summary>
        /// Mods ("mods"), HMods ("h-mods"), Modif ("modif"), Modifs ("modifs"), Modifiers
        /// ("modifiers") and LpModifers ("lp-modifers") are six different literals. LpModifers
        /// keeps the same letters in its field name and its literal, so a search by either one
        /// finds the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prop");
        /// <summary>
        /// The four "h-" fields, HMods, HType, HName and HRest, are declared one after another, so
        /// their getSymbol calls also run one after another during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h-mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h-rest");
        /// <summary>
        /// The literal contains "is-a-newenum", but the field name leaves out the "A" and spells
        /// the word NewEnum. IsUsercontrol, IsReservedName, IsPropValueByref and similar fields
        /// also drop the article found in their literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNewEnumForCollections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-newenum-for-collections?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeEnumerator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-enumerator<-");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeNewenumToGetenumerator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-newenum-to-getenumerator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustommapsModifiersChanged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custommaps-modifiers-changed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridesMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&overrides");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShadowsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&shadows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsThereAConflictiveArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-there-a-conflictive-argument?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-header");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ignore = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ignore");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAsAmpersandTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-as-ampersand-types");
        /// <summary>
        /// The literal reads "is-a-usercontrol?", while the field name has no "A".
        /// ExtendsUsercontrol ("extends-usercontrol?") and PropExtendsUsercontrol
        /// ("prop-extends-usercontrol?") are separate literals that end the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-a-class?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsForcedToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-forced-to-com-interop?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-com-interop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceMemberCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-member-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInterfaceMemberTypeInInterfaceInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-interface-member-type-in-interface-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacePropType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-prop-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImplementsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-implements-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTranslatingPropWithImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-translating-prop-with-implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDefInAncestor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-def-in-ancestor");
        /// <summary>
        /// Here too the literal keeps "is-a-" where the field name is just IsReservedName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsReservedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-reserved-name?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentPmeSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-pme-signature");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSelfIndexer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-self-indexer?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInheritedIndexer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-inherited-indexer?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefaultProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-default-prop?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratePmeSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-pme-signature");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSubSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-sub-signature");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-signature");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckDeclCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-decl-cs-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S13 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s13");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S9 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s9");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S10 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s10");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S11 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s11");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s12");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s6");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s7");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S8 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s8");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
        /// <summary>
        /// S4 sits between SeqMarker and LabelMarker rather than next to S5. Moving a declaration
        /// changes when its initializer runs relative to the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoAddIndexerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-add-indexer-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckImplementingMemberToPreprocess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-implementing-member-to-preprocess");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckCaseSensitiveName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-case-sensitive-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
        /// <summary>
        /// S3, S2 and S1 are declared in descending order, so during type initialization getSymbol
        /// receives "s3" before "s2" and "s2" before "s1".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLowerModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-lower-modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckCustommapsCache = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-custommaps-cache");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedNameForInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name-for-interface");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaSinglePropDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-single-prop-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInterfacePropMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-interface-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-sub-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInterfaceProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-interface-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeToInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-to-interface");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbctrlFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctrl-flag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ren-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-to-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsIndexer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-indexer?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIndexer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-indexer?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-mod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropLetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-byval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-argument");
        /// <summary>
        /// LpModifers, LpName and LpType are consecutive "lp-" literals, and each field name copies
        /// its literal's spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LpModifers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lp-modifers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lp-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lp-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-params");
        /// <summary>
        /// ArgS1 ("arg-s1") and ArgS2 ("arg-s2") are different strings from S1 ("s1") and S2
        /// ("s2"). Each field passes its own string to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgS1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgS2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string=?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastParamRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-param-renamed?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        /// <summary>
        /// Because this static field is named GetType, C# member lookup on SymbolRegistry finds the
        /// field before the GetType method inherited from object. Code that needs the runtime type
        /// of a SymbolRegistry value has to call GetType through an object-typed reference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToAProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-a-prop?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleTmpTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*module-tmp-table*");
        /// <summary>
        /// The literal is just "get". GetProp, GetDecl, GetName, GetType and the other Get-prefixed
        /// fields each have longer, separate literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7NameConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb7-name-conflict?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConflictResolutionScheme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-conflict-resolution-scheme");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverridableProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-overridable-prop?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsShadowableProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-shadowable-prop?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-types");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeSignatureMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pme-signature");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParserRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parser-rename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
        /// <summary>
        /// The literal "byval?" has no "is-" part; the Is prefix exists only in the C# name.
        /// ByvalMarker ("&amp;byval") and MakeByval ("make-byval") are separate literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
        /// <summary>
        /// The field name starts with Is, but the literal "is-a-prop-value-byref" does not end in a
        /// question mark. The same holds for IsPropWithSet, IsPropWithGet, IsPropWithLet,
        /// IsPropWithoutLet, IsVariable and IsConstant, so an Is prefix alone does not show the
        /// literal's last character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropValueByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-value-byref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropGetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLastRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-last-rename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-method-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVisibility = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-visibility");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-target-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&static");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCasesensitiveValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-rename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-prop-get*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-prop*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-access-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPublicModifierIfNotPresent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-public-modifier-if-not-present");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInActivexLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-in-activex-lib");
        /// <summary>
        /// VariantActivex ("variant-activex"), VariantMarker ("&amp;variant") and ProcessingActivex
        /// ("*processing-activex*") each use a different form of literal: plain, ampersand-prefixed
        /// and asterisk-wrapped.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variant-activex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-activex*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        /// <summary>
        /// The literal "&amp;ambiguous-scalar" keeps its hyphen, and the C# name marks it with the
        /// Marker suffix that is used for many of the ampersand literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmbiguousScalarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ambiguous-scalar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-properties*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDeclsToInterfaceInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-decls-to-interface-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StoreAccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("store-access-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAccessLevel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-access-level");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondForOverrideProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-for-override-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsVbcontrolextender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends-vbcontrolextender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateOleColorMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-ole-color-mapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
        /// <summary>
        /// The literal "is-keywordinconflict-incontext" joins several words without hyphens and has
        /// no trailing question mark. The field name's capitals do not match the literal's word
        /// breaks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakePropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
        /// <summary>
        /// IsEqual holds "equal?". The literal does not start with "is-", and the Is prefix exists
        /// only in the C# name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRemaning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-remaning");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
        /// <summary>
        /// The literal "implemented-class?" has no "is-" part; IsImplementedClass adds the Is
        /// prefix in C# only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsImplementedClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-class?");
        /// <summary>
        /// TheClass and TheName are consecutive literals that both start with "the-". Each is a
        /// separate getSymbol call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
        /// <summary>
        /// RenameToId ("rename-to-id") and RenameTo ("rename-to") are different strings even though
        /// one begins with the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameToId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-to-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-to");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesModified = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-modified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropExtendsUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-extends-usercontrol?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extends-usercontrol?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-constant");
        /// <summary>
        /// The literal keeps "hash-multi-elem-includes?" exactly as written, with its trailing
        /// question mark, although the field name has no Is prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashMultiElemIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-multi-elem-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithoutLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-without-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutPropCharac = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-prop-charac");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreprocessIsVarModifiedInBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess+is-var-modified-in-body?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        /// <summary>
        /// The field name adds Entries, which the literal "*symbol-table*" does not contain. Search
        /// by the literal, not by the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableEntries = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgumentsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-arguments-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIndexerCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-indexer-candidate?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CachedEwiResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cached-ewi-result");
        /// <summary>
        /// Holds what getSymbol returns for the one-letter literal "v". Nothing else in this class
        /// refers to it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
        /// <summary>
        /// Holds the result of getSymbol for the one-letter literal "s". This is a different string
        /// from any of the numbered literals S0 to S13.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rename1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-rename");
        /// <summary>
        /// NameSymbol holds the plain literal "name", and the Symbol suffix appears only in the C#
        /// name. TheName, PropName, TargetName and the other name-related fields each pass a longer
        /// string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-renaming");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldEntry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-entry");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToPropertyReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-property-reference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMapInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-map-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustommapsPropsRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custommaps-props-renaming");
        /// <summary>
        /// The literal "makehash-equal" has a hyphen only before "equal". Gethash and Puthash have
        /// no hyphen at all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakehashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbpropsRenamingCacheForCustomMaps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vbprops-renaming-cache-for-custom-maps*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaPropertyDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-property-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiedArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*modified-args*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// CallXOperator holds "callxoperator" as one lowercase word. The capital X in the field
        /// name does not appear in the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer in the class, so its getSymbol call is the last to run
        /// during type initialization. The field name copies its literal's spelling, asterisks
        /// aside, letter for letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
