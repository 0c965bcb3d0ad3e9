public partial class UpgradeSymbols
{
    #region Generated Code
    
    #region Helper functions
    
    #region Constructors and Destructors
    
    /// <summary>
    /// The constructor does no work. Every field in the class is static, so the fields have their
    /// values whether or not an instance is ever made. Creating an instance, like reading any
    /// static field, makes the runtime run the static initializers first.
    /// </summary>
    public UpgradeSymbols()
    {
        
    }
    #endregion
    #endregion Helpers

    #endregion Generated Code
    
    #region Variables Declaration
    /// <summary>
    /// Each field is filled once, during the class's static initialization, by passing its text to
    /// SymbolTable.getSymbol. The text alone decides which atom is fetched; the field name has no
    /// effect. The fields are public and not readonly, so assigning a new atom to one changes it
    /// for every reader in the program.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefStr /* sc+class-ref-str */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
    
    /// <summary>
    /// The initializers run top to bottom in the order written. If any one getSymbol call throws,
    /// the whole class fails to initialize, and every later access to any of its fields throws
    /// TypeInitializationException.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManager /* *extender-manager* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
    
    /// <summary>
    /// Reading this field, rather than calling getSymbol with a retyped string elsewhere, keeps the
    /// spelling of the looked-up text in one place.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeExtenderProp /* upgrade-extender-prop */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-extender-prop");
    
    /// <summary>
    /// The text is "selectionmode" written as one lowercase word. A lookup spelled any other way
    /// passes a different string to getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSelectionMode /* get-selectionmode */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-selectionmode");
    
    /// <summary>
    /// The ampersand here sits inside the name. The whole string "map-itemdata&amp;list" is passed
    /// as a single symbol text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapItemDataList /* map-itemdata&list */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-itemdata&list");
    
    /// <summary>
    /// The "&gt;&gt;" prefix is part of the looked-up text. WithoutMap, further down, uses the same
    /// prefix with a different name after it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropArrow /* >>prop */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop");
    
    
    /// <summary>
    /// "itemdata" is one word. It is a separate lookup from Item, which holds "item", and from
    /// MapItemDataList.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemData /* itemdata */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("itemdata");
    
    /// <summary>
    /// Four distinct strings reach getSymbol among the equality-like fields: "=" here, ":==" in
    /// EqualityOp, "equal?" in EqualPredicate and "&amp;=" in AmpAssignOp. Code that compares
    /// against one of these fields does not match the others.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOp /* = */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
    
    /// <summary>
    /// Operator-like texts here carry a leading colon, as in ":/", ":-" and ":+". The colon is part
    /// of the string passed to getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideOp /* :/ */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/");
    
    
    
    
    /// <summary>
    /// "ids-property" is plural and hyphenated. It differs from the texts of Id, IdOp and IdRef
    /// below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsProperty /* ids-property */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-property");
    
    
    /// <summary>
    /// This text begins with "logm-", while LogFieldNotSupportedWfc and LogDifferentBehaviorEwi
    /// begin with "log-". The "Log" in a field name does not show which prefix its text uses.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogPmeUpgradedDiffNameNewBehavior /* logm-pme-upgraded-diffname-new-behavior */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
    
    /// <summary>
    /// "idx" and Index's "index" are different strings, so they are separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx /* idx */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeExtMethod /* force-type-ext-method */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-ext-method");
    
    /// <summary>
    /// Texts that start with "sc+" keep the plus sign in the looked-up string. The others are
    /// ClassRefStr, FieldRef and FunCall.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionMethodCall /* sc+extension-method-call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item /* item */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOp /* :- */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOp /* :+ */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
    
    /// <summary>
    /// The part after the hyphen, "propertychanged", is one lowercase word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapPropertyChanged /* map-propertychanged */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-propertychanged");
    
    /// <summary>
    /// The text is a colon followed by two equals signs. EqualsOp holds the single "=" with no
    /// colon.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualityOp /* :== */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
    
    /// <summary>
    /// Like ":if" below, this is a colon-prefixed keyword text fetched through the same call.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenExpr /* :paren */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfExpr /* :if */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
    
    /// <summary>
    /// This text has no prefix. The other call-related fields each fetch their own string: ":call"
    /// (CallOp), "&amp;call" (CallRef), ":funcall" (FuncallOp) and "sc+fun-call" (FunCall).
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallExpression /* vb-call-expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-call-expression");
    
    /// <summary>
    /// IntegerType holds ":integer", with a colon. IntegerRefType holds "&amp;integer", with an
    /// ampersand. Both names mention integer, but they fetch different strings and cannot be
    /// swapped.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType /* :integer */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarDeclCached /* get-new-var-decl-cached */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-decl-cached");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AuxVar /* aux-var */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("aux-var");
    
    /// <summary>
    /// ":seq" follows the same colon-prefixed pattern as the other operator texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqOp /* :seq */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
    
    /// <summary>
    /// "resz", ResX's "resx" and ResArrow's "-&gt;res" are three distinct strings passed to
    /// getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResZ /* resz */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resz");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOp /* :not */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
    
    /// <summary>
    /// The question mark is the whole operator name after the colon.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalOp /* :? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResX /* resx */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resx");
    
    /// <summary>
    /// This text and those of BorderStyleConstantsMap and BackStyleConstantsMap share the pattern
    /// "...constants-to-powerpacks...", but each is a separate lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FillStyleConstantsMap /* fillstyleconstants-to-powerpacksfillstyle */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fillstyleconstants-to-powerpacksfillstyle");
    
    /// <summary>
    /// The looked-up text reads "powerpacksboderstyle", which is spelled differently from the field
    /// name. What getSymbol receives is the text exactly as written.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BorderStyleConstantsMap /* borderstyleconstants-to-powerpacksboderstyle */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("borderstyleconstants-to-powerpacksboderstyle");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnColorValue /* return-color-value */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
    
    /// <summary>
    /// The asterisks at both ends belong to the text. The other asterisk-wrapped texts include
    /// ExtenderManager, CurrentFormIsMdiChild, GenerateCSharp, SymbolTableVar, IsDesignMode,
    /// ListboxPreprocessTable and MapsTable.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalShapeToPowerpacks /* *global-shape-to-powerpacks* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-shape-to-powerpacks*");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackStyleConstantsMap /* backstyleconstants-to-powerpacksbackstyle */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("backstyleconstants-to-powerpacksbackstyle");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerpacksNoMapIntegerProperty /* powerpacks-nomapintegerproperty */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-nomapintegerproperty");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogFieldNotSupportedWfc /* log-field-not-supported-in-wfc-func */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-field-not-supported-in-wfc-func");
    
    /// <summary>
    /// "&amp;type-dot" is distinct from DotRef's "&amp;dot" and DotOp's ":dot". Each of the three
    /// is its own lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot /* &type-dot */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
    
    
    /// <summary>
    /// The trailing question mark is part of the name. The same holds for the predicate-style texts
    /// in IsARealVariable, IsARealProperty, StringPredicate, NumberPredicate and EqualPredicate.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAFormQuery /* is-a-form? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
    
    /// <summary>
    /// ":this" and MeSymbol's "&amp;me" are separate strings, so they are fetched as separate
    /// atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisExpr /* :this */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdiChild /* *current-form-is-mdichild* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdichild*");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogErrorBehaviorDifferent /* logm-error-behavior-different */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
    
    /// <summary>
    /// The text contains "new-net-platform?", while the field name leaves out "New". The lookup
    /// follows the text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNetPlatform /* current-migration-to-new-net-platform? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
    
    
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate /* equal? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    
    /// <summary>
    /// The ampersand prefix is part of the text, as it is for "&amp;long", "&amp;string" and
    /// "&amp;boolean" below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedType /* &unresolved-type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealVariable /* is-a-real-variable? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-variable?");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealProperty /* is-a-real-property? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-property?");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceChars /* replace-chars */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-chars");
    
    /// <summary>
    /// The field name is shorter than its text. The full text,
    /// "add-designer-only-property-to-current-class", is what is looked up.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDesignerOnlyProperty /* add-designer-only-property-to-current-class */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-designer-only-property-to-current-class");
    
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName /* complete-name */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
    
    /// <summary>
    /// "&amp;me" uses the ampersand prefix, not the colon used by ThisExpr's ":this".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeSymbol /* &me */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element /* element */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag /* flag */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name /* name */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp /* *generate-csharp* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
    
    /// <summary>
    /// ":valinarray" is written as one lowercase word after the colon.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayOp /* :valinarray */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongType /* &long */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldRef /* sc+field-ref */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi /* log-different-behavior-ewi */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rs /* rs */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs");
    
    /// <summary>
    /// The text is "get-type"; the word "Name" in the field name does not appear in it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeName /* get-type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
    
    /// <summary>
    /// This field holds the atom named "*symbol-table*", fetched from SymbolTable. It is not the
    /// SymbolTable class itself.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVar /* *symbol-table* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    
    
    /// <summary>
    /// "standard-fun-options", StandardFieldOptions' "standard-field-options" and
    /// StandardFieldOptionsWebGui's "standard-field-options-webgui" are three distinct texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions /* standard-fun-options */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
    
    /// <summary>
    /// The looked-up text is the single letter "e". The field name does not repeat it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EntrySymbol /* e */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsWebGui /* standard-field-options-webgui */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-webgui");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTagProperty /* map-tag-property */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-tag-property");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicate /* string? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
    
    
    /// <summary>
    /// ":nop" is another colon-prefixed text, fetched the same way as the other operators.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopOp /* :nop */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
    
    /// <summary>
    /// This shares the "&gt;&gt;" prefix with PropArrow's "&gt;&gt;prop". Only the text after the
    /// prefix differs.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMap /* >>without-map */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp /* exp */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params /* params */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
    
    /// <summary>
    /// The text is spelled "logm-was-notupgrated". LogWasNotUpgradedMsg holds
    /// "log-was-not-upgraded" and LogWasNotUpgradedFunc holds "log-was-not-upgraded-func", so these
    /// three are separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded /* logm-was-notupgrated */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
    
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertMenuItemInstanceForMap /* convert-menu-item-instance-for-map */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-menu-item-instance-for-map");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType /* &string */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLayoutMdi /* get-layout-mdi */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-layout-mdi");
    
    
    
    /// <summary>
    /// The text is "sc+fun-call", with a hyphen and the "sc+" prefix. It differs from FuncallOp's
    /// ":funcall".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCall /* sc+fun-call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
    
    /// <summary>
    /// "twips" ends the text, so this is looked up as "map-horizontal-twips" in full.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwips /* map-horizontal-twips */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicate /* number? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions /* standard-field-options */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
    
    /// <summary>
    /// ":=" has a colon before the equals sign. AmpAssignOp's "&amp;=" and EqualsOp's "=" are
    /// different strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOp /* := */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Style /* style */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode /* *is-design-mode* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType /* &boolean */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
    
    /// <summary>
    /// The ampersand form of integer. Compare IntegerType, which uses ":integer".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerRefType /* &integer */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
    
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOp /* :call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
    
    /// <summary>
    /// "&amp;=" shares the ampersand prefix with the type texts, but it is fetched independently of
    /// them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAssignOp /* &= */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Selected /* selected */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selected");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index /* index */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
    
    /// <summary>
    /// ":funcall" is one word after the colon. It is a different string from CallOp's ":call".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallOp /* :funcall */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallRef /* &call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    
    
    /// <summary>
    /// "z" and SymbolY's "y" are single-letter texts, each fetched on its own.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolZ /* z */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY /* y */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
    
    /// <summary>
    /// The colon form of id. Id holds the bare "id" and IdRef holds "&amp;id".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdOp /* :id */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    
    /// <summary>
    /// The "-&gt;" prefix is part of the text "-&gt;res".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow /* ->res */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOp /* :dot */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    
    /// <summary>
    /// The text uses the "log-" prefix. LogWasNotUpgraded holds a "logm-" text instead.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedMsg /* log-was-not-upgraded */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
    
    /// <summary>
    /// "before" and After's "after" are plain lowercase names, each looked up separately.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before /* before */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After /* after */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair /* epair */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    
    /// <summary>
    /// The asterisks belong to the text "*listbox-preprocesstable*".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListboxPreprocessTable /* *listbox-preprocesstable* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*listbox-preprocesstable*");
    
    
    /// <summary>
    /// "&amp;dot" sits between DotOp's ":dot" and TypeDot's "&amp;type-dot". Each is a separate
    /// lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRef /* &dot */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id /* id */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRef /* &id */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression /* expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc /* log-was-not-upgraded-func */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
    
    /// <summary>
    /// The asterisk here appears only at the end of "list*", unlike the texts wrapped in asterisks
    /// at both ends.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar /* list* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable /* *maps-table* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
    
    /// <summary>
    /// The text is hyphenated throughout as "include-values-in-table".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable /* include-values-in-table */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
    
    
    
    
    
    
    
    
    
    
    /// <summary>
    /// This is the last initializer, so its getSymbol call runs after all the earlier ones during
    /// static initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result /* result */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    
    
    #endregion
}
