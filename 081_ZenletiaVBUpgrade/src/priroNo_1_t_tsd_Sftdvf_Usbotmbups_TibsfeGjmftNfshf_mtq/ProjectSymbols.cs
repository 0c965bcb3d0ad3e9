/*
 * Looks up a fixed set of names once each through SymbolTable.getSymbol and keeps the resulting
 * symbol atoms in public static fields, so other code can refer to a symbol by its C# field name.
 * C# runs the field initializers one by one, top to bottom, when the type is first used. The class
 * has no methods and no instance fields, so no call order is required. The symbol texts cover
 * operators, predicates ending in '?', hash-table operations, asterisk-wrapped names, '%'-prefixed
 * keywords and numbered variants of a few names. The C# field names often differ from these texts.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq
{
	/// <summary>
	/// Every field is static, so serializing an instance writes no field data; the attribute only
	/// lets the type be marked serializable.
	/// </summary>
	[Serializable]
	public class ProjectSymbols : System.Object
	{
		/// <summary>
		/// The plus signs are part of this one symbol text and are passed to getSymbol as-is. If
		/// any initializer in this class throws, C# reports a TypeInitializationException, and
		/// every later access to any field of the class fails the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FeatureSharedFilesGeneration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+advanced+sharedfiles+generation");
		/// <summary>
		/// The asterisks belong to the text; '*switchable-feature-manager*' and a text without them
		/// are two separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		/// <summary>
		/// The trailing '?' is part of the name, as it is in 'null?' and 'string?' below; leaving
		/// it off would look up a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		/// <summary>
		/// Operator symbols get descriptive C# names: GreaterThanSymbol holds the symbol spelled
		/// '&gt;', AddSymbol '+', PowerSymbol '^' and EqualsSymbol '='.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		/// <summary>
		/// Three related texts are looked up separately: 'current-file' here, and
		/// 'save-current-file' and 'get-current-file' further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-file");
		/// <summary>
		/// This is '*project-name*', with asterisks; PrjName ('prj-name') and ProjectCount
		/// ('project-count') are different texts despite the similar C# names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-count");
		/// <summary>
		/// Singular 'shared-file-info' without asterisks; the plural '*shared-files-info*' is held
		/// by SharedFilesInfo, and SaveSharedFileInfo and LoadSharedFileInfo hold their own texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFileInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-file-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-project");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-file");
		/// <summary>
		/// 'mix-file' and the asterisk-wrapped plural '*mixing-files*' on the next line are
		/// unrelated lookups; CleanMixedFile holds a third text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mix-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixingFiles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mixing-files*");
		/// <summary>
		/// The '%cc-' texts come in two sets of three: 'if', 'else-if' and 'end-if' here, plus
		/// their '-mixed' counterparts further down. The fields are not declared in if-to-end
		/// order, which has no effect because each initializer only makes its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcEndIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-end-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcElseIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-else-if");
		/// <summary>
		/// The numeral in PrjName1 and PrjName2 is part of the symbol text ('prj-name1',
		/// 'prj-name2'), so the three are distinct names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanMixedFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-mixed-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Content = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveCurrentFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-current-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-number");
		/// <summary>
		/// The '-&gt;' is part of the name 'number-&gt;string' and is not an operator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// 'file-name' differs from '*original-file-name*', 'file-info-name' and
		/// 'new-file-info-name', which have their own fields further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCurrentFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-current-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PClassModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-class-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitAfter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-after");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageAfter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("package-after");
		/// <summary>
		/// The '-mixed' variant of '%cc-end-if'; the two texts are looked up separately and each
		/// gets its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcEndIfMixed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-end-if-mixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-rest2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrjName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj-name2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcElseIfMixed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-else-if-mixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-rest1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrjName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj-name1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcIfMixed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-if-mixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassBefore = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-before");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		/// <summary>
		/// The '%'-prefixed keyword texts ('%class', '%package', '%imports', '%unit', '%extends',
		/// '%partial', '%static', '%friend', '%private', '%public') differ from any unprefixed
		/// text, for example ClassName's 'class-name'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageBefore = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("package-before");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%package");
		/// <summary>
		/// UnitBefore2 is declared before UnitBefore1, and Prj2 and Target2 before Prj1 and
		/// Target1. Declaration order only sets the order of the lookups, not which text each field
		/// gets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitBefore2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-before2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imports1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%imports");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitBefore1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-before1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prj2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Target2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prj1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Target1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoinFiles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("join-files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		/// <summary>
		/// 'first' is a text of its own, separate from 'first-project' held by FirstProject.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom First = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imports2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports2");
		/// <summary>
		/// 'merge-imports' is separate from the numbered 'imports1' and 'imports2' and from the
		/// keyword '%imports'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeImports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("merge-imports");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%partial");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		/// <summary>
		/// Plain 'target' differs from 'target-file' (TargetFile) and from the numbered 'target1'
		/// and 'target2'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Target = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifySharedFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-shared-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveSharedFileInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-shared-file-info");
		/// <summary>
		/// The '&amp;' is an ordinary character inside this name, and 'resxfullnames' is written as
		/// one word; the lookup only matches when the text is exactly this.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesNamespacesAndResxFullNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-namespaces-&-resxfullnames*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ct");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj");
		/// <summary>
		/// Named IdSymbol rather than Id; the text is just 'id'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*original-file-name*");
		/// <summary>
		/// 'gethash' and 'puthash' are written without a hyphen, while MakeHashEqual uses
		/// 'makehash-equal'. Each spelling is looked up exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProbeFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("probe-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadMultilingual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-multilingual");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolutionPreprocessPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*solution-preprocess-path*");
		/// <summary>
		/// 'new-file-info-name' and 'file-info-name' on the next line are two separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFileInfoName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-file-info-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileInfoName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-info-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadSharedFileInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-shared-file-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
		/// <summary>
		/// The plural, asterisk-wrapped '*shared-files-info*'; compare SharedFileInfo's
		/// 'shared-file-info' and SharedFileConstants.SharedFilesInfoKey, which is a string atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-info*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// 'callxoperator' is one unhyphenated word, unlike most texts here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// 'rest' and 'new-rest' are separate lookups; neither is related to 'class-rest1' or
		/// 'class-rest2'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// 'eval' and 'eval-depth-first' on the line after next are separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The lookup text is exactly '*deff-identation*'. Respelling it would fetch a different
		/// symbol, and every user of this field would then refer to that other name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
