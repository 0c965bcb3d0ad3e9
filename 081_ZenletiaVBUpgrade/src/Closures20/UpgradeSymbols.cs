/*
 * Supplies named atoms for the upgrade rules: each public static field holds the SymbolAtom that
 * SymbolTable.getSymbol returns for one fixed name string. Code elsewhere reads these fields
 * instead of repeating the lookup, so a rule written against UpgradeSymbols.ForceType uses the
 * atom for the exact string "force-type" shown here. The fields share no state beyond the
 * runtime's symbol table. All of them are filled together by the type's static initializer, in the
 * order they are written. No field depends on another, so calls may start at any field. The using
 * System directive brings in SerializableAttribute.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Closures20
{
  /// <summary>
  /// Static fields are never part of serialized object state, so an instance of this class
  /// serializes with no data; the atoms are looked up again in whichever process loads the type.
  /// The class is not static, so the compiler supplies a public parameterless constructor, but
  /// nothing here needs an instance: every member is reached through the type name.
  /// </summary>
  [SerializableAttribute]
  public class UpgradeSymbols
  {
    /// <summary>
    /// There is no static constructor, so the runtime may run these initializers at any moment
    /// before the first static field is read, and it runs every one of them at that point, top to
    /// bottom. Touching only ImageCompleteName therefore still calls getSymbol once for each name
    /// in the class. If any call throws, the type initializer fails and every later access to any
    /// field of UpgradeSymbols raises TypeInitializationException.
    /// </summary>
    public static SymbolAtom ImageCompleteName = SymbolTable.getSymbol("image-complete-name");
    /// <summary>
    /// The fields are public and not readonly. Any assignment made elsewhere, such as
    /// UpgradeSymbols.Ret = someAtom, replaces the value that every later reader sees for the rest
    /// of the process, and the string "ret" no longer describes what the field holds.
    /// </summary>
    public static SymbolAtom Ret = SymbolTable.getSymbol("ret");
    public static SymbolAtom ForceTypeDynamic = SymbolTable.getSymbol("force-type-dynamic");
    public static SymbolAtom ForceDynamicToType = SymbolTable.getSymbol("force-dynamic-to-type");
    /// <summary>
    /// This string ends in '?' but the field name has no Is prefix or Predicate suffix, so field
    /// names are not a reliable index of which atoms carry a trailing question mark; search by the
    /// quoted string when matching a rule name.
    /// </summary>
    public static SymbolAtom CheckForTypesSimilarityCompleteName = SymbolTable.getSymbol("check-for-types-similarity-complete-name?");
    public static SymbolAtom Postfix = SymbolTable.getSymbol("postfix");
    public static SymbolAtom Prefix = SymbolTable.getSymbol("prefix");
    public static SymbolAtom ModulePrefix = SymbolTable.getSymbol("module-prefix");
    public static SymbolAtom SpecialFunctionToBuildCompleteNameUsingModuleName = SymbolTable.getSymbol("special-function-to-build-complete-name-using-module-name");
    /// <summary>
    /// The string "has-type?" differs from "is-type?" (IsType) and "is-type-of?" (IsTypeOf); each
    /// is a separate getSymbol lookup, and none stands in for another.
    /// </summary>
    public static SymbolAtom HasType = SymbolTable.getSymbol("has-type?");
    public static SymbolAtom IsTypeOf = SymbolTable.getSymbol("is-type-of?");
    public static SymbolAtom RString = SymbolTable.getSymbol("r-string");
    public static SymbolAtom ExpectedCompleteName = SymbolTable.getSymbol("expected-complete-name");
    public static SymbolAtom RefCompleteName = SymbolTable.getSymbol("ref-complete-name");
    public static SymbolAtom MatchesCompleteName = SymbolTable.getSymbol("matches-complete-name");
    /// <summary>
    /// "has-byref-parameters?" and HasParameterListByref's "has-parameter-list-byref?" are two
    /// distinct strings that look up two atoms; a rule written against one does not match the
    /// other.
    /// </summary>
    public static SymbolAtom HasByrefParameters = SymbolTable.getSymbol("has-byref-parameters?");
    public static SymbolAtom Args1 = SymbolTable.getSymbol("args1");
    public static SymbolAtom Args2 = SymbolTable.getSymbol("args2");
    /// <summary>
    /// Several byref-related strings share a prefix here: "vb6-byref-param",
    /// "vb6-assignable-param-byref", "vb6-back-assignable-param-byref" and
    /// "vb6-assignable-param-byref-tofixedlengthstring". The lookup takes the whole string, so a
    /// shared prefix gives no shared atom.
    /// </summary>
    public static SymbolAtom Vb6ByrefParam = SymbolTable.getSymbol("vb6-byref-param");
    public static SymbolAtom GetMultihashtableFromType = SymbolTable.getSymbol("get-multihashtable-from-type");
    public static SymbolAtom Arguments = SymbolTable.getSymbol("arguments");
    public static SymbolAtom Variable = SymbolTable.getSymbol("variable");
    public static SymbolAtom ForceToFunctionType = SymbolTable.getSymbol("force-to-function-type");
    /// <summary>
    /// A leading colon in the string is shown in most field names by the Keyword prefix. The colon
    /// is part of the name passed to getSymbol, so ":vb-optional-param" and a bare
    /// "vb-optional-param" would be different lookups.
    /// </summary>
    public static SymbolAtom KeywordVbOptionalParam = SymbolTable.getSymbol(":vb-optional-param");
    /// <summary>
    /// Operator-like names are stored as their literal characters. Here the string is the single
    /// character "&lt;"; GreaterThanSymbol holds "&gt;" and LessThanEqual holds "&lt;=", and all
    /// three are looked up separately.
    /// </summary>
    public static SymbolAtom LessThanSymbol = SymbolTable.getSymbol("<");
    public static SymbolAtom SetExpression = SymbolTable.getSymbol("set-expression");
    public static SymbolAtom SetToActivex = SymbolTable.getSymbol("set-to-activex");
    public static SymbolAtom Thearg = SymbolTable.getSymbol("thearg");
    public static SymbolAtom Default = SymbolTable.getSymbol("default");
    public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");
    public static SymbolAtom CompleteTypeName = SymbolTable.getSymbol("complete-type-name");
    public static SymbolAtom IsActivexException = SymbolTable.getSymbol("is-activex-exception?");
    /// <summary>
    /// "activex2?", "activex?" (Activex), "to-activex?" (ToActivex), "is-to-activex?" (IsToActivex)
    /// and "source-is-activex?" are five different strings. The digit 2 belongs to the string
    /// itself, not to the field's numbering.
    /// </summary>
    public static SymbolAtom Activex2 = SymbolTable.getSymbol("activex2?");
    public static SymbolAtom SourceIsActivex = SymbolTable.getSymbol("source-is-activex?");
    public static SymbolAtom Activex = SymbolTable.getSymbol("activex?");
    /// <summary>
    /// The asterisks in "*properties-table*" are part of the looked-up name, but the field name
    /// leaves them out. Where an unstarred string with the same stem also exists, the field for the
    /// starred one takes a Star suffix, as IncVarSizeStar and LocalScopeStar do.
    /// </summary>
    public static SymbolAtom PropertiesTable = SymbolTable.getSymbol("*properties-table*");
    public static SymbolAtom Id = SymbolTable.getSymbol("id");
    public static SymbolAtom IsProp = SymbolTable.getSymbol("is-prop?");
    public static SymbolAtom IsAFunctionWithParams = SymbolTable.getSymbol("is-a-function-with-params");
    /// <summary>
    /// "fill-arg-optionals-csharp" and FillArgOptionals' "fill-arg-optionals" are separate atoms.
    /// The suffix is part of the string, so matching one never matches the other.
    /// </summary>
    public static SymbolAtom FillArgOptionalsCsharp = SymbolTable.getSymbol("fill-arg-optionals-csharp");
    public static SymbolAtom FillArgOptionals = SymbolTable.getSymbol("fill-arg-optionals");
    /// <summary>
    /// The ampersand inside "force-arg-&amp;-fill-opts" is written as And in the field name. The
    /// string keeps the ampersand with a hyphen on each side, and that exact spelling is what the
    /// lookup receives.
    /// </summary>
    public static SymbolAtom ForceArgAndFillOpts = SymbolTable.getSymbol("force-arg-&-fill-opts");
    public static SymbolAtom TranslateArgs = SymbolTable.getSymbol("translate-args");
    public static SymbolAtom GetEventargsClassName = SymbolTable.getSymbol("get-eventargs-class-name");
    public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
    /// <summary>
    /// "*is-migrating-user-control?*" has a hyphen between user and control. IsMigratingUsercontrol
    /// holds "*is-migrating-usercontrol?*" without it. The two lookups use different strings, so
    /// pick the field whose string matches the name the rules use.
    /// </summary>
    public static SymbolAtom IsMigratingUserControl = SymbolTable.getSymbol("*is-migrating-user-control?*");
    public static SymbolAtom ForceActivexArgTypes = SymbolTable.getSymbol("force-activex-arg-types");
    /// <summary>
    /// "eventname" has no hyphen. EventName holds "event-name" and TheEventName holds
    /// "the-event-name"; all three are distinct atoms even though the field names differ only in
    /// case or a prefix.
    /// </summary>
    public static SymbolAtom Eventname = SymbolTable.getSymbol("eventname");
    /// <summary>
    /// "compname" has no hyphen, while CompName holds "comp-name". The field names differ only in
    /// the case of one letter, so read the string before choosing between them.
    /// </summary>
    public static SymbolAtom Compname = SymbolTable.getSymbol("compname");
    /// <summary>
    /// "isusercontroleventcall?" runs its words together, unlike IsUcEventCall's
    /// "is-uc-event-call?" and InternalUsercontrolEventCall's "internal-usercontrol-event-call";
    /// each is a separate name.
    /// </summary>
    public static SymbolAtom IsUsercontrolEventCall = SymbolTable.getSymbol("isusercontroleventcall?");
    public static SymbolAtom IntrinsicEvent = SymbolTable.getSymbol("intrinsic-event");
    /// <summary>
    /// See IsMigratingUserControl: the strings differ only by the hyphen inside user-control, and
    /// the field names differ only by the case of one letter.
    /// </summary>
    public static SymbolAtom IsMigratingUsercontrol = SymbolTable.getSymbol("*is-migrating-usercontrol?*");
    /// <summary>
    /// The Predicate suffix is used where a field name needs to show the trailing '?'.
    /// StatementPredicate ("statement?") sits beside Statement ("statement"), and
    /// CheckForcedToComInteropPredicate beside CheckForcedToComInterop, so the suffix keeps each
    /// pair of fields apart.
    /// </summary>
    public static SymbolAtom RaiseEventPredicate = SymbolTable.getSymbol("raise-event?");
    public static SymbolAtom InternalUsercontrolEventCall = SymbolTable.getSymbol("internal-usercontrol-event-call");
    public static SymbolAtom ExternalUsercontrolEventCall = SymbolTable.getSymbol("external-usercontrol-event-call");
    public static SymbolAtom GetFullInterfaceName = SymbolTable.getSymbol("get-full-interface-name");
    public static SymbolAtom IsTypeCompleteNameToActivex = SymbolTable.getSymbol("is-type-complete-name-to-activex?");
    /// <summary>
    /// "get-right-side" is distinct from RightSide's "right-side". The same split holds on the
    /// other side: GetLeftSide holds "get-left-side" and LeftSide holds "left-side".
    /// </summary>
    public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
    public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
    public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
    public static SymbolAtom StrComName = SymbolTable.getSymbol("str-com-name");
    public static SymbolAtom ComName = SymbolTable.getSymbol("com-name");
    /// <summary>
    /// "return-type" is hyphenated. Returntype, declared further down, holds "returntype" without
    /// the hyphen, and the two fields differ only in the case of one letter.
    /// </summary>
    public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
    public static SymbolAtom IsInterfaceImplementedByClass = SymbolTable.getSymbol("is-interface-implemented-by-class?");
    public static SymbolAtom InterfacesManager = SymbolTable.getSymbol("*interfaces-manager*");
    public static SymbolAtom ImplementsAClass = SymbolTable.getSymbol("implements-a-class?");
    public static SymbolAtom InterfaceArgs = SymbolTable.getSymbol("interface-args");
    public static SymbolAtom InterfaceReturnType = SymbolTable.getSymbol("interface-return-type");
    public static SymbolAtom Class = SymbolTable.getSymbol("class");
    public static SymbolAtom Interface = SymbolTable.getSymbol("interface");
    public static SymbolAtom Method = SymbolTable.getSymbol("method");
    public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
    public static SymbolAtom ForceArgTypes = SymbolTable.getSymbol("force-arg-types");
    public static SymbolAtom Getarraydimensions = SymbolTable.getSymbol("getarraydimensions");
    public static SymbolAtom Dimensions = SymbolTable.getSymbol("dimensions");
    /// <summary>
    /// "ref-name", "ref-type", "ref-complete-name" and "ref-expression" are separate strings with a
    /// common prefix, and so are separate atoms.
    /// </summary>
    public static SymbolAtom RefName = SymbolTable.getSymbol("ref-name");
    public static SymbolAtom FixArgDeclArrays = SymbolTable.getSymbol("fix-arg-decl-arrays");
    public static SymbolAtom ChangeParamsToByval = SymbolTable.getSymbol("change-params-to-byval");
    public static SymbolAtom DefValueOpt = SymbolTable.getSymbol("def-value-opt");
    public static SymbolAtom OptionalOpt = SymbolTable.getSymbol("optional-opt");
    public static SymbolAtom ChangeParamToByval = SymbolTable.getSymbol("change-param-to-byval");
    public static SymbolAtom IsWithoutMap = SymbolTable.getSymbol("is-without-map?");
    public static SymbolAtom IsFromActivexManagedTlb = SymbolTable.getSymbol("is-from-activex-managed-tlb?");
    public static SymbolAtom EventIsFromUser = SymbolTable.getSymbol("event-is-from-user?");
    /// <summary>
    /// See HasByrefParameters: this string reorders the same words and is a different name.
    /// </summary>
    public static SymbolAtom HasParameterListByref = SymbolTable.getSymbol("has-parameter-list-byref?");
    public static SymbolAtom AppendSegment = SymbolTable.getSymbol("append-segment");
    public static SymbolAtom ArgDef = SymbolTable.getSymbol("arg-def");
    public static SymbolAtom NewParams = SymbolTable.getSymbol("new-params");
    /// <summary>
    /// Holds the atom for "&gt;". The name TypeDefinitionOpen, further down, holds
    /// "&gt;&gt;type-definition", which starts with two of these characters but is an unrelated
    /// lookup.
    /// </summary>
    public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol(">");
    /// <summary>
    /// "segment-nth-first" and "segment-nth-rest" are separate from SegmentFirst's "segment-first"
    /// and SegmentRest's "segment-rest". The nth-prefixed pair are their own names.
    /// </summary>
    public static SymbolAtom SegmentNthFirst = SymbolTable.getSymbol("segment-nth-first");
    public static SymbolAtom SegmentNthRest = SymbolTable.getSymbol("segment-nth-rest");
    public static SymbolAtom ExtraParams = SymbolTable.getSymbol("extra-params");
    public static SymbolAtom RelocateArguments = SymbolTable.getSymbol("relocate-arguments");
    public static SymbolAtom RelocatedParams = SymbolTable.getSymbol("relocated-params");
    /// <summary>
    /// "is-control-array?" is hyphenated between control and array. IsControlarray holds
    /// "is-controlarray?" without that hyphen, so code must use whichever string its rules expect.
    /// </summary>
    public static SymbolAtom IsControlArray = SymbolTable.getSymbol("is-control-array?");
    public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
    public static SymbolAtom GetArgumentsInfo = SymbolTable.getSymbol("get-arguments-info");
    public static SymbolAtom ArgsDefinition = SymbolTable.getSymbol("args-definition");
    public static SymbolAtom ResultingParams = SymbolTable.getSymbol("resulting-params");
    public static SymbolAtom FunRef = SymbolTable.getSymbol("fun-ref");
    public static SymbolAtom ApplyFixByRef = SymbolTable.getSymbol("apply-fix-by-ref");
    public static SymbolAtom Module = SymbolTable.getSymbol("module");
    public static SymbolAtom Args = SymbolTable.getSymbol("args");
    /// <summary>
    /// Holds "returntype", not "return-type"; see ReturnType.
    /// </summary>
    public static SymbolAtom Returntype = SymbolTable.getSymbol("returntype");
    public static SymbolAtom UserGlobals = SymbolTable.getSymbol("*user-globals*");
    public static SymbolAtom RecursiveFunctionName = SymbolTable.getSymbol("recursive-function-name");
    public static SymbolAtom GetGloballyAccessibleIdInfo = SymbolTable.getSymbol("get-globally-accessible-id-info");
    /// <summary>
    /// "res" begins a family of distinct strings: "res-exp" (ResExp), "resexp" (Resexp), "res-expr"
    /// (ResExpr), "res-type", "res-value" and "-&gt;res" (ToRes). Field names such as ResExp and
    /// Resexp differ only in case.
    /// </summary>
    public static SymbolAtom Res = SymbolTable.getSymbol("res");
    public static SymbolAtom GetArgumentsInfoForRecursiveFunctions = SymbolTable.getSymbol("get-arguments-info-for-recursive-functions");
    public static SymbolAtom GetIsInparam = SymbolTable.getSymbol("get-is-inparam");
    /// <summary>
    /// Short names such as "s0", "s1", "s2", "i1", "i2", "t1", "t2" and "r1", "r2" are each looked
    /// up as written; the trailing digit is part of the string.
    /// </summary>
    public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
    public static SymbolAtom GetIsPtrparam = SymbolTable.getSymbol("get-is-ptrparam");
    public static SymbolAtom ArgDecl = SymbolTable.getSymbol("arg-decl");
    public static SymbolAtom DefaultValue = SymbolTable.getSymbol("default-value");
    public static SymbolAtom ArgDefinition = SymbolTable.getSymbol("arg-definition");
    public static SymbolAtom GetIsOutparam = SymbolTable.getSymbol("get-is-outparam");
    public static SymbolAtom FixByrefParameter = SymbolTable.getSymbol("fix-byref-parameter");
    public static SymbolAtom Items = SymbolTable.getSymbol("items");
    public static SymbolAtom StackTrace = SymbolTable.getSymbol("stack-trace");
    public static SymbolAtom ExceptionMessage = SymbolTable.getSymbol("exception-message");
    public static SymbolAtom TryCatch = SymbolTable.getSymbol("try-catch");
    public static SymbolAtom ClearByrefParams = SymbolTable.getSymbol("clear-byref-params");
    public static SymbolAtom RefType = SymbolTable.getSymbol("ref-type");
    public static SymbolAtom ExpectedType = SymbolTable.getSymbol("expected-type");
    public static SymbolAtom Vb6AssignableParamByrefTofixedlengthstring = SymbolTable.getSymbol("vb6-assignable-param-byref-tofixedlengthstring");
    public static SymbolAtom VbComplexType = SymbolTable.getSymbol("vb-complex-type");
    /// <summary>
    /// Holds the starred "*factorize-native-declarations*"; as with other starred strings, the
    /// asterisks are kept in the lookup but not in the field name.
    /// </summary>
    public static SymbolAtom FactorizeNativeDeclarations = SymbolTable.getSymbol("*factorize-native-declarations*");
    public static SymbolAtom ExpandedRef = SymbolTable.getSymbol("expanded-ref");
    public static SymbolAtom Vb6AssignableParamByref = SymbolTable.getSymbol("vb6-assignable-param-byref");
    /// <summary>
    /// See RaiseEventPredicate for why this field carries the Predicate suffix rather than an Is
    /// prefix.
    /// </summary>
    public static SymbolAtom StatementPredicate = SymbolTable.getSymbol("statement?");
    public static SymbolAtom IsOutParam = SymbolTable.getSymbol("is-out-param?");
    /// <summary>
    /// "&amp;valinarray" and KeywordValinarray's ":valinarray" share a stem but not a first
    /// character, so they are two atoms. The Amp prefix records the ampersand in the same way
    /// Keyword records the colon.
    /// </summary>
    public static SymbolAtom AmpValinarray = SymbolTable.getSymbol("&valinarray");
    /// <summary>
    /// "&amp;dot-with" pairs with KeywordDotWith's ":dot-with", and neither matches AmpDot's
    /// "&amp;dot" or KeywordDot's ":dot"; each lookup takes the full string.
    /// </summary>
    public static SymbolAtom AmpDotWith = SymbolTable.getSymbol("&dot-with");
    public static SymbolAtom ToActivex = SymbolTable.getSymbol("to-activex?");
    public static SymbolAtom MakeParamByref = SymbolTable.getSymbol("make-param-byref");
    /// <summary>
    /// "vb6-fixedlengthstring-struct-property" is one name. VbFixlenStringType, further down, holds
    /// "vb-fixlen-string-type", which uses a different abbreviation and is a separate atom.
    /// </summary>
    public static SymbolAtom Vb6FixedlengthstringStructProperty = SymbolTable.getSymbol("vb6-fixedlengthstring-struct-property");
    public static SymbolAtom Vb6BackAssignableParamByref = SymbolTable.getSymbol("vb6-back-assignable-param-byref");
    public static SymbolAtom KeywordDotWith = SymbolTable.getSymbol(":dot-with");
    public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
    public static SymbolAtom RemoveScope = SymbolTable.getSymbol("remove-scope");
    public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
    public static SymbolAtom ApplyRules = SymbolTable.getSymbol("apply-rules");
    public static SymbolAtom OriginalTypeOpt = SymbolTable.getSymbol("original-type-opt");
    /// <summary>
    /// The string is a colon followed by an equals sign. KeywordEqualEqual holds ":==", which
    /// begins with these same two characters, but the lookups are exact and give separate atoms.
    /// </summary>
    public static SymbolAtom KeywordAssign = SymbolTable.getSymbol(":=");
    public static SymbolAtom PostStatement = SymbolTable.getSymbol("post-statement");
    public static SymbolAtom ScopeInfoManager = SymbolTable.getSymbol("*scope-info-manager*");
    public static SymbolAtom AddScope = SymbolTable.getSymbol("add-scope");
    public static SymbolAtom RemoveRefOrOutMark = SymbolTable.getSymbol("remove-ref-or-out-mark");
    public static SymbolAtom MigratedRef = SymbolTable.getSymbol("migrated-ref");
    /// <summary>
    /// ":ptr" is the colon form. MakeParamPointer ("make-param-pointer") and GetIsPtrparam
    /// ("get-is-ptrparam") are separate names that contain related words.
    /// </summary>
    public static SymbolAtom KeywordPtr = SymbolTable.getSymbol(":ptr");
    public static SymbolAtom GenerateBackAssignment = SymbolTable.getSymbol("generate-back-assignment");
    public static SymbolAtom SetIsOutParam = SymbolTable.getSymbol("set-is-out-param");
    public static SymbolAtom AddPreStatsToBottom = SymbolTable.getSymbol("add-pre-stats-to-bottom");
    /// <summary>
    /// A long string is still a single name. Shortening or rewording it here changes which atom the
    /// field holds for every reader.
    /// </summary>
    public static SymbolAtom VbInconsistentExpressionFromSharedFile = SymbolTable.getSymbol("vb-inconsistent-expression-from-shared-file");
    public static SymbolAtom SetDoNotApplyAlias = SymbolTable.getSymbol("set-do-not-apply-alias");
    public static SymbolAtom MigratedParam = SymbolTable.getSymbol("migrated-param");
    public static SymbolAtom ParamType = SymbolTable.getSymbol("param-type");
    public static SymbolAtom MakeParamPointer = SymbolTable.getSymbol("make-param-pointer");
    public static SymbolAtom NormalizeType = SymbolTable.getSymbol("normalize-type");
    public static SymbolAtom Idx2 = SymbolTable.getSymbol("idx2");
    public static SymbolAtom Idx1 = SymbolTable.getSymbol("idx1");
    public static SymbolAtom VbToStringType = SymbolTable.getSymbol("vb-to-string-type");
    public static SymbolAtom I2 = SymbolTable.getSymbol("i2");
    public static SymbolAtom I1 = SymbolTable.getSymbol("i1");
    /// <summary>
    /// "equal-type2?" and EqualType's "equal-type?" differ only by the digit, and EqualTypes holds
    /// "equal-types?"; these are three separate atoms.
    /// </summary>
    public static SymbolAtom EqualType2 = SymbolTable.getSymbol("equal-type2?");
    public static SymbolAtom FirstType = SymbolTable.getSymbol("first-type");
    public static SymbolAtom EqualType = SymbolTable.getSymbol("equal-type?");
    public static SymbolAtom TypesRest = SymbolTable.getSymbol("types-rest");
    public static SymbolAtom SecondType = SymbolTable.getSymbol("second-type");
    public static SymbolAtom UniqueType = SymbolTable.getSymbol("unique-type");
    public static SymbolAtom ExpressionInherits = SymbolTable.getSymbol("expression-inherits?");
    public static SymbolAtom ChildType = SymbolTable.getSymbol("child-type");
    public static SymbolAtom FullName = SymbolTable.getSymbol("full-name");
    public static SymbolAtom PotentialParentFullName = SymbolTable.getSymbol("potential-parent-full-name");
    public static SymbolAtom ParentType = SymbolTable.getSymbol("parent-type");
    public static SymbolAtom PotentialChildFullName = SymbolTable.getSymbol("potential-child-full-name");
    /// <summary>
    /// "type-inherits-complete-name?" differs from TypeInherits' "type-inherits?" and TypeExtends'
    /// "type-extends?", so each test name maps to its own field.
    /// </summary>
    public static SymbolAtom TypeInheritsCompleteName = SymbolTable.getSymbol("type-inherits-complete-name?");
    public static SymbolAtom ArgsNum = SymbolTable.getSymbol("args-num");
    public static SymbolAtom DoYouHaveThisEvent = SymbolTable.getSymbol("do-you-have-this-event?");
    public static SymbolAtom IsUcEventCall = SymbolTable.getSymbol("is-uc-event-call?");
    public static SymbolAtom Event = SymbolTable.getSymbol("event");
    public static SymbolAtom GetEventName = SymbolTable.getSymbol("get-event-name");
    /// <summary>
    /// Starred names such as "*current-control-array-index*", "*current-expression*",
    /// "*current-statement*" and "*current-sub-name*" keep their asterisks in the lookup; the field
    /// names drop them.
    /// </summary>
    public static SymbolAtom CurrentControlArrayIndex = SymbolTable.getSymbol("*current-control-array-index*");
    public static SymbolAtom Item = SymbolTable.getSymbol("item");
    public static SymbolAtom AddIndexToComponentIfNeeded = SymbolTable.getSymbol("add-index-to-component-if-needed");
    public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
    public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
    public static SymbolAtom GetComponentId = SymbolTable.getSymbol("get-component-id");
    public static SymbolAtom GetComponentIdStr = SymbolTable.getSymbol("get-component-id-str");
    public static SymbolAtom GetUcId = SymbolTable.getSymbol("get-uc-id");
    public static SymbolAtom IsAUsercontrol = SymbolTable.getSymbol("is-a-usercontrol?");
    public static SymbolAtom IsUsercontrolComponent = SymbolTable.getSymbol("is-usercontrol-component?");
    public static SymbolAtom ResType = SymbolTable.getSymbol("res-type");
    public static SymbolAtom Vb6Type = SymbolTable.getSymbol("vb6-type");
    public static SymbolAtom Vb6CompleteName = SymbolTable.getSymbol("vb6-complete-name");
    public static SymbolAtom TryForceType = SymbolTable.getSymbol("try-force-type");
    public static SymbolAtom ForceToIntegerOrString = SymbolTable.getSymbol("force-to-integer-or-string");
    public static SymbolAtom ForceCondTypes = SymbolTable.getSymbol("force-cond-types");
    public static SymbolAtom ForceCondType = SymbolTable.getSymbol("force-cond-type");
    public static SymbolAtom Expressions = SymbolTable.getSymbol("expressions");
    public static SymbolAtom AExpression = SymbolTable.getSymbol("a-expression");
    public static SymbolAtom ForceTypes = SymbolTable.getSymbol("force-types");
    /// <summary>
    /// The plus sign inside "sw-feature+default-property" is part of the string but is left out of
    /// the field name, so searching the code for the field name will not find the spelled-out
    /// string.
    /// </summary>
    public static SymbolAtom SwFeatureDefaultProperty = SymbolTable.getSymbol("sw-feature+default-property");
    public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
    public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
    /// <summary>
    /// As with SwFeatureDefaultProperty, the "+" after "sc" is in the string only. ScFunCall holds
    /// "sc+fun-call" and ScClassRefStr holds "sc+class-ref-str".
    /// </summary>
    public static SymbolAtom ScFunCallGenericId = SymbolTable.getSymbol("sc+fun-call-generic-id");
    public static SymbolAtom ResExp = SymbolTable.getSymbol("res-exp");
    public static SymbolAtom ShowEwi = SymbolTable.getSymbol("show-ewi?");
    public static SymbolAtom PrettyPrintDefaultPropParam = SymbolTable.getSymbol("pretty-print-default-prop-param");
    public static SymbolAtom LogmForcedToScalar = SymbolTable.getSymbol("logm-forced-to-scalar");
    public static SymbolAtom PrintDefaultPropertyEwiNew = SymbolTable.getSymbol("print-default-property-ewi-new");
    /// <summary>
    /// ":variant" is the colon form. AmpVariant holds "&amp;variant", and the two never stand in
    /// for each other.
    /// </summary>
    public static SymbolAtom KeywordVariant = SymbolTable.getSymbol(":variant");
    public static SymbolAtom ConversionFunction = SymbolTable.getSymbol("conversion-function");
    public static SymbolAtom PartiallyExpandedExp = SymbolTable.getSymbol("partially-expanded-exp");
    public static SymbolAtom TargetPrimitiveType = SymbolTable.getSymbol("target-primitive-type");
    public static SymbolAtom ApplyTypeConversionFunctionRescue = SymbolTable.getSymbol("apply-type-conversion-function-rescue");
    public static SymbolAtom RemoveCast = SymbolTable.getSymbol("remove-cast");
    /// <summary>
    /// The Keyword type names run through this block. Many type stems have separate colon,
    /// ampersand and percent forms. For double, KeywordDouble gives ":double", AmpDouble gives
    /// "&amp;double" and PercentDouble gives "%double", so three lookups and three fields.
    /// </summary>
    public static SymbolAtom KeywordUshort = SymbolTable.getSymbol(":ushort");
    public static SymbolAtom KeywordObject = SymbolTable.getSymbol(":object");
    public static SymbolAtom GetTypeFromConversionFunctionName = SymbolTable.getSymbol("get-type-from-conversion-function-name");
    public static SymbolAtom KeywordChar = SymbolTable.getSymbol(":char");
    public static SymbolAtom KeywordDecimal = SymbolTable.getSymbol(":decimal");
    public static SymbolAtom KeywordString = SymbolTable.getSymbol(":string");
    public static SymbolAtom KeywordDate = SymbolTable.getSymbol(":date");
    /// <summary>
    /// ":double-value" and AmpDoubleValue's "&amp;double-value" are two names. Both differ from
    /// ":double", because the "-value" suffix is part of the string.
    /// </summary>
    public static SymbolAtom KeywordDoubleValue = SymbolTable.getSymbol(":double-value");
    public static SymbolAtom AmpDoubleValue = SymbolTable.getSymbol("&double-value");
    public static SymbolAtom KeywordDouble = SymbolTable.getSymbol(":double");
    public static SymbolAtom KeywordSingle = SymbolTable.getSymbol(":single");
    public static SymbolAtom KeywordCurrency = SymbolTable.getSymbol(":currency");
    /// <summary>
    /// The unsigned names come in separate ampersand and colon forms: ":ulong" and "&amp;ulong"
    /// here, ":uinteger" and "&amp;uinteger", ":uint32" and "&amp;uint32". Each of the six is a
    /// separate lookup.
    /// </summary>
    public static SymbolAtom KeywordUlong = SymbolTable.getSymbol(":ulong");
    public static SymbolAtom AmpUlong = SymbolTable.getSymbol("&ulong");
    public static SymbolAtom KeywordUinteger = SymbolTable.getSymbol(":uinteger");
    public static SymbolAtom AmpUinteger = SymbolTable.getSymbol("&uinteger");
    public static SymbolAtom KeywordUint32 = SymbolTable.getSymbol(":uint32");
    /// <summary>
    /// "inc-var-size" has no asterisks. IncVarSizeStar holds "*inc-var-size*", and the Star suffix
    /// in that field name is what keeps the two fields apart.
    /// </summary>
    public static SymbolAtom IncVarSize = SymbolTable.getSymbol("inc-var-size");
    public static SymbolAtom KeywordBoolean = SymbolTable.getSymbol(":boolean");
    public static SymbolAtom KeywordByte = SymbolTable.getSymbol(":byte");
    public static SymbolAtom GetConversionFunctionName = SymbolTable.getSymbol("get-conversion-function-name");
    public static SymbolAtom AmpSet = SymbolTable.getSymbol("&set");
    public static SymbolAtom Reference = SymbolTable.getSymbol("reference");
    /// <summary>
    /// The "-&gt;" inside the string is written as To in the field name, as in ToRes ("-&gt;res"),
    /// StringToNumber ("string-&gt;number") and ExpToRes ("exp-&gt;res").
    /// </summary>
    public static SymbolAtom IsOleFontToStdoleFont = SymbolTable.getSymbol("is-ole-font->stdole-font?");
    public static SymbolAtom KeywordBitOr = SymbolTable.getSymbol(":bit-or");
    public static SymbolAtom NewFontFontpropertiesParam3 = SymbolTable.getSymbol("new-font-fontproperties-param3");
    public static SymbolAtom NewFontFontsizeParam2 = SymbolTable.getSymbol("new-font-fontsize-param2");
    public static SymbolAtom KeywordParam = SymbolTable.getSymbol(":param");
    public static SymbolAtom KeywordNew = SymbolTable.getSymbol(":new");
    public static SymbolAtom NewFontFontfamilyParam1 = SymbolTable.getSymbol("new-font-fontfamily-param1");
    /// <summary>
    /// ":def-list" and KeywordDef's ":def" are distinct. The shorter string is a prefix of the
    /// longer one, but the lookups are exact.
    /// </summary>
    public static SymbolAtom KeywordDefList = SymbolTable.getSymbol(":def-list");
    public static SymbolAtom TempParamName = SymbolTable.getSymbol("temp-param-name");
    public static SymbolAtom AddComProjectReference = SymbolTable.getSymbol("add-com-project-reference");
    /// <summary>
    /// The stdole group is made up of six starred strings, and each is looked up on its own.
    /// Together with AddComProjectReference, they are separate fields with no ordering between them
    /// beyond declaration order.
    /// </summary>
    public static SymbolAtom StdoleRefTool = SymbolTable.getSymbol("*stdole-ref-tool*");
    public static SymbolAtom StdoleRefVersionMinor = SymbolTable.getSymbol("*stdole-ref-version-minor*");
    public static SymbolAtom StdoleRefVersionMajor = SymbolTable.getSymbol("*stdole-ref-version-major*");
    public static SymbolAtom StdoleRefLcid = SymbolTable.getSymbol("*stdole-ref-lcid*");
    public static SymbolAtom StdoleRefGuid = SymbolTable.getSymbol("*stdole-ref-guid*");
    public static SymbolAtom StdoleRefName = SymbolTable.getSymbol("*stdole-ref-name*");
    public static SymbolAtom IsOleFont = SymbolTable.getSymbol("is-ole-font?");
    /// <summary>
    /// "is-ref-param?" and SetIsRefParam's "set-is-ref-param" are separate atoms. The same split
    /// holds for IsOutParam ("is-out-param?") and SetIsOutParam ("set-is-out-param").
    /// </summary>
    public static SymbolAtom IsRefParam = SymbolTable.getSymbol("is-ref-param?");
    public static SymbolAtom MakeDotnetParamByref = SymbolTable.getSymbol("make-dotnet-param-byref");
    public static SymbolAtom SetIsRefParam = SymbolTable.getSymbol("set-is-ref-param");
    public static SymbolAtom ResValue = SymbolTable.getSymbol("res-value");
    public static SymbolAtom ArgType = SymbolTable.getSymbol("arg-type");
    public static SymbolAtom ForceTypeVerifyingByref = SymbolTable.getSymbol("force-type-verifying-byref");
    public static SymbolAtom ArgDecls = SymbolTable.getSymbol("arg-decls");
    public static SymbolAtom Operands = SymbolTable.getSymbol("operands");
    /// <summary>
    /// The four arithmetic names "&amp;*", "&amp;-", "&amp;+" and "&amp;/" are separate atoms. They
    /// differ from the bare Star ("*") and Minus ("-"), and from KeywordPlus (":+").
    /// </summary>
    public static SymbolAtom AmpStar = SymbolTable.getSymbol("&*");
    public static SymbolAtom AmpMinus = SymbolTable.getSymbol("&-");
    public static SymbolAtom AmpPlus = SymbolTable.getSymbol("&+");
    public static SymbolAtom AmpSlash = SymbolTable.getSymbol("&/");
    /// <summary>
    /// Holds the starred "*current-expression*". CurrentStatement holds "*current-statement*", a
    /// separate starred name.
    /// </summary>
    public static SymbolAtom CurrentExpression = SymbolTable.getSymbol("*current-expression*");
    public static SymbolAtom Operation = SymbolTable.getSymbol("operation");
    public static SymbolAtom SetTargetType = SymbolTable.getSymbol("set-target-type");
    public static SymbolAtom VbConstantsToInteger = SymbolTable.getSymbol("vb-constants-to-integer");
    public static SymbolAtom GlobalSecureGetOriginalTypeFromType = SymbolTable.getSymbol("global-secure-get-original-type-from-type");
    public static SymbolAtom AVbType = SymbolTable.getSymbol("a-vb-type");
    public static SymbolAtom GetReducedType = SymbolTable.getSymbol("get-reduced-type");
    public static SymbolAtom AmpExplicitCoerce = SymbolTable.getSymbol("&explicit-coerce");
    public static SymbolAtom VbType = SymbolTable.getSymbol("vb-type");
    public static SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol("report-error-to-console");
    public static SymbolAtom VbNumericToColorExpression = SymbolTable.getSymbol("vb-numeric-to-color-expression");
    public static SymbolAtom AstRescueToString = SymbolTable.getSymbol("ast-rescue->string");
    public static SymbolAtom RNamesReference = SymbolTable.getSymbol("r-names-reference");
    public static SymbolAtom TheEventName = SymbolTable.getSymbol("the-event-name");
    public static SymbolAtom CompName = SymbolTable.getSymbol("comp-name");
    public static SymbolAtom Rgbfunc = SymbolTable.getSymbol("rgbfunc");
    public static SymbolAtom Rgb = SymbolTable.getSymbol("rgb");
    public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
    public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
    public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
    public static SymbolAtom QbcolorFunctor = SymbolTable.getSymbol("qbcolor-functor");
    public static SymbolAtom Func = SymbolTable.getSymbol("func");
    public static SymbolAtom AmpCoerce = SymbolTable.getSymbol("&coerce");
    public static SymbolAtom Param = SymbolTable.getSymbol("param");
    public static SymbolAtom TheNumericType = SymbolTable.getSymbol("the-numeric-type");
    /// <summary>
    /// The string is a colon followed by "&lt;&gt;". AmpNotEqual holds "&amp;&lt;&gt;", with the
    /// same two operator characters after a different first character, so the fields are not
    /// interchangeable.
    /// </summary>
    public static SymbolAtom KeywordDiamond = SymbolTable.getSymbol(":<>");
    public static SymbolAtom Digits = SymbolTable.getSymbol("digits");
    public static SymbolAtom Zeros = SymbolTable.getSymbol("zeros");
    public static SymbolAtom Shorttag = SymbolTable.getSymbol("shorttag?");
    /// <summary>
    /// A static field named Equals hides the inherited object.Equals members within this class's
    /// member lookup, so UpgradeSymbols.Equals names this SymbolAtom and not a method. Its string
    /// is "=", which is distinct from Equal ("equal?") and AmpEquals ("&amp;=").
    /// </summary>
    public static SymbolAtom Equals = SymbolTable.getSymbol("=");
    public static SymbolAtom SignificativeDigits = SymbolTable.getSymbol("significative-digits");
    public static SymbolAtom FirstDigit = SymbolTable.getSymbol("first-digit");
    public static SymbolAtom AmpOptParam = SymbolTable.getSymbol("&opt-param");
    public static SymbolAtom RestArray = SymbolTable.getSymbol("rest-array");
    public static SymbolAtom TypeSrcOpt = SymbolTable.getSymbol("type-src-opt");
    public static SymbolAtom AmpNullstring = SymbolTable.getSymbol("&nullstring");
    /// <summary>
    /// The string starts with two ampersands, shown as AmpAmp in the field name. It is a different
    /// lookup from any single-ampersand name such as "&amp;numeric".
    /// </summary>
    public static SymbolAtom AmpAmpNumeric = SymbolTable.getSymbol("&&numeric");
    public static SymbolAtom TheSourceType = SymbolTable.getSymbol("the-source-type");
    public static SymbolAtom IsVbNumericType = SymbolTable.getSymbol("is-vb-numeric-type?");
    public static SymbolAtom AmpIif = SymbolTable.getSymbol("&iif");
    public static SymbolAtom FalseExp = SymbolTable.getSymbol("false-exp");
    public static SymbolAtom TrueExp = SymbolTable.getSymbol("true-exp");
    public static SymbolAtom TheIif = SymbolTable.getSymbol("the-iif");
    public static SymbolAtom SetCoertionType = SymbolTable.getSymbol("set-coertion-type");
    public static SymbolAtom IsEnumElement = SymbolTable.getSymbol("is-enum-element?");
    public static SymbolAtom AddProjectReference = SymbolTable.getSymbol("add-project-reference");
    public static SymbolAtom Lib = SymbolTable.getSymbol("lib");
    public static SymbolAtom Element = SymbolTable.getSymbol("element");
    /// <summary>
    /// The string contains "&amp;id", which is the whole of AmpId's string, but getSymbol receives
    /// the full "find-comparation-&amp;id". No part of this atom is shared with AmpId.
    /// </summary>
    public static SymbolAtom FindComparationId = SymbolTable.getSymbol("find-comparation-&id");
    public static SymbolAtom ElseIfPairs = SymbolTable.getSymbol("else-if-pairs");
    public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
    public static SymbolAtom Condition = SymbolTable.getSymbol("condition");
    /// <summary>
    /// The Is prefix here reflects only the trailing '?' in "line-if?"; the string does not start
    /// with "is". AmpLineIf holds "&amp;line-if", a different name with the same stem.
    /// </summary>
    public static SymbolAtom IsLineIf = SymbolTable.getSymbol("line-if?");
    public static SymbolAtom AmpLineIf = SymbolTable.getSymbol("&line-if");
    /// <summary>
    /// "^*" is two characters. Caret holds "^" and Star holds "*"; all three are looked up
    /// separately.
    /// </summary>
    public static SymbolAtom CaretStar = SymbolTable.getSymbol("^*");
    public static SymbolAtom AmpIf = SymbolTable.getSymbol("&if");
    public static SymbolAtom Matches = SymbolTable.getSymbol("matches");
    public static SymbolAtom Not = SymbolTable.getSymbol("not");
    public static SymbolAtom CallExpression = SymbolTable.getSymbol("call-expression");
    public static SymbolAtom Contents = SymbolTable.getSymbol("contents");
    public static SymbolAtom Content = SymbolTable.getSymbol("content");
    public static SymbolAtom Exps = SymbolTable.getSymbol("exps");
    public static SymbolAtom FunctionRef = SymbolTable.getSymbol("function-ref");
    public static SymbolAtom Source = SymbolTable.getSymbol("source");
    public static SymbolAtom IsFromActivex = SymbolTable.getSymbol("is-from-activex?");
    public static SymbolAtom CheckIfThisIsAnEvent = SymbolTable.getSymbol("checkifthisisanevent?");
    public static SymbolAtom AmpCallExplicit = SymbolTable.getSymbol("&call-explicit");
    public static SymbolAtom Flag = SymbolTable.getSymbol("flag");
    public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
    public static SymbolAtom MouseEventNames = SymbolTable.getSymbol("mouse-event-names");
    public static SymbolAtom RLiteral = SymbolTable.getSymbol("r-literal");
    public static SymbolAtom AmpParen = SymbolTable.getSymbol("&paren");
    public static SymbolAtom E = SymbolTable.getSymbol("e");
    public static SymbolAtom KeywordParen = SymbolTable.getSymbol(":paren");
    /// <summary>
    /// Holds the starred "*current-cast-type*". TmpCastType holds "tmp-cast-type", which has no
    /// asterisks and is a different name.
    /// </summary>
    public static SymbolAtom CurrentCastType = SymbolTable.getSymbol("*current-cast-type*");
    public static SymbolAtom TmpCastType = SymbolTable.getSymbol("tmp-cast-type");
    public static SymbolAtom Number = SymbolTable.getSymbol("number");
    public static SymbolAtom Minus = SymbolTable.getSymbol("-");
    public static SymbolAtom AmpChar = SymbolTable.getSymbol("&char");
    public static SymbolAtom C = SymbolTable.getSymbol("c");
    public static SymbolAtom KeywordCharConstant = SymbolTable.getSymbol(":char-constant");
    public static SymbolAtom AmpEmpty = SymbolTable.getSymbol("&empty");
    public static SymbolAtom GetDefaultValue = SymbolTable.getSymbol("get-default-value");
    public static SymbolAtom VbTypeToObject = SymbolTable.getSymbol("vb-type-to-object");
    public static SymbolAtom ValueReference = SymbolTable.getSymbol("value-reference");
    public static SymbolAtom Type2Opt = SymbolTable.getSymbol("type2-opt");
    public static SymbolAtom VbIdReference = SymbolTable.getSymbol("vb-id-reference");
    public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
    public static SymbolAtom VbStringFromDeclare = SymbolTable.getSymbol("vb-string-from-declare");
    public static SymbolAtom KeywordNothing = SymbolTable.getSymbol(":nothing");
    public static SymbolAtom AmpParamByval = SymbolTable.getSymbol("&param-byval");
    public static SymbolAtom AmpNothing = SymbolTable.getSymbol("&nothing");
    public static SymbolAtom AmpNull = SymbolTable.getSymbol("&null");
    /// <summary>
    /// "*generates-cs*" and GenerateCsharp's "*generate-csharp*" are separate starred names with
    /// similar field names; pick by the exact string.
    /// </summary>
    public static SymbolAtom GeneratesCs = SymbolTable.getSymbol("*generates-cs*");
    public static SymbolAtom KeywordDef = SymbolTable.getSymbol(":def");
    public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
    public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
    public static SymbolAtom UpgradingSpecialNativeMethod = SymbolTable.getSymbol("*upgrading-special-native-method*");
    public static SymbolAtom AddHandleIntptrForAsAnyParam = SymbolTable.getSymbol("add-handle&intptr-for-as-any-param");
    public static SymbolAtom TmpVariableIntptrName = SymbolTable.getSymbol("tmp-variable-intptr-name");
    public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
    public static SymbolAtom TmpVariableHandleName = SymbolTable.getSymbol("tmp-variable-handle-name");
    public static SymbolAtom GetExpressionWithoutSecondaryEffects = SymbolTable.getSymbol("get-expression-without-secondary-effects");
    public static SymbolAtom RefExpression = SymbolTable.getSymbol("ref-expression");
    public static SymbolAtom GenerateGetPrimitiveValue = SymbolTable.getSymbol("generate-get-primitive-value");
    public static SymbolAtom OriginalType = SymbolTable.getSymbol("original-type");
    public static SymbolAtom DimsOpt = SymbolTable.getSymbol("dims-opt");
    public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
    public static SymbolAtom LogmUpgradedToUseFunction = SymbolTable.getSymbol("logm-upgraded-to-use-function");
    public static SymbolAtom AmpDate = SymbolTable.getSymbol("&date");
    public static SymbolAtom AmpNot = SymbolTable.getSymbol("&not");
    public static SymbolAtom AmpEqualEqual = SymbolTable.getSymbol("&==");
    public static SymbolAtom ComplexNameToTypeDot = SymbolTable.getSymbol("complete-name->type-dot");
    public static SymbolAtom Expr1 = SymbolTable.getSymbol("expr1");
    /// <summary>
    /// "&amp;&lt;&gt;" differs from KeywordDiamond's ":&lt;&gt;" only in its first character, which
    /// is enough to make it a separate atom.
    /// </summary>
    public static SymbolAtom AmpNotEqual = SymbolTable.getSymbol("&<>");
    public static SymbolAtom AmpVoid = SymbolTable.getSymbol("&void");
    public static SymbolAtom Caret = SymbolTable.getSymbol("^");
    public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
    public static SymbolAtom IsFromUserLibrary = SymbolTable.getSymbol("is-from-user-library?");
    public static SymbolAtom VbNamesReference = SymbolTable.getSymbol("vb-names-reference");
    public static SymbolAtom TheExp = SymbolTable.getSymbol("the-exp");
    public static SymbolAtom FromOleColor = SymbolTable.getSymbol("from-ole-color");
    /// <summary>
    /// "thetype" runs its words together. TheType holds "the-type", and the field names differ only
    /// in the case of one letter.
    /// </summary>
    public static SymbolAtom Thetype = SymbolTable.getSymbol("thetype");
    public static SymbolAtom GetFlattenType = SymbolTable.getSymbol("get-flatten-type");
    /// <summary>
    /// The string passed here is the bare "int", with no colon. PercentInt holds "%int" and
    /// KeywordInteger holds ":integer"; all three are different lookups.
    /// </summary>
    public static SymbolAtom KeywordInt = SymbolTable.getSymbol("int");
    public static SymbolAtom SrcType = SymbolTable.getSymbol("src-type");
    public static SymbolAtom AmpEquals = SymbolTable.getSymbol("&=");
    public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
    public static SymbolAtom Indexes2 = SymbolTable.getSymbol("indexes2");
    public static SymbolAtom Indexes1 = SymbolTable.getSymbol("indexes1");
    /// <summary>
    /// Holds "is-controlarray?"; see IsControlArray for the hyphenated form.
    /// </summary>
    public static SymbolAtom IsControlarray = SymbolTable.getSymbol("is-controlarray?");
    public static SymbolAtom ControlArrayId = SymbolTable.getSymbol("control-array-id");
    public static SymbolAtom TheCall = SymbolTable.getSymbol("the-call");
    public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
    public static SymbolAtom GetMapAlias = SymbolTable.getSymbol("get-map-alias");
    public static SymbolAtom Resexp = SymbolTable.getSymbol("resexp");
    public static SymbolAtom GenerateOleColorTranslation = SymbolTable.getSymbol("generate-ole-color-translation");
    public static SymbolAtom Orgexp = SymbolTable.getSymbol("orgexp");
    public static SymbolAtom ApplyCodeImprovements = SymbolTable.getSymbol("*apply-code-improvements*");
    public static SymbolAtom ColorName = SymbolTable.getSymbol("color-name");
    /// <summary>
    /// Inside this class the simple name String binds to this field before the System.String type
    /// brought in by using System. Code elsewhere reaches this atom as UpgradeSymbols.String.
    /// </summary>
    public static SymbolAtom String = SymbolTable.getSymbol("string");
    /// <summary>
    /// The Star suffix marks the asterisks around "*inc-var-size*" and keeps this field apart from
    /// IncVarSize, which holds the unstarred name.
    /// </summary>
    public static SymbolAtom IncVarSizeStar = SymbolTable.getSymbol("*inc-var-size*");
    public static SymbolAtom IsIntrinsic = SymbolTable.getSymbol("is-intrinsic?");
    public static SymbolAtom KeywordShort = SymbolTable.getSymbol(":short");
    public static SymbolAtom IsToActivex = SymbolTable.getSymbol("is-to-activex?");
    public static SymbolAtom LogmPossibleResourceCastException = SymbolTable.getSymbol("logm-possible-resource-cast-exception");
    public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
    /// <summary>
    /// ":==" is one name; see KeywordAssign for the shorter ":=" and AmpEqualEqual for "&amp;==".
    /// </summary>
    public static SymbolAtom KeywordEqualEqual = SymbolTable.getSymbol(":==");
    public static SymbolAtom KeywordQuestion = SymbolTable.getSymbol(":?");
    public static SymbolAtom KeywordValinarray = SymbolTable.getSymbol(":valinarray");
    /// <summary>
    /// As with String, the simple name Array inside this class binds to this field before
    /// System.Array; outside it, this atom is UpgradeSymbols.Array.
    /// </summary>
    public static SymbolAtom Array = SymbolTable.getSymbol("array");
    public static SymbolAtom KeywordCall = SymbolTable.getSymbol(":call");
    public static SymbolAtom KeywordPlus = SymbolTable.getSymbol(":+");
    public static SymbolAtom Restname = SymbolTable.getSymbol("restname");
    public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
    public static SymbolAtom ResourcesNameGetObject = SymbolTable.getSymbol("resources-name-get-object");
    public static SymbolAtom GetResourcesNameFinal = SymbolTable.getSymbol("get-resources-name-final");
    public static SymbolAtom ResourcesNameFinal = SymbolTable.getSymbol("resources-name-final");
    public static SymbolAtom TypeComplete = SymbolTable.getSymbol("type-complete");
    public static SymbolAtom VbPrimitiveType = SymbolTable.getSymbol("vb-primitive-type");
    public static SymbolAtom LiteralValue = SymbolTable.getSymbol("literal-value");
    public static SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
    public static SymbolAtom ForceToScalar = SymbolTable.getSymbol("force-to-scalar");
    public static SymbolAtom MapEnumelem = SymbolTable.getSymbol("map-enumelem");
    public static SymbolAtom EnumRef = SymbolTable.getSymbol("enum-ref");
    public static SymbolAtom GetLiteralValue = SymbolTable.getSymbol("get-literal-value");
    public static SymbolAtom NumType = SymbolTable.getSymbol("num-type");
    public static SymbolAtom GetGraphicsHdcFromImage = SymbolTable.getSymbol("get-graphics-hdc-from-image");
    public static SymbolAtom IsComReferenceExp = SymbolTable.getSymbol("is-com-reference-exp?");
    public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
    public static SymbolAtom ScFunCall = SymbolTable.getSymbol("sc+fun-call");
    public static SymbolAtom GetInActivexLib = SymbolTable.getSymbol("get-in-activex-lib");
    public static SymbolAtom IsFormIconReference = SymbolTable.getSymbol("is-form-icon-reference?");
    public static SymbolAtom ExpToRes = SymbolTable.getSymbol("exp->res");
    public static SymbolAtom Reduce = SymbolTable.getSymbol("reduce");
    public static SymbolAtom VbScalarType = SymbolTable.getSymbol("vb-scalar-type");
    public static SymbolAtom ExpandedExpr = SymbolTable.getSymbol("expanded-expr");
    public static SymbolAtom ForceTypeCsharp = SymbolTable.getSymbol("force-type-csharp");
    public static SymbolAtom NewSourceType = SymbolTable.getSymbol("new-source-type");
    public static SymbolAtom NewTargetType = SymbolTable.getSymbol("new-target-type");
    public static SymbolAtom ForceTypeExpanded = SymbolTable.getSymbol("force-type-expanded");
    public static SymbolAtom VbStringType = SymbolTable.getSymbol("vb-string-type");
    public static SymbolAtom VbFixlenStringType = SymbolTable.getSymbol("vb-fixlen-string-type");
    public static SymbolAtom AmpUint32 = SymbolTable.getSymbol("&uint32");
    public static SymbolAtom KeywordLong = SymbolTable.getSymbol(":long");
    public static SymbolAtom PropDigit = SymbolTable.getSymbol("prop-digit");
    public static SymbolAtom IsNegative = SymbolTable.getSymbol("is-negative?");
    public static SymbolAtom LiteralExpression = SymbolTable.getSymbol("literal-expression");
    public static SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number");
    public static SymbolAtom Num = SymbolTable.getSymbol("num");
    public static SymbolAtom N = SymbolTable.getSymbol("n");
    public static SymbolAtom Val = SymbolTable.getSymbol("val");
    public static SymbolAtom RNumber = SymbolTable.getSymbol("r-number");
    public static SymbolAtom SolveAliases = SymbolTable.getSymbol("solve-aliases");
    public static SymbolAtom AliasType = SymbolTable.getSymbol("alias-type");
    public static SymbolAtom IsFromUser = SymbolTable.getSymbol("is-from-user?");
    public static SymbolAtom IsConst = SymbolTable.getSymbol("is-const?");
    public static SymbolAtom GetConstValue = SymbolTable.getSymbol("get-const-value");
    public static SymbolAtom VbIdentifier = SymbolTable.getSymbol("vb-identifier");
    public static SymbolAtom GetValueFromEnumMember = SymbolTable.getSymbol("get-value-from-enum-member");
    public static SymbolAtom ValueToEnumElement = SymbolTable.getSymbol("value->enum-element");
    public static SymbolAtom EnumMember = SymbolTable.getSymbol("enum-member");
    public static SymbolAtom HexadecimalToDecimal = SymbolTable.getSymbol("hexadecimal->decimal");
    public static SymbolAtom AmpHexValue = SymbolTable.getSymbol("&hex-value");
    /// <summary>
    /// Holds "*" alone. Because the string has no other characters, it is distinct from every
    /// starred name such as "*helpers*", and from CaretStar's "^*".
    /// </summary>
    public static SymbolAtom Star = SymbolTable.getSymbol("*");
    public static SymbolAtom AmpNeg = SymbolTable.getSymbol("&neg");
    /// <summary>
    /// "number?" is separate from Number ("number"), Num ("num"), RNumber ("r-number") and
    /// IsVbNumericType ("is-vb-numeric-type?").
    /// </summary>
    public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
    public static SymbolAtom Value = SymbolTable.getSymbol("value");
    public static SymbolAtom RemoveParen = SymbolTable.getSymbol("remove-paren");
    public static SymbolAtom PlainExp = SymbolTable.getSymbol("plain-exp");
    public static SymbolAtom EnumMapping = SymbolTable.getSymbol("enum-mapping");
    public static SymbolAtom R2 = SymbolTable.getSymbol("r2");
    public static SymbolAtom R1 = SymbolTable.getSymbol("r1");
    public static SymbolAtom TypeExtends = SymbolTable.getSymbol("type-extends?");
    public static SymbolAtom TargetTypeName = SymbolTable.getSymbol("target-type-name");
    public static SymbolAtom KeywordConstructor = SymbolTable.getSymbol(":constructor");
    /// <summary>
    /// "&amp;any", "&amp;param-array" and "&amp;array" are three separate names; the shared ending
    /// in the last two gives no shared atom.
    /// </summary>
    public static SymbolAtom AmpAny = SymbolTable.getSymbol("&any");
    public static SymbolAtom AmpParamArray = SymbolTable.getSymbol("&param-array");
    public static SymbolAtom Arr = SymbolTable.getSymbol("arr");
    public static SymbolAtom A1 = SymbolTable.getSymbol("a1");
    public static SymbolAtom A2 = SymbolTable.getSymbol("a2");
    public static SymbolAtom GenerateCastArray = SymbolTable.getSymbol("generate-cast-array");
    public static SymbolAtom AmpArrayInconsistentDimensions = SymbolTable.getSymbol("&array-inconsistent-dimensions");
    public static SymbolAtom KeywordDimensions = SymbolTable.getSymbol(":dimensions");
    public static SymbolAtom KeywordArray = SymbolTable.getSymbol(":array");
    public static SymbolAtom KeywordDot = SymbolTable.getSymbol(":dot");
    public static SymbolAtom SourceTypeName = SymbolTable.getSymbol("source-type-name");
    public static SymbolAtom R = SymbolTable.getSymbol("r");
    public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
    public static SymbolAtom Epairs = SymbolTable.getSymbol("epairs");
    /// <summary>
    /// Holds "*generate-csharp*"; see GeneratesCs for the other starred name.
    /// </summary>
    public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
    public static SymbolAtom KeywordInteger = SymbolTable.getSymbol(":integer");
    public static SymbolAtom AmpPretranslatedExp = SymbolTable.getSymbol("&pretranslated-exp");
    public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
    public static SymbolAtom AmpObject = SymbolTable.getSymbol("&object");
    public static SymbolAtom AmpUnresolvedType = SymbolTable.getSymbol("&unresolved-type");
    public static SymbolAtom PrimitiveType = SymbolTable.getSymbol("primitive-type");
    public static SymbolAtom GetInfo = SymbolTable.getSymbol("get-info");
    public static SymbolAtom Typeinfo = SymbolTable.getSymbol("typeinfo");
    public static SymbolAtom Size = SymbolTable.getSymbol("size");
    public static SymbolAtom AmpRedim = SymbolTable.getSymbol("&redim");
    public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
    public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
    public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");
    public static SymbolAtom KeywordId = SymbolTable.getSymbol(":id");
    public static SymbolAtom KeywordFuncall = SymbolTable.getSymbol(":funcall");
    public static SymbolAtom AmpFixString = SymbolTable.getSymbol("&fix-string");
    public static SymbolAtom SizeOpt = SymbolTable.getSymbol("size-opt");
    public static SymbolAtom T2 = SymbolTable.getSymbol("t2");
    public static SymbolAtom T1 = SymbolTable.getSymbol("t1");
    public static SymbolAtom ForceType2 = SymbolTable.getSymbol("force-type2");
    public static SymbolAtom VbExpressionToDynamic = SymbolTable.getSymbol("vb-expression-to-dynamic?");
    public static SymbolAtom ForceTypeExtMethod = SymbolTable.getSymbol("force-type-ext-method");
    /// <summary>
    /// A string that begins with "-&gt;" gets a To prefix in the field name. This one is distinct
    /// from ToRes's "-&gt;res", though "-&gt;res" is its prefix.
    /// </summary>
    public static SymbolAtom ToResNoSecondaryEffects = SymbolTable.getSymbol("->res-no-secondary-effects");
    public static SymbolAtom ResExpr = SymbolTable.getSymbol("res-expr");
    public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
    /// <summary>
    /// The segment names form a family of separate atoms: "segment?", "segment", "empty-segment?",
    /// "segment-first", "segment-rest", "segment-length", "segment-flatten" and others. None is
    /// derived from another.
    /// </summary>
    public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
    public static SymbolAtom GetInnerType = SymbolTable.getSymbol("get-inner-type");
    public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
    public static SymbolAtom StrictForceType = SymbolTable.getSymbol("strict-force-type");
    public static SymbolAtom SourceTypeOpt = SymbolTable.getSymbol("source-type-opt");
    public static SymbolAtom AmpDefaultValue = SymbolTable.getSymbol("&default-value");
    public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
    public static SymbolAtom SetType = SymbolTable.getSymbol("set-type");
    public static SymbolAtom AmpObj = SymbolTable.getSymbol("&obj");
    public static SymbolAtom IsIntToShortForced = SymbolTable.getSymbol("is-int-to-short-forced?");
    public static SymbolAtom AmpShort = SymbolTable.getSymbol("&short");
    public static SymbolAtom EqualTypes = SymbolTable.getSymbol("equal-types?");
    public static SymbolAtom TypeInherits = SymbolTable.getSymbol("type-inherits?");
    public static SymbolAtom KeywordCast = SymbolTable.getSymbol(":cast");
    public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
    public static SymbolAtom ApplyTypeConversionFunction = SymbolTable.getSymbol("apply-type-conversion-function");
    public static SymbolAtom StrictForceType2 = SymbolTable.getSymbol("strict-force-type2");
    public static SymbolAtom Asp = SymbolTable.getSymbol("asp");
    /// <summary>
    /// The string is both starred and ends with '?', yet the field name carries neither a Star
    /// suffix nor an Is prefix. Find it by the string "*must-extract-default-prop?*".
    /// </summary>
    public static SymbolAtom MustExtractDefaultProp = SymbolTable.getSymbol("*must-extract-default-prop?*");
    public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
    public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
    public static SymbolAtom SourceType = SymbolTable.getSymbol("source-type");
    public static SymbolAtom TargetType = SymbolTable.getSymbol("target-type");
    public static SymbolAtom GetDefaultPropOfType = SymbolTable.getSymbol("get-default-prop-of-type");
    public static SymbolAtom GetDefaultPropIfNeeded = SymbolTable.getSymbol("get-default-prop-if-needed");
    public static SymbolAtom FunctorType = SymbolTable.getSymbol("functor-type");
    public static SymbolAtom IntType = SymbolTable.getSymbol("int-type");
    /// <summary>
    /// "set-is-int-to-short-forced?" ends in '?' even though it begins with "set", and it is
    /// distinct from IsIntToShortForced's "is-int-to-short-forced?".
    /// </summary>
    public static SymbolAtom SetIsIntToShortForced = SymbolTable.getSymbol("set-is-int-to-short-forced?");
    public static SymbolAtom IsSegment = SymbolTable.getSymbol("segment?");
    public static SymbolAtom Vbargumentkeepinternalproperties = SymbolTable.getSymbol("vbargumentkeepinternalproperties");
    public static SymbolAtom AmpArg = SymbolTable.getSymbol("&arg");
    public static SymbolAtom IsByval = SymbolTable.getSymbol("byval?");
    public static SymbolAtom ArgName = SymbolTable.getSymbol("arg-name");
    public static SymbolAtom IsDefaultValue = SymbolTable.getSymbol("default-value?");
    public static SymbolAtom AmpByval = SymbolTable.getSymbol("&byval");
    public static SymbolAtom AmpOptional = SymbolTable.getSymbol("&optional");
    public static SymbolAtom Arg = SymbolTable.getSymbol("arg");
    public static SymbolAtom AnyType = SymbolTable.getSymbol("any-type");
    public static SymbolAtom ForceIntToShort = SymbolTable.getSymbol("force-int-to-short");
    public static SymbolAtom AmpArray = SymbolTable.getSymbol("&array");
    public static SymbolAtom AmpTo = SymbolTable.getSymbol("&to");
    public static SymbolAtom LessThanEqual = SymbolTable.getSymbol("<=");
    public static SymbolAtom Dims2 = SymbolTable.getSymbol("dims2");
    public static SymbolAtom Dims1 = SymbolTable.getSymbol("dims1");
    public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
    public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
    /// <summary>
    /// "array-type-equivalent?" ends in '?' while its field name has no predicate marker, as with
    /// CheckForTypesSimilarityCompleteName.
    /// </summary>
    public static SymbolAtom ArrayTypeEquivalent = SymbolTable.getSymbol("array-type-equivalent?");
    public static SymbolAtom Subfield = SymbolTable.getSymbol("subfield");
    public static SymbolAtom Elements = SymbolTable.getSymbol("elements");
    public static SymbolAtom ArgTypes = SymbolTable.getSymbol("arg-types");
    public static SymbolAtom ClassDefinition = SymbolTable.getSymbol("class-definition");
    public static SymbolAtom ElemName = SymbolTable.getSymbol("elem-name");
    public static SymbolAtom GetSubexpType = SymbolTable.getSymbol("get-subexp-type");
    public static SymbolAtom IsAEnum = SymbolTable.getSymbol("is-a-enum?");
    public static SymbolAtom GetCompleteExp = SymbolTable.getSymbol("get-complete-exp");
    public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
    public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
    public static SymbolAtom ExpType = SymbolTable.getSymbol("exp-type");
    public static SymbolAtom Prop = SymbolTable.getSymbol("prop");
    public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
    public static SymbolAtom GetEnumTypeExp = SymbolTable.getSymbol("get-enum-type-exp");
    public static SymbolAtom PropCompleteName = SymbolTable.getSymbol("prop-complete-name");
    public static SymbolAtom EnumProps = SymbolTable.getSymbol("*enum-props*");
    public static SymbolAtom EnumType = SymbolTable.getSymbol("enum-type");
    public static SymbolAtom GetEnumType = SymbolTable.getSymbol("get-enum-type");
    public static SymbolAtom RightName = SymbolTable.getSymbol("right-name");
    /// <summary>
    /// "complete-name-&gt;dot" is separate from the "complete-name-&gt;type-dot" held by
    /// ComplexNameToTypeDot. Both use "-&gt;", written as To in the field names.
    /// </summary>
    public static SymbolAtom CompleteNameToDot = SymbolTable.getSymbol("complete-name->dot");
    public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
    public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
    public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
    public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
    /// <summary>
    /// The field name splits words that the string runs together: the lookup is
    /// "getancestorallsources", so a search for a hyphenated spelling will not find it.
    /// </summary>
    public static SymbolAtom GetAncestorAllSources = SymbolTable.getSymbol("getancestorallsources");
    public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
    public static SymbolAtom LeftType = SymbolTable.getSymbol("left-type");
    public static SymbolAtom LeftAncestor = SymbolTable.getSymbol("left-ancestor");
    public static SymbolAtom GetAncestorExp = SymbolTable.getSymbol("get-ancestor-exp");
    public static SymbolAtom TestExpr = SymbolTable.getSymbol("test-expr");
    public static SymbolAtom CasesTypes = SymbolTable.getSymbol("cases-types");
    public static SymbolAtom GetSwitchType = SymbolTable.getSymbol("get-switch-type");
    public static SymbolAtom Cases = SymbolTable.getSymbol("cases");
    public static SymbolAtom GetCasesTypes = SymbolTable.getSymbol("get-cases-types");
    public static SymbolAtom AmpDefault = SymbolTable.getSymbol("&default");
    public static SymbolAtom AmpCase = SymbolTable.getSymbol("&case");
    public static SymbolAtom Stat = SymbolTable.getSymbol("stat");
    public static SymbolAtom Case = SymbolTable.getSymbol("case");
    public static SymbolAtom GetCaseTypes = SymbolTable.getSymbol("get-case-types");
    public static SymbolAtom Types2 = SymbolTable.getSymbol("types2");
    public static SymbolAtom HasSomeTypes = SymbolTable.getSymbol("has-some-types?");
    public static SymbolAtom SegmentIsAll = SymbolTable.getSymbol("segment-is-all?");
    public static SymbolAtom TypeExp = SymbolTable.getSymbol("type-exp");
    public static SymbolAtom HasSomeType = SymbolTable.getSymbol("has-some-type?");
    public static SymbolAtom Types = SymbolTable.getSymbol("types");
    public static SymbolAtom SegmentHasA = SymbolTable.getSymbol("segment-has-a?");
    public static SymbolAtom SegmentHasSome = SymbolTable.getSymbol("segment-has-some?");
    public static SymbolAtom AndSegment = SymbolTable.getSymbol("and-segment");
    public static SymbolAtom P = SymbolTable.getSymbol("p");
    public static SymbolAtom OrSegment = SymbolTable.getSymbol("or-segment");
    public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
    public static SymbolAtom DeclaredVars = SymbolTable.getSymbol("*declared-vars*");
    public static SymbolAtom AmpDim = SymbolTable.getSymbol("&dim");
    public static SymbolAtom AmpDimList = SymbolTable.getSymbol("&dim-list");
    public static SymbolAtom Name = SymbolTable.getSymbol("name");
    public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");
    public static SymbolAtom GenerateDeclarations = SymbolTable.getSymbol("generate-declarations");
    public static SymbolAtom Opts = SymbolTable.getSymbol("opts");
    public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
    public static SymbolAtom Options = SymbolTable.getSymbol("options");
    public static SymbolAtom OtherType = SymbolTable.getSymbol("other-type");
    /// <summary>
    /// "local-scope" has no asterisks. LocalScopeStar holds "*local-scope*", and the Star suffix
    /// keeps the two fields apart.
    /// </summary>
    public static SymbolAtom LocalScope = SymbolTable.getSymbol("local-scope");
    public static SymbolAtom AmpVariant = SymbolTable.getSymbol("&variant");
    public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
    public static SymbolAtom LocalScopeStar = SymbolTable.getSymbol("*local-scope*");
    public static SymbolAtom StringEq = SymbolTable.getSymbol("string=?");
    public static SymbolAtom SetRenamesLocalVar = SymbolTable.getSymbol("set-renames-local-var");
    public static SymbolAtom IsKeywordInConflictInContext = SymbolTable.getSymbol("is-keywordinconflict-incontext");
    public static SymbolAtom ProcessingSubBody = SymbolTable.getSymbol("*processing-sub-body*");
    public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
    public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
    public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
    public static SymbolAtom TypeDeclInfo = SymbolTable.getSymbol("*type-decl-info*");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    /// <summary>
    /// The string is "gethash" as one word, even though the field name spells GetHash in two.
    /// </summary>
    public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
    public static SymbolAtom RsGetRenamedIdentifier = SymbolTable.getSymbol("rs-getrenamedidentifier");
    public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
    public static SymbolAtom ExtensibilityLocalRenaming = SymbolTable.getSymbol("extensibility-local-renaming");
    public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
    public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");
    /// <summary>
    /// The string is the bare "else", with no leading colon, and is looked up exactly as written.
    /// </summary>
    public static SymbolAtom KeywordElse = SymbolTable.getSymbol("else");
    public static SymbolAtom VarType = SymbolTable.getSymbol("var-type");
    public static SymbolAtom GetModule = SymbolTable.getSymbol("get-module");
    public static SymbolAtom ModuleVar = SymbolTable.getSymbol("module-var");
    public static SymbolAtom NotifyVar2 = SymbolTable.getSymbol("notify-var2");
    public static SymbolAtom NewType2 = SymbolTable.getSymbol("new-type2");
    public static SymbolAtom NewType1 = SymbolTable.getSymbol("new-type1");
    public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
    public static SymbolAtom HighestAdditionableType = SymbolTable.getSymbol("highest-additionable-type");
    public static SymbolAtom HighestAdditiveOperationType = SymbolTable.getSymbol("highest-additive-operation-type");
    public static SymbolAtom LowestNumericType = SymbolTable.getSymbol("lowest-numeric-type");
    public static SymbolAtom LowestNumericType2 = SymbolTable.getSymbol("lowest-numeric-type2");
    /// <summary>
    /// Holds "the-type"; see Thetype for "thetype".
    /// </summary>
    public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
    public static SymbolAtom Type3 = SymbolTable.getSymbol("type3");
    public static SymbolAtom AmpBoolean = SymbolTable.getSymbol("&boolean");
    public static SymbolAtom Type2 = SymbolTable.getSymbol("type2");
    public static SymbolAtom Type1 = SymbolTable.getSymbol("type1");
    public static SymbolAtom ExpandTypeDefaultProps = SymbolTable.getSymbol("expand-type-default-props");
    public static SymbolAtom HighestNumericType = SymbolTable.getSymbol("highest-numeric-type");
    /// <summary>
    /// The percent-prefixed type names ("%double", "%single", "%decimal", "%long", "%byte",
    /// "%short", "%int") are separate from the matching "&amp;" and ":" forms. The Percent prefix
    /// records the leading '%' in the field name.
    /// </summary>
    public static SymbolAtom PercentDouble = SymbolTable.getSymbol("%double");
    public static SymbolAtom PercentSingle = SymbolTable.getSymbol("%single");
    public static SymbolAtom AmpDecimal = SymbolTable.getSymbol("&decimal");
    public static SymbolAtom PercentDecimal = SymbolTable.getSymbol("%decimal");
    public static SymbolAtom PercentLong = SymbolTable.getSymbol("%long");
    public static SymbolAtom PercentByte = SymbolTable.getSymbol("%byte");
    public static SymbolAtom PercentShort = SymbolTable.getSymbol("%short");
    public static SymbolAtom PercentInt = SymbolTable.getSymbol("%int");
    public static SymbolAtom IsEnum = SymbolTable.getSymbol("is-enum?");
    public static SymbolAtom VbUserType = SymbolTable.getSymbol("vb-user-type");
    public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
    public static SymbolAtom HighestNumericType2 = SymbolTable.getSymbol("highest-numeric-type2");
    public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
    public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
    public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
    public static SymbolAtom Map = SymbolTable.getSymbol("map");
    public static SymbolAtom FieldType = SymbolTable.getSymbol("field-type");
    /// <summary>
    /// The two leading '&gt;' characters are part of the name. The field name records them as Open
    /// only, so search by the string.
    /// </summary>
    public static SymbolAtom TypeDefinitionOpen = SymbolTable.getSymbol(">>type-definition");
    public static SymbolAtom Elems = SymbolTable.getSymbol("elems");
    /// <summary>
    /// "null?" is separate from AmpNull ("&amp;null") and AmpNullstring ("&amp;nullstring").
    /// </summary>
    public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
    public static SymbolAtom Other = SymbolTable.getSymbol("other");
    public static SymbolAtom CharacterType = SymbolTable.getSymbol("character-type");
    public static SymbolAtom Params = SymbolTable.getSymbol("params");
    public static SymbolAtom IsType = SymbolTable.getSymbol("is-type?");
    public static SymbolAtom FieldName = SymbolTable.getSymbol("field-name");
    public static SymbolAtom HashStruct = SymbolTable.getSymbol("hash-struct");
    public static SymbolAtom Get = SymbolTable.getSymbol("get");
    public static SymbolAtom GetFieldType = SymbolTable.getSymbol("get-field-type");
    public static SymbolAtom AmpDouble = SymbolTable.getSymbol("&double");
    public static SymbolAtom AmpSingle = SymbolTable.getSymbol("&single");
    public static SymbolAtom AmpCurrency = SymbolTable.getSymbol("&currency");
    public static SymbolAtom AmpLong = SymbolTable.getSymbol("&long");
    public static SymbolAtom AmpInteger = SymbolTable.getSymbol("&integer");
    public static SymbolAtom AmpByte = SymbolTable.getSymbol("&byte");
    public static SymbolAtom GetNextNumtype = SymbolTable.getSymbol("get-next-numtype");
    public static SymbolAtom TypeCompleteName = SymbolTable.getSymbol("type-complete-name");
    public static SymbolAtom IsExpressionType = SymbolTable.getSymbol("is-expression-type");
    public static SymbolAtom T = SymbolTable.getSymbol("t");
    public static SymbolAtom S = SymbolTable.getSymbol("s");
    public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
    /// <summary>
    /// A static field named GetType hides the inherited object.GetType method within this class's
    /// member lookup, so UpgradeSymbols.GetType names this atom. Its string is "get-type".
    /// </summary>
    public static SymbolAtom GetType = SymbolTable.getSymbol("get-type");
    public static SymbolAtom EqualsTypeExpression = SymbolTable.getSymbol("equals-type-expression?");
    public static SymbolAtom AmpTypeDot = SymbolTable.getSymbol("&type-dot");
    public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");
    public static SymbolAtom AmpFunType = SymbolTable.getSymbol("&fun-type");
    public static SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");
    public static SymbolAtom CheckForcedToComInteropPredicate = SymbolTable.getSymbol("check-forced-to-com-interop?");
    public static SymbolAtom CheckForcedToComInterop = SymbolTable.getSymbol("check-forced-to-com-interop");
    public static SymbolAtom IsForcedToComInterop = SymbolTable.getSymbol("is-forced-to-com-interop?");
    /// <summary>
    /// "equal?" is a predicate-style name distinct from Equals ("="), AmpEquals ("&amp;="),
    /// EqualTypes ("equal-types?") and EqualsTypeExpression ("equals-type-expression?").
    /// </summary>
    public static SymbolAtom Equal = SymbolTable.getSymbol("equal?");
    public static SymbolAtom ColorCompleteName = SymbolTable.getSymbol("color-complete-name");
    /// <summary>
    /// The Star suffix keeps this field from being named SymbolTable. A field with that simple name
    /// would be found first inside this class, and every initializer here that calls
    /// SymbolTable.getSymbol would then bind to the field instead of the class.
    /// </summary>
    public static SymbolAtom SymbolTableStar = SymbolTable.getSymbol("*symbol-table*");
    public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
    public static SymbolAtom Type = SymbolTable.getSymbol("type");
    public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
    public static SymbolAtom Y = SymbolTable.getSymbol("y");
    public static SymbolAtom ReduceTypeDots = SymbolTable.getSymbol("reduce-type-dots");
    public static SymbolAtom TypeIsColor = SymbolTable.getSymbol("type-is-color?");
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
    public static SymbolAtom Callxoperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
    /// <summary>
    /// "rest", "rest1", "rest2", "new-rest" and "restname" are five separate names; the digits and
    /// prefixes are part of each string.
    /// </summary>
    public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
    public static SymbolAtom X = SymbolTable.getSymbol("x");
    public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
    public static SymbolAtom Result = SymbolTable.getSymbol("result");
    /// <summary>
    /// "eval-depth-first" is distinct from Eval's "eval". The shorter string is a prefix of the
    /// longer one, but getSymbol matches nothing by prefix in the code shown here.
    /// </summary>
    public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// This is the last initializer to run. Code that reads fields of this class while the type
    /// initializer is still running, for instance from within a getSymbol call, sees null for every
    /// field declared after the one being set, including this one.
    /// </summary>
    public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
  }
}
