/*
 * Gathers in one class a set of public static fields, each holding the SymbolAtom that
 * SymbolTable.getSymbol returns for one fixed name string. Every field is filled by its own
 * initializer when the type is initialized, and no method in the class reads or changes them
 * afterwards. The class has no instance state: the only shared state is these static fields, which
 * any code can read through the type name, as in SymbolNames.Obj. The fields are public and not
 * readonly, so code elsewhere can also replace them.
 */
namespace Typer.Symbols {
    /// <summary>
    /// The class declares no instance fields, constructors or methods. An instance of it therefore
    /// carries no data of its own, and everything it offers is reached through the static fields
    /// below.
    /// </summary>
    [System.Serializable()]
    public class SymbolNames {
        /// <summary>
        /// Static field initializers run in the order they are written, top to bottom, before the
        /// first access to any field of the type, so getSymbol is called once for each field,
        /// starting with this one. If any of these calls throws, the runtime wraps the exception in
        /// a TypeInitializationException, and every later access to any field of SymbolNames fails
        /// in the same way for the rest of the process. An assignment to a field elsewhere replaces
        /// the atom for every reader that comes after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
        /// <summary>
        /// The string looked up here is ":--&gt;", and the field name does not follow the naming
        /// pattern used for the other fields. Code that needs this atom has to use Arrow; searching
        /// for the string will not find the field by name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Func = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        /// <summary>
        /// Most field names are the lookup string with its first letter capitalized, as "flatdims"
        /// gives Flatdims. Words run together in the string stay run together in the name, with no
        /// extra capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flatdims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flatdims");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Foow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("foow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isrefarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isrefarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ntype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ntype");
        /// <summary>
        /// A hyphen in the lookup string is dropped, and the word after it is capitalized in the
        /// field name, so "force-type" gives ForceType. The hyphen is still part of the string that
        /// is passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Root = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("root");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Othernestedarrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("othernestedarrays");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mynestedarrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mynestedarrays");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getcontainerarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcontainerarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Countnestedarrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("countnestedarrays");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Settype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("settype");
        /// <summary>
        /// A trailing question mark in the lookup string shows up as a Q suffix on the field, so
        /// "equivalent?" gives EquivalentQ. The string passed, not the field name, decides which
        /// atom is returned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EquivalentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equivalent?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Innerjoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("innerjoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        /// <summary>
        /// "eq?", "equal?" (EqualQ), "equivalent?" (EquivalentQ), "same?" (SameQ) and "="
        /// (EqualSign) are five different strings, so each of these fields is filled by its own
        /// separate lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getinnertype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinnertype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getinitial = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinitial");
        /// <summary>
        /// A leading colon in the lookup string shows up as a Keyword suffix, so ":instance" gives
        /// InstanceKeyword and ":class" gives ClassKeyword. The colon is part of the string, so
        /// this lookup uses a different name from a plain "instance".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
        /// <summary>
        /// "initialtype", "initial" (Initial) and "getinitial" (Getinitial) are three separate
        /// lookup strings, each filling its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initialtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialtype");
        /// <summary>
        /// Dimlist looks up "dimlist", while DimlistKeyword further down looks up ":dimlist".
        /// Because the strings differ by the colon, the two fields are filled by two separate
        /// lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimlist = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        /// <summary>
        /// "map-segment", "segment-reverse", "cons-segment", "segment-ref", "segment-length",
        /// "segment-first", "empty-segment?", "some-in-segment?" and "segment" each fill a field
        /// whose name is built by the hyphen and question-mark rules. For example,
        /// "some-in-segment?" gives SomeInSegmentQ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Otherdim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("otherdim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Foofs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("foofs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pos");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resdims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resdims");
        /// <summary>
        /// This field looks up ":dimlist", with the colon, and is separate from Dimlist, which
        /// looks up "dimlist".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimlistKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// Operator strings get descriptive field names rather than capitalized copies of the
        /// string. "=" gives EqualSign, "&gt;" gives GreaterThan and "+" gives Plus.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoineableQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("joineable?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Newdims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newdims");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setdims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setdims");
        /// <summary>
        /// "dims", "dim", "newdims", "setdims", "resdims", "flatdims" and "otherdim" are all
        /// separate lookup strings, each filling its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dims");
        /// <summary>
        /// Dimrange looks up "dimrange", and DimrangeKeyword below looks up ":dimrange". They are
        /// filled by separate lookups because the strings differ by the colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimrange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimrange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Min = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("min");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setinconsistenstart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setinconsistenstart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inconsistentstart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inconsistentstart");
        /// <summary>
        /// This field looks up ":dimrange", with the colon, and is separate from Dimrange.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimrangeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimrange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
        /// <summary>
        /// This lookup string starts with a colon even though the field name has no Keyword suffix.
        /// Undetrange holds the atom for ":undetrange", not for a plain "undetrange".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Undetrange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":undetrange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getmaxrange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmaxrange");
        /// <summary>
        /// ":conflictedrange" follows the colon rule and gives ConflictedrangeKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConflictedrangeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":conflictedrange");
        /// <summary>
        /// ":null" (NullKeyword), "null?" (NullQ), "nullable?" (NullableQ) and "*null*"
        /// (NullMarker) are four different strings, each filled by its own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZeroKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":zero");
        /// <summary>
        /// This field looks up ":same-as-func-return". The colon is not reflected in the field
        /// name, but the hyphens follow the usual capitalization rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameAsFuncReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":same-as-func-return");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        /// <summary>
        /// "typerisfromlibrary?" is a single run-together word in the string, yet the field name
        /// capitalizes its parts as TyperIsFromLibraryQ. The question mark gives the Q suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TyperIsFromLibraryQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typerisfromlibrary?");
        /// <summary>
        /// Asterisks that wrap the lookup string are dropped from the field name, so
        /// "*project-name*" gives ProjectName. The asterisks stay in the string passed to
        /// getSymbol. The same applies to ExtSymboltableEnv, MinStrength and NullMarker.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Primitivessymboltable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("primitivessymboltable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gettypecompletename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypecompletename");
        /// <summary>
        /// "complete-name" and "gettypecompletename" (Gettypecompletename) are different strings,
        /// so these two fields are filled by separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        /// <summary>
        /// ":enum" gives EnumKeyword, while "enum-name" gives EnumName with no colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":enum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
        /// <summary>
        /// Both rules apply here: the colon gives Keyword and the question mark gives Q, so
        /// ":boolean?" gives BooleanKeywordQ. This lookup is separate from ":boolean"
        /// (BooleanKeyword) and from "boolean?" (BooleanQ).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeywordQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        /// <summary>
        /// An arrow inside the lookup string is written as To in the field name, so
        /// "string-&gt;number" gives StringToNumber. "number-&gt;string" gives NumberToString
        /// further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharNumericQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-numeric?");
        /// <summary>
        /// The lookup string carries a "typer+" prefix that the field name leaves out, so
        /// GetConstValue holds the atom for "typer+get-const-value". IsConstQ below does the same
        /// for "typer+is-const?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer+get-const-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        /// <summary>
        /// "*ext-symboltable-env*" loses its asterisks in the field name, and its hyphens follow
        /// the capitalization rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtSymboltableEnv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ext-symboltable-env*");
        /// <summary>
        /// Like GetConstValue, this field drops the "typer+" prefix. The trailing question mark
        /// becomes Q, so "typer+is-const?" gives IsConstQ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer+is-const?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nsize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nsize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
        /// <summary>
        /// The type keywords in this run, such as ":byte", ":decimal", ":single", ":uinteger",
        /// ":uint32", ":double" and ":ulong", each follow the colon rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UintegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uinteger");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Uint32Keyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uint32");
        /// <summary>
        /// ":integer?" (IntegerKeywordQ) and ":integer" (IntegerKeyword) differ only by the
        /// question mark and are filled by separate lookups. The same pairing holds for
        /// ":currency?" with ":currency" and ":date?" with ":date".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeywordQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeywordQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateKeywordQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UlongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ulong");
        /// <summary>
        /// ":long?" is filled here, while its plain counterpart ":long" (LongKeyword) is filled
        /// further down. The two are separate lookups, whatever order they are written in.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeywordQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long?");
        /// <summary>
        /// ":number" (NumberKeyword) and "number?" (NumberQ) are two different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":number");
        /// <summary>
        /// ":forced-variant" combines the colon and hyphen rules to give ForcedVariantKeyword. It
        /// is separate from ":variant" (VariantKeyword) and ":ambiguous-variant"
        /// (AmbiguousVariantKeyword).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForcedVariantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":forced-variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
        /// <summary>
        /// "typer-reftype" (TyperReftype) and "ref-type" (RefType) are different strings. Only the
        /// hyphenated part of each is capitalized in its field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TyperReftype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-reftype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        /// <summary>
        /// A leading ampersand in the lookup string is written as Amp in the field name, so
        /// "&amp;id" gives AmpId.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        /// <summary>
        /// "type-prop", "type" (Type), "the-type" (TheType) and "in-type" (InType) are four
        /// separate lookup strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmbiguousVariantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ambiguous-variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateObjectTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":create-object-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Toreport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toreport");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dominanttype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dominanttype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tostring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tostring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initial = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initial");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
        /// <summary>
        /// "toref" and "tostring" (Tostring) are run-together words, so only their first letter is
        /// capitalized in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Toref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Joint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("joint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vbtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getsize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getsize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Max = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setsize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setsize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Add = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tstring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Trimr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trimr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bold = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoldQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bold?");
        /// <summary>
        /// "myself", "me", "self" and "myself-upper" are four different strings, each filling its
        /// own field (Myself, Me, Self and MyselfUpper).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Myself = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("myself");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fail = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefindynamicQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("refindynamic?");
        /// <summary>
        /// A leading caret is dropped from the field name, so "^anarray" gives AnArray and "^aref"
        /// gives ARef. The caret remains in the string passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^anarray");
        /// <summary>
        /// "refarray", "refcheck", "refindynamic?" and "isrefarray" are separate lookup strings,
        /// each filling its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Refarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("refarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Refcheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("refcheck");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ARef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^aref");
        /// <summary>
        /// "deref" and "derefcont" are different strings, so Deref and Derefcont hold atoms from
        /// separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Deref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("deref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Derefcont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("derefcont");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("same?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SomeInSegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("some-in-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in?");
        /// <summary>
        /// "isweakinfluence?", "setweakinfluence" and "weakinfluence" are separate lookup strings.
        /// IsWeakInfluenceQ capitalizes the parts of its name even though the string runs them
        /// together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsWeakInfluenceQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isweakinfluence?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setweakinfluence = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setweakinfluence");
        /// <summary>
        /// Plus looks up "+", and PlusKeyword near the end looks up ":+". The colon makes these two
        /// separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        /// <summary>
        /// "incstrength", "getstrength", "setstrength", "strength" and "*min_strength*"
        /// (MinStrength) are separate strings. In the last one the underscore is dropped along with
        /// the asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Incstrength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("incstrength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getstrength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getstrength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tinteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tinteger");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setstrength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setstrength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Member = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BottomKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom The = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        /// <summary>
        /// "newsource", "setsource", "getsource" and "source" are four separate lookup strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Newsource = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newsource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setsource = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setsource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getsource = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getsource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WeakInfluence = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("weakinfluence");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullableQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nullable?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinStrength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*min_strength*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Strength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*null*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Source = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Me = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("me");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyselfUpper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("myself-upper");
        /// <summary>
        /// ":array" follows the colon rule and gives ArrayKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
        /// <summary>
        /// Punctuation keywords are named after their character, so ":!" gives BangKeyword,
        /// ":&amp;" gives AmpKeyword and ":+" gives PlusKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":&");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        /// <summary>
        /// This is the last initializer, so "segment" is the final lookup made during type
        /// initialization. Any field added below it is looked up after this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    }
}
