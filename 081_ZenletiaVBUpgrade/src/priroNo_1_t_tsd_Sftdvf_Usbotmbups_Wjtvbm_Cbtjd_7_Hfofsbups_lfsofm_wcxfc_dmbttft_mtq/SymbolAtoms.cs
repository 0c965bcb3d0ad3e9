/*
 * Holds shared atoms for the Kablok s-expression runtime as public static fields, read directly
 * through the type name. SymbolAtoms gets each symbol by passing a fixed name to
 * SymbolTable.getSymbol. StringAtoms builds string atoms and one integer atom with constructors,
 * and declares a set of Compound slots that start empty. The field initializers run once per
 * class, in the order written, when that class is first initialized. No field is readonly, so any
 * code can swap in a new atom, and every other reader in the same application domain then sees the
 * new one.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcxfc_dmbttft_mtq {
    /// <summary>
    /// The attribute makes instances serializable, but the class declares no instance fields, so a
    /// serialized instance carries none of these atoms. Static fields are never part of serialized
    /// state; a process that deserializes an instance builds its own values when it initializes the
    /// type.
    /// </summary>
    [System.Serializable]
    public class SymbolAtoms {
        /// <summary>
        /// An instance has no state of its own. Creating one does not reset or re-fetch any atom,
        /// and the static fields can be read without ever calling this constructor.
        /// </summary>
        public SymbolAtoms() {
        }
        /// <summary>
        /// The lookup runs once, during type initialization, and its result is stored here; later
        /// reads return the stored atom without calling getSymbol again. If this or any other
        /// lookup in the class throws, the type initializer fails, and every later access to any
        /// field of SymbolAtoms throws TypeInitializationException, not just access to the field
        /// that failed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionEndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%region-end");
        /// <summary>
        /// The name goes to getSymbol exactly as written, hyphens and digits included. Editing one
        /// character changes the argument, so every user of this field receives whatever the table
        /// returns for the new text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitCommentSecondSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "ids-webform-init-initialize-comment2");
        /// <summary>
        /// This field and the one above are two separate lookups whose names differ only in the
        /// final digit, and the second is requested before the first. Declaration order sets only
        /// the order of getSymbol calls during initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitCommentFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "ids-webform-init-initialize-comment1");
        /// <summary>
        /// There is one copy of this field per application domain, shared by all threads. Assigning
        /// a different atom replaces it for every caller for the rest of the process, and nothing
        /// here restores the looked-up value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertExpressionBodiedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "convert-to-expression-bodied-member");
        /// <summary>
        /// The leading percent sign is part of the argument, so "%dot" and a bare "dot" would be
        /// two different lookups. The same holds for every percent-prefixed name in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%attribute");
        /// <summary>
        /// This lookup is separate from AttributeSymbol above; the two names differ only by the
        /// "-list" suffix, and a caller has to pick the field whose name it means.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%attribute-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeInitComponentCommentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "ids-webform-before-initcomponent-comment1");
        /// <summary>
        /// The two slashes are ordinary characters inside a regular C# string literal and need no
        /// escaping. Only a backslash or a double quote would change how the literal is read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%//");
        /// <summary>
        /// This name and the other "ids-webform-" names are looked up like any other text; the
        /// shared prefix gives them no link inside this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignerGeneratedCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "ids-webform-designer-generated-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "get-string-res");
        /// <summary>
        /// The start symbol is requested after the end symbol declared at the top of the class,
        /// because initializers follow textual order and not the pairing their names suggest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionStartSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%region-start");
        /// <summary>
        /// The asterisks and the question mark are passed as part of the text. Renaming the field
        /// leaves the lookup unchanged, and editing the text leaves the field name unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasEndRequestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "*has-endrequest?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%handles");
        /// <summary>
        /// This field pairs by name with HasEndRequestSymbol, but the two are declared apart and
        /// looked up independently, so changing one affects nothing about the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasBeginRequestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "*has-beginrequest?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcInitializationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "*wc-initialization*");
        /// <summary>
        /// This holds only what getSymbol returned for "%this" during type initialization, like
        /// every field here, and it has no tie to the current instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "wc-name");
        /// <summary>
        /// This name differs from WcNameSymbol only by the "internal" part, and each is its own
        /// lookup. Choose the field by the exact text it holds rather than by the closeness of the
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcInternalNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "wc-internal-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%new");
        /// <summary>
        /// The equals sign sits inside a string literal, so C# gives it no meaning as an operator
        /// here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%=");
        /// <summary>
        /// "%id" and "%is" on the next field are two characters apart in source but are independent
        /// lookups. A typo between them silently yields the other symbol rather than a compile
        /// error.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%if");
        /// <summary>
        /// Like every field in the class, this is public and writable, so nothing here guarantees
        /// it still holds the "%seq" lookup after some other code has run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%byval");
        /// <summary>
        /// ParamSymbol, ByValSymbol and ArgsSymbol are three separate lookups declared close
        /// together; their nearness in source sets only their order of initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%void");
        /// <summary>
        /// The name has no percent prefix, unlike the neighbouring names. The argument is exactly
        /// the text between the quotes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "name");
        /// <summary>
        /// Props1Symbol and Props2Symbol differ only in the digit both in the field name and in the
        /// looked-up text, so an edit that touches one and not the other breaks the match between
        /// field and text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "props1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "props2");
        /// <summary>
        /// The field name capitalizes the P, but the argument is the lower-case "epair". The lookup
        /// uses only the string, never the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "ren-name");
        /// <summary>
        /// RenNameSymbol and OrigNameSymbol hold two distinct lookups, and swapping the fields at a
        /// use site compiles without complaint.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "orig-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%init-value");
        /// <summary>
        /// VarSymbol, VariableSymbol and VariableListSymbol hold three different texts that share a
        /// prefix. A use site must name the exact field, because "%var" is not a shortened form of
        /// the others here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%private");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%variable-list");
        /// <summary>
        /// The argument is spelled "logm-code-inserted", with the extra "m" that the field name
        /// lacks. The field name and the looked-up text do not match letter for letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogCodeInsertedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "logm-code-inserted");
        /// <summary>
        /// The ampersand is literal text in the argument, with no escaping, since it has no special
        /// meaning in a C# string literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "log-&-get-ewi");
        /// <summary>
        /// The "-&gt;" arrow is two plain characters in the text, just like the "-&gt;" in the
        /// names of HashtableToSegmentSymbol and WebClassArrowSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "res->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebItemPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "*webitem-properties*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "hashtable->segment");
        /// <summary>
        /// WebItemSegmentSymbol, SegmentSymbol and MapSegmentSymbol all contain "segment" but are
        /// separate lookups of different texts, so one cannot stand in for another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebItemSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "webitem-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "elems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNotMappedEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "add-not-mapped-events");
        /// <summary>
        /// This lookup is placed between the two "add-" names in the source, which affects only the
        /// order of getSymbol calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%blank-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddWebClassDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "add-webclass-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRegionWebformDesignerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "add-region-webform-designer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%extends");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "%public");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "imports");
        /// <summary>
        /// The UnitSymbol text carries the percent prefix, while WebClassNameSymbol right after it
        /// does not. The prefixes in this class are inconsistent, so each field's text has to be
        /// read rather than inferred.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebClassNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "web-class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%web-item");
        /// <summary>
        /// This text is wrapped in asterisks, like WcInitializationSymbol and the other starred
        /// names; the asterisks stay part of the name passed in.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcNameInUrlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "*wc-nameinurl*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "%web-class");
        /// <summary>
        /// The argument starts with a colon and ends with an arrow, so it differs from "%web-class"
        /// two fields above. WebClassSymbol and WebClassArrowSymbol are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebClassArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  ":web-class->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "segment");
        /// <summary>
        /// The field name splits the words as CallXOperator, but the argument is the single
        /// lower-case word "callxoperator". The lookup sees only that string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "functor");
        /// <summary>
        /// RestSymbol and NewRestSymbol hold unrelated lookups, and editing one text has no effect
        /// on the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "new-rest");
        /// <summary>
        /// The field name and the looked-up text are each one letter, and the field is initialized
        /// like every other entry in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                  "result");
        /// <summary>
        /// This text extends "eval" from EvalSymbol, but the two are separate getSymbol calls and
        /// yield separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "eval-depth-first");
        /// <summary>
        /// The field name and the text share the spelling "Identation". Renaming the field does not
        /// change the looked-up text, and correcting the text would change the argument passed to
        /// getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
                                                                                                "*deff-identation*");
    }
    /// <summary>
    /// Despite its name, this class also holds an integer atom and the Compound slots, and like
    /// SymbolAtoms it keeps everything in static fields, so the serializable marking carries none
    /// of it.
    /// </summary>
    [System.Serializable]
    public class StringAtoms {
        /// <summary>
        /// As with SymbolAtoms, the fields need no instance, and constructing one does not rebuild
        /// any atom.
        /// </summary>
        public StringAtoms() {
        }
        /// <summary>
        /// Unlike SymbolAtoms, no table is consulted here. Each field calls the StringAtom
        /// constructor once at type initialization, so every field is its own object, and two
        /// fields with equal text would still be two separate objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MyBaseInitText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "MyBase.Init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageInitText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "Page_Init");
        /// <summary>
        /// The text is the short attribute name without a namespace; "System" and "Diagnostics" are
        /// held as two separate atoms rather than as one dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DebuggerStepThroughText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "DebuggerStepThrough");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagnosticsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "Diagnostics");
        /// <summary>
        /// This holds only the one-word name, while the fully qualified type names below keep their
        /// "System." prefix inside their own text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeComponentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "InitializeComponent");
        /// <summary>
        /// Dotted names such as this one, "MyBase.Init" and "MyBase.Load" are each a single atom
        /// whose text contains the dot, in contrast to the split System and Diagnostics atoms
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MyBaseUnloadText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "MyBase.Unload");
        /// <summary>
        /// WebClassEndRequestText and WebClassBeginRequestText keep the underscore form.
        /// ProcessEventsText instead uses a dot after "WebClass", so the separators differ by
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassEndRequestText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "WebClass_EndRequest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageUnloadText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "Page_Unload");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MyBaseLoadText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "MyBase.Load");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequestText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "Request");
        /// <summary>
        /// The whole dotted text lives in one atom, and a change to the part before the dot here
        /// does not touch WebClassText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessEventsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "WebClass.ProcessEvents");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassBeginRequestText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "WebClass_BeginRequest");
        /// <summary>
        /// The leading dot belongs to the text, so joining it straight onto a bare name gives a
        /// complete file name, for example "Main" plus this text gives "Main.aspx".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AspxExtensionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  ".aspx");
        /// <summary>
        /// The type name is kept fully qualified in one atom, as are ObjectTypeText, PageTypeText
        /// and the two VB6 compatibility type names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "System.EventArgs");
        /// <summary>
        /// The text is a single lower-case letter, while SenderText below starts with a capital.
        /// Each atom keeps its casing exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgParamText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "System.Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "Sender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageLoadText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "Page_Load");
        /// <summary>
        /// WebItemTypeText and WebClassTypeText hold full namespace-qualified names, while
        /// WebClassText holds only the short name; the short and long forms are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebItemTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "Microsoft.VisualBasic.Compatibility.VB6.WebItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "Microsoft.VisualBasic.Compatibility.VB6.WebClass");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "WebClass");
        /// <summary>
        /// The literal 1L is a long, so IntegerAtom is built from a 64-bit value. This is the only
        /// non-string atom that is built from a value in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(
                                                                                                   1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                 "System.Web.UI.Page");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                                                                                                  "");
        /// <summary>
        /// The slots start as null, and no initializer here creates a Compound for them. Any reader
        /// must check for null, and any value stored is shared by every caller in the application
        /// domain.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot7 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot8 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot9 = null;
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
        /// <summary>
        /// The slots are 23 separate fields numbered 1 to 23, not an array, so no index or loop can
        /// reach them and each has to be named directly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
    }
}
