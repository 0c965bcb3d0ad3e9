/*
 * Gathers interpreter symbols into public static fields, so C# code can name a symbol by field
 * instead of passing its text to SymbolTable.getSymbol at each use. Each field is filled by one
 * getSymbol call with a literal name. These calls run in declaration order during the type's
 * static initialization, before any field is first read. Most type names come as a pair: a
 * colon-prefixed name in a Keyword field and the ampersand form in a Ref field. The fields share
 * no state beyond the symbol table they come from.
 */
namespace TyperCorrector.SymbolTables
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    
    /// <summary>
    /// Serialization covers only instance fields, and this class declares none, so a serialized
    /// instance carries no symbols; the static fields are filled by static initialization in
    /// whichever process reads it back.
    /// </summary>
    [SerializableAttribute()]
    public class SymbolNames
    {
        /// <summary>
        /// An instance adds nothing: every member is static and is reached through the type name.
        /// </summary>
        public SymbolNames()
        {
        }
        /// <summary>
        /// The two manager symbols differ in more than the ampersand: this text has no hyphens
        /// while the Ref text is hyphenated, so they are distinct names and neither is the
        /// ampersand form of the other.
        /// </summary>
        public static SymbolAtom TyperAssessmentManager = SymbolTable.getSymbol("typerassessmentmanager");
        public static SymbolAtom TyperAssessmentManagerRef = SymbolTable.getSymbol("&typer-assessment-manager");
        /// <summary>
        /// Holds the one-letter name b; the other short fields further down (s, s0 to s4, x, n, a,
        /// t, e) likewise hold just their literal text.
        /// </summary>
        public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");
        public static SymbolAtom RegisterTypingSymbolInformation = SymbolTable.getSymbol("register-typing-symbol-information");
        /// <summary>
        /// The symbol text reads typerisaenumvalue?, with an a that the field name lacks; a name
        /// spelled from the field would be a different symbol.
        /// </summary>
        public static SymbolAtom TyperIsEnumValue = SymbolTable.getSymbol("typerisaenumvalue?");
        /// <summary>
        /// Each field is public, static and writable, so assigning one anywhere changes the atom
        /// that every later reader of that field gets across the program.
        /// </summary>
        public static SymbolAtom Variable = SymbolTable.getSymbol("variable");
        public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
        public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom OwnerEnumCompleteName = SymbolTable.getSymbol("owner-enum-complete-name");
        public static SymbolAtom ResolveType = SymbolTable.getSymbol("resolve-type");
        /// <summary>
        /// The -&gt; inside this name is part of one symbol's text, not an operator; the whole
        /// string goes to getSymbol as is.
        /// </summary>
        public static SymbolAtom TyperBindingNameToOriginalCompleteNameImpl = SymbolTable.getSymbol("typer-binding-name->original-complete-name-impl");
        public static SymbolAtom TConstraint = SymbolTable.getSymbol("tconstraint");
        public static SymbolAtom Static = SymbolTable.getSymbol("static");
        /// <summary>
        /// Fields for names ending in a question mark mostly carry a Predicate suffix, but
        /// TyperIsEnumValue, ValidDeclaredSymbol, TyperIsControlArray and StringCiLessOrEqual do
        /// not, so check the string, not the field name, to know which name a field holds.
        /// </summary>
        public static SymbolAtom EmptySegmentPredicate = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom Types = SymbolTable.getSymbol("types");
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom SolvedType = SymbolTable.getSymbol("solved-type");
        public static SymbolAtom DetectedType = SymbolTable.getSymbol("detected-type");
        public static SymbolAtom DeclaredType = SymbolTable.getSymbol("declared-type");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom Foors = SymbolTable.getSymbol("foors");
        /// <summary>
        /// Three distinct symbols share this stem: complete-name1, complete-name2 and, further
        /// down, complete-name; the numbered ones are separate names, not indexes into the plain
        /// one.
        /// </summary>
        public static SymbolAtom CompleteName2 = SymbolTable.getSymbol("complete-name2");
        public static SymbolAtom CompleteName1 = SymbolTable.getSymbol("complete-name1");
        public static SymbolAtom StringCiLessOrEqual = SymbolTable.getSymbol("string-ci<=?");
        public static SymbolAtom SegmentSort = SymbolTable.getSymbol("segment-sort");
        public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
        public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom SymbolClassification = SymbolTable.getSymbol("symbol-classification");
        public static SymbolAtom OriginalCompleteName = SymbolTable.getSymbol("original-complete-name");
        public static SymbolAtom GetSymbolInfo = SymbolTable.getSymbol("get-symbol-info");
        /// <summary>
        /// s0 through s4 are five separate symbols with one field each; a further name such as s5
        /// needs its own field, as nothing here generates them.
        /// </summary>
        public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
        public static SymbolAtom S4 = SymbolTable.getSymbol("s4");
        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
        public static SymbolAtom RemovePrefixes = SymbolTable.getSymbol("remove-prefixes");
        public static SymbolAtom TyperIsControlArray = SymbolTable.getSymbol("typerisacontrolarray?");
        public static SymbolAtom ValidDeclaredSymbol = SymbolTable.getSymbol("valid-declared-symbol?");
        public static SymbolAtom MapHash = SymbolTable.getSymbol("maphash");
        public static SymbolAtom Entities = SymbolTable.getSymbol("entities");
        public static SymbolAtom NotifyResults = SymbolTable.getSymbol("notify-results");
        /// <summary>
        /// Keyword fields hold colon-prefixed names and Ref fields the same name with an ampersand;
        /// counting the final block, every colon name here has an ampersand partner except :nothing
        /// and :same-as-func-return.
        /// </summary>
        public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom ObjectRef = SymbolTable.getSymbol("&object");
        public static SymbolAtom SameAsFuncReturnKeyword = SymbolTable.getSymbol(":same-as-func-return");
        public static SymbolAtom BottomKeyword = SymbolTable.getSymbol(":bottom");
        public static SymbolAtom RemKeyword = SymbolTable.getSymbol(":rem");
        public static SymbolAtom NullKeyword = SymbolTable.getSymbol(":null");
        public static SymbolAtom VoidKeyword = SymbolTable.getSymbol(":void");
        public static SymbolAtom EmptyKeyword = SymbolTable.getSymbol(":empty");
        public static SymbolAtom VariantKeyword = SymbolTable.getSymbol(":variant");
        /// <summary>
        /// A trailing question mark makes a separate pair: :currency? and :currency are different
        /// symbols with their own Ref fields, and the same holds for date, boolean, integer and
        /// long.
        /// </summary>
        public static SymbolAtom CurrencyPredicateKeyword = SymbolTable.getSymbol(":currency?");
        public static SymbolAtom CurrencyPredicateRef = SymbolTable.getSymbol("&currency?");
        public static SymbolAtom CurrencyKeyword = SymbolTable.getSymbol(":currency");
        public static SymbolAtom CurrencyRef = SymbolTable.getSymbol("&currency");
        public static SymbolAtom DatePredicateKeyword = SymbolTable.getSymbol(":date?");
        public static SymbolAtom DatePredicateRef = SymbolTable.getSymbol("&date?");
        public static SymbolAtom DateKeyword = SymbolTable.getSymbol(":date");
        public static SymbolAtom DateRef = SymbolTable.getSymbol("&date");
        public static SymbolAtom BooleanPredicateKeyword = SymbolTable.getSymbol(":boolean?");
        public static SymbolAtom BooleanPredicateRef = SymbolTable.getSymbol("&boolean?");
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
        public static SymbolAtom BooleanRef = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
        /// <summary>
        /// Size sits among the type pairs only by position; no initializer here reads another
        /// field, so declaration order only sets the order of the getSymbol calls.
        /// </summary>
        public static SymbolAtom Size = SymbolTable.getSymbol("size");
        public static SymbolAtom StringRef = SymbolTable.getSymbol("&string");
        public static SymbolAtom CharKeyword = SymbolTable.getSymbol(":char");
        public static SymbolAtom CharRef = SymbolTable.getSymbol("&char");
        public static SymbolAtom ByteKeyword = SymbolTable.getSymbol(":byte");
        public static SymbolAtom ByteRef = SymbolTable.getSymbol("&byte");
        public static SymbolAtom ZeroKeyword = SymbolTable.getSymbol(":zero");
        public static SymbolAtom UInt32Keyword = SymbolTable.getSymbol(":uint32");
        public static SymbolAtom UIntegerKeyword = SymbolTable.getSymbol(":uinteger");
        public static SymbolAtom IntegerPredicateKeyword = SymbolTable.getSymbol(":integer?");
        public static SymbolAtom IntegerPredicateRef = SymbolTable.getSymbol("&integer?");
        public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
        public static SymbolAtom EnumKeyword = SymbolTable.getSymbol(":enum");
        public static SymbolAtom IntegerRef = SymbolTable.getSymbol("&integer");
        public static SymbolAtom ULongKeyword = SymbolTable.getSymbol(":ulong");
        public static SymbolAtom LongPredicateKeyword = SymbolTable.getSymbol(":long?");
        public static SymbolAtom LongPredicateRef = SymbolTable.getSymbol("&long?");
        public static SymbolAtom LongKeyword = SymbolTable.getSymbol(":long");
        public static SymbolAtom LongRef = SymbolTable.getSymbol("&long");
        public static SymbolAtom SingleKeyword = SymbolTable.getSymbol(":single");
        public static SymbolAtom SingleRef = SymbolTable.getSymbol("&single");
        public static SymbolAtom DecimalKeyword = SymbolTable.getSymbol(":decimal");
        public static SymbolAtom DecimalRef = SymbolTable.getSymbol("&decimal");
        public static SymbolAtom DoubleKeyword = SymbolTable.getSymbol(":double");
        public static SymbolAtom NumberKeyword = SymbolTable.getSymbol(":number");
        public static SymbolAtom DoubleRef = SymbolTable.getSymbol("&double");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
        public static SymbolAtom ToReport = SymbolTable.getSymbol("toreport");
        public static SymbolAtom InstanceKeyword = SymbolTable.getSymbol(":instance");
        /// <summary>
        /// Inside this class a simple name that matches a field resolves to the field, so Class,
        /// String and Type mean these SymbolAtom fields here; write string for System.String and
        /// spell System.Type in full when editing this class.
        /// </summary>
        public static SymbolAtom Class = SymbolTable.getSymbol("class");
        public static SymbolAtom TypeKeyword = SymbolTable.getSymbol(":type");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom ProjectNameVariable = SymbolTable.getSymbol("*project-name*");
        public static SymbolAtom String = SymbolTable.getSymbol("string");
        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
        public static SymbolAtom LibNameChars = SymbolTable.getSymbol("lib-name-chars");
        public static SymbolAtom MemberNameChars = SymbolTable.getSymbol("member-name-chars");
        public static SymbolAtom N = SymbolTable.getSymbol("n");
        public static SymbolAtom TypeRef = SymbolTable.getSymbol("&type");
        public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
        public static SymbolAtom A = SymbolTable.getSymbol("a");
        public static SymbolAtom ArrayRef = SymbolTable.getSymbol("&array");
        public static SymbolAtom InnerTypeSymbol = SymbolTable.getSymbol("inner-type-symbol");
        /// <summary>
        /// The names :+, :--&gt; and :! are plain symbol text to getSymbol; their ampersand
        /// partners are declared in the final block.
        /// </summary>
        public static SymbolAtom PlusKeyword = SymbolTable.getSymbol(":+");
        public static SymbolAtom Args = SymbolTable.getSymbol("args");
        public static SymbolAtom T = SymbolTable.getSymbol("t");
        public static SymbolAtom ArrowKeyword = SymbolTable.getSymbol(":-->");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
        public static SymbolAtom BangKeyword = SymbolTable.getSymbol(":!");
        public static SymbolAtom Val = SymbolTable.getSymbol("val");
        public static SymbolAtom RestKeyword = SymbolTable.getSymbol(":rest");
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        public static SymbolAtom Dynamic = SymbolTable.getSymbol("dynamic");
        public static SymbolAtom VariantRef = SymbolTable.getSymbol("&variant");
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type-symbol");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom E = SymbolTable.getSymbol("e");
        /// <summary>
        /// Format and Eval hold symbol names only; reading these fields calls nothing in the
        /// interpreter.
        /// </summary>
        public static SymbolAtom Format = SymbolTable.getSymbol("format");
        /// <summary>
        /// The symbol text abbreviates to msg while the field spells Message, so an interpreter
        /// lookup has to match the string, not the field name.
        /// </summary>
        public static SymbolAtom IdsUpdatingMessage = SymbolTable.getSymbol("ids-updating-msg");
        public static SymbolAtom RsUpdateStatus = SymbolTable.getSymbol("rs-update-status");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom WriteConsole = SymbolTable.getSymbol("write-console");
        public static SymbolAtom Clean = SymbolTable.getSymbol("clean");
        public static SymbolAtom PropletPrefix = SymbolTable.getSymbol("proplet-prefix");
        public static SymbolAtom PropsetPrefix = SymbolTable.getSymbol("propset-prefix");
        public static SymbolAtom PropgetPrefix = SymbolTable.getSymbol("propget-prefix");
        /// <summary>
        /// Names wrapped in asterisks, such as *properties-prefixes*, *type-prefixes* and
        /// *project-name*, keep the asterisks in the symbol text; dropping them gives another
        /// symbol.
        /// </summary>
        public static SymbolAtom PropertiesPrefixes = SymbolTable.getSymbol("*properties-prefixes*");
        public static SymbolAtom TypePrefix = SymbolTable.getSymbol("type-prefix");
        public static SymbolAtom IdPrefix = SymbolTable.getSymbol("id-prefix");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom TypePrefixes = SymbolTable.getSymbol("*type-prefixes*");
        /// <summary>
        /// typ-corrector and typer-corrector, declared below, are two different symbols whose field
        /// names differ by only a few letters; pick by the string.
        /// </summary>
        public static SymbolAtom TypCorrector = SymbolTable.getSymbol("typ-corrector");
        public static SymbolAtom TypeResultsTable = SymbolTable.getSymbol("type-results-table");
        /// <summary>
        /// myenvm and typerenv have no hyphens, unlike typer-environment and parent-environment
        /// below, so each spelling is its own symbol.
        /// </summary>
        public static SymbolAtom MyEnvm = SymbolTable.getSymbol("myenvm");
        public static SymbolAtom TyperEnv = SymbolTable.getSymbol("typerenv");
        public static SymbolAtom Initialize = SymbolTable.getSymbol("initialize");
        public static SymbolAtom TyperCorrector = SymbolTable.getSymbol("typer-corrector");
        public static SymbolAtom SolvedTypesTable = SymbolTable.getSymbol("solved-types-table");
        public static SymbolAtom ParentEnvironment = SymbolTable.getSymbol("parent-environment");
        public static SymbolAtom TyperEnvironment = SymbolTable.getSymbol("typer-environment");
        /// <summary>
        /// segment, cons-segment, segment-first, segment-sort, map-segment and empty-segment? are
        /// each their own symbol; none is derived from this one.
        /// </summary>
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// The &amp; types the get-type-symbol clauses apply for keywords that had no &amp; form above.
        /// </summary>
        public static SymbolAtom BottomRef = SymbolTable.getSymbol("&bottom");
        public static SymbolAtom RemRef = SymbolTable.getSymbol("&rem");
        public static SymbolAtom NullRef = SymbolTable.getSymbol("&null");
        public static SymbolAtom VoidRef = SymbolTable.getSymbol("&void");
        public static SymbolAtom EmptyRef = SymbolTable.getSymbol("&empty");
        public static SymbolAtom ZeroRef = SymbolTable.getSymbol("&zero");
        public static SymbolAtom UInt32Ref = SymbolTable.getSymbol("&uint32");
        public static SymbolAtom UIntegerRef = SymbolTable.getSymbol("&uinteger");
        public static SymbolAtom EnumRef = SymbolTable.getSymbol("&enum");
        public static SymbolAtom ULongRef = SymbolTable.getSymbol("&ulong");
        public static SymbolAtom NumberRef = SymbolTable.getSymbol("&number");
        public static SymbolAtom ClassRef = SymbolTable.getSymbol("&class");
        public static SymbolAtom InstanceRef = SymbolTable.getSymbol("&instance");
        public static SymbolAtom PlusRef = SymbolTable.getSymbol("&+");
        public static SymbolAtom ArrowRef = SymbolTable.getSymbol("&-->");
        public static SymbolAtom BangRef = SymbolTable.getSymbol("&!");
        /// <summary>
        /// After this last initializer runs, every field holds its atom; a field added later joins
        /// the same one-time initialization in declaration order.
        /// </summary>
        public static SymbolAtom RestRef = SymbolTable.getSymbol("&rest");
    }
}
