#pragma warning disable 109 
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
	/// <summary>
	/// Serializing an instance writes no field data, because formatters cover instance fields only
	/// and every field here is static. A reader therefore sees the static fields of its own
	/// process, not values carried in the stream.
	/// </summary>
	[Serializable()]
	public class SymbolCatalog 
	{
		/// <summary>
		/// Sets nothing, so an instance offers nothing beyond the type itself; symbols are read as
		/// SymbolCatalog.Goto and so on, not through an object.
		/// </summary>
		public SymbolCatalog()
		{
		}
		/// <summary>
		/// The runtime type is written in full as Zenletia.Kablok.Runtime.parser.SymbolTable
		/// because this class declares its own field named SymbolTable. In an expression inside
		/// this class, the simple name SymbolTable finds that SymbolAtom field, not the parser
		/// type. The fields are public static and not readonly, so any code can replace one, and
		/// every later reader sees the replacement.
		/// </summary>
		public static SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
		/// <summary>
		/// If getSymbol throws for any one name, the whole type initializer fails. From then on,
		/// every access to any field of SymbolCatalog throws TypeInitializationException, not just
		/// the access to the field whose name caused it.
		/// </summary>
		public static SymbolAtom ExitProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-property");
		/// <summary>
		/// ExitSub and ExitFunction hold the "&amp;"-prefixed names, while ExitSubKeyword and
		/// ExitFunctionKeyword further down hold ":exit-sub" and ":exit-function". The prefix is
		/// part of the string handed to getSymbol, so these are four different names, and code
		/// meaning one must not read another.
		/// </summary>
		public static SymbolAtom ExitSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub");
		public static SymbolAtom ExitFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-function");
		/// <summary>
		/// Goto holds "&amp;goto", while VbGoto holds ":vb+goto" and VbOnErrorGotoKeyword holds
		/// ":vb+on-error-goto". Only the string decides the symbol, so renaming a field changes
		/// nothing at run time, but editing a string changes which symbol every reader gets.
		/// </summary>
		public static SymbolAtom Goto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
		/// <summary>
		/// Label-related names are spread over the class: "label-exit", "label-statements",
		/// "the-label", ":label" in LabelKeyword, "&amp;label" in LabelRef and "label-name". Each
		/// is a separate string, so matching on one of them does not match the others.
		/// </summary>
		public static SymbolAtom LabelExit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-exit");
		public static SymbolAtom ExitStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit-stat");
		public static SymbolAtom SubElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-elements");
		public static SymbolAtom LabelStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-statements");
		/// <summary>
		/// SetPrintByrefEwi holds "set-print-byref-ewi", and PrintByrefEwiQuery holds
		/// "print-byref-ewi?". The trailing question mark belongs to the name, as it does in
		/// SegmentQuery, EmptySegmentQuery, StringQuery, EqualQuery and IsTypeAFormQuery.
		/// </summary>
		public static SymbolAtom SetPrintByrefEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-print-byref-ewi");
		public static SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		/// <summary>
		/// Args1 and Args2 hold "args1" and "args2", separate from Args ("args"), Arg1 and Arg2
		/// ("arg1", "arg2") and ArgRef ("&amp;arg"). A plural or a digit gives a distinct name.
		/// </summary>
		public static SymbolAtom Args1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");
		public static SymbolAtom Args2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args2");
		public static SymbolAtom PrintByrefEwiQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-byref-ewi?");
		/// <summary>
		/// The asterisks belong to the name. ApplyCodeImprovements holds
		/// "*apply-code-improvements*", not "apply-code-improvements", and the same holds for
		/// ProcessingNativeTypeDecl, GenerateCsharp, TranslatingComplusPrj, CurrentModuleName,
		/// SymbolTable and DeffIdentation.
		/// </summary>
		public static SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
		public static SymbolAtom TheParamArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-param-array");
		public static SymbolAtom ArgParamarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-paramarray");
		public static SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
		/// <summary>
		/// DefList and VbFixedString hold colon-prefixed names, but DefListVbFixedString holds
		/// "def-list-vb-fixed-string" with no colon. A field's name does not show whether its
		/// string carries a prefix, so check the literal before relying on it.
		/// </summary>
		public static SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		/// <summary>
		/// SymbolD holds the one-letter name "d". Other short names sit in fields named after the
		/// letters, except "t", whose field is TSymbol.
		/// </summary>
		public static SymbolAtom SymbolD = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
		public static SymbolAtom VbFixedString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-fixed-string");
		public static SymbolAtom DefListVbFixedString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-list-vb-fixed-string");
		public static SymbolAtom AttributeObjectInitializer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-object-initializer");
		public static SymbolAtom ProcessingNativeTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-native-type-decl*");
		public static SymbolAtom RModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
		public static SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		/// <summary>
		/// AttributeKeyword holds ":attribute", AttributeWord holds "attribute" and VbAttribute
		/// holds "vb-attribute". AttributeListKeyword, Attributes, Attrs and
		/// AttributeObjectInitializer are further distinct names.
		/// </summary>
		public static SymbolAtom AttributeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute");
		/// <summary>
		/// TypeDecl holds ":type-decl", but TypeKeyword further down holds "type" with no colon,
		/// and RefKeyword holds "ref". The Keyword suffix therefore does not mean a colon-prefixed
		/// string.
		/// </summary>
		public static SymbolAtom TypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":type-decl");
		public static SymbolAtom Sub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub");
		/// <summary>
		/// VoidStats2 is declared before VoidStats1, as P2 is before P1 and Decl2 before Decl1.
		/// Order has no effect here because no initializer reads another field. If one ever did,
		/// reading a field declared further down would give null, since that initializer has not
		/// run yet.
		/// </summary>
		public static SymbolAtom VoidStats2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-stats2");
		public static SymbolAtom PropPart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-part");
		public static SymbolAtom VoidStats1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-stats1");
		public static SymbolAtom Contents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contents");
		public static SymbolAtom PostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-stats");
		public static SymbolAtom ThePropDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-prop-decl");
		public static SymbolAtom RemoveRepeatedItems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-repeated-items");
		public static SymbolAtom RemoveDuplicatedPropVoidStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-duplicated-prop-void-stats");
		public static SymbolAtom SegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
		public static SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static SymbolAtom Header = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header");
		/// <summary>
		/// GenerateCsharp holds "*generate-csharp*"; like every field here, it stores the symbol
		/// atom itself, not any value the runtime may associate with that name.
		/// </summary>
		public static SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom TSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		/// <summary>
		/// There are three unsafe-related names: UnsafeKeyword holds ":unsafe", UnsafeCode holds
		/// "unsafe-code" and UnsafeModifier holds ":unsafe-modifier".
		/// </summary>
		public static SymbolAtom UnsafeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":unsafe");
		public static SymbolAtom StringQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static SymbolAtom UnsafeCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unsafe-code");
		public static SymbolAtom Attrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
		public static SymbolAtom FunName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-name");
		public static SymbolAtom UnsafeModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":unsafe-modifier");
		public static SymbolAtom TheLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-label");
		/// <summary>
		/// The plus sign is part of the name in ":vb+gosub", as it is in ":vb+goto",
		/// ":vb+on-error-resume-next" and ":vb+on-error-goto".
		/// </summary>
		public static SymbolAtom VbGosub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+gosub");
		public static SymbolAtom Resume = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume");
		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static SymbolAtom PreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
		/// <summary>
		/// RCommentStatement holds "r-comment-statement". It is separate from VbCommentStatement
		/// ("vb-comment-statement"), VbBlankStatement ("vb-blank-statement") and BlankLine
		/// ("&amp;blank-line").
		/// </summary>
		public static SymbolAtom RCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
		public static SymbolAtom LabelKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label");
		public static SymbolAtom PreStatsAfterLabelRemoval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats-after-label-removal");
		public static SymbolAtom VbGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto");
		public static SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
		public static SymbolAtom ExitSubKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub");
		public static SymbolAtom ExitFunctionKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
		/// <summary>
		/// Sch, Sch1 and Sch2 are three distinct names ("sch", "sch1", "sch2") declared in separate
		/// places, with Sch2 written before Sch1.
		/// </summary>
		public static SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static SymbolAtom LabelName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-name");
		public static SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static SymbolAtom ChangeGotoLabelToExitStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-goto-label-to-exit-statement");
		public static SymbolAtom PropRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-rest");
		/// <summary>
		/// The header-* and prop-* names (header-rest, header-type, header-mods, prop-rest,
		/// prop-mods, prop-part) are separate names that share a prefix.
		/// </summary>
		public static SymbolAtom HeaderRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-rest");
		public static SymbolAtom HeaderType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-type");
		public static SymbolAtom HeaderMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-mods");
		public static SymbolAtom PropMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-mods");
		/// <summary>
		/// VbPropertyKeyword holds ":vb-property", VbProperty holds "vb-property" and VbPropRef
		/// holds the shorter "&amp;vb-prop", so three spellings give three names.
		/// </summary>
		public static SymbolAtom VbPropertyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");
		public static SymbolAtom TranslatingComplusPrj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-complus-prj*");
		public static SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static SymbolAtom MemberName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name2");
		public static SymbolAtom AttributeListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
		public static SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
		public static SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		public static SymbolAtom MemberName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name1");
		/// <summary>
		/// Inside this class, an expression such as String.Empty finds this SymbolAtom field, not
		/// System.String. Code added here must use the string keyword or System.String. The same
		/// applies to the Array field, which shadows System.Array.
		/// </summary>
		public static SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		/// <summary>
		/// The modifier names ":friend-modifier", ":private-modifier", ":protected-modifier" and
		/// ":public-modifier" differ from PrivateRef ("&amp;private") and OptionPrivMod
		/// ("&amp;option-priv-mod").
		/// </summary>
		public static SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom FriendModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":friend-modifier");
		public static SymbolAtom PrivateModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
		public static SymbolAtom ProtectedModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":protected-modifier");
		public static SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		public static SymbolAtom PublicModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
		public static SymbolAtom AddPublicModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-public-modifier");
		public static SymbolAtom Paren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		public static SymbolAtom Array = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		public static SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
		/// <summary>
		/// VbOnErrorResumeNextKeyword and VbOnErrorGotoKeyword hold two distinct ":vb+on-error-..."
		/// names, and Resume holds the shorter ":resume".
		/// </summary>
		public static SymbolAtom VbOnErrorResumeNextKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-resume-next");
		public static SymbolAtom VbOnErrorGotoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto");
		public static SymbolAtom Sch1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch1");
		/// <summary>
		/// Caret and At hold the single-character names "^" and "@". getSymbol receives them
		/// exactly as written.
		/// </summary>
		public static SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static SymbolAtom ExceptionOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-opt");
		public static SymbolAtom CatchKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch");
		public static SymbolAtom VbBeginProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-begin-prop");
		public static SymbolAtom JavaPropertyDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-property-declaration");
		public static SymbolAtom VbOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-option");
		public static SymbolAtom VbDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-declaration");
		public static SymbolAtom VbProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-property");
		public static SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
		/// <summary>
		/// ReorganizeCodeFromDeElements and ReorganizeCodeFromDeElements2 differ only by the
		/// trailing digit, as do ReorganizeCodeFromForm and ReorganizeCodeFromForm2.
		/// </summary>
		public static SymbolAtom ReorganizeCodeFromDeElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reorganize-code-from-de-elements");
		public static SymbolAtom Val2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val2");
		public static SymbolAtom VbPropRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
		public static SymbolAtom Val1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val1");
		public static SymbolAtom S5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
		public static SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		public static SymbolAtom Prompt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prompt");
		public static SymbolAtom Connect = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("connect");
		public static SymbolAtom BeginPropRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&begin-prop");
		public static SymbolAtom ReorganizeCodeFromDeElements2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reorganize-code-from-de-elements2");
		public static SymbolAtom IsTypeAFormQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-a-form?");
		public static SymbolAtom FormsWithActivexQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forms-with-activex?*");
		public static SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		/// <summary>
		/// GetHash holds "gethash" as one word with no hyphen, unlike the hyphenated get-decls,
		/// get-args and get-type.
		/// </summary>
		public static SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static SymbolAtom T1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t1");
		public static SymbolAtom T2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t2");
		public static SymbolAtom ArgRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		public static SymbolAtom ArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		public static SymbolAtom VoidRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
		public static SymbolAtom PrivateRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
		public static SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
		public static SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		public static SymbolAtom NewDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-decls");
		public static SymbolAtom ReorganizeCodeFromForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reorganize-code-from-form");
		public static SymbolAtom WithoutChanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("without-changes");
		public static SymbolAtom At = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
		public static SymbolAtom ReorganizeCodeFromForm2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reorganize-code-from-form2");
		/// <summary>
		/// These logical and bitwise names are distinct: "&amp;and", "&amp;bitand", "&amp;xor",
		/// "&amp;bitxor", "&amp;bitor" and "&amp;or". BitOrAlt further down holds "&amp;bit-or", a
		/// second spelling that is a different string from "&amp;bitor".
		/// </summary>
		public static SymbolAtom And = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&and");
		public static SymbolAtom BitAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bitand");
		public static SymbolAtom Xor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&xor");
		public static SymbolAtom BitXor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bitxor");
		public static SymbolAtom BitOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bitor");
		/// <summary>
		/// SetIsBitExp holds "set-is-bit-exp". The set-* names here, SetCharacterType,
		/// SetUseBrackets and SetIsCreateObjectType, differ from Set, which holds "&amp;set".
		/// </summary>
		public static SymbolAtom SetIsBitExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-bit-exp");
		public static SymbolAtom Or = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
		public static SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		public static SymbolAtom BitOrAlt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bit-or");
		public static SymbolAtom Decl2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl2");
		/// <summary>
		/// The dim names are separate strings: DimArray ("&amp;dim-array"), DimList
		/// ("&amp;dim-list"), DimRef ("&amp;dim"), Dim ("dim"), Dim1, Dim2 and CounterDim
		/// ("counter-dim").
		/// </summary>
		public static SymbolAtom DimArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-array");
		public static SymbolAtom Decl1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl1");
		public static SymbolAtom VbModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier");
		public static SymbolAtom Stmt2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt2");
		public static SymbolAtom OtherDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-decls");
		public static SymbolAtom Dim2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim2");
		public static SymbolAtom Dim1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim1");
		public static SymbolAtom Stmt1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt1");
		public static SymbolAtom Others = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("others");
		public static SymbolAtom Dim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim");
		public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static SymbolAtom DimList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
		public static SymbolAtom GetDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-decls");
		public static SymbolAtom OptionPrivMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-priv-mod");
		/// <summary>
		/// VbModule holds "&amp;vb-module", unrelated by string to CurrentModuleName
		/// ("*current-module-name*") or RModuleDeclaration ("r-module-declaration").
		/// </summary>
		public static SymbolAtom VbModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-module");
		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static SymbolAtom Arg2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
		public static SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
		public static SymbolAtom GetArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-args");
		public static SymbolAtom Erase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&erase");
		public static SymbolAtom G = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("g");
		/// <summary>
		/// IdKeyword holds ":id", Id holds "id", IdRef holds "&amp;id", IdName holds "id-name" and
		/// TypedId holds "&amp;typed-id", so a lookup by one of these does not find the others.
		/// </summary>
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static SymbolAtom SetCharacterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-character-type");
		public static SymbolAtom TypedId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&typed-id");
		public static SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		/// <summary>
		/// TypeDot holds "&amp;type-dot", while DotRef holds "&amp;dot" and MeRef holds "&amp;me".
		/// The Ref suffix marks some "&amp;" names but not all; Call, Paren and Array hold "&amp;"
		/// names without it.
		/// </summary>
		public static SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static SymbolAtom SetUseBrackets = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-use-brackets");
		public static SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		public static SymbolAtom VbAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
		public static SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// RenamesTo holds "&amp;renames-to". The hyphen and the prefix are both part of the name
		/// passed to getSymbol.
		/// </summary>
		public static SymbolAtom RenamesTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
		public static SymbolAtom AttributeWord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attribute");
		public static SymbolAtom BlankLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&blank-line");
		public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static SymbolAtom LabelRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&label");
		public static SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static SymbolAtom Sc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc");
		public static SymbolAtom Set = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		public static SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static SymbolAtom Stmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
		public static SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static SymbolAtom For = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for");
		public static SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		/// <summary>
		/// SkeletonEval, Eval and EvalDepthFirst hold "skeleton-eval", "eval" and
		/// "eval-depth-first", three distinct names sharing the word eval.
		/// </summary>
		public static SymbolAtom SkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
		public static SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static SymbolAtom DimRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
		public static SymbolAtom CounterDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter-dim");
		public static SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
		public static SymbolAtom Counter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
		/// <summary>
		/// The field is named GetTypeSymbol rather than after its string "get-type", so searching
		/// the code for "GetType" will not find its uses.
		/// </summary>
		public static SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// This field holds "*symbol-table*" and shares its simple name with the parser type. That
		/// is why every initializer above names the type in full.
		/// </summary>
		public static SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
		public static SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom MeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		public static SymbolAtom DotRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static SymbolAtom Pb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pb");
		public static SymbolAtom VbCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
		public static SymbolAtom VbBlankStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-blank-statement");
		/// <summary>
		/// AssignOp holds "&amp;=", where the operator character is part of the name, just as "^"
		/// and "@" are.
		/// </summary>
		public static SymbolAtom AssignOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static SymbolAtom IdRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom Statements2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements2");
		/// <summary>
		/// DefaultValueRef, DrawstyleValue, LineRef and LineMethodParams hold "&amp;default-value",
		/// "drawstyle-value", "&amp;line" and "line-method-params".
		/// </summary>
		public static SymbolAtom DefaultValueRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static SymbolAtom DrawstyleValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drawstyle-value");
		public static SymbolAtom LineRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line");
		public static SymbolAtom LineMethodParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line-method-params");
		public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		public static SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static SymbolAtom Statements1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements1");
		/// <summary>
		/// SeqRef holds "&amp;seq" and SeqKeyword holds ":seq". They differ only in prefix and are
		/// two separate names.
		/// </summary>
		public static SymbolAtom SeqRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		public static SymbolAtom SetIsCreateObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-create-object-type");
		public static SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
		public static SymbolAtom CreateObjectTypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&create-object-type");
		public static SymbolAtom OtherType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-type");
		public static SymbolAtom VariantRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		/// <summary>
		/// RemKeyword holds ":rem" and NopKeyword holds ":nop". Both are colon-prefixed, matching
		/// the other Keyword fields that do carry the colon.
		/// </summary>
		public static SymbolAtom RemKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
		public static SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
		/// <summary>
		/// RModuleDeclaration, NonDeclarations and Declarations hold three separate names,
		/// alongside Decls, NewDecls, OtherDecls and GetDecls.
		/// </summary>
		public static SymbolAtom RModuleDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-declaration");
		public static SymbolAtom NonDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-declarations");
		public static SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		public static SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
		public static SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// Segment holds "segment". The related SegmentQuery, EmptySegmentQuery, SegmentFlatten,
		/// SegmentLength and MapSegment each hold their own name.
		/// </summary>
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// CallxOperator holds "callxoperator" written as one word, which is different from Call
		/// ("&amp;call") and FuncallKeyword (":funcall").
		/// </summary>
		public static SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// DeffIdentation holds "*deff-identation*" spelled exactly as shown. The string, not the
		/// field name, is what getSymbol receives, so the spelling must stay as it is for the same
		/// symbol to be looked up.
		/// </summary>
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
#pragma warning restore 1591
