/*
 * Gives other code ready-made SymbolAtom values in public static fields, each obtained once from
 * the parser's SymbolTable.getSymbol, so callers can use a field instead of passing a name string
 * every time. Every field has its own initializer, and C# runs all of them once, in the order they
 * are written here, when the type is initialized; the class has no static constructor and no
 * method beyond an empty instance constructor. The string literal passed to getSymbol, not the
 * field name, decides which atom a field holds. None of the fields is readonly, so an assignment
 * anywhere replaces the value every later reader sees.
 */
using System;

/// <summary>
/// The attribute lets instances go through binary-style serialization, but every field here is
/// static, and static fields are never part of an object's serialized state. A serialized instance
/// therefore carries no data. After deserialization the receiving process uses whatever its own
/// static initializers produced for these fields.
/// </summary>
[System.Serializable]
public class SymbolAtoms {
    /// <summary>
    /// The constructor sets nothing, because the class has no instance fields. All atoms are read
    /// through the type name, for example SymbolAtoms.Enums, so creating an instance is never
    /// needed to reach them. Without an explicit static constructor, the runtime may run all the
    /// field initializers below at any moment up to the first static field access. The getSymbol
    /// calls may therefore happen earlier than the first use of any atom, not exactly at it.
    /// </summary>
    public SymbolAtoms() {
    }
    /// <summary>
    /// Initializers run from top to bottom. A new field whose initializer reads another field of
    /// this class sees null if that other field is declared further down. If any getSymbol call
    /// throws, the whole type initialization fails with a TypeInitializationException, and every
    /// later access to any field of this class throws again. A single bad entry would therefore
    /// disable all atoms, not just its own. The runtime runs this initialization only once, even
    /// when several threads touch the class at the same time.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
    /// <summary>
    /// This string and the next differ only by the word "fill-" after "global-interfaces-". They
    /// are two separate lookups with different text, so the fields are not interchangeable even
    /// though their names look nearly alike.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesFillSharedTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-fill-shared-types");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesSharedTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-shared-types");
    /// <summary>
    /// Most field names are the hyphenated string turned into PascalCase, with each word
    /// capitalised and the hyphens dropped. For example, "full-class-name" becomes FullClassName.
    /// This is a convention and not a rule the code enforces, so when adding a field, copy the
    /// exact string the symbol must match rather than deriving it from the field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-class-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-type");
    /// <summary>
    /// The question mark is part of the text passed to getSymbol. The field name shows it only as
    /// the leading "Is". A lookup of "is-a-class-with-global-interface" without the "?" would be a
    /// different string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAClassWithGlobalInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-global-interface?");
    /// <summary>
    /// The entries from here through SaveGlobalInterfaces form a run that shares the
    /// "global-interfaces-" word prefix or ends in "global-interfaces". That run is broken by
    /// Imports, whose string is just "imports". Field names keep the prefix words in full, so the
    /// matching string can be read back from the name for this group.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesAddProjectBinaryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-add-project-binary-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesAddImports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-add-imports");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesAddType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-add-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveGlobalInterfaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-global-interfaces");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveExtraFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-extra-file");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesStubsAddClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-stubs-add-classes");
    /// <summary>
    /// Here the field name's first word does not match the string, which begins with
    /// "crsprojectinfo-" and is written with no hyphens inside that prefix or between
    /// "setaddreftosolutionprj". The lookup uses only the literal, so renaming the field leaves the
    /// atom unchanged, while editing the literal changes which symbol the field holds.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoSetAddRefToSolutionPrj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-setaddreftosolutionprj");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sol-name");
    /// <summary>
    /// The asterisks around "shared-files" are kept in the string, but the field name drops them.
    /// The lookup text therefore has two more characters than the name suggests. The same holds for
    /// every later string written between asterisks.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFiles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsThereStubs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-there-stubs?");
    /// <summary>
    /// The "+" between "stub" and "save" is a literal character in the lookup text. The field name
    /// simply joins the words, so StubSaveMigrationStubs gives no hint that a plus sign, not a
    /// hyphen, follows "stub".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubSaveMigrationStubs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+save-migration-stubs");
    /// <summary>
    /// The numbered fields in this stretch are declared with the 2 entry before the 1 entry:
    /// RestMethod2 before RestMethod1, Atts2 before Atts1, Member2 before Member1, Class2 before
    /// Class1. Declaration order only fixes the order of the getSymbol calls during initialization,
    /// so reordering these lines changes nothing else in this class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestMethod2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-method2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atts2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestMethod1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-method1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atts1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Member2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Member1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member1");
    /// <summary>
    /// The string ends in "&lt;?" and differs from StringCiLessOrEqual's "string-ci&lt;=?" and
    /// StringCiEquals' "string-ci=?" only in the comparison characters. Because the strings are
    /// compared as whole texts, each gives its own lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCiLessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-ci<?");
    /// <summary>
    /// S21 and S22 are declared before Name2, and S11 and S12 before Name1. Each takes the
    /// lowercase form of its own name as the lookup text, for example "s21" for S21.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S21 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s21");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s22");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S11 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s11");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s12");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class1");
    /// <summary>
    /// TmpStubEnums here and TmpStubClasses further down are built the same way from "tmp-stub-"
    /// plus a plural noun. They appear a few lines apart, with enum-related entries between them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpStubEnums = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-stub-enums");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreviousEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("previous-enum");
    /// <summary>
    /// A single letter before a hyphen stays a separate word in the string: "e-name" here and
    /// "c-name" for CName. The field names merge that letter into the next word, so EName must not
    /// be read as the one-word string "ename".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("long-flag");
    /// <summary>
    /// Inside this class, an unqualified Enum used in an expression, such as a static call like
    /// Enum.Parse, resolves to this SymbolAtom field instead of System.Enum, even though System is
    /// imported at the top. Where a type is expected, as in a declaration, the name still means
    /// System.Enum. To call System.Enum members from code added here, qualify them as System.Enum.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Enum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMergeEnums = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+merge-enums");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpStubClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-stub-classes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c-name");
    /// <summary>
    /// The string keeps the trailing "?", as in "is-static?". The field name drops it and keeps the
    /// "Is" from the first word, so the "?" cannot be seen in the name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-static?");
    /// <summary>
    /// This atom and the next differ only by a leading percent sign: "implements" versus
    /// "%implements". Field names that begin with Percent always stand for a "%" at the front of
    /// the string in this file, as with PercentUnit for "%unit" or PercentClass for "%class".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%implements");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Impl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("impl");
    /// <summary>
    /// The field name puts "Is" first, but the string is "collection-class?", with no "is" and a
    /// trailing "?". The "Is" in a field name does not always stand for a leading "is-" in the
    /// text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCollectionClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection-class?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMergeClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+merge-classes");
    /// <summary>
    /// Only the System namespace is imported here, so this field named StackTrace does not collide
    /// with any StackTrace type inside this file. Its lookup text is the single lowercase word
    /// "stacktrace", with no hyphen between the two words the field name shows.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
    /// <summary>
    /// "vb-log-level-error" here and "vb-log-level-info" further down share every word except the
    /// last. They are two different lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProbeFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("probe-file");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPackage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%package");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Classes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Enums = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enums");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurImports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cur-imports");
    /// <summary>
    /// LoadMultilingual, TargetPath and StubFilePath are plain hyphenated-to-PascalCase mappings.
    /// Their lookup texts are "load-multilingual", "target-path" and "stub-file-path".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadMultilingual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-multilingual");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-path");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubFilePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-file-path");
    /// <summary>
    /// The text "try-catch" keeps its hyphen. It is looked up like any other name, with no special
    /// handling in this class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
    /// <summary>
    /// This string and the next share the "stub+" start. The next one also ends in "?", giving
    /// "stub+is-there-stub-classes?", so the Is in StubIsThereStubClasses comes from the word "is"
    /// in the middle of the text, not from the question mark.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubLoadPreviousResults = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+load-previous-results");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubIsThereStubClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+is-there-stub-classes?");
    /// <summary>
    /// "%import" and "%imports" differ only by a final "s". Likewise Imports ("imports") and
    /// ImportsOrdered ("imports-ordered") are separate lookups, so picking the singular or plural
    /// field changes which atom a caller gets.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%import");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentImports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%imports");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesStubsAddImports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-stubs-add-imports");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCiLessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-ci<=?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-sort");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsOrdered = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports-ordered");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubGenerateNamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+generate-namespaces");
    /// <summary>
    /// The text is "%true", percent sign included. This atom is not the C# value true, and the
    /// class does no conversion between the two.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTrue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%enum");
    /// <summary>
    /// The "-&gt;" inside "hashtable-&gt;segment" is kept as written. In field names an arrow
    /// appears as the word To or as Arrow: HashtableToSegment here, ToRes for "-&gt;res", and
    /// ResArrow for "res-&gt;".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMembersFull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-members-full");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSharedModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-shared-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%module");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubOrderMembersAlphabetically = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+order-members-alphabetically");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendableClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extendable-class?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubOrderClassesAndEnumsAlphabetically = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+order-classes-&-enums-alphabetically");
    /// <summary>
    /// The field name and the string differ in spelling: ResultClasses holds the atom for the exact
    /// text "resul-classes". Renaming the field does not affect the lookup, while changing the
    /// literal makes the field match a different symbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resul-classes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubGenerateClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+generate-classes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-long?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-or");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extends");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMembers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-members");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStubExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-stub-extends");
    /// <summary>
    /// The string "current-migration-to-new-net-platform?" ends in "?", but the field name has no
    /// Is prefix for it. Names that end in "?" are marked inconsistently here: sometimes with Is,
    /// sometimes with Q, sometimes not at all.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNewNetPlatform = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewNetPlatformName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-net-platform-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubToTargetName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+to-target-name-2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMethodGetEnumeratorIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-method-get-enumerator-if-needed");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheInstanceReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-instance-reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritanceCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inheritance-complete-name");
    /// <summary>
    /// IsSegment holds "segment?" and S on the next line holds "s". Further down, SegmentIncludes
    /// holds "segment-includes?" with no Is prefix, so the same trailing "?" is reflected
    /// differently in the two field names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
    /// <summary>
    /// Body, Arg1, Arg2, ArgRest1 and ArgRest2 keep the digit at the end of the text, for example
    /// "arg-rest2", with no hyphen before the digit.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgRest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-rest2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgRest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-rest1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
    /// <summary>
    /// "method-type" here is separate from "method-type1" and "method-type2" further down. A digit
    /// added to the end makes a different lookup text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-type2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-name1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetSolutionPrjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getsolutionprjname");
    /// <summary>
    /// Like Enum, this field hides System.String for unqualified use in expressions inside this
    /// class, so String.Format written here would bind to this SymbolAtom. The C# keyword string
    /// always means System.String and is not affected. The lookup text is "string".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
    /// <summary>
    /// The text contains a double hyphen before "virtual-type-mappings". The PascalCase field name
    /// collapses it. The sibling StubCheckInternalNamesKeywordRenamings also has the double hyphen,
    /// and StubCheckInternalNames further down has none.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubCheckInternalNamesVirtualTypeMappings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+check-internal-names--virtual-type-mappings");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubCheckInternalNamesKeywordRenamings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+check-internal-names--keyword-renamings");
    /// <summary>
    /// Operator characters go through the same getSymbol call as words. Plus holds "+", Less
    /// "&lt;", At "@", Equal "=", Caret "^" and GreaterThan "&gt;". The field names spell the
    /// character out.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexTxt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-txt");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
    /// <summary>
    /// "stubs+generate-params-aux" begins with "stubs+", plural, while most of its neighbours begin
    /// with "stub+". The two prefixes give different lookup texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubsGenerateParamsAux = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stubs+generate-params-aux");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixOptionalDefaultValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-optional-default-values");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-member");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-hash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
    /// <summary>
    /// CurrentMembers maps to "currentmembers", one word with no hyphen. Likewise MemberValue,
    /// MemberId, FirstValue, FirstId and NewMember on the lines below are unhyphenated lowercase
    /// words despite their two-word field names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMembers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentmembers");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumsUnionSorted = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enums-union-sorted");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Less = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membervalue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("memberid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstvalue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newmember");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom At = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddEnumMemberSorted = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-enum-member-sorted");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-member");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Members = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("members");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-hash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-type2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodType1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-type1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeqSimple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq-simple");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubContainsMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+contains-member");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
    /// <summary>
    /// EnumNameJoined holds "enumname", with no hyphen. The earlier EnumName holds "enum-name". The
    /// field names differ so that both strings can be held side by side.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumNameJoined = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enumname");
    /// <summary>
    /// The text is wrapped in asterisks, "*current-foreach-group-type-name*". Here the leading
    /// Current in the field name stands for the word "current" inside the stars.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentForeachGroupTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-foreach-group-type-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddEnumFixedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-enum-fixed-name");
    /// <summary>
    /// ConstructorName is "constructor-name". The Constructor field further down is ":constructor",
    /// with a leading colon and a single word. They are different atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExposedUserTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*exposed-user-types*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeIsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-is-a-enum?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
    /// <summary>
    /// Four assignment-like strings are declared in separate places: AmpEquals "&amp;==",
    /// PercentEquals "%=", ColonEquals ":=" and AmpAssign "&amp;=". AmpEquals and AmpAssign differ
    /// only by one "=" in the text, although their field names differ more.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name-candidate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCiEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-ci=?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlObjectCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-object-candidate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialPatternLookForControlObjectInTypename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-pattern-look-for-control-object-in-typename");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProxy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-proxy");
    /// <summary>
    /// The text is "isaxcontrol", one lowercase run. IsControl a few lines down holds
    /// "is-control?", so the two "is" fields use different spellings for their strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAxControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaxcontrol");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInheritsCompleteNameQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-inherits-complete-name?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeinfoFromCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-typeinfo-from-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control?");
    /// <summary>
    /// CompleteNameFlat holds "completename", while CompleteName holds "complete-name". The Flat
    /// suffix only marks the unhyphenated spelling in the field name and is not part of the string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameFlat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completename");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
    /// <summary>
    /// The "+" falls in the middle of the text, "sw-feature+stubs-generation". Unlike the "stub+"
    /// entries, the plus here comes after the second word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureStubsGeneration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+stubs-generation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
    /// <summary>
    /// AmpDotWith holds "&amp;dot-with" and AmpDot further down holds "&amp;dot". AmpWithJoker
    /// holds "&amp;with-joker", so "with" appears before and after different words in these related
    /// strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
    /// <summary>
    /// A leading colon is kept in the string: ":call-noparen" and ":call" here, and later
    /// ":joker-dot", ":constructor", ":dot", ":id" and ":funcall". These texts differ from
    /// Call-free entries like AmpCall "&amp;call" and PercentCall "%call" only by that first
    /// character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call-noparen");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-expr");
    /// <summary>
    /// The text has both stars and a trailing question mark, "*is-migrating-a-webclass?*". The "?"
    /// sits inside the closing star, so it must be placed there in any new string meant to match
    /// this one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingWebClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradingOptionalArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrading-optional-argument?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":joker-dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance-res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-unique");
    /// <summary>
    /// As with the webclass entry, the "?" is inside the stars: "*is-migrating-usercontrol?*".
    /// "usercontrol" is written as one word although the field name splits it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserCtrlChangeToThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("userctrl-change-to-this");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddMemberInEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-member-in-enum");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameDotsBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name-dots-backup");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddMemberInClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-member-in-class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertToExpressionBodiedMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-to-expression-bodied-member");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-method");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentShared = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%shared");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodBodyLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-body-lambda");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentAttributeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentThisModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateStubMethodBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-stub-method-body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubEnumElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-enum-elem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-sub-name");
    /// <summary>
    /// The Current prefix here stands for the stars: CurrentLocalRenames is "*local-renames*" and
    /// LocalRenames is "local-renames". Likewise CurrentLocalScope and LocalScope below. The two
    /// fields of each pair look up different texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentLocalRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-renames*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local-renames");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentLocalScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-scope*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local-scope");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnableLogEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enable-log-ewis*");
    /// <summary>
    /// The Current prefix does not mean stars everywhere. StatementsStack holds
    /// "*statements-stack*" with stars, while CurrentStatementsStack on the next line holds the
    /// unstarred "current-statements-stack". Always check the literal rather than the name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-stack*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatementsStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-statements-stack");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGlobalInterfacesEnabled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-global-interfaces-enabled*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubGetUpgradeStubsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+get-upgrade-stubs-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesGetNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-get-namespace");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullEnumTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-enum-type-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type-name");
    /// <summary>
    /// The text writes "activex" as one lowercase word,
    /// "stub+change-activex-to-intrinsic-inheritance-type". The field name splits it as ActiveX,
    /// and the same holds for the other ActiveX fields below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubChangeActiveXToIntrinsicInheritanceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+change-activex-to-intrinsic-inheritance-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-const?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-result");
    /// <summary>
    /// The three is-a-prop-with-* strings carry no trailing "?", unlike is-a-const? just above,
    /// even though all four field names begin with Is.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringContainsQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-contains?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-type-name");
    /// <summary>
    /// ResNoSecondaryEffects holds "-&gt;res-no-secondary-effects": the field name drops the
    /// leading arrow entirely, while ToRes holds just "-&gt;res".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResNoSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-no-secondary-effects");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-return-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModuleSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module-safe");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
    /// <summary>
    /// The text "checkifthisisanevent?" runs all its words together before the "?". The field name
    /// CheckIfThisIsAnEvent adds no marker for the question mark.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckIfThisIsAnEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkifthisisanevent?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-function");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCallExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call-explicit");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExplicitFunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("explicit-function-ref");
    /// <summary>
    /// Stat holds "stat?". Here the field name drops the "?" with no Is or Q to show it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubUpgradeParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+upgrade-param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubsGenerateParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stubs+generate-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgumentsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-arguments-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    /// <summary>
    /// The ampersand-prefixed entries, such as "&amp;call", "&amp;param-list", "&amp;void",
    /// "&amp;type" and "&amp;string", are distinct from their "%" counterparts like "%void" and
    /// "%string". The field names keep the two apart with Amp and Percent.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpFullName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-full-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHasMapQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-has-map?");
    /// <summary>
    /// StubAddEnum ("stub+add-enum") and the earlier StubAddEnumFixedName
    /// ("stub+add-enum-fixed-name") share a prefix but are separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-enum");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubToPv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+to-pv");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-library?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisIsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("this-is-a-enum?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumElementToValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-element->value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisIsEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("this-is-enum-element?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandedItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-item");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
    /// <summary>
    /// This field hides object.GetType for member lookup. Inside this class, and on any expression
    /// typed as SymbolAtoms, the name GetType finds this field first, so a call GetType() does not
    /// reach the inherited method. Code that needs the runtime type must use base.GetType() or cast
    /// to object first. The lookup text is "get-type".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
    /// <summary>
    /// CurrentModuleName holds the starred "*current-module-name*", and the next field holds the
    /// unstarred "current-module-qualified-exp". This is one more case where the Current prefix
    /// covers both shapes.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleQualifiedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-module-qualified-exp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExplicitCallEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-explicit-call-event?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WillTypeBeStub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("will-type-be-stub?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratesToActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrates-to-activex?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXWithSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-with-set?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXWithGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-with-get?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-with-let?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallReturnsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-returns-enum?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumMemberValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-member-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-instance");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotUseInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-use-instance?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");
    /// <summary>
    /// The text is "gettypemapsallsources", with no hyphens at all, though the field name shows six
    /// words.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMappedActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapped-activex?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupportedClassMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-supported-class-map?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
    /// <summary>
    /// RenamingTable holds "*renaming-table*" with stars, and GetRenamedName holds
    /// "get-renamed-name". Renaming and renamed are different words in the two texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
    /// <summary>
    /// This field has the same simple name as the SymbolTable class that every initialiser calls.
    /// The initialisers reach the class only because they use the fully qualified
    /// Zenletia.Kablok.Runtime.parser.SymbolTable. An unqualified SymbolTable.getSymbol written
    /// inside this class would resolve to this field instead of the class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    /// <summary>
    /// IsGlobalClass holds "is-global-class?" and IsGlobalInst holds "is-global-inst?".
    /// SegmentIncludes between them holds "segment-includes?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGlobalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-global-class?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGlobalInst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-global-inst?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native-modules");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
    /// <summary>
    /// The field name ends in Enabled, but the text is "*dynamic-var-rule-generation?*", which has
    /// no such word. The "?" is again inside the closing star. The next field holds the unstarred
    /// "temp-dynamic-var-rule-generation?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DynamicVarRuleGenerationEnabled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dynamic-var-rule-generation?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempDynamicVarRuleGeneration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-dynamic-var-rule-generation?");
    /// <summary>
    /// TempGeneratingStubs holds "temp-generating-stubs" without stars. GeneratingStubs further
    /// down holds "*generating-stubs*" with stars, so the two names differ by more than the Temp
    /// word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempGeneratingStubs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-generating-stubs");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultingClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resulting-class-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubToTargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+to-target-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClassNameDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-class-name-dots");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name-dots");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateClassNameInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-class-name-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-method");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
    /// <summary>
    /// MappingTable holds "*mapping-table*". CurrentCompleteName on the next line holds the
    /// unstarred "current-complete-name".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubCheckInternalNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+check-internal-names");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubDefaultMethodBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+default-method-body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
    /// <summary>
    /// Both the Is prefix and the Q suffix in IsDefaultValueQ stand for the one trailing "?" in
    /// "default-value?". The string has no "is".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefaultValueQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
    /// <summary>
    /// "&amp;byval" and "&amp;optional" here are separate lookups from "%byval" and "%optional"
    /// further down. The prefix character alone separates the two sets.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
    /// <summary>
    /// The three set-is-* strings join their last two words: "set-is-ptrparam", "set-is-outparam",
    /// "set-is-inparam". The field names split them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsPtrParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ptrparam");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-outparam");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsInParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-inparam");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-argument");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-argument");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%out");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentByRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentByVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
    /// <summary>
    /// The "&amp;" inside "stubs-remove-ref&amp;out-parameters" is part of the name, not a prefix.
    /// The field name leaves it out, and the string also starts with the plural "stubs-".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubsRemoveRefAndOutParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stubs-remove-ref&out-parameters");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNotSupportedStatementRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-not-supported-statement-res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementDescription = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-description");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNotSupportedStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-not-supported-statement");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RGeometricStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-geometric-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlattenGeometricStructures = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flatten-geometric-structures");
    /// <summary>
    /// RemoveLastDefaultValues holds "remove-last-default-values" and RemoveLastDefaultValue holds
    /// "remove-last-default-value". They differ by a final "s" only.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLastDefaultValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-last-default-values");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Whatever = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("whatever");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLastDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-last-default-value");
    /// <summary>
    /// The five starred entries from here through StubMigrationStubClasses all have the form
    /// "*stub+...*". StubImportNamespacesQ holds "*stub+import-namespaces?*", so its Q marks a "?"
    /// that sits inside the closing star.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubCollectionClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+collection-classes*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubExtendableStubClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+extendable-stub-classes*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubImportNamespacesQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+import-namespaces?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubNamespacesToImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+namespaces-to-import*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMigrationStubEnums = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+migration-stub-enums*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubMigrationStubClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stub+migration-stub-classes*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%optional");
    /// <summary>
    /// S3, S5, S4 and S2 are declared out of numeric order, and S1 only comes much later. Their
    /// order affects nothing but the order of the getSymbol calls.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubArgsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub-args-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveOptionalParametersFromPv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-optional-parameters-from-pv");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Percentage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("percentage");
    /// <summary>
    /// UpdateTotalProgress holds "updatetotalprogress", one word. RsUpdatePercent and
    /// RsUpdateStatus hold hyphenated "rs-" strings, so names built alike can still differ in
    /// hyphenation.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateTotalProgress = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updatetotalprogress");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdatePercent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-percent");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetExitFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rsgetexitflag");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatToWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-to-window");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-info");
    /// <summary>
    /// GetErrorMsg, LogMessage, AddErrorMsgArg and BeginErrorMsg all map to unhyphenated lowercase
    /// texts, such as "geterrormsg". Message holds "message".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetErrorMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geterrormsg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSubstr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-substr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddErrorMsgArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adderrormsgarg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Message = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeginErrorMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("beginerrormsg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdateStatus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-status");
    /// <summary>
    /// The two renamed-identifier entries differ by prefix, "crsprojectinfo-getrenamedidentifier"
    /// versus "rs-getrenamedidentifier", as do the keyword-conflict pair a few lines down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getrenamedidentifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicSkeletonsLoaded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-skeletons-loaded*");
    /// <summary>
    /// T is looked up by the single letter "t". Its string is just its name in lower case, as with
    /// I, S, X and Z.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoIsKeywordInConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-iskeywordinconflict");
    /// <summary>
    /// EqualQ holds "equal?" and EqP holds "eq?". The field suffixes Q and P both stand for a
    /// trailing "?" in this file.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsIsKeywordInConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-iskeywordinconflict");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsMigrationLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*rs-migration-log*");
    /// <summary>
    /// The text begins "crsmigrationlog-", with no hyphens inside that prefix or in
    /// "setdesigntimemodeflag". The field name's first word is not in the string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraMigrationLogSetDesignTimeModeFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-setdesigntimemodeflag");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bmode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetDesignTimeModeFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setdesigntimemodeflag");
    /// <summary>
    /// IsDesignMode holds "*is-design-mode*", stars but no "?", while RsMigrationLog holds
    /// "*rs-migration-log*".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrResource = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-resource");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    /// <summary>
    /// The text is "richtextbox-textrtf-mapping". The words that the field name splits into
    /// RichTextBox and TextRtf are single lowercase words in the string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RichTextBoxTextRtfMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("richtextbox-textrtf-mapping");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
    /// <summary>
    /// Typo is just the lookup text "typo". As with every field, the atom depends only on that
    /// literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typo");
    /// <summary>
    /// SegmentRest and SegmentFirst share the "segment-" prefix with many other entries, such as
    /// segment-reverse, segment-flatten, segment-sort and segment-length. Each is a separate
    /// whole-string lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment-unique");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
    /// <summary>
    /// Mod holds "mod", while the earlier Mods holds "mods" and Modifiers holds "modifiers". Three
    /// different texts with a shared start.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    /// <summary>
    /// Digits inside a name are kept verbatim, as in "&amp;uint32".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUint32 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uint32");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-res");
    /// <summary>
    /// TheParametros holds "the-parametros" and Parametros holds "parametros". The word
    /// "parametros" is used in the strings as written.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheParametros = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-parametros");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametros = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametros");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-field-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertyname");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedOnActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-on-activex");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BelongActiveXSkeletonQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("belong-activex-skeleton?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj0");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpWithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    /// <summary>
    /// Pmev is looked up by "pmev". Its string is just its name in lower case.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pmev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmev");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefinedInActiveXSkeletonQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defined-in-activex-skeleton?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSupActiveXUnlessSpec = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-sup-activex-unless-spec");
    /// <summary>
    /// RString ("r-string"), String ("string"), Str ("str") and StrResource ("str-resource") are
    /// four distinct texts, though their field names overlap.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method1");
    /// <summary>
    /// Format holds "format". Unlike Enum or String, this name matches no type from System, so it
    /// hides nothing; string.Format reached through the type name is unaffected.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
    /// <summary>
    /// "Dash" in these field names stands for the hyphen before the final digit: M1Dash2 holds
    /// "m1-2" and S2Dash1 holds "s2-1". The m and s entries with the same digits are declared in
    /// mixed order.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M1Dash2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1-2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M1Dash1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1-1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Dash2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2-2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M2Dash2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m2-2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("same-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M2Dash1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m2-1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Dash1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2-1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Dash2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1-2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Dash1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1-1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldMembers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-members");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMembers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-members");
    /// <summary>
    /// SegmentUnion holds "segment-union" and SegmentUnionStubs holds "segment-union-stubs". The
    /// longer text does not share its atom with the shorter one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-union");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnionStubs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-union-stubs");
    /// <summary>
    /// V3 and V4 come before V1 and V2, with PercentVariable between them. Order affects only when
    /// each getSymbol call runs.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v3");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v4");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v2");
    /// <summary>
    /// DotNetType splits into three words, but the text has two: "dotnet-type". MatchesDotNetTypesQ
    /// below likewise holds "matches-dot-net-types?", which does split "dot-net", so the same
    /// field-name words stand for different hyphenation in the two strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotNetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchesStubArgsQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("matches-stub-args?");
    /// <summary>
    /// Like Enum and String, this field hides System.Type for unqualified use in expressions inside
    /// this class. A static call written as Type.GetType(...) here would bind to this SymbolAtom,
    /// while a declaration using Type as a type still means System.Type. The lookup text is "type".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("single-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchesDotNetTypesQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("matches-dot-net-types?");
    /// <summary>
    /// GeneratingStubs holds the starred "*generating-stubs*". Segment on the next line holds
    /// "segment".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratingStubs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generating-stubs*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    /// <summary>
    /// CallXOperator holds "callxoperator", one lowercase word. OriginalStructure and Functor are
    /// plain hyphenated or single-word mappings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    /// <summary>
    /// X is looked up by the single letter "x". Eval, Result and EvalDepthFirst on the following
    /// lines hold "eval", "result" and "eval-depth-first".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// This is the last initializer, so its getSymbol call runs after all the others. The field
    /// name and the string differ in spelling: DefIdentation holds the starred "*deff-identation*".
    /// Editing either side alone changes only the name or only the lookup, not both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
