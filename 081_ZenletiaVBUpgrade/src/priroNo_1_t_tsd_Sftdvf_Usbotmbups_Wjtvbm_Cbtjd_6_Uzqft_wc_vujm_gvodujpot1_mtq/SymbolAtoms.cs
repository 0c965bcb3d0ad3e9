/*
 * Turns a fixed list of name strings into SymbolAtom values by passing each string literal to
 * SymbolTable.getSymbol and keeping the result in a public static field of SymbolAtoms. Other code
 * can then read a ready atom by field name instead of repeating the lookup. The initializers run
 * once, in line order from top to bottom, when the runtime initializes the type. No initializer
 * reads another field of the class, so the only link between lines is the order in which the
 * getSymbol calls happen. The class has no methods and no instance fields.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// Every member below is a public static SymbolAtom field, and each initializer is one
	/// getSymbol call on a string literal. No static constructor is declared, so the runtime may
	/// run the initializers at any time up to the first field access, not exactly at it. If one
	/// getSymbol call throws, the type fails to initialize, and every later read of any field here
	/// throws TypeInitializationException. The fields are not readonly, so an assignment to one
	/// changes what every later reader gets.
	/// </summary>
	[System.Serializable]
	public class SymbolAtoms
	{
			/// <summary>
			/// Field names are a PascalCase rewrite of the string with hyphens removed, so
			/// 'format-expression' gives FormatExpression. Later entries show that the rewrite
			/// cannot always be reversed. To match a field to a symbol used elsewhere, go by its
			/// string literal rather than guessing the string from the name.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-expression");
			/// <summary>
			/// Characters that a C# identifier can't hold are spelled out as words: the '&amp;'
			/// inside 'format-&amp;expression' becomes Ampersand, giving FormatAmpersandExpression.
			/// A string that starts with '&amp;' gets the same word as a prefix, as in
			/// AmpersandBoolean further down.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatAmpersandExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-&expression");
			/// <summary>
			/// An underscore is dropped just like a hyphen, so 'migration_percentage' becomes
			/// MigrationPercentage. A field for a hyphenated 'migration-percentage' would need a
			/// different name, because the compiler rejects two fields with the same name.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationPercentage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migration_percentage");
			/// <summary>
			/// ContextTool holds 'context-tool'. Two fields further down hold '*context-tool*' and
			/// '&gt;&gt;context-tool' as ContextToolGlobal and ContextToolArrow. These are three
			/// separate getSymbol calls on three different strings, so reading the wrong one of the
			/// three yields the atom for a different string.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextTool = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context-tool");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotACompleteMemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-a-complete-member-name");
			/// <summary>
			/// Entries are neither sorted nor grouped by prefix. A new field can go anywhere
			/// without changing the string any existing field is looked up with, because no
			/// initializer depends on another. Its position only decides when its getSymbol call
			/// runs relative to the rest.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before-member");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfterMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after-member");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
			/// <summary>
			/// A leading 'a-' in the string becomes a capital A fused to the next word, so
			/// 'a-member-name' gives AMemberName; ATypeName, ALibName and AType follow the same
			/// pattern. 'member-name', 'type-name', 'lib-name' and 'type' have fields of their own,
			/// so each pair is two separate lookups.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AMemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-member-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ATypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ALibName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-lib-name");
			/// <summary>
			/// Surrounding asterisks are dropped from the field name:
			/// '*library-type-member-corrections*' becomes LibraryTypeMemberCorrections. The
			/// asterisks stay in the literal passed to getSymbol. A field for the unstarred string
			/// would therefore be a different lookup, even though its natural name would collide
			/// with this one.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypeMemberCorrections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-type-member-corrections*");
			/// <summary>
			/// The trailing '?' of 'member-has-external-correction?' leaves no trace in the name,
			/// yet other fields such as PreserveQuery map a '?' to a Query suffix. Whether a
			/// field's string ends in '?' can only be read from its initializer.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberHasExternalCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-has-external-correction?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Something = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("something");
			/// <summary>
			/// Single-character operator strings get spelled-out names: '=' is EqualsSign here.
			/// Further down, '@' is AtSign, '^' Caret, '&lt;' LessThan, '/' Slash, '-' Minus, '*'
			/// Star and '+' Plus. These bare literals are distinct from prefixed forms such as ':+'
			/// and '&amp;+', which have fields of their own.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
			/// <summary>
			/// The field name is shorter than its string. The lookup uses the full literal, which
			/// also contains 'or-redimpreserve', 'length' and 'if-required'. Renaming the field
			/// leaves the looked-up symbol unchanged, while any edit to the literal changes it.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateRedimOptionalParamsForFixedStrings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-redim-or-redimpreserve-optional-params-for-fixed-length-strings-if-required");
			/// <summary>
			/// The '+' in 'sc+method-call' is dropped from the name, giving ScMethodCall, and
			/// ScFunCallGenericId below does the same. The ':vb+to' string further down keeps the
			/// plus as the word Plus, so a '+' in a string may or may not show in its field name.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLowerBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-lower-bound");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-length");
			/// <summary>
			/// A leading colon usually becomes a Keyword suffix: ':curly' gives CurlyKeyword. The
			/// colon is part of the literal, so CurlyKeyword and a field for plain 'curly' would be
			/// separate lookups.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
			/// <summary>
			/// '*helpers*' becomes plain Helpers with both asterisks gone, so nothing in the field
			/// name shows that its literal is starred.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCallGenericId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call-generic-id");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangesToEmptyRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges-to-empty-ranges");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-array-type");
			/// <summary>
			/// A leading '%' becomes a Percent prefix: '%ref-param' gives PercentRefParam. The
			/// plain 'ref' string further down has its own field, Ref, and is a different lookup.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
			/// <summary>
			/// ':vb+to' yields VbPlusToKeyword: the colon turns into the Keyword suffix and the '+'
			/// is kept as Plus.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPlusToKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to");
			/// <summary>
			/// Unlike the line above, this colon-prefixed string gets no Keyword suffix:
			/// ':vb+redim-array' is VbPlusRedimArray, and ':vb+preserve' on the next line is
			/// VbPlusPreserve. A field name without Keyword can therefore still stand for a string
			/// that starts with a colon.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPlusRedimArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+redim-array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPlusPreserve = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+preserve");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifs");
			/// <summary>
			/// 'preserve?' becomes PreserveQuery, the form where a trailing '?' maps to the word
			/// Query; 'inconsistent-array?' on the next line follows it too.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreserveQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preserve?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InconsistentArrayQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inconsistent-array?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateSpecialArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-special-array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArrayValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-array-value");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerTypeOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type-opt");
			/// <summary>
			/// GetInnerArrayType looks up 'get-inner-array-type'. 'get-inner-type' and 'inner-type'
			/// further down are different strings with their own fields, so the similar names are
			/// separate lookups.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-array-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-array-ref");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalRedimArrayCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-redim-array-candidate");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Frmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("frmt");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClipboardConstantsSpecialTransformations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-clipboardconstants-special-transformations");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-value");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-statement");
			/// <summary>
			/// '*inhibit-send-declaration-out?*' loses both asterisks but keeps its '?' as Query,
			/// giving InhibitSendDeclarationOutQuery. The next line's
			/// 'inhibit-send-declaration-prev' has no asterisks and is a separate lookup.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSendDeclarationOutQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-send-declaration-out?*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSendDeclarationPrev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inhibit-send-declaration-prev");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name-opt");
			/// <summary>
			/// 'get-expression-without-secondary-effects' and the longer
			/// 'get-expression-without-secondary-effects-with-decl' a few lines down are different
			/// literals. The shorter field name is a prefix of the longer one, so a text search for
			/// GetExpressionWithoutSecondaryEffects matches both.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpressionWithoutSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expression-without-secondary-effects");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInitializationValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-initialization-value");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tempname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tempname");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultingExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resulting-expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpressionWithoutSecondaryEffectsWithDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expression-without-secondary-effects-with-decl");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
			/// <summary>
			/// '&amp;array-inconsistent-dimensions' and 'inconsistent-array?' share words but are
			/// different strings. Each has its own field: AmpersandArrayInconsistentDimensions and
			/// InconsistentArrayQuery.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a1");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFunctorType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-functor-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call");
			/// <summary>
			/// 'is-a-secondary-effects-expression?' keeps its 'is-a-' start as IsA and drops the
			/// '?', giving IsASecondaryEffectsExpression with no Query suffix.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsASecondaryEffectsExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-secondary-effects-expression?");
			/// <summary>
			/// '*inhibit-secondary-effects-recognition*' and '*inhibit-secondary-effects*' further
			/// down are different starred strings. With the asterisks dropped they become
			/// InhibitSecondaryEffectsRecognition and InhibitSecondaryEffects.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSecondaryEffectsRecognition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-secondary-effects-recognition*");
			/// <summary>
			/// 'is-vb-native?' becomes IsVbNative: the 'Is' comes from the string itself and the
			/// '?' is dropped, so this question-mark string gets no Query suffix.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-native?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-args");
			/// <summary>
			/// 'inside-call?' becomes InsideCall, another case where a trailing '?' leaves no mark
			/// on the field name.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inside-call?");
			/// <summary>
			/// Both asterisks and the '?' vanish from '*is-current-sub-a-function?*'.
			/// IsCurrentSubAFunction therefore reads like an ordinary name, although its literal is
			/// starred and ends in '?', unlike the Query form used for the starred string above.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubAFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-a-function?*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-params");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLowerCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-lower-complete-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAFunctionOrPropWithArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-function-or-prop-with-args?");
			/// <summary>
			/// Several starred strings end in '-manager*': this one, '*scope-info-manager*',
			/// '*interfaces-manager*' and '*activex-components-manager*'. Each becomes a field
			/// without the asterisks, such as SelectiveRulesManager.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
			/// <summary>
			/// A field name splits only where its string has a hyphen. The run-together 'newindex'
			/// at the end of 'get-new-var-decl-cached-newindex' therefore becomes one capitalised
			/// word, Newindex, not NewIndex.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarDeclCachedNewindex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-decl-cached-newindex");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInfoUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-info-unique");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*scope-info-manager*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-scope");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Scope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope");
			/// <summary>
			/// Four strings begin with 'get-new-var-decl': the cached, cached-newindex, top-level
			/// and plain forms, held by GetNewVarDeclCached, GetNewVarDeclCachedNewindex,
			/// GetNewVarDeclTopLevel and GetNewVarDecl. Each is looked up on its own; the longer
			/// literals are not built from the shorter ones.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarDeclCached = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-decl-cached");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTopLevelDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-top-level-decl");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarDeclTopLevel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-decl-top-level");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-params");
			/// <summary>
			/// 'init?' becomes InitQuery, and 'init-opt' two lines down becomes InitOpt. The 'opt'
			/// ending is kept as a word, as in InnerTypeOpt and VarNameOpt earlier.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init?");
			/// <summary>
			/// A leading '&gt;&gt;' becomes an Arrow suffix: '&gt;&gt;decl-lambda' gives
			/// DeclLambdaArrow. This differs from '-&gt;', which becomes To between words and Arrow
			/// at either end, as in StringToNumber, ResArrow and ArrowRes.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclLambdaArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>decl-lambda");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-opt");
			/// <summary>
			/// A one-letter first word joins the next: 'r-type' gives RType, and
			/// 'r-constructor-type' gives RConstructorType. 'ret-type' and 'rest-type' elsewhere
			/// are different strings, held by RetType and RestType.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDeclLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-decl-lambda");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-decl");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyDeclaredVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-declared-var");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpVariableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-variable-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-secondary-effects*");
			/// <summary>
			/// 'get-new-var-name', 'get-new-var-name2' and 'get-new-var-name3' keep their digits in
			/// the field names GetNewVarName, GetNewVarName2 and GetNewVarName3. The three are
			/// independent lookups.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Digits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("digits");
			/// <summary>
			/// A '-&gt;' between two words becomes To, so 'string-&gt;number' gives StringToNumber,
			/// and 'number-&gt;string' further down gives NumberToString. Both names and both
			/// literals use the same two words in opposite order, so check the initializer before
			/// picking one.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastLetter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-letter");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name2");
			/// <summary>
			/// Here the field splits words that the string runs together:
			/// 'is-keywordinconflict-incontext' gives IsKeywordInConflictInContext. Putting a
			/// hyphen before each capital would give 'is-keyword-in-conflict-in-context', which is
			/// not the literal this field looks up.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuggestedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("suggested-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PossibleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("possible-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name3");
			/// <summary>
			/// The '?' of 'is-current-sub-optional-param-with-no-default-value?' is dropped in
			/// IsCurrentSubOptionalParamWithNoDefaultValue. At this length, a one-letter slip in
			/// the literal would produce a different string, and the compiler cannot catch it.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubOptionalParamWithNoDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-current-sub-optional-param-with-no-default-value?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeBeforeTyping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-before-typing");
			/// <summary>
			/// The same base word can appear with three prefixes, each its own field: ':boolean'
			/// BooleanKeyword, '&amp;boolean' AmpersandBoolean and '%boolean' PercentBoolean. The
			/// prefix is part of the literal passed to getSymbol, so choosing among them picks a
			/// different string.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentFalse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
			/// <summary>
			/// '%cast' here and ':cast' further down are two lookups, held by PercentCast and
			/// CastKeyword.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCurrency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%currency");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%decimal");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%single");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
			/// <summary>
			/// '%int' gives PercentInt, while the colon and ampersand forms use the longer word:
			/// ':integer' is IntegerKeyword and '&amp;integer' is AmpersandInteger. A search for
			/// 'integer' therefore misses PercentInt.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentInt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%int");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
			/// <summary>
			/// The Keyword fields from ':currency' to ':byte' follow the same order as the Percent
			/// fields from '%currency' to '%byte' just above, except that the integer entries are
			/// spelled ':integer' and '%int'. The Ampersand run that follows has currency, decimal,
			/// double, single, integer and byte, while '&amp;long' appears separately further down.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":short");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandCurrency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
			/// <summary>
			/// 'res-&gt;' ends in an arrow, which becomes an Arrow suffix: ResArrow. The mirror
			/// string '-&gt;res' further down becomes ArrowRes, so the arrow sits on the same side
			/// in the name as in the literal.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
			/// <summary>
			/// 'new' appears with three prefixes spread over the file: '%new' PercentNew here,
			/// ':new' NewKeyword a few lines on, and '&amp;new' AmpersandNew later. 'new-name' and
			/// 'new-variable-name' are further, different strings.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
			/// <summary>
			/// ':fix-string' gives FixStringKeyword, and '&amp;fix-string' later gives
			/// AmpersandFixString; the hyphen inside the literal is dropped in both names.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":fix-string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%date");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
			/// <summary>
			/// Several strings share the 'default' words: 'default-value', 'get-default-value',
			/// 'default-val' and 'get-default-props-to-scalar'. DefaultValue and DefaultVal differ
			/// by three letters in both name and literal, so check the initializer before using
			/// either.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
			/// <summary>
			/// 'complete-name-&gt;type-dot' becomes CompleteNameToTypeDot, with the inner arrow as
			/// To; 'type-dot-&gt;dot' later becomes TypeDotToDot by the same rule.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapEnumelem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-enumelem");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
			/// <summary>
			/// ':empty-range' gives EmptyRangeKeyword. In 'ranges-to-empty-ranges' and
			/// 'add-empty-ranges-to-array', 'to' is a literal word, not an arrow. Yet
			/// RangesToEmptyRanges reads just like StringToNumber, whose To comes from '-&gt;'.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyRangeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty-range");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOptionalParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-optional-param");
			/// <summary>
			/// 'dimensions' and ':dimensions' two lines up are separate literals, held by
			/// Dimensions and DimensionsKeyword.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basic-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewArrayExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-array-expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Substring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("substring");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1-str");
			/// <summary>
			/// '*coclass-sufix-str*' keeps its spelling in CoclassSufixStr, so search for the field
			/// using the literal's own spelling.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoclassSufixStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*coclass-sufix-str*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":pretranslated-exp");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RConstructorType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constructor-type");
			/// <summary>
			/// An arrow between a word and a trailing '&amp;' follows both rules at once:
			/// 'rescue-&gt;&amp;' gives RescueToAmpersand, with To for the arrow and Ampersand for
			/// the sign.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueToAmpersand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue->&");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":any");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAny = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
			/// <summary>
			/// '*special-type-default-values-rescue*' and '*special-type-default-values-vb6*' a few
			/// lines down differ only in their last word. With the asterisks dropped they become
			/// SpecialTypeDefaultValuesRescue and SpecialTypeDefaultValuesVb6.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialTypeDefaultValuesRescue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*special-type-default-values-rescue*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
			/// <summary>
			/// A trailing '*' is spelled out rather than dropped: 'list*' gives ListStar.
			/// Surrounding asterisks, as in '*helpers*', are dropped instead, so the position of
			/// the asterisk decides how it shows in the name.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
			/// <summary>
			/// 'hash-table-equal' becomes HashTableEqual, while 'puthash' and 'gethash' later
			/// become Puthash and Gethash as single words, because their literals have no hyphen.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashTableEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-table-equal");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialTypeDefaultValuesVb6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*special-type-default-values-vb6*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-constant-expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-constant");
			/// <summary>
			/// '@' has its own field, AtSign; like '=' and '^', it is a one-character literal.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-activex");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Act = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("act");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexUsingObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-using-object");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorsSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestors-supported?");
			/// <summary>
			/// The starred '*context-tool*' gets a Global suffix because the plain name ContextTool
			/// already holds 'context-tool'. FormatExpressionGlobal and
			/// FormatAmpersandExpressionGlobal later follow the same pattern, while other starred
			/// strings here, such as '*helpers*', just drop the asterisks.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextToolGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*context-tool*");
			/// <summary>
			/// '&gt;&gt;context-tool' adds ContextToolArrow, the third field built on
			/// 'context-tool'.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextToolArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>context-tool");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseStackableContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-stackable-context");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-context");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenStackableContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("open-stackable-context");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCurrentStackableContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-current-stackable-context");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheStackableContexts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-stackable-contexts");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callexp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callexp");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
			/// <summary>
			/// 'setcontext' and, a few lines down, 'setexpcontext' are single run-together words in
			/// the literal, so their fields are Setcontext and Setexpcontext, with one capital
			/// each.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setcontext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setcontext");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dotexp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotexp");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setexpcontext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setexpcontext");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
			/// <summary>
			/// 'getproject' gives Getproject, and 'crsprojectinfo-getstartupmodule' on the next
			/// line gives CrsprojectinfoGetstartupmodule: a capital appears only after a hyphen.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CrsprojectinfoGetstartupmodule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAncestor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ancestor?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCurrentContextExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-current-context-expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCurrentContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-current-context");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSpecialCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-special-cases");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetSpecialFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-special-flag");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-current-stmt");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullCurrentStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null-current-stmt");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-values");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialCasesQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-cases?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProcessingStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-processing-stmt");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemDest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem-dest");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemOrig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem-orig");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeElementBusca = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-element-busca");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-element");
			/// <summary>
			/// 'get' gives Get. Many other strings start with 'get-', and each of those is its own
			/// literal, not this one combined with another.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-definition");
			/// <summary>
			/// '&gt;&gt;multiple-hashtable' gives MultipleHashtableArrow: the leading '&gt;&gt;'
			/// again becomes an Arrow suffix, and the run-together 'hashtable' becomes Hashtable.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtableArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftVarNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-var-names");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-globals*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name-left-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot");
			/// <summary>
			/// 'vb-intrinsic-function?' drops its '?' and becomes VbIntrinsicFunction, while
			/// 'statement?' on the next line becomes StatementQuery. Two neighbouring question-mark
			/// strings thus end up with different naming.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIntrinsicFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-intrinsic-function?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-function");
			/// <summary>
			/// 'checkifthisisanevent?' is one run-together word plus '?', yet its field splits it
			/// into CheckIfThisIsAnEvent and drops the '?'. This is another name that cannot be
			/// turned back into its literal.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckIfThisIsAnEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkifthisisanevent?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
			/// <summary>
			/// '&amp;param-array' and '&amp;param-list' later are both Ampersand fields built on
			/// 'param'. '%param' and ':param' give PercentParam and ParamKeyword, and 'params'
			/// gives Params.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandParamArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-event*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-args");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddEmptyRangesToArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-empty-ranges-to-array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NormalizeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("normalize-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-property?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstsArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firsts-args");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
			/// <summary>
			/// 'by-val-ref' has a hyphen between each word and becomes ByValRef. By contrast,
			/// 'byval' gives Byval, 'byval?' ByvalQuery and '&amp;byval' AmpersandByval; a capital
			/// V appears only where the literal has a hyphen before it.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-val-ref");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-property-ref");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSetterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-setter-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-func");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandFixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fix-string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type");
			/// <summary>
			/// 'getancestorallsources' is a single word in the literal and becomes
			/// Getancestorallsources.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getancestorallsources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-fun");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchEventInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-event-info");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutterExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outter-exp");
			/// <summary>
			/// '&amp;coerce', 'outter-coerce', 'coerce-type' and 'extract-coerce' are four literals
			/// built on 'coerce', each with its own field.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandCoerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&coerce");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutterCoerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outter-coerce");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coerce-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractCoerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-coerce");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDimList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
			/// <summary>
			/// ':=' is ColonEquals: here the colon is spelled out as a word instead of becoming a
			/// Keyword suffix. By contrast, ':-', ':+' and ':*' become MinusKeyword, PlusKeyword
			/// and StarKeyword.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCasesensitiveValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropertyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");
			/// <summary>
			/// '-&gt;res' starts with an arrow, so the word Arrow comes first in ArrowRes.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
			/// <summary>
			/// ':def' and ':def-list' are two Keyword literals; the plain 'def' later has the field
			/// Def.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbctrlFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctrl-flag");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-renamed");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVariableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-variable-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-deftypes");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
			/// <summary>
			/// 'renames?' gives RenamesQuery. '&amp;renames-to' a few lines down gives
			/// AmpersandRenamesTo, where 'to' is a literal word.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-events?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandRenamesTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingInterfaceQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translating-interface?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTranslatingInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-translating-interface");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeByProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-by-props");
			/// <summary>
			/// '&amp;public', '&amp;const', '&amp;friend' and '&amp;private' become
			/// AmpersandPublic, AmpersandConst, AmpersandFriend and AmpersandPrivate, each a
			/// separate lookup.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&const");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandFriend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimsNotPrivConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dims-not-priv-const");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-val");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Byval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-props");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
			/// <summary>
			/// Inside this class, a bare List, String or Type used as an expression binds to the
			/// field of that name, because the class's own members are searched before imported
			/// namespaces.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-events-table*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
			/// <summary>
			/// 'decl', 'decls' and 'declaration' are three literals, held by Decl, Decls and
			/// Declaration; none is derived from another.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDimListWithevents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-dim-list-withevents");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-events");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListHasWithevents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-list-has-withevents");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
			/// <summary>
			/// 'is-a-enum?' becomes IsAEnum with the '?' dropped, matching IsAStruct,
			/// IsAStructOrEnum and IsAFunc nearby, which also drop it.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-rest");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-left-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-ref");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStructElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct-element?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-call-expression");
			/// <summary>
			/// 'call' appears in four forms across the file: 'call' as Call here, ':call' as
			/// CallKeyword, '%call' as PercentCall and '&amp;call' as AmpersandCall.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Func = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-func?");
			/// <summary>
			/// '&gt;&gt;type-definition' gives TypeDefinitionArrow; the plain 'type-definition' is
			/// held by TypeDefinition earlier.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinitionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStructOrEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct-or-enum?");
			/// <summary>
			/// '*advance-control*' becomes AdvanceControl with no Global suffix, since no field
			/// here holds an unstarred 'advance-control'. The next line's '&gt;&gt;advance-control'
			/// adds AdvanceControlArrow.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*advance-control*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceControlArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>advance-control");
			/// <summary>
			/// The file and block strings come in matching sets: 'init-file', 'advance-file',
			/// 'finish-file' and 'init-block', 'advance-block', 'finish-block', each a separate
			/// field.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-file");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-file");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-file");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-block");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n-elements");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom From = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom To = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-block");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Round = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round");
			/// <summary>
			/// 'rs-update-percent' gives RsUpdatePercent. The word 'percent' here is part of the
			/// literal and differs from the Percent prefix used for strings that start with '%'.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdatePercent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-percent");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Star = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Update = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update");
			/// <summary>
			/// 'total-advance', 'file-advance', 'file-elements', 'file-total', 'block-advance',
			/// 'block-elements', 'block-init' and 'block-total' are separate literals. Note that
			/// BlockInit looks up 'block-init', not 'init-block', which InitBlock holds.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TotalAdvance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("total-advance");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileAdvance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-advance");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-elements");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileTotal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-total");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockAdvance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-advance");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-elements");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-init");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockTotal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-total");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Xmap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xmap");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pair-seek");
			/// <summary>
			/// '*format-&amp;expression*' applies two rules, dropped asterisks and a spelled-out
			/// '&amp;'. It also takes the Global suffix, because FormatAmpersandExpression already
			/// holds the unstarred string.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatAmpersandExpressionGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-&expression*");
			/// <summary>
			/// '&gt;&gt;format-&amp;expression' is the third form built on this base. This trio
			/// matches the 'format-expression' trio, FormatExpression, FormatExpressionGlobal and
			/// FormatExpressionArrow.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatAmpersandExpressionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>format-&expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Items = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Frm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("frm");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
			/// <summary>
			/// A trailing '&amp;' becomes an Ampersand suffix: 'item&amp;' gives ItemAmpersand,
			/// while 'item' two lines down is plain Item.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemAmpersand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item&");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
			/// <summary>
			/// '&amp;*', '&amp;+', '&amp;neg' and '&amp;-' become AmpersandStar, AmpersandPlus,
			/// AmpersandNeg and AmpersandMinus. The operator character after the '&amp;' is spelled
			/// out the same way as the bare '*', '+' and '-' literals.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandNeg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprFromRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-res");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>format-expression");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&funcall");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSideId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side-id");
			/// <summary>
			/// A lowercase field named for 'else', 'operator' or 'string' would need an @ prefix,
			/// since those are C# keywords; the PascalCase names Else, Operator and String need
			/// none.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
			/// <summary>
			/// 'typed?' gives TypedQuery; the '?' maps to Query here, as it does for 'boolean?',
			/// 'number?', 'string?' and 'null?' further down.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypedQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typed?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-number");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-expr");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-boolean");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
			/// <summary>
			/// ':this', ':funcall', ':call' and ':valinarray' all take the Keyword suffix. The
			/// run-together 'valinarray' stays one word, as it does in '%valinarray' and
			/// '&amp;valinarray'.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValinarrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
			/// <summary>
			/// ':-', ':+' and ':*' give MinusKeyword, PlusKeyword and StarKeyword, and the bare '+'
			/// right after them gives Plus. The bare '-' and '*' have fields of their own, Minus
			/// and Star, earlier.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operator");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-length");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessOperatorParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-operator-parameters");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentValinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ar");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ind");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
			/// <summary>
			/// 'temp-pv-stage' and 'pv-stage' a few lines down are separate literals; TempPvStage
			/// and PvStage are each looked up on their own string.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempPvStage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-pv-stage");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lst");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Delim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delim");
			/// <summary>
			/// Literals that start with 'get-expr' include 'get-expr', 'get-expr-pv',
			/// 'get-expr-res' and 'get-expr-from-res'. Their fields differ only in the last words,
			/// so GetExprRes and GetExprFromRes are easy to swap by mistake.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprPv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-pv");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom El = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("el");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom First = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-list");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PvStage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pv-stage");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");
			/// <summary>
			/// '*generate-csharp*' gives GenerateCsharp: the run-together 'csharp' stays one word
			/// with one capital.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGlobalNameStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-global-name-str");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInstName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-inst-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddUpgradeSupportElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-upgrade-support-elem");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDefaultInstanceMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-default-instance-method");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultInstanceCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-instance-code");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInstResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-inst-result");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGlobalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-global-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefixes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefixes");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
			/// <summary>
			/// 'starts-with?' and, a few lines down, 'ends-with?' become StartsWithQuery and
			/// EndsWithQuery, both mapping '?' to Query.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartsWithQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("starts-with?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Suffix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("suffix");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWithQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWithoutLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-without-left-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
			/// <summary>
			/// 'complete-name' is the base of several other literals, including
			/// 'get-complete-name', 'get-complete-name-safe', 'get-dot-complete-name',
			/// 'get-lower-complete-name', 'get-typedot-complete-name' and
			/// 'complete-name-left-side'. Each has its own field and lookup.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-char");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrimRight = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trim-right");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrimLeft = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trim-left");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Trim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trim");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-exp");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandMe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot-left-side");
			/// <summary>
			/// 'get-type' gives a field named GetType, which hides the GetType method inherited
			/// from object. Both SymbolAtoms.GetType and a bare GetType in this class reach this
			/// field, so getting the runtime type of a SymbolAtoms instance needs a cast to object
			/// first.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
			/// <summary>
			/// '&amp;dot-with', '&amp;joker-dot' and '&amp;with-joker' a few lines down put 'with',
			/// 'joker' and 'dot' in different orders. The field names keep each literal's word
			/// order, so AmpersandJokerDot and AmpersandWithJoker are not interchangeable.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandValinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandJokerDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandWithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
			/// <summary>
			/// 'type' gives Type. 'a-type', '&amp;type', 'type-name', 'the-type' and 'type?' are
			/// other literals, held by AType, AmpersandType, TypeName, TheType and TypeQuery.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
			/// <summary>
			/// 'get-complete-name-safe' is looked up with its full literal; the plain
			/// 'get-complete-name' further down is a separate field, GetCompleteName.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
			/// <summary>
			/// ':constructor-dot', ':dot', ':constructor' and ':id' take the Keyword suffix. Of the
			/// dot forms, ':dot' is DotKeyword, 'dot' Dot, '%dot' PercentDot and '&amp;dot'
			/// AmpersandDot.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceToCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference->complete-name");
			/// <summary>
			/// A digit inside the literal stays where it is: 'vb6-ref-to-current-project' gives
			/// Vb6RefToCurrentProject. The 'to' here is a literal word, not an arrow.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6RefToCurrentProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref-to-current-project");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
			/// <summary>
			/// 'is-mapping?' becomes IsMapping with the '?' dropped, while 'mapping?' further down
			/// becomes MappingQuery. The two literals differ only by their 'is-' start, yet their
			/// names treat the '?' differently.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapping?");
			/// <summary>
			/// Only the string "*symbol-table*" is looked up here. The field shares its name with
			/// the SymbolTable class, but inside this class every call spells out the fully
			/// qualified Zenletia.Kablok.Runtime.parser.SymbolTable, so the lookups still reach the
			/// class and not this field.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
			/// <summary>
			/// 'equal?' gives EqualQuery, while 'hash-table-equal' earlier gives HashTableEqual and
			/// has no '?'.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping?");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
			/// <summary>
			/// 'get-typedot-complete-name' writes 'typedot' as one word, so the field reads
			/// GetTypedotCompleteName with a lowercase d. Elsewhere 'type-dot' has a hyphen, as in
			/// TypeDotLeftSide and AmpersandTypeDot.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypedotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-typedot-complete-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-exp");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot->dot");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
			/// <summary>
			/// 'char-downcase', 'downcase-all', 'string-downcase', 'downcase-first-letter' and the
			/// two 'upcase' strings are separate literals. Each name keeps its literal's word
			/// order, so DowncaseAll and StringDowncase hold 'downcase' in different positions.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharDowncase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-downcase");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DowncaseAll = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("downcase-all");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringUpcase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-upcase");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpcaseFirstLetter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upcase-first-letter");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestLetters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-letters");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstLetter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-letter");
			/// <summary>
			/// 'string' gives String. The prefixed '%string', ':string' and '&amp;string' are held
			/// separately by PercentString, StringKeyword and AmpersandString.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringDowncase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-downcase");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DowncaseFirstLetter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("downcase-first-letter");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
			/// <summary>
			/// 'callxoperator' is one word in the literal and becomes Callxoperator, with only its
			/// first letter capitalised.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
			/// <summary>
			/// 'map-segment' is one of several literals built on 'segment', among them 'segment',
			/// 'segment-first', 'segment-rest', 'segment-length', 'iter-segment' and
			/// 'empty-segment?'.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
			/// <summary>
			/// 'eval' and 'eval-depth-first' are separate literals, as is
			/// 'eval-redim-array-candidate' near the top; Eval is not a shortened form of either
			/// longer string.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
			/// <summary>
			/// This is the last initializer, so its getSymbol call is the final one when the type
			/// initializes, and a field added below it would run after it. '*deff-identation*'
			/// loses its asterisks and keeps its spelling in DeffIdentation.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
