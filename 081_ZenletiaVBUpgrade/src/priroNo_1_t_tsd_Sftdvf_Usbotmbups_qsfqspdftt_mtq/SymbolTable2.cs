/*
 * Gives C# code direct access to a long list of atoms from the runtime parser's symbol table. Each
 * public static field is filled by one call to
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with the symbol's text, and the result is
 * cast to SymbolAtom. There are no methods. All the work is done by the static field initializers,
 * which the runtime runs once, in the order written, before any field is first read. Other code
 * reads a field such as FunRefSymbol instead of repeating the lookup by string. Field names follow
 * one fixed respelling of the symbol text, shown by example on the fields below.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	[Serializable()]
	public partial class SymbolTable2
	{
		
		/// <summary>
		/// This is the first getSymbol call made during type initialization. If any initializer in
		/// the list throws, including an InvalidCastException from a result that is not a
		/// SymbolAtom, the runtime reports a TypeInitializationException. After that, every later
		/// access to any field of SymbolTable2 fails, not just the one whose lookup went wrong.
		/// </summary>
		static public SymbolAtom FfSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ff");
		/// <summary>
		/// Respelling rule, first case: hyphens are dropped, the letter after each is capitalized,
		/// and Symbol is appended, so "fun-ref" becomes FunRefSymbol. Only the text passed to
		/// getSymbol decides the atom; the field name means nothing to the runtime.
		/// </summary>
		static public SymbolAtom FunRefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
		/// <summary>
		/// A leading ampersand becomes Amp, so "&amp;paren" gives AmpParenSymbol. The ampersand
		/// stays in the looked-up text, so this field and any field for plain "paren" would hold
		/// atoms for two different strings.
		/// </summary>
		static public SymbolAtom AmpParenSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		/// <summary>
		/// A reference cast passes a null result through unchanged. If getSymbol returned null for
		/// "expr", this field would simply hold null, and the failure would only show up where the
		/// field is used.
		/// </summary>
		static public SymbolAtom ExprSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		/// <summary>
		/// Three near neighbours look up three different strings: "anything" here, "any" for
		/// AnySymbol and "&amp;any" for AmpAnySymbol. Swapping one for another still compiles,
		/// since all are SymbolAtom, but it passes a different atom.
		/// </summary>
		static public SymbolAtom AnythingSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
		static public SymbolAtom DeclarationSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration");
		static public SymbolAtom CodeBagSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-bag");
		/// <summary>
		/// Asterisks around the text become a Global prefix and are removed from the name, so
		/// "*current-sub-name*" gives GlobalCurrentSubNameSymbol. The asterisks remain in the
		/// string handed to getSymbol.
		/// </summary>
		static public SymbolAtom GlobalCurrentSubNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		static public SymbolAtom ResetLocalScopeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-local-scope");
		static public SymbolAtom AmpDimListSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
		static public SymbolAtom VbDeclarationSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-declaration");
		static public SymbolAtom VbModifierSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier");
		/// <summary>
		/// Long names keep every hyphenated piece: "ppinfo-check-uc-properties-maps" becomes six
		/// capitalized pieces, PpinfoCheckUcPropertiesMaps, plus Symbol. Pieces are neither
		/// expanded nor shortened, so the field name can be rebuilt from the string and the string
		/// from the name.
		/// </summary>
		static public SymbolAtom PpinfoCheckUcPropertiesMapsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-check-uc-properties-maps");
		static public SymbolAtom AmpPropertySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&property");
		static public SymbolAtom PropertyPartsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-parts");
		static public SymbolAtom LabelStatementsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-statements");
		static public SymbolAtom SubElementsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-elements");
		/// <summary>
		/// A trailing question mark becomes a final P, so "is-a-class-with-interface?" gives
		/// IsAClassWithInterfacePSymbol. A single-letter piece such as "a" is still capitalized,
		/// which is why the name shows IsA.
		/// </summary>
		static public SymbolAtom IsAClassWithInterfacePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
		static public SymbolAtom ModsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		static public SymbolAtom AmpEventDeclSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&event-decl");
		static public SymbolAtom GetIfNativeFunctionHasMapSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-if-native-function-has-map");
		static public SymbolAtom AmpDeclareSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&declare");
		static public SymbolAtom AmpSubDeclSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		static public SymbolAtom AmpArgListSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		static public SymbolAtom AmpNativeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&native");
		static public SymbolAtom AmpAnySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any");
		/// <summary>
		/// "byval?" and "&amp;byval" (AmpByvalSymbol) differ only in punctuation, and the rule maps
		/// them to distinct names, ByvalP and AmpByval. Choose by the exact text that is needed.
		/// </summary>
		static public SymbolAtom ByvalPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
		static public SymbolAtom TheTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
		/// <summary>
		/// The Global rule applies whatever the inner text is: "*generate-csharp*" gives
		/// GlobalGenerateCsharpSymbol. "csharp" is capitalized as a single piece because it has no
		/// hyphen inside.
		/// </summary>
		static public SymbolAtom GlobalGenerateCsharpSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		static public SymbolAtom AliasSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias");
		static public SymbolAtom LibNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
		static public SymbolAtom IsNativeStringArgExceptionPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native-string-arg-exception?");
		static public SymbolAtom IsVbStringTypePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-string-type?");
		static public SymbolAtom NewArgsDefinitionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-args-definition");
		/// <summary>
		/// Every initializer calls getSymbol with a literal and reads no other field of this class.
		/// Moving a line therefore changes only the order in which lookups happen, provided
		/// getSymbol gives the same atom for a name regardless of call order.
		/// </summary>
		static public SymbolAtom RegisterNativeTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-native-type");
		static public SymbolAtom IsUdtPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-udt?");
		static public SymbolAtom IsAEnumPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
		/// <summary>
		/// The four texts "&amp;vb-object-user-control", "&amp;vb-object-form", "&amp;vb-module"
		/// and "&amp;vb-class" produce four separate lookups. The Amp prefix and the Vb piece in
		/// each name come straight from its text.
		/// </summary>
		static public SymbolAtom AmpVbObjectUserControlSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-user-control");
		static public SymbolAtom AmpVbObjectFormSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-form");
		static public SymbolAtom AmpVbModuleSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-module");
		static public SymbolAtom AmpVbClassSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-class");
		/// <summary>
		/// DSymbol holds whatever getSymbol returns for the one-letter text "d"; a single letter is
		/// capitalized like any other piece.
		/// </summary>
		static public SymbolAtom DSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
		/// <summary>
		/// Whether AstSymbol and an atom for "ast" obtained elsewhere are the same object depends
		/// on getSymbol, not on this class. Comparing against these fields by reference is
		/// meaningful only if getSymbol returns one object per name.
		/// </summary>
		static public SymbolAtom AstSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast");
		static public SymbolAtom AmpDeftypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&deftype");
		static public SymbolAtom LettersSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("letters");
		static public SymbolAtom DefTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-type");
		static public SymbolAtom SkeletonEvalSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
		static public SymbolAtom AnySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any");
		/// <summary>
		/// Digits stay in place and do not start a new capitalized piece: "preprocess-2" gives
		/// Preprocess2Symbol, just as "arg1" gives Arg1Symbol and "vb6-ref" gives Vb6RefSymbol.
		/// </summary>
		static public SymbolAtom Preprocess2Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-2");
		static public SymbolAtom VbWebclassObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-webclass-object");
		/// <summary>
		/// The question-mark and asterisk rules combine here. "*is-migrating-a-webclass?*" loses
		/// its asterisks for the Global prefix, and its question mark becomes P, giving
		/// GlobalIsMigratingAWebclassPSymbol.
		/// </summary>
		static public SymbolAtom GlobalIsMigratingAWebclassPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		static public SymbolAtom VbFormObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-form-object");
		static public SymbolAtom VbUsercontrolObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-usercontrol-object");
		static public SymbolAtom GlobalIsMigratingUsercontrolPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
		static public SymbolAtom VbToActivexInFormSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-activex-in-form");
		static public SymbolAtom GlobalFormsWithActivexPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forms-with-activex?*");
		static public SymbolAtom PreprocessSetGlobalVarsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-set-global-vars");
		static public SymbolAtom VbLocalDeclarationSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-local-declaration");
		static public SymbolAtom PreprocessLoadLocalScopeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-load-local-scope");
		/// <summary>
		/// TSymbol is the atom returned for the one-letter text "t"; this class gives it no further
		/// meaning.
		/// </summary>
		static public SymbolAtom TSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		static public SymbolAtom ValSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		/// <summary>
		/// "eq?" and "equal?" are separate lookups, EqPSymbol here and EqualPSymbol further down.
		/// The short form is kept exactly as written in the string.
		/// </summary>
		static public SymbolAtom EqPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
		static public SymbolAtom ResSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		static public SymbolAtom ChangedPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changed?");
		static public SymbolAtom SchReplaceTempFunctionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-replace-temp-function");
		static public SymbolAtom OldStructSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-struct");
		static public SymbolAtom NewElementsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");
		static public SymbolAtom NewStructSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-struct");
		static public SymbolAtom EvalNewStructSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-new-struct");
		static public SymbolAtom PreprocessIdentifySharedFilesBridgeDataSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-identify-shared-files-bridge-data");
		static public SymbolAtom VbInconsistentIdFromSharedFilePreprocessSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-inconsistent-id-from-shared-file-preprocess");
		static public SymbolAtom PreprocessIdentifySharedFilesBridgeElementSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-identify-shared-files-bridge-element");
		/// <summary>
		/// One-piece text is capitalized only at its start, so "puthash" gives PuthashSymbol, not
		/// PutHash. The same holds for "gethash", "getproject", "logmessage" and
		/// "notifyfileprogress" below.
		/// </summary>
		static public SymbolAtom PuthashSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		static public SymbolAtom GetCompleteNameSafeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
		static public SymbolAtom NewValueSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
		static public SymbolAtom CurrentValuesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-values");
		static public SymbolAtom DeclSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		static public SymbolAtom IdNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		static public SymbolAtom EpairSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		static public SymbolAtom KeySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		static public SymbolAtom AddSharedFilesBridgeDataSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-shared-files-bridge-data");
		static public SymbolAtom GlobalSharedFilesBridgeDataSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-bridge-data*");
		static public SymbolAtom Arg1Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
		static public SymbolAtom Arg2Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
		static public SymbolAtom AmpDimNewSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-new");
		static public SymbolAtom ArraySizeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-size");
		static public SymbolAtom PreservePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preserve?");
		/// <summary>
		/// "dim1", "dim", "&amp;dim", "&amp;dim-new", "&amp;dim-array", "&amp;dim-list" and
		/// "dim-elems" are each looked up separately. Dim1Symbol is the one with the digit, and
		/// each spelling leads to its own atom.
		/// </summary>
		static public SymbolAtom Dim1Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim1");
		static public SymbolAtom GetIdInfoSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-id-info");
		static public SymbolAtom AmpArraySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		static public SymbolAtom ArrayNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
		static public SymbolAtom WithEventsPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-events?");
		static public SymbolAtom AmpWithEventsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-events");
		static public SymbolAtom TypePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");
		/// <summary>
		/// Many fields share the "segment" piece, such as SegmentFirst, SegmentRest, SegmentRef,
		/// SegmentLength, SegmentIncludesP, SegmentP, EmptySegmentP, AppendSegment and MapSegment.
		/// They differ only in the rest of the text, so pick the exact one whose string is wanted.
		/// </summary>
		static public SymbolAtom SegmentFirstSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		static public SymbolAtom AddToLocalScopeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-to-local-scope");
		static public SymbolAtom VarNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		static public SymbolAtom DeclareVarSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-var");
		static public SymbolAtom AddVarToLocalScopeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-var-to-local-scope");
		static public SymbolAtom UpdateArgumentsInfoSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-arguments-info");
		static public SymbolAtom ChangeDefaultValuesOptionalParamsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-default-values-optional-params");
		static public SymbolAtom NewArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-args");
		static public SymbolAtom SegReviewDeftypesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg-review-deftypes");
		static public SymbolAtom SegmentPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
		static public SymbolAtom CompleteNameWithProjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name-with-project");
		static public SymbolAtom CtrlArrayPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array?");
		static public SymbolAtom ImplementedArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-args");
		static public SymbolAtom IsMappedActivexPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapped-activex?");
		static public SymbolAtom ImplementedMethodRefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-method-ref");
		static public SymbolAtom ArgsCountSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-count");
		static public SymbolAtom PreprocessFixByrefArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-fix-byref-args");
		static public SymbolAtom IndexArgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-arg");
		static public SymbolAtom ArgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		static public SymbolAtom ImplementedArgumentsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-arguments");
		static public SymbolAtom ParamsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		static public SymbolAtom GetUpdatedByrefArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-updated-byref-args");
		static public SymbolAtom AmpWithSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with");
		static public SymbolAtom ObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		static public SymbolAtom RemoveWithSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-with");
		static public SymbolAtom GlobalInhibitSecondaryEffectsRecognitionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-secondary-effects-recognition*");
		static public SymbolAtom TempSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
		static public SymbolAtom CodeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		static public SymbolAtom RemoveWithStatementsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-with-statements");
		/// <summary>
		/// NSymbol is the atom for "n", not for "-"; the lone hyphen is spelled out instead, as
		/// MinusSymbol on the next line.
		/// </summary>
		static public SymbolAtom NSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		/// <summary>
		/// When the whole text is an operator character, the name uses a word for it, so "-"
		/// becomes MinusSymbol. Compare "^" (CaretSymbol) and "&gt;" (GreaterSymbol) further down.
		/// </summary>
		static public SymbolAtom MinusSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		static public SymbolAtom RepeatNSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("repeat-n");
		static public SymbolAtom AmpConstDeclSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&const-decl");
		static public SymbolAtom RenamesPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
		static public SymbolAtom AmpRenamesToSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
		/// <summary>
		/// SSymbol holds the atom for "s". S1Symbol, S2Symbol and S3Symbol hold those for "s1",
		/// "s2" and "s3", so these are four separate lookups.
		/// </summary>
		static public SymbolAtom SSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		static public SymbolAtom ValueSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		static public SymbolAtom ConstNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-name");
		static public SymbolAtom CompleteNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		static public SymbolAtom PreprocessDimSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-dim");
		static public SymbolAtom IsConstantReferencePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-constant-reference?");
		static public SymbolAtom Vb6RefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
		static public SymbolAtom RefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		static public SymbolAtom RConstantExpressionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constant-expression");
		static public SymbolAtom ForceTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		static public SymbolAtom InitValSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-val");
		static public SymbolAtom VbConstantExpressionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-constant-expression");
		/// <summary>
		/// A plus sign inside the text becomes the word Plus, so "ppinfo-constans+add-info" gives
		/// PpinfoConstansPlusAddInfoSymbol. The letters of each piece are copied as they are, so
		/// "constans" keeps its spelling in both the string and the name.
		/// </summary>
		static public SymbolAtom PpinfoConstansPlusAddInfoSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-constans+add-info");
		static public SymbolAtom FullConstantNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-constant-name");
		static public SymbolAtom ModifiersSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		static public SymbolAtom PreprocessConstantToReadonlySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess-constant-to-readonly");
		static public SymbolAtom AmpOptionalSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
		static public SymbolAtom StringPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		static public SymbolAtom GetLeftSideSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		static public SymbolAtom UserHintValueSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-hint-value");
		static public SymbolAtom IsInterfacePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-interface?");
		static public SymbolAtom ImplementedArgNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-arg-name");
		static public SymbolAtom DefaultValueSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		static public SymbolAtom AmpByvalSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
		static public SymbolAtom OptSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt");
		static public SymbolAtom AmpArgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		/// <summary>
		/// Hyphen placement shows in the name. "by-ref-arg" gives ByRefArgSymbol with a capital R,
		/// while "by-val-arg" gives ByValArgSymbol and "byval?" gave ByvalPSymbol.
		/// </summary>
		static public SymbolAtom ByRefArgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref-arg");
		static public SymbolAtom NewByRefArgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-by-ref-arg");
		static public SymbolAtom ArrayForActivexExePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-for-activex-exe?");
		static public SymbolAtom StructOrObjectForActivexExePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-or-object-for-activex-exe?");
		static public SymbolAtom ByValArgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-val-arg");
		static public SymbolAtom ChangeArgToByvalIfPossibleSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-arg-to-byval-if-possible");
		static public SymbolAtom AmpSetSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		/// <summary>
		/// An operator after an ampersand is spelled out too, so "&amp;=" gives AmpEqualsSymbol.
		/// </summary>
		static public SymbolAtom AmpEqualsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		static public SymbolAtom AmpDimArraySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-array");
		static public SymbolAtom S1Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		static public SymbolAtom S2Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		static public SymbolAtom S3Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		/// <summary>
		/// "&amp;redim" is one piece after the ampersand, so the name is AmpRedim with a lowercase
		/// d. The hyphenated "&amp;dim-new", by contrast, gives AmpDimNew.
		/// </summary>
		static public SymbolAtom AmpRedimSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&redim");
		static public SymbolAtom InitValueSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value");
		static public SymbolAtom DimSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim");
		static public SymbolAtom DimElemsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-elems");
		static public SymbolAtom AmpDimSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
		static public SymbolAtom AmpRaiseEventSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&raise-event");
		/// <summary>
		/// P2Symbol holds the atom for "p2", and P1Symbol for "p1" is declared later in the list.
		/// Fields are not kept in any sorted order, so search by the string rather than by
		/// position.
		/// </summary>
		static public SymbolAtom P2Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		/// <summary>
		/// The plus rule also applies in the middle of a name: "preprocess+is-var-ref?" gives
		/// PreprocessPlusIsVarRefPSymbol, which combines Plus with the trailing P.
		/// </summary>
		static public SymbolAtom PreprocessPlusIsVarRefPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess+is-var-ref?");
		static public SymbolAtom IsArgumentByvalPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-argument-byval?");
		static public SymbolAtom ParamSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		static public SymbolAtom PreprocessPlusIsFunctorAFuncPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess+is-functor-a-func?");
		static public SymbolAtom IsFromUserPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
		static public SymbolAtom IsNativePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native?");
		static public SymbolAtom AmpParamListSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		static public SymbolAtom AmpCallSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		static public SymbolAtom SchSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		static public SymbolAtom CaretSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		static public SymbolAtom ReportErrorToConsoleSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		static public SymbolAtom PpinfoByrefPlusAddInfoSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-byref+add-info");
		static public SymbolAtom SegmentRefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		static public SymbolAtom GetCompleteNameWithProjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-with-project");
		static public SymbolAtom DependencyArgNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dependency-arg-name");
		static public SymbolAtom AmpFunTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		static public SymbolAtom ReturnTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
		static public SymbolAtom GreaterSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		static public SymbolAtom DependencyRefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dependency-ref");
		static public SymbolAtom P1Symbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		static public SymbolAtom ArgNumberSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-number");
		static public SymbolAtom BodySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		static public SymbolAtom IsArrayPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-array?");
		static public SymbolAtom ConsiderMembersPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("consider-members?");
		static public SymbolAtom FullArgNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-arg-name");
		static public SymbolAtom ArgNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
		/// <summary>
		/// A doubled hyphen leaves no trace in the name:
		/// "is-byref-arg-modified--adding-dependencies?" becomes
		/// IsByrefArgModifiedAddingDependenciesPSymbol. Two texts differing only by that extra
		/// hyphen would map to the same field name and could not both be declared.
		/// </summary>
		static public SymbolAtom IsByrefArgModifiedAddingDependenciesPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-byref-arg-modified--adding-dependencies?");
		static public SymbolAtom IsAStructPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
		static public SymbolAtom GlobalActivexComponentsManagerSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
		static public SymbolAtom IsPrjFromCompServerPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prj-from-comp-server?");
		static public SymbolAtom AmpVariantSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		/// <summary>
		/// AmpObjectSymbol ("&amp;object") and ObjectSymbol ("object", declared earlier) are
		/// different lookups. Only the ampersand separates their strings, and only the Amp prefix
		/// separates their names.
		/// </summary>
		static public SymbolAtom AmpObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		static public SymbolAtom IsStructOrObjectForActivexExePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-struct-or-object-for-activex-exe?");
		static public SymbolAtom IsInterfaceImplementedByClassPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-interface-implemented-by-class?");
		static public SymbolAtom GetArgumentsInfoSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-arguments-info");
		static public SymbolAtom GlobalInterfacesManagerSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
		static public SymbolAtom GetFullInterfaceNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-full-interface-name");
		static public SymbolAtom IsVbNativePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-native?");
		static public SymbolAtom IsToActivexPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
		static public SymbolAtom GetEventArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-args");
		static public SymbolAtom BagSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		/// <summary>
		/// An arrow is spelled as the word To, so "complete-name-&gt;dot" gives
		/// CompleteNameToDotSymbol.
		/// </summary>
		static public SymbolAtom CompleteNameToDotSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
		static public SymbolAtom AmpDotSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		static public SymbolAtom ResultRefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-ref");
		static public SymbolAtom MethodNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		static public SymbolAtom EventDeclarationPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-declaration?");
		static public SymbolAtom IsComReferencePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-com-reference?");
		static public SymbolAtom GetEventdeclArgsInTypeInterfaceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-eventdecl-args-in-type-interface");
		static public SymbolAtom IsEventPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-event?");
		static public SymbolAtom VbUserTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		static public SymbolAtom SegmentRestSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
		static public SymbolAtom EmptySegmentPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		static public SymbolAtom GetTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		static public SymbolAtom DeclaringModuleRefSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaring-module-ref");
		static public SymbolAtom IsControlArrayPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-array?");
		static public SymbolAtom EventArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-args");
		static public SymbolAtom EventCharsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-chars");
		static public SymbolAtom EventNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
		static public SymbolAtom CompCharsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-chars");
		static public SymbolAtom StringSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		static public SymbolAtom CompNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
		static public SymbolAtom ArgsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		static public SymbolAtom SubNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
		static public SymbolAtom GetImplementedMethodRefIfAnySymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-implemented-method-ref-if-any");
		static public SymbolAtom GlobalIsMigratingAFormPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
		/// <summary>
		/// This field holds only the atom obtained for the text "*symbol-table*". The SymbolTable
		/// class that performs every lookup here is a separate type, reached through its full name.
		/// </summary>
		static public SymbolAtom GlobalSymbolTableSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		static public SymbolAtom GetCompleteNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		static public SymbolAtom IsTypeCompleteNameToActivexPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-complete-name-to-activex?");
		static public SymbolAtom VbTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
		/// <summary>
		/// Several texts are built around "type": "vb-type", "type", "&amp;type", "type?",
		/// "&amp;type-dot" and "&amp;fun-type". Their names differ only by prefix or suffix, so the
		/// P or Amp parts carry the distinction.
		/// </summary>
		static public SymbolAtom TypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		static public SymbolAtom AmpUsercontrolObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&usercontrol-object");
		static public SymbolAtom AmpRubyObjectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
		static public SymbolAtom AmpTypeDotSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		static public SymbolAtom AmpIdSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		static public SymbolAtom AmpTypeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		static public SymbolAtom AmpWebClassSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&web-class");
		static public SymbolAtom DeclsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
		static public SymbolAtom FinishBlockSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
		/// <summary>
		/// StackTraceSymbol ("stack-trace") and StacktraceSymbol ("stacktrace", further down)
		/// differ by one hyphen in the string and only by the case of one letter in C#. Both
		/// compile in the same places, so the wrong one is easy to pick. ExceptionMessageSymbol and
		/// ExceptionmessageSymbol form the same kind of pair.
		/// </summary>
		static public SymbolAtom StackTraceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
		static public SymbolAtom ExceptionMessageSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
		static public SymbolAtom AbsoluteFileNamesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("absolute-file-names");
		static public SymbolAtom AdvanceBlockSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-block");
		static public SymbolAtom RelativeFileNamesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relative-file-names");
		static public SymbolAtom SegmentLengthSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		static public SymbolAtom GlobalTranslateFilesTimeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translate-files-time*");
		static public SymbolAtom GlobalPreProcessFilesTimeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-process-files-time*");
		static public SymbolAtom GlobalAdvanceControlSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*advance-control*");
		static public SymbolAtom InitBlockSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-block");
		static public SymbolAtom ExecutePreprocessingSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("execute-preprocessing");
		static public SymbolAtom LoadMultilingualSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-multilingual");
		static public SymbolAtom PreprocessSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preprocess");
		static public SymbolAtom IdsPreprocessingMsgSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-preprocessing-msg");
		static public SymbolAtom RsUpdateStatusSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-status");
		static public SymbolAtom GlobalUserTypesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
		static public SymbolAtom GethashMultipleModuleSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-multiple-module");
		static public SymbolAtom GlobalCurrentClassDefinitionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-definition*");
		static public SymbolAtom NullPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		static public SymbolAtom GlobalFileNamesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*file-names*");
		static public SymbolAtom GethashSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		static public SymbolAtom NotifyfileprogressSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notifyfileprogress");
		static public SymbolAtom GlobalSharedFilesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files*");
		static public SymbolAtom SegmentIncludesPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		static public SymbolAtom GlobalProjectNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
		static public SymbolAtom PpinfoAddSharedFileNamespaceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-add-shared-file-namespace");
		static public SymbolAtom MakehashEqualSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
		static public SymbolAtom GlobalDeftypesTableSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deftypes-table*");
		static public SymbolAtom GlobalHasCurrentModuleDeftypesSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*has-current-module-deftypes*");
		static public SymbolAtom AbsoluteFileNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("absolute-file-name");
		static public SymbolAtom GetOriginalFilenameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-original-filename");
		static public SymbolAtom GlobalOriginalFileNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*original-file-name*");
		static public SymbolAtom RelativeFileNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relative-file-name");
		static public SymbolAtom FixCurrentFileNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-current-file-name");
		static public SymbolAtom GlobalCurrentFileNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-file-name*");
		/// <summary>
		/// The capital P in Process reflects the hyphen in "pre-process-file". Texts written as
		/// "preprocess..." give a lowercase p, as in PreprocessSymbol, so the name shows which
		/// spelling getSymbol receives.
		/// </summary>
		static public SymbolAtom PreProcessFileSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-file");
		static public SymbolAtom MakeFilePSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-file?");
		static public SymbolAtom StacktraceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
		static public SymbolAtom ExceptionmessageSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
		static public SymbolAtom LogmErrorPreprocessingSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-preprocessing");
		static public SymbolAtom DisplayLogSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-log");
		static public SymbolAtom VbLogLevelErrorSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
		static public SymbolAtom GlobalCurrentModuleNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		static public SymbolAtom LogmessageSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
		static public SymbolAtom CleanEnvironmentInterfaceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-environment-interface");
		static public SymbolAtom GetObjDesignPropsInfoInterfaceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-obj-design-props-info-interface");
		static public SymbolAtom GlobalObjDesignPropsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*obj-design-props*");
		static public SymbolAtom GetContainmentRelsInfoInterfaceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-containment-rels-info-interface");
		static public SymbolAtom ListSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		static public SymbolAtom AppendSegmentSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
		static public SymbolAtom GlobalContainmentRelsSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*containment-rels*");
		static public SymbolAtom GetprojectSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		/// <summary>
		/// "crsprojectinfo-getoption" splits only at its hyphen, giving CrsprojectinfoGetoption. No
		/// capital is inserted inside either piece.
		/// </summary>
		static public SymbolAtom CrsprojectinfoGetoptionSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
		static public SymbolAtom EqualPSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		static public SymbolAtom GlobalLocalTypingModeSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-typing-mode*");
		/// <summary>
		/// Here To comes from the literal piece "to", not from an arrow. ApplyStage1ToFileInterface
		/// and CompleteNameToDot arrive at To by different routes, so check the string, not the
		/// name.
		/// </summary>
		static public SymbolAtom ApplyStage1ToFileInterfaceSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-stage1-to-file-interface");
		static public SymbolAtom FileNameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
		static public SymbolAtom SetcurrentfilenameSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setcurrentfilename");
		/// <summary>
		/// "try-catch" is only text handed to getSymbol. This class does no exception handling of
		/// its own, so a failing lookup is not caught anywhere inside it.
		/// </summary>
		static public SymbolAtom TryCatchSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
		static public SymbolAtom AspSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
		static public SymbolAtom GlobalStage1PreEnvSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*stage1-pre-env*");
		static public SymbolAtom SetparentenvSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setparentenv");
		static public SymbolAtom SourceFileSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-file");
		static public SymbolAtom StringAppendSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		static public SymbolAtom TargetFileSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-file");
		static public SymbolAtom PreProcessEnvSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-env");
		static public SymbolAtom SegmentSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		static public SymbolAtom CallxoperatorSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		static public SymbolAtom OriginalStructureSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		static public SymbolAtom FunctorSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		static public SymbolAtom RestSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		static public SymbolAtom MapSegmentSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		static public SymbolAtom NewRestSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// XSymbol holds the atom that getSymbol returns for the one-letter text "x".
		/// </summary>
		static public SymbolAtom XSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		static public SymbolAtom EvalSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		static public SymbolAtom ResultSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		static public SymbolAtom EvalDepthFirstSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer. Once it completes, the type counts as initialized and
		/// every field above holds its lookup result. "*deff-identation*" is passed exactly as
		/// spelled, so the Global field name repeats that spelling.
		/// </summary>
		static public SymbolAtom GlobalDeffIdentationSymbol = (SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
