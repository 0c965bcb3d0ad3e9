#pragma warning disable 1591
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Serializing an instance covers only instance fields, and the class declares none, so a
    /// serialized SymbolCatalog carries no symbols at all. After deserialization, the atoms a
    /// reader sees come from type initialization in the receiving process, not from the stream.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog {

        /// <summary>
        /// The empty constructor reads no static field. With no static constructor declared, the
        /// runtime only promises to run the field initializers before the first static field
        /// access. Creating an instance is therefore not the point at which the getSymbol calls are
        /// guaranteed to have run.
        /// </summary>
        public SymbolCatalog() {
        }
        /// <summary>
        /// Initializers run in the textual order of the declarations, so this getSymbol call comes
        /// first and the one for DeffIdentation at the end comes last. Moving a declaration changes
        /// only that call order. The runtime runs type initialization once per application domain
        /// and blocks other threads until it ends. If any getSymbol call throws, the failure
        /// surfaces as TypeInitializationException and the class stays unusable in that domain. The
        /// field is not readonly, so an assignment from elsewhere changes what every later reader
        /// gets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSequenceStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-sequence-statement");

        /// <summary>
        /// The field name is only the C# handle; getSymbol receives the string literal. Renaming
        /// RStringExpression leaves the looked-up text untouched. Editing "r-string-expression"
        /// changes which atom this field holds for every reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string-expression");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIntegerExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer-expression");

        /// <summary>
        /// The r- expression names use the word "logic" here, while the keyword atom further down
        /// is ":boolean". A text search for one word does not find the other, and the two strings
        /// are resolved by independent calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLogicExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-logic-expression");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");

        /// <summary>
        /// RMenuProperties ("r-menu-properties") and RMenuProperty further down ("r-menu-property")
        /// differ only by the plural ending. Both have the same type, so picking the wrong field
        /// compiles and silently yields the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RMenuProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-menu-properties");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RWindowObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-window-object");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RObjectExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-object-expression");

        /// <summary>
        /// The fields mostly follow one naming rule: split the name at capitals, lowercase the
        /// words, join them with hyphens, and turn a leading Form into ":form+". By that rule
        /// FormGetLastKey would give ":form+get-last-key", but the literal is ":form+get-lastkey".
        /// The text therefore has to be copied from the literal, not rebuilt from the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetLastKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-lastkey");

        /// <summary>
        /// A Result field holds the atom for its partner's text with "-&gt;" appended:
        /// ":form+get-lastkey" becomes ":form+get-lastkey-&gt;". These are two separate getSymbol
        /// calls with two separate strings, so changing one literal without the other leaves the
        /// pair mismatched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetLastKeyResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-lastkey->");

        /// <summary>
        /// Like lastkey, the text keeps keycode as one word, ":form+get-keycode", which matches the
        /// single capital K in the field name. Its partner below adds "-&gt;" in the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetKeycode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-keycode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetKeycodeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-keycode->");

        /// <summary>
        /// KeyName has no colon and no "-&gt;" partner, unlike the pairs around it. Its text
        /// "key-name" follows the plain rule of hyphenating the field name at its capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-name");

        /// <summary>
        /// These pairs form a regular grid: border type, then back and fore colors crossed with
        /// display and input, each group followed by a font. For instance, FormBackDisplayColor
        /// gives ":form+back-display-color" and FormDisplayFont gives ":form+display-font". The
        /// setter, save and restore pairs further down reuse the display/input split under their
        /// own prefixes, and each passes its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBorderType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+border-type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBorderTypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+border-type->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBackDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+back-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBackDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+back-display-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormForeDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+fore-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormForeDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+fore-display-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBackInputColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+back-input-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBackInputColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+back-input-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormForeInputColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+fore-input-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormForeInputColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+fore-input-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormInputFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+input-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormInputFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+input-font->");

        /// <summary>
        /// FormWindow (":form+window") differs in text from FormWindowPath ("form/window"), Window
        /// ("window") and RWindowObject ("r-window-object"). All four are separate lookups, so
        /// swapping one field for another changes the atom used even though the words look alike.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormWindowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+window->");

        /// <summary>
        /// RPropDeclaration keeps the short word "prop" in both field and text. Props ("props") and
        /// Properties ("properties") further down have their own texts. The r- prefix here matches
        /// the other r- atoms at the top of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RPropDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-prop-declaration");

        /// <summary>
        /// Inside the menu pairs, the segment Mnu is joined with "+" rather than "-": FormMnuHelp
        /// yields ":form+mnu+help", not ":form+mnu-help". A new menu atom added by hand needs that
        /// second plus sign, or its lookup receives a string shaped unlike its neighbours.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuHelp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+help");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuHelpResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+help->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuHint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+hint");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuHintResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+hint->");

        /// <summary>
        /// Description, Keys, Options, Title and Name are plain texts placed between the menu
        /// pairs, each with no colon and no "-&gt;" form. Their position in the list decides only
        /// when their getSymbol call runs during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Description = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("description");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuKeys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+keys");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuKeysResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+keys->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Keys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keys");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+text");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuTextResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+text->");

        /// <summary>
        /// FormMnuOptionName (":form+mnu+option-name") and OptionName ("option-name") near the
        /// hide-menu pairs share the words option-name but differ in prefix. They are two lookups
        /// with two strings, and the same holds for FormMnuName and Name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuOptionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+option-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuOptionNameResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+option-name->");

        /// <summary>
        /// The singular FormMnuOption and the plural FormMnuOptions differ only by a trailing s, in
        /// both field and text (":form+mnu+option" versus ":form+mnu+options"). Their Result
        /// partners differ the same way. Every field has the same type, so the compiler cannot
        /// catch a swap.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+option");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuOptionResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+option->");

        /// <summary>
        /// Fields ending in Key hold colon-prefixed texts, and the suffix is not part of the
        /// string. EventsKey gives ":events", while Events further down gives "events". The colon
        /// is the only difference between the two strings, and the suffix is what keeps the C#
        /// names apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventsKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":events");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom REventDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-event-declaration");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+options");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuOptionsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+options->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RMenuProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-menu-property");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+tag");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuTagResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+tag->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuTitle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+title");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuTitleResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+title->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Title = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("title");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMnuNameResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+mnu+name->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

        /// <summary>
        /// PropertiesKey and its partner PropertiesKeyResult keep the Key suffix in both field
        /// names, while the texts are ":properties" and ":properties-&gt;". Params is declared
        /// between them, which affects only initialization order, not the pairing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":properties");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesKeyResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":properties->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");

        /// <summary>
        /// FormMenu spells menu in full, giving ":form+menu", whereas the FormMnu fields use
        /// "mnu+". These are different strings, so the text of this atom cannot be derived from a
        /// Mnu one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMenu = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+menu");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMenuResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+menu->");

        /// <summary>
        /// Events and Props are plain texts. Events differs from EventsKey only by the leading
        /// colon of its string. Props ("props") differs from Properties ("properties") and from the
        /// r-prop text of RPropDeclaration, so each is a distinct getSymbol call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");

        /// <summary>
        /// The on, before, after and focus pairs follow the usual rule: FormOnSelectOption yields
        /// ":form+on-select-option", and its partner yields ":form+on-select-option-&gt;". Code and
        /// CondCode sit among them as the plain texts "code" and "cond-code".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOnSelectOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+on-select-option");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOnSelectOptionResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+on-select-option->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOnKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+on-key");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOnKeyResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+on-key->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBeforeInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+before-input");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBeforeInputResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+before-input->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBeforeField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+before-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormBeforeFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+before-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAfterInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+after-input");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAfterInputResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+after-input->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAfterField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+after-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAfterFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+after-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFocusEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+focus-event");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFocusEventResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+focus-event->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-code");

        /// <summary>
        /// EventKey is a keyword atom with a "-&gt;" partner (":event" and ":event-&gt;"), unlike
        /// EventsKey, which has none. The partner is named EventKeyResult, keeping the Key suffix
        /// before Result as PropertiesKeyResult does.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":event");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventKeyResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":event->");

        /// <summary>
        /// ObjName uses the short "obj" in both name and text ("obj-name"). Object further down
        /// holds "object", and ObjectTypeKey holds ":object-type". The three are separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-name");

        /// <summary>
        /// Type and Param are plain one-word texts, "type" and "param". Param differs from Params
        /// ("params") only by the trailing s, so the compiler accepts either wherever a SymbolAtom
        /// is expected.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormIsCurrentField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+is-current-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormIsCurrentFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+is-current-field->");

        /// <summary>
        /// The grid pairs use the same derivation with a few compressed words. FormGetGridScrLine
        /// gives ":form+get-grid-scr-line", and FormGetGridIjValue gives ":form+get-grid-ij-value",
        /// where Ij becomes "ij" with no hyphen between the letters. FormGetGridIndexJ and
        /// FormGetGridIndexI end in "-j" and "-i".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGridCellTouched = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+grid-cell-touched");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGridCellTouchedResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+grid-cell-touched->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridScrLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-scr-line");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridScrLineResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-scr-line->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridRowCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-row-count");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridRowCountResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-row-count->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridIndexJ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-index-j");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridIndexJResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-index-j->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridIndexI = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-index-i");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridIndexIResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-index-i->");

        /// <summary>
        /// IntegerKey, StringKey and BooleanKey are colon-prefixed one-word texts (":integer",
        /// ":string", ":boolean") with no "-&gt;" partner. They are spread between the grid and
        /// field pairs, and their place in the list affects only the order of the getSymbol calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridIjValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-ij-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetGridIjValueResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-grid-ij-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetFormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-form-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetFormNameResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-form-name->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetFieldValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-field-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetFieldValueResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-field-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGridCell = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+grid-cell");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGridCellResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+grid-cell->");

        /// <summary>
        /// FormGetField (":form+get-field") and FormGetFieldValue (":form+get-field-value") differ
        /// by the final "-value" word, and each has its own "-&gt;" partner. RecordRef holds the
        /// plain "record-ref".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecordRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("record-ref");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetCurrentGrid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-current-grid");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormGetCurrentGridResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+get-current-grid->");

        /// <summary>
        /// ObjectTypeKey follows the Key rule and drops the suffix in its text, giving
        /// ":object-type". ExpressionType a few lines down is the plain "expression-type", with no
        /// colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object-type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFieldTouched = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+field-touched");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFieldTouchedResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+field-touched->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");

        /// <summary>
        /// Setter pairs put "set-" before the attribute words: FormSetInputFont gives
        /// ":form+set-input-font". FormSetInputColor has no back or fore word, unlike
        /// FormBackInputColor and FormForeInputColor near the top. FormSetForeDisplayColor and
        /// FormSetDisplayColor both exist with different texts, so each setter must match its exact
        /// literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetInputFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-input-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetInputFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-input-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetInputColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-input-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetInputColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-input-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetForeDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-fore-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetForeDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-fore-display-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetDisplayFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-display-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetDisplayFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-display-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-display-color->");

        /// <summary>
        /// Back and Fore hold the plain texts "back" and "fore". They are separate from the
        /// ":form+back-..." and ":form+fore-..." keywords, which contain those words only inside
        /// longer strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Back = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("back");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fore = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fore");

        /// <summary>
        /// FormSetContextHelpId splits into ":form+set-context-help-id", with Id lowercased to
        /// "id". HelpId holds the plain "help-id".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetContextHelpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-context-help-id");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetContextHelpIdResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-context-help-id->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("help-id");

        /// <summary>
        /// FormSetBorderType (":form+set-border-type") and FormBorderType (":form+border-type")
        /// near the top differ by the "set-" word. BorderType holds "border-type", with neither the
        /// prefix nor a colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetBorderType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-border-type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetBorderTypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-border-type->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BorderType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("border-type");

        /// <summary>
        /// The reverse-color pairs mix two shapes. FormReverseInputColor and
        /// FormReverseDisplayColor give ":form+reverse-input-color" and
        /// ":form+reverse-display-color". FormFldReverseColor gives ":form+fld+reverse-color",
        /// where Fld is joined with "+" like Mnu in the menu pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormReverseInputColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+reverse-input-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormReverseInputColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+reverse-input-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFldReverseColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+fld+reverse-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFldReverseColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+fld+reverse-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormReverseDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+reverse-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormReverseDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+reverse-display-color->");

        /// <summary>
        /// The show pairs come in a single form and an all form. FormShowMenuOption gives
        /// ":form+show-menu-option", and FormShowAllMenuOptions gives
        /// ":form+show-all-menu-options", with a plural ending. The hide pairs further down mirror
        /// this with "hide" in place of "show".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormShowMenuOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+show-menu-option");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormShowMenuOptionResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+show-menu-option->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormShowAllMenuOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+show-all-menu-options");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormShowAllMenuOptionsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+show-all-menu-options->");

        /// <summary>
        /// Xy in FormSetXy is one word in the text (":form+set-xy"), not "x-y". FormSetX and
        /// FormSetY give ":form+set-x" and ":form+set-y", and Y and X elsewhere in the class hold
        /// the bare "y" and "x".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetXy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-xy");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetXyResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-xy->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-y");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetYResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-y->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-x");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetXResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-x->");

        /// <summary>
        /// FormSetIjValue gives ":form+set-ij-value", without the "grid" word that
        /// FormGetGridIjValue has in ":form+get-grid-ij-value". The getter and setter texts
        /// therefore differ by more than get versus set.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetIjValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-ij-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetIjValueResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-ij-value->");

        /// <summary>
        /// FormSetGridRowDefaultValues gives ":form+set-grid-row-default-values", five words after
        /// "set". FormSetGridMaxSize and FormSetGridIndexJ follow, and Size holds the plain "size".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetGridRowDefaultValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-grid-row-default-values");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetGridRowDefaultValuesResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-grid-row-default-values->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetGridMaxSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-grid-max-size");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetGridMaxSizeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-grid-max-size->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetGridIndexJ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-grid-index-j");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetGridIndexJResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-grid-index-j->");

        /// <summary>
        /// FormSetFontStyle gives ":form+set-font-style". Style and Font hold "style" and "font",
        /// and Font is distinct from RFont ("r-font") further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetFontStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-font-style");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetFontStyleResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-font-style->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Style = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Font = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font");

        /// <summary>
        /// FormSetFieldValue and FormGetFieldValue differ only in set versus get, and Value holds
        /// "value". FormAttrib ("form-attrib") and FormAttr ("form-attr") near the display pairs
        /// are separate strings, one a prefix of the other, so choosing the wrong field yields a
        /// different atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetFieldValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-field-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetFieldValueResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-field-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAttrib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-attrib");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-default-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetDefaultValueResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-default-value->");

        /// <summary>
        /// FormSetCurrentWindow and FormSetCurrentForm give ":form+set-current-window" and
        /// ":form+set-current-form". Each has its own "-&gt;" partner, formed in the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetCurrentWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-current-window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetCurrentWindowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-current-window->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetCurrentForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-current-form");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSetCurrentFormResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+set-current-form->");

        /// <summary>
        /// The scroll pairs differ only in their last word, ":form+scroll-grid-up" versus
        /// ":form+scroll-grid-down". Count holds the plain "count".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormScrollGridUp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+scroll-grid-up");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormScrollGridUpResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+scroll-grid-up->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormScrollGridDown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+scroll-grid-down");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormScrollGridDownResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+scroll-grid-down->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Count = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count");

        /// <summary>
        /// The save and restore pairs cover the same four attributes, each under its own prefix:
        /// input font, input color, display font and display color. For example,
        /// FormSaveDisplayColor gives ":form+save-display-color" and FormRestoreDisplayColor gives
        /// ":form+restore-display-color". RFont and RColor sit among the restore pairs and hold
        /// "r-font" and "r-color".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveInputFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-input-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveInputFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-input-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveInputColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-input-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveInputColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-input-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveDisplayFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-display-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveDisplayFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-display-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSaveDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+save-display-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreInputFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-input-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreInputFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-input-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreInputColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-input-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreInputColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-input-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreDisplayFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-display-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreDisplayFontResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-display-font->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-font");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreDisplayColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-display-color");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormRestoreDisplayColorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+restore-display-color->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-color");

        /// <summary>
        /// FormOpenWindow and FormOpenForm give ":form+open-window" and ":form+open-form".
        /// FormFileName and FormProgName hold the plain "form-file-name" and "form-prog-name", with
        /// Prog kept as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOpenWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+open-window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOpenWindowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+open-window->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOpenForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+open-form");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormOpenFormResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+open-form->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-file-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormProgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-prog-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormNextMenuOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+next-menu-option");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormNextMenuOptionResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+next-menu-option->");

        /// <summary>
        /// The move pairs give ":form+move-to-field", ":form+move-previous-field" and
        /// ":form+move-next-field". FieldName holds "field-name", which differs from Field
        /// ("field") and Fields ("fields") further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMoveToField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+move-to-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMoveToFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+move-to-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMovePreviousField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+move-previous-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMovePreviousFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+move-previous-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMoveNextField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+move-next-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormMoveNextFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+move-next-field->");

        /// <summary>
        /// FormHideMenuOption and FormHideAllMenuOptions give ":form+hide-menu-option" and
        /// ":form+hide-all-menu-options", matching the show pairs word for word apart from "hide".
        /// OptionName holds the plain "option-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormHideMenuOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+hide-menu-option");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormHideMenuOptionResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+hide-menu-option->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("option-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormHideAllMenuOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+hide-all-menu-options");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormHideAllMenuOptionsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+hide-all-menu-options->");

        /// <summary>
        /// FormExitForm and FormExecuteMenu give ":form+exit-form" and ":form+execute-menu".
        /// InputMark holds "input-mark", with no colon and no partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormExitForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+exit-form");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormExitFormResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+exit-form->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormExecuteMenu = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+execute-menu");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormExecuteMenuResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+execute-menu->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InputMark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("input-mark");

        /// <summary>
        /// The enable pairs put their target last: ":form+enable-readonly",
        /// ":form+enable-grid-row", ":form+enable-grid-cell" and ":form+enable-field".
        /// FormEnableGridCell differs in text from FormGridCell (":form+grid-cell") and
        /// FormGridCellTouched, and each is a separate lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableReadonly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-readonly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableReadonlyResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-readonly->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableGridRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-grid-row");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableGridRowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-grid-row->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableGridCell = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-grid-cell");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableGridCellResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-grid-cell->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEnableFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+enable-field->");

        /// <summary>
        /// The display pairs give ":form+display-window", ":form+display-message", ":form+display"
        /// and ":form+display-form". The bare ":form+display" is a prefix of the others only as
        /// text, since each is its own call. Mess, FormAttr and Text hold "mess", "form-attr" and
        /// "text".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayWindowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-window->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-message");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayMessageResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-message->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mess");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAttr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-attr");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplay = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Text = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-form");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisplayFormResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+display-form->");

        /// <summary>
        /// FormDisableFields uses the plural, ":form+disable-fields", whereas FormEnableField uses
        /// the singular. The continue pairs give ":form+continue-menu" and ":form+continue-input",
        /// and Form holds the plain "form".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisableFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+disable-fields");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormDisableFieldsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+disable-fields->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormContinueMenu = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+continue-menu");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormContinueMenuResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+continue-menu->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormContinueInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+continue-input");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormContinueInputResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+continue-input->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");

        /// <summary>
        /// The close pairs give ":form+close-window" and ":form+close-form". WindowName, FormName
        /// and WName hold "window-name", "form-name" and "w-name". The short "w-name" is kept as
        /// written and shares no string with "window-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormCloseWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+close-window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormCloseWindowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+close-window->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WindowName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("window-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormCloseForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+close-form");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormCloseFormResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+close-form->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearWindowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-window->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearGridIjField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-grid-ij-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearGridIjFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-grid-ij-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom J = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("j");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearGrid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-grid");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearGridResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-grid->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Grid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid");

        /// <summary>
        /// The clear pairs give ":form+clear-enabled-fields", ":form+clear-fields",
        /// ":form+clear-field" and ":form+clear-events". Singular and plural field texts both
        /// exist, and Fields holds the plain "fields".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearEnabledFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-enabled-fields");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearEnabledFieldsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-enabled-fields->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-fields");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearFieldsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-fields->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-events");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClearEventsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+clear-events->");

        /// <summary>
        /// FormWindowPath breaks the keyword pattern. Its text "form/window" has no colon and uses
        /// a slash, so it shares no string with FormWindow's ":form+window", even though both names
        /// mention form and window.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormWindowPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form/window");

        /// <summary>
        /// FormAddField and FormAddEvent give ":form+add-field" and ":form+add-event". Field, Event
        /// and Object hold the plain "field", "event" and "object". Event differs from EventKey
        /// (":event") only by the colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAddField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+add-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAddFieldResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+add-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAddEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+add-event");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAddEventResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+add-event->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Event = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");

        /// <summary>
        /// FormAdjustWindowToForm gives ":form+adjust-window-to-form". ResTo, Window and Segment
        /// hold the plain "res-to", "window" and "segment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAdjustWindowToForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+adjust-window-to-form");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormAdjustWindowToFormResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+adjust-window-to-form->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Window = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("window");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

        /// <summary>
        /// CallxOperator runs its words together in the text, "callxoperator", with no hyphen. The
        /// capital O in the field name therefore marks no word break in the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

        /// <summary>
        /// OriginalStructure, Functor, Rest, MapSegment, NewRest and X hold plain texts:
        /// "original-structure", "functor", "rest", "map-segment", "new-rest" and "x". Segment
        /// above and MapSegment here are separate strings, as are Rest and NewRest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

        /// <summary>
        /// Eval holds "eval" and EvalDepthFirst holds "eval-depth-first". Neither has a colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

        /// <summary>
        /// EvalResult does not follow the Result convention of the form pairs: its text is
        /// "result", not "eval-&gt;". It cannot be treated as the "-&gt;" partner of Eval by name
        /// alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

        /// <summary>
        /// The text of DeffIdentation is wrapped in asterisks, "*deff-identation*", and keeps that
        /// spelling; getSymbol receives the asterisks as part of the string. As the last
        /// declaration, its call is the final step of type initialization, so every field above has
        /// been assigned once this one is set.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
