/*
 * Turns a fixed set of symbol names into SymbolAtom values and keeps each one in a public static
 * field, so other code can use a field instead of passing the text to SymbolTable.getSymbol again.
 * Each field is filled by one getSymbol call with a string literal, in textual order, when the
 * runtime runs the type initializer. No method here reads or changes the fields. The fields are
 * the only shared state, and they are neither readonly nor guarded, so an assignment from any code
 * replaces the atom that every later reader sees. The runtime ensures the initializer finishes
 * before a field is read, so callers have no call order to keep.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq {
    /// <summary>
    /// Serializable marks instances for runtime serialization. Static fields are not part of an
    /// instance's serialized state, and the class declares no instance fields, so a serialized
    /// instance carries none of the symbols.
    /// </summary>
    [System.Serializable]
    public class ReflectionHelperSymbols {
        /// <summary>
        /// An instance holds no state, because every other member is static and is reached through
        /// the type name. No static constructor is declared, so the type is beforefieldinit. The
        /// runtime may therefore run the field initializers at any point before a static field is
        /// first read, and that run is not tied to calling this constructor.
        /// </summary>
        public ReflectionHelperSymbols() {
        }
        /// <summary>
        /// The initializers run once per application domain, and the runtime allows only one run
        /// even when several threads touch the type at the same time. If getSymbol throws for any
        /// entry, the type initializer fails with TypeInitializationException, and every later use
        /// of this type throws that exception again. This field and the next two pass three
        /// different texts (the plain name, an asterisk-wrapped form and a &gt;&gt; prefixed form),
        /// so they are three separate lookups, not aliases of one name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperRenamingsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reflectionhelper-renamings-table");
        /// <summary>
        /// The text is wrapped in asterisks in the Lisp earmuff style. Each field whose symbol text
        /// is wrapped this way has a C# name ending in Global, with the asterisks removed. Every
        /// Global field in this class follows that pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperRenamingsTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*reflectionhelper-renamings-table*");
        /// <summary>
        /// The leading &gt;&gt; is part of the symbol text, and the field name shows it as Append.
        /// When tracing where this symbol is used, search for the literal, because the field name
        /// does not contain it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperRenamingsTableAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>reflectionhelper-renamings-table");
        /// <summary>
        /// Hyphenated texts such as close-port here, and append-port, create-file-port and
        /// output-port below, are passed exactly as written. Each field name is the same words in
        /// PascalCase with the hyphens removed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClosePort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XmlLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xml-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendPort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFilePort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-file-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutputPort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("output-port");
        /// <summary>
        /// The text keeps an rs- prefix that the field name leaves out, so the two do not match
        /// word for word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateTargetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-createtargetmodule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
        /// <summary>
        /// renamings here and renaming at Renaming differ by one letter, and they are passed to
        /// getSymbol as two separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renamings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functions");
        /// <summary>
        /// The text here is the singular renaming-table. RenamingsTable holds the plural
        /// renamings-table, and the three reflectionhelper forms at the top differ again, so these
        /// are all distinct names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context");
        /// <summary>
        /// Single-character texts, = here and ^ at Caret, are passed unchanged. Their field names
        /// describe the character, because a C# identifier cannot contain it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
        /// <summary>
        /// The text contains -&gt;, which the field name writes as To. The arrow stays in the
        /// string passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteExtendedMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-extended-mapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renaming");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-out");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteExtendedMappingsFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-extended-mappings-file");
        /// <summary>
        /// The text is string, while the field is called StringName. FunctionName and function
        /// follow the same pattern, whereas Class holds class with no suffix added.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
        /// <summary>
        /// Each text ending in ? gets an Is prefix on its field: library? here, and equal?, byval?,
        /// empty-segment? and is-set? further down. is-set? becomes IsSet, so the question mark is
        /// the only part turned into the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAxToLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-ax-to-library-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGetSetPropertyMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-get-set-property-mapping");
        /// <summary>
        /// dotnet-member-name, vb6-member-name and dotnet-type-name are three separate texts.
        /// Mixing up these fields would resolve a different symbol without any compile-time error,
        /// because all of them share the SymbolAtom type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetMemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-member-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-member-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-kind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Postfix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("postfix");
        /// <summary>
        /// The symbol text is add-extendend-mapping, which is spelled differently from the field
        /// name AddExtendedMapping. Any code that finds this symbol by its text has to use the
        /// spelling in the literal, not the one in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddExtendedMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-extendend-mapping");
        /// <summary>
        /// These three texts start with a hyphen, and their fields end in Marker. The hyphen is
        /// part of the name passed to getSymbol, so -none and none would be two different texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-property-set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyGetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-property-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoneMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-none");
        /// <summary>
        /// makehash and puthash (at Puthash) are separate texts, and so are renamings-table on the
        /// next line and the other renaming-table spellings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Makehash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamings-table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
        /// <summary>
        /// Each text that starts with a colon is held in a field ending in Keyword, as with
        /// :funcall, :id, :string, :array and :cast below. AssignKeyword holds :=, so the colon is
        /// kept there as well.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        /// <summary>
        /// Each sc+ text keeps its plus sign in the symbol name, and each field starting with Sc
        /// holds one of them. The field name shortens sc+ to Sc.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefHlp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("refhlp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConversionFunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conversion-function-name");
        /// <summary>
        /// This text joins the words of conversion-function-name on the line above with more words,
        /// so the two fields resolve different names even though one text contains the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeFromConversionFunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-from-conversion-function-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCallGenericId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call-generic-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        /// <summary>
        /// The text matches the field name word for word once the hyphens are removed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyReflectionHelperUseCasting = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-reflection-helper-use-casting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// The text &amp;opt-param keeps its ampersand. Unlike the ampersand fields further down,
        /// this field has no Marker suffix, so a search for Marker fields does not find it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&opt-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
        /// <summary>
        /// Ampersand texts, &amp;byval here and &amp;dot-with, &amp;param-list, &amp;call, &amp;dot
        /// and &amp;id below, are held in fields ending in Marker. OptParam above is the only
        /// ampersand field without that suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-result");
        /// <summary>
        /// *remove-named-parameters* and tmp-remove-named-parameters on the next line are distinct
        /// texts. Only the asterisk-wrapped one is held in a Global field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveNamedParametersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*remove-named-parameters*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpRemoveNamedParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-remove-named-parameters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScAddNamedParamsForInvoke = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+add-named-params-for-invoke");
        /// <summary>
        /// fun here, function at FunctionName and func-name at FuncName are three distinct texts.
        /// Their fields must not be swapped, since all of them are SymbolAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2");
        /// <summary>
        /// param here, param2 just above, and params, param-name and params-result elsewhere are
        /// all distinct texts. Fields with such close names resolve different symbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        /// <summary>
        /// :call and call are two texts, held in CallKeyword and Call. CallMarker further down
        /// holds a third form, &amp;call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScInvokeFromReflection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+invoke-from-reflection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");
        /// <summary>
        /// indexes2, indexes1 and indexes (at Indexes) are three separate texts, declared here out
        /// of numeric order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        /// <summary>
        /// The text :valinarray is all lower case. The field name adds capitals that the symbol
        /// text does not have.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStackGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        /// <summary>
        /// Indexes holds the plain text indexes, separate from indexes1 and indexes2 above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        /// <summary>
        /// id here, :id at IdKeyword and &amp;id at IdMarker are three separate texts, passed as
        /// three separate getSymbol calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        /// <summary>
        /// &amp;dot here, :dot at DotKeyword and &amp;dot-with at DotWithMarker are distinct texts,
        /// even though two of them share the dot stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        /// <summary>
        /// The text is is-set?, and the field is IsSet. Under the question-mark rule above, the
        /// existing is- is not repeated in the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-set?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScSetMemberFromReflection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+set-member-from-reflection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScUpgradeParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+upgrade-params");
        /// <summary>
        /// field here and field-name at FieldName are separate texts, just as obj on the next line
        /// has no longer form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
        /// <summary>
        /// The text starts with -&gt;, and the field name writes it as Arrow. The arrow must stay
        /// in the literal passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
        /// <summary>
        /// selective-rules-manager is wrapped in asterisks and so is held in a Global field.
        /// use-rule on the next line is a plain text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScGetMemberFromReflection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+get-member-from-reflection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reflection-helper-name");
        /// <summary>
        /// segment here, map-segment at MapSegment and the other segment names above are all
        /// distinct texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// The text callxoperator is written as one word, while the field name splits it into
        /// CallXOperator.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// eval here and eval-depth-first at EvalDepthFirst are separate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The text inside the asterisks is deff-identation, passed exactly as written, and lookups
        /// by text must use this same spelling. As the last initializer in textual order, this runs
        /// only after every field above has been assigned. A failure in any earlier getSymbol call
        /// leaves this field unassigned along with the rest of the type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
