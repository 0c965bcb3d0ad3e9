/*
 * Holds, as public static fields, the symbol atoms used by Typer code, so that callers read a
 * field instead of passing a string literal to SymbolTable.getSymbol each time. Each field is
 * filled once, during type initialization, by calling SymbolTable.getSymbol with the exact printed
 * name in its initializer. The initializers run in textual order from top to bottom. No
 * initializer reads another field, so their order does not change any result. Field names mostly
 * follow the strings: a trailing "?" becomes a Q suffix and a leading colon usually becomes a
 * Keyword suffix, but the initializer string, not the field name, decides which atom a field
 * holds.
 */
using System.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Typer.Bootstrap2 {
  /// <summary>
  /// Only static fields are declared, so a serialized instance carries none of these atoms; the
  /// running process gets them again from the initializers. With no static constructor, the runtime
  /// may run all the initializers at any point before the first field read, so SymbolTable must be
  /// ready to answer getSymbol before any code touches this class. If any getSymbol call throws,
  /// the runtime wraps it in a TypeInitializationException, and every later access to this class
  /// fails for the rest of the application domain.
  /// </summary>
  [System.Serializable]  public class TyperSymbols {
    /// <summary>
    /// None of the fields is readonly. An assignment anywhere replaces the atom that every later
    /// reader of that field gets, and the string in the initializer only sets the starting value.
    /// </summary>
    public static SymbolAtom TyperClassOrInstance = SymbolTable.getSymbol("typer-class-or-instance");
    public static SymbolAtom TClass = SymbolTable.getSymbol("tclass");
    /// <summary>
    /// Holds "*variant*", with asterisks, while VariantKeyword further down holds ":variant". These
    /// are two different lookup strings, so swapping the fields changes which atom callers receive.
    /// </summary>
    public static SymbolAtom VariantMarker = SymbolTable.getSymbol("*variant*");
    public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("obj");
    public static SymbolAtom NewAbstract = SymbolTable.getSymbol("new-abstract");
    public static SymbolAtom Foow = SymbolTable.getSymbol("foow");
    public static SymbolAtom P = SymbolTable.getSymbol("p");
    public static SymbolAtom Root = SymbolTable.getSymbol("root");
    public static SymbolAtom IsRefRef = SymbolTable.getSymbol("isrefref");
    /// <summary>
    /// Holds "deepjoint2", a separate name from the "deepjoint" on the next line. The digit is part
    /// of the string, not a version of the same atom.
    /// </summary>
    public static SymbolAtom DeepJoint2 = SymbolTable.getSymbol("deepjoint2");
    public static SymbolAtom DeepJoint = SymbolTable.getSymbol("deepjoint");
    /// <summary>
    /// Several fields hold similar-looking names: EquivalentQ "equivalent?", EqualsSymbol "=", EqQ
    /// "eq?", EqualQ "equal?" and SameQ "same?". Each has its own string and so is its own lookup.
    /// </summary>
    public static SymbolAtom EquivalentQ = SymbolTable.getSymbol("equivalent?");
    public static SymbolAtom InnerJoint = SymbolTable.getSymbol("innerjoint");
    public static SymbolAtom MarkedRef = SymbolTable.getSymbol("*marked-ref*");
    /// <summary>
    /// RefMarkF and RefMarkI differ only in the final letter of their strings, "ref-markf" and
    /// "ref-marki".
    /// </summary>
    public static SymbolAtom RefMarkF = SymbolTable.getSymbol("ref-markf");
    public static SymbolAtom RefMarkI = SymbolTable.getSymbol("ref-marki");
    public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol("=");
    /// <summary>
    /// Holds "*deep-ref-val*", wrapped in asterisks. DeepVal further down holds "deep-val", which
    /// differs in both the asterisks and the "ref" part.
    /// </summary>
    public static SymbolAtom DeepRefVal = SymbolTable.getSymbol("*deep-ref-val*");
    /// <summary>
    /// The word order matters: CountRef is "count-ref", while RefCount below is "ref-count".
    /// </summary>
    public static SymbolAtom CountRef = SymbolTable.getSymbol("count-ref");
    public static SymbolAtom CloneNew = SymbolTable.getSymbol("clonenew");
    public static SymbolAtom ForceVal = SymbolTable.getSymbol("force-val");
    public static SymbolAtom RefDepthCalculated = SymbolTable.getSymbol("*ref-depth-calculated*");
    /// <summary>
    /// Some asterisk-wrapped names use a descriptive field name with no suffix, for example
    /// VariantMarker, MarkedRef, DeepRefVal, ProjectName and NullMarker. The asterisks appear only
    /// in the string.
    /// </summary>
    public static SymbolAtom EnableOptimRefToString = SymbolTable.getSymbol("*enable-optim-ref-tostring*");
    public static SymbolAtom Update = SymbolTable.getSymbol("update");
    public static SymbolAtom NVal = SymbolTable.getSymbol("nval");
    public static SymbolAtom Error = SymbolTable.getSymbol("error");
    public static SymbolAtom Check = SymbolTable.getSymbol("check");
    public static SymbolAtom DeepVal = SymbolTable.getSymbol("deep-val");
    public static SymbolAtom RefCount = SymbolTable.getSymbol("ref-count");
    public static SymbolAtom ValValue = SymbolTable.getSymbol("valvalue");
    /// <summary>
    /// This is the keyword form ":variant", as opposed to "*variant*" held by VariantMarker.
    /// </summary>
    public static SymbolAtom VariantKeyword = SymbolTable.getSymbol(":variant");
    public static SymbolAtom DominantType = SymbolTable.getSymbol("dominanttype");
    public static SymbolAtom Rr = SymbolTable.getSymbol("rr");
    public static SymbolAtom C = SymbolTable.getSymbol("c");
    public static SymbolAtom MergeLocalsHash = SymbolTable.getSymbol("mergelocalshash");
    public static SymbolAtom SetLocalsHash = SymbolTable.getSymbol("setlocalshash");
    public static SymbolAtom HashTableCount = SymbolTable.getSymbol("hash-table-count");
    public static SymbolAtom First = SymbolTable.getSymbol("first");
    public static SymbolAtom ExtSymbolTableType = SymbolTable.getSymbol("*ext-symboltable-type*");
    public static SymbolAtom ExternalGetMemberType = SymbolTable.getSymbol("external-getmembertype");
    public static SymbolAtom HasBinding = SymbolTable.getSymbol("has-binding?");
    public static SymbolAtom Cdr = SymbolTable.getSymbol("cdr");
    public static SymbolAtom Car = SymbolTable.getSymbol("car");
    /// <summary>
    /// The asterisk in "list*" is part of the name. LeftArrowStar follows the same pattern with
    /// "&lt;-*", next to LeftArrow's "&lt;-".
    /// </summary>
    public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
    public static SymbolAtom R = SymbolTable.getSymbol("r");
    public static SymbolAtom RBinding = SymbolTable.getSymbol("rbinding");
    public static SymbolAtom OType = SymbolTable.getSymbol("otype");
    public static SymbolAtom A = SymbolTable.getSymbol("a");
    public static SymbolAtom BType = SymbolTable.getSymbol("btype");
    public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
    public static SymbolAtom OtherVt = SymbolTable.getSymbol("othervt");
    public static SymbolAtom MyHashTable = SymbolTable.getSymbol("my-hash-table");
    public static SymbolAtom Output = SymbolTable.getSymbol("output");
    public static SymbolAtom NoAbsClass = SymbolTable.getSymbol("noabsclass");
    public static SymbolAtom InstToUpdate = SymbolTable.getSymbol("insttoupdate");
    public static SymbolAtom TrimStr = SymbolTable.getSymbol("trim-str");
    public static SymbolAtom GetByHash = SymbolTable.getSymbol("get-by-hash");
    /// <summary>
    /// The temp- prefixed name here and ExecutingCollectionToStringQ a few lines down are distinct
    /// strings. Both end in "?", so both fields carry the Q suffix.
    /// </summary>
    public static SymbolAtom TempExecutingCollectionToStringQ = SymbolTable.getSymbol("temp-executing-collection-to-string?");
    /// <summary>
    /// The field is called AbstractSymbol and holds "abstract". The related AbstractClassKeyword
    /// holds ":abstractclass" as one word, and NewAbstract holds "new-abstract".
    /// </summary>
    public static SymbolAtom AbstractSymbol = SymbolTable.getSymbol("abstract");
    public static SymbolAtom Concrete = SymbolTable.getSymbol("concrete");
    public static SymbolAtom ExecutingCollectionToStringQ = SymbolTable.getSymbol("executing-collection-to-string?");
    public static SymbolAtom Name = SymbolTable.getSymbol("name");
    public static SymbolAtom Mem = SymbolTable.getSymbol("mem");
    public static SymbolAtom AddPublicMember = SymbolTable.getSymbol("add-public-member");
    public static SymbolAtom NewValue = SymbolTable.getSymbol("newvalue");
    public static SymbolAtom SetDefaultValue = SymbolTable.getSymbol("set-defaultvalue");
    /// <summary>
    /// Rest holds "rest" without a colon. RestKeyword further down holds ":rest".
    /// </summary>
    public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
    /// <summary>
    /// The string is ":abstractclass" with no hyphen, even though the field name splits it into
    /// words.
    /// </summary>
    public static SymbolAtom AbstractClassKeyword = SymbolTable.getSymbol(":abstractclass");
    public static SymbolAtom AddJointedClass = SymbolTable.getSymbol("add-jointed-class");
    public static SymbolAtom SegmentIncludesQ = SymbolTable.getSymbol("segment-includes?");
    public static SymbolAtom JointedClassQ = SymbolTable.getSymbol("jointed-class?");
    public static SymbolAtom JointedClasses = SymbolTable.getSymbol("jointed-classes");
    /// <summary>
    /// Holds "&lt;-*". The shorter "&lt;-" is held by LeftArrow, which is declared later.
    /// </summary>
    public static SymbolAtom LeftArrowStar = SymbolTable.getSymbol("<-*");
    /// <summary>
    /// The ampersand is part of the name, as in AmpType's "&amp;type". AmpKeyword holds ":&amp;",
    /// the colon form of a bare ampersand.
    /// </summary>
    public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
    /// <summary>
    /// Three type-related fields hold different strings: TypeKeyword ":type", TypeName "type-name"
    /// and TypeSymbol "type". Picking one by its field name alone can select the wrong atom.
    /// </summary>
    public static SymbolAtom TypeKeyword = SymbolTable.getSymbol(":type");
    public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
    public static SymbolAtom Table = SymbolTable.getSymbol("table");
    public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
    public static SymbolAtom Dynamic = SymbolTable.getSymbol("dynamic");
    public static SymbolAtom SetDynamic = SymbolTable.getSymbol("setdynamic");
    public static SymbolAtom Z = SymbolTable.getSymbol("z");
    public static SymbolAtom BoundTo = SymbolTable.getSymbol("bound-to");
    public static SymbolAtom B = SymbolTable.getSymbol("b");
    public static SymbolAtom E = SymbolTable.getSymbol("e");
    /// <summary>
    /// Despite its name, ClassSymbol holds ":class", with the colon. ClassKeywordSymbol further
    /// down holds plain "class", so the two names run opposite to their contents.
    /// </summary>
    public static SymbolAtom ClassSymbol = SymbolTable.getSymbol(":class");
    public static SymbolAtom Y = SymbolTable.getSymbol("y");
    public static SymbolAtom LeftArrow = SymbolTable.getSymbol("<-");
    /// <summary>
    /// The exclamation mark in "add-binding!" is part of the lookup string, so looking it up
    /// without the "!" gives a different atom.
    /// </summary>
    public static SymbolAtom AddBinding = SymbolTable.getSymbol("add-binding!");
    public static SymbolAtom MapHash = SymbolTable.getSymbol("maphash");
    public static SymbolAtom Locals = SymbolTable.getSymbol("locals");
    public static SymbolAtom Bindings = SymbolTable.getSymbol("bindings");
    public static SymbolAtom SetVbTable = SymbolTable.getSymbol("setvbtable");
    public static SymbolAtom Prop = SymbolTable.getSymbol("prop");
    public static SymbolAtom SetDefaultProp = SymbolTable.getSymbol("setdefaultprop");
    public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
    public static SymbolAtom InstanceKeyword = SymbolTable.getSymbol(":instance");
    /// <summary>
    /// NewObj holds "newobj" and NewSymbol below holds "new". The Symbol suffix on NewSymbol,
    /// AddSymbol, ToStringSymbol and ClassKeywordSymbol only keeps the field name apart from C#
    /// keywords and members; the strings carry no suffix.
    /// </summary>
    public static SymbolAtom NewObj = SymbolTable.getSymbol("newobj");
    public static SymbolAtom NewSymbol = SymbolTable.getSymbol("new");
    public static SymbolAtom TyperIsFromLibraryQ = SymbolTable.getSymbol("typerisfromlibrary?");
    public static SymbolAtom ProjectName = SymbolTable.getSymbol("*project-name*");
    public static SymbolAtom Result = SymbolTable.getSymbol("result");
    public static SymbolAtom GetTypeCompleteName = SymbolTable.getSymbol("gettypecompletename");
    public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
    public static SymbolAtom ExtSymbolTableEnv = SymbolTable.getSymbol("*ext-symboltable-env*");
    public static SymbolAtom PrimitivesSymbolTable = SymbolTable.getSymbol("primitivessymboltable");
    public static SymbolAtom RenameVirtual = SymbolTable.getSymbol("rename-virtual");
    public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
    public static SymbolAtom SimpleName = SymbolTable.getSymbol("simple-name");
    public static SymbolAtom ToReport = SymbolTable.getSymbol("toreport");
    public static SymbolAtom TyperClassExtendsQ = SymbolTable.getSymbol("typerclassextends?");
    public static SymbolAtom InheritsFromQ = SymbolTable.getSymbol("inherits-from?");
    public static SymbolAtom VbClass = SymbolTable.getSymbol("vbclass");
    public static SymbolAtom EqQ = SymbolTable.getSymbol("eq?");
    public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
    public static SymbolAtom Val = SymbolTable.getSymbol("val");
    public static SymbolAtom SetIsLibraryClass = SymbolTable.getSymbol("set-is-library-class?");
    public static SymbolAtom IsLibraryClassQ = SymbolTable.getSymbol("is-library-class?");
    public static SymbolAtom BoundQ = SymbolTable.getSymbol("bound?");
    public static SymbolAtom Cache = SymbolTable.getSymbol("cache");
    /// <summary>
    /// Keyword fields such as this one keep the leading colon inside the string: ":rest", ":empty",
    /// ":member" and so on.
    /// </summary>
    public static SymbolAtom RestKeyword = SymbolTable.getSymbol(":rest");
    public static SymbolAtom EmptyKeyword = SymbolTable.getSymbol(":empty");
    public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
    public static SymbolAtom EqualQ = SymbolTable.getSymbol("equal?");
    public static SymbolAtom Instances = SymbolTable.getSymbol("instances");
    public static SymbolAtom DefaultValue = SymbolTable.getSymbol("defaultvalue");
    public static SymbolAtom ConcreteQ = SymbolTable.getSymbol("concrete?");
    public static SymbolAtom SetConverted = SymbolTable.getSymbol("setconverted");
    public static SymbolAtom Converted = SymbolTable.getSymbol("converted");
    public static SymbolAtom FlagQ = SymbolTable.getSymbol("flag?");
    public static SymbolAtom DefaultProp = SymbolTable.getSymbol("defaultprop");
    public static SymbolAtom VbClassTable = SymbolTable.getSymbol("vbclasstable");
    public static SymbolAtom VbTable = SymbolTable.getSymbol("vbtable");
    /// <summary>
    /// Holds plain "class" with no colon, although the field name says Keyword. ClassSymbol holds
    /// ":class".
    /// </summary>
    public static SymbolAtom ClassKeywordSymbol = SymbolTable.getSymbol("class");
    public static SymbolAtom Frame = SymbolTable.getSymbol("frame");
    public static SymbolAtom Deref = SymbolTable.getSymbol("deref");
    public static SymbolAtom ToRef = SymbolTable.getSymbol("toref");
    public static SymbolAtom Joint = SymbolTable.getSymbol("joint");
    public static SymbolAtom Flat = SymbolTable.getSymbol("flat");
    /// <summary>
    /// MemberKeyword holds ":member", Member holds "member", and Mem holds "mem". All three are
    /// separate atoms.
    /// </summary>
    public static SymbolAtom MemberKeyword = SymbolTable.getSymbol(":member");
    public static SymbolAtom T = SymbolTable.getSymbol("t");
    public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
    public static SymbolAtom NullQ = SymbolTable.getSymbol("null?");
    public static SymbolAtom GetSize = SymbolTable.getSymbol("getsize");
    public static SymbolAtom Max = SymbolTable.getSymbol("max");
    public static SymbolAtom SetSize = SymbolTable.getSymbol("setsize");
    public static SymbolAtom Other = SymbolTable.getSymbol("other");
    public static SymbolAtom M = SymbolTable.getSymbol("m");
    public static SymbolAtom AddSymbol = SymbolTable.getSymbol("add");
    public static SymbolAtom TString = SymbolTable.getSymbol("tstring");
    /// <summary>
    /// Greater and Plus are named after the single characters "&gt;" and "+" that they look up.
    /// </summary>
    public static SymbolAtom Greater = SymbolTable.getSymbol(">");
    public static SymbolAtom NumberToString = SymbolTable.getSymbol("number->string");
    public static SymbolAtom TrimR = SymbolTable.getSymbol("trimr");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    public static SymbolAtom Bold = SymbolTable.getSymbol("bold");
    public static SymbolAtom BoldQ = SymbolTable.getSymbol("bold?");
    /// <summary>
    /// Myself ("myself"), Me, Self and MyselfUpper ("myself-upper") are four distinct strings.
    /// </summary>
    public static SymbolAtom Myself = SymbolTable.getSymbol("myself");
    public static SymbolAtom Fail = SymbolTable.getSymbol("fail");
    public static SymbolAtom RefInDynamicQ = SymbolTable.getSymbol("refindynamic?");
    public static SymbolAtom Initial = SymbolTable.getSymbol("initial");
    /// <summary>
    /// The caret is part of both "^anarray" and "^aref". RefArray holds "refarray" without one.
    /// </summary>
    public static SymbolAtom AnArray = SymbolTable.getSymbol("^anarray");
    public static SymbolAtom RefArray = SymbolTable.getSymbol("refarray");
    public static SymbolAtom ARef = SymbolTable.getSymbol("^aref");
    public static SymbolAtom RefCheck = SymbolTable.getSymbol("refcheck");
    public static SymbolAtom DerefCont = SymbolTable.getSymbol("derefcont");
    public static SymbolAtom S = SymbolTable.getSymbol("s");
    public static SymbolAtom X = SymbolTable.getSymbol("x");
    public static SymbolAtom SomeInSegmentQ = SymbolTable.getSymbol("some-in-segment?");
    public static SymbolAtom InQ = SymbolTable.getSymbol("in?");
    public static SymbolAtom IsWeakInfluenceQ = SymbolTable.getSymbol("isweakinfluence?");
    public static SymbolAtom BooleanQ = SymbolTable.getSymbol("boolean?");
    public static SymbolAtom V = SymbolTable.getSymbol("v");
    public static SymbolAtom SetWeakInfluence = SymbolTable.getSymbol("setweakinfluence");
    public static SymbolAtom Plus = SymbolTable.getSymbol("+");
    public static SymbolAtom IncStrength = SymbolTable.getSymbol("incstrength");
    public static SymbolAtom GetStrength = SymbolTable.getSymbol("getstrength");
    public static SymbolAtom TInteger = SymbolTable.getSymbol("tinteger");
    public static SymbolAtom N = SymbolTable.getSymbol("n");
    public static SymbolAtom SetStrength = SymbolTable.getSymbol("setstrength");
    public static SymbolAtom Clone = SymbolTable.getSymbol("clone");
    public static SymbolAtom Tid = SymbolTable.getSymbol("tid");
    public static SymbolAtom Member = SymbolTable.getSymbol("member");
    public static SymbolAtom BottomKeyword = SymbolTable.getSymbol(":bottom");
    public static SymbolAtom The = SymbolTable.getSymbol("the");
    public static SymbolAtom Value = SymbolTable.getSymbol("value");
    public static SymbolAtom NewSource = SymbolTable.getSymbol("newsource");
    public static SymbolAtom SetSource = SymbolTable.getSymbol("setsource");
    public static SymbolAtom GetSource = SymbolTable.getSymbol("getsource");
    public static SymbolAtom WeakInfluence = SymbolTable.getSymbol("weakinfluence");
    public static SymbolAtom NullableQ = SymbolTable.getSymbol("nullable?");
    /// <summary>
    /// This name uses an underscore, "*min_strength*", where most other multi-word names here use
    /// hyphens, so the string must be typed exactly that way to match.
    /// </summary>
    public static SymbolAtom MinStrength = SymbolTable.getSymbol("*min_strength*");
    public static SymbolAtom Strength = SymbolTable.getSymbol("strength");
    /// <summary>
    /// NullMarker holds "*null*". NullQ holds "null?" and NullableQ holds "nullable?", each its own
    /// lookup.
    /// </summary>
    public static SymbolAtom NullMarker = SymbolTable.getSymbol("*null*");
    public static SymbolAtom Source = SymbolTable.getSymbol("source");
    public static SymbolAtom Me = SymbolTable.getSymbol("me");
    public static SymbolAtom Self = SymbolTable.getSymbol("self");
    public static SymbolAtom MyselfUpper = SymbolTable.getSymbol("myself-upper");
    public static SymbolAtom VbType = SymbolTable.getSymbol("vbtype");
    public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
    public static SymbolAtom Visibility = SymbolTable.getSymbol("visibility");
    public static SymbolAtom PrivateKeyword = SymbolTable.getSymbol(":private");
    /// <summary>
    /// ToStringSymbol holds "tostring" in lower case, matching the all-lowercase spelling of every
    /// string in this class.
    /// </summary>
    public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom PublicKeyword = SymbolTable.getSymbol(":public");
    public static SymbolAtom VbVisibility = SymbolTable.getSymbol("vbvisibility");
    public static SymbolAtom SameQ = SymbolTable.getSymbol("same?");
    /// <summary>
    /// The remaining keyword fields hold punctuation-only names: BangKeyword ":!", AmpKeyword
    /// ":&amp;" and PlusKeyword ":+".
    /// </summary>
    public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
    public static SymbolAtom BangKeyword = SymbolTable.getSymbol(":!");
    public static SymbolAtom AmpKeyword = SymbolTable.getSymbol(":&");
    public static SymbolAtom PlusKeyword = SymbolTable.getSymbol(":+");
    /// <summary>
    /// This is the last initializer to run. A new field added below it that read a field declared
    /// further down would see null, because initializers run in textual order. Checking that a new
    /// name string does not already appear above avoids two fields looking up the same string.
    /// </summary>
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
  }
}
