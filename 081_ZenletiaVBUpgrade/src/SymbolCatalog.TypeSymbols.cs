/*
 * Builds a catalog of symbol atoms as public static fields of the partial class SymbolCatalog.
 * Each field gets its atom from one call to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
 * with a fixed name string while the type is initialized. Other code can then name an atom through
 * a C# field instead of repeating the lookup with a string literal. The fields are static, so
 * every instance shares one set of values and creating an instance repeats no lookup. No
 * initializer here reads another field, and the string argument is the only input each lookup
 * receives, so the string, not the C# field name, decides which symbol a field stands for.
 */
using System;
using Microsoft.VisualBasic;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;


				public partial class SymbolCatalog
			{
					    /// <summary>
					    /// This empty public instance constructor touches none of the static
					    /// fields. The getSymbol lookups run once, during static initialization of
					    /// the type, not once per instance. Another part of the class cannot
					    /// declare a second parameterless instance constructor, because its
					    /// signature would clash with this one.
					    /// </summary>
					    public SymbolCatalog()
							{
							}

            /// <summary>
            /// Every field in this part follows one pattern: a public static SymbolAtom set by an
            /// initializer that passes a literal name to getSymbol. If any of these calls throws,
            /// the runtime reports it as a TypeInitializationException on first use of
            /// SymbolCatalog and leaves the type unusable from then on. A lookup that fails
            /// therefore breaks every reader of the catalog, not just that one field. The fields
            /// are not readonly, so an assignment anywhere in the program replaces the atom for all
            /// later readers.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
            /// <summary>
            /// AVbType and VbType differ only by the "a-" in their strings, yet they are separate
            /// lookups. Swapping one field for the other hands a caller a different atom.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AVbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-vb-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-boolean-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDateType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-date-type");
            /// <summary>
            /// VbToStringType looks up "vb-to-string-type" and VbStringType looks up
            /// "vb-string-type". The "to" in the string marks a separate symbol, and the same holds
            /// for VbToCharType and for VbToFixlenStringType against VbFixlenStringType.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-string-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-string-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToCharType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-char-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbScalarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-scalar-type");
            /// <summary>
            /// The string "vb-paramarray-type" writes paramarray as one word, while AmpParamArray
            /// and ParamArrayKeyword pass "&amp;param-array" and ":param-array" with a hyphen. Each
            /// string must be typed exactly, because getSymbol receives the text as written.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbParamArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-paramarray-type");
            /// <summary>
            /// The '&amp;' in "&amp;overwritten-type" stays in the string, but this field name
            /// drops it. Most other '&amp;' names, such as AmpArray or AmpString, start with Amp
            /// instead, so the field name alone does not show whether the symbol has the prefix.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverwrittenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&overwritten-type");
            /// <summary>
            /// The "&gt;&gt;" prefix is part of the string here, as in TypeDefinition for
            /// "&gt;&gt;type-definition". The field name leaves it out, so WithoutMap and Map look
            /// alike in C# but pass different strings.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
            /// <summary>
            /// Right and Left pass the bare words "right" and "left". They are separate from
            /// GetRightSide, GetLeftSide, GetLastLeftSide and LeftSide, which each pass their own
            /// hyphenated string.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
            /// <summary>
            /// Y holds the atom for the one-letter string "y". Likewise T, S, V, P and X pass their
            /// own names, written in lower case.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
            /// <summary>
            /// The asterisks around "*wc-nameinurl*" are kept in the string and dropped from the
            /// field name. The same holds for InhibitSecondaryEffects, UseDefinstance, Helpers,
            /// ExtenderManager and the other names written between asterisks.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcNameInUrl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wc-nameinurl*");
            /// <summary>
            /// A leading ':' in the string shows up as a Keyword suffix on the field. ":dot"
            /// becomes DotKeyword, and it is distinct from AmpDot for "&amp;dot" and from
            /// SetIsInDot or MarkIdIsInDot.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
            /// <summary>
            /// Else and Get carry capitalised names because C# is case-sensitive. The lower-case
            /// words would collide with the else keyword and with the get accessor keyword, while
            /// the strings themselves stay lower case.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Map = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map");
            /// <summary>
            /// NotSupRes passes "not-sup-res" and NotSupResult passes "not-sup-result". These are
            /// two strings and two separate lookups, even though the field names share a stem.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-sup-res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-secondary-effects*");
            /// <summary>
            /// "temp-inhibit-secondary-effects" has no asterisks, so it is a separate symbol from
            /// the asterisked one held by InhibitSecondaryEffects. Adding or removing the temp
            /// prefix changes which atom is fetched.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempInhibitSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-inhibit-secondary-effects");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-id-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-id");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropForDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-for-dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseDefinstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*use-definstance*");
            /// <summary>
            /// TmpUserDefinstance passes "tmp-user-definstance", while UseDefinstance passes
            /// "*use-definstance*". The two strings differ in "tmp", "user" against "use" and the
            /// asterisks, so neither field's string can be built from the other by adding or
            /// removing a prefix.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpUserDefinstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-user-definstance");
            /// <summary>
            /// MappingResult, MapResult, TypeResult and TypeRes each pass their own string
            /// ("mapping-result", "map-result", "type-result", "type-res"). Picking the field with
            /// the matching string matters, because the names are close.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-result");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-type");
            /// <summary>
            /// IType passes "i-type", with a hyphen after the single letter. It is a separate
            /// lookup from ItemType's "item-type".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i-type");
            /// <summary>
            /// Here a trailing '?' in the string appears as an Is prefix on the field:
            /// "is-item-type?" becomes IsItemType, because '?' cannot appear in a C# identifier.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsItemType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-item-type?");
            /// <summary>
            /// "not-supported?" ends in '?' but its field has no Is prefix and no Q suffix. The
            /// same goes for AncestorsSupported. Whether a field name starts with Is is therefore
            /// no sure sign that its string ends with '?'.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-supported?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
            /// <summary>
            /// GreaterThan passes the single character "&gt;". Minus passes "-" with no colon,
            /// while PlusKeyword passes ":+" with one, so the operator fields do not share one
            /// form.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-null");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Definition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("definition");
            /// <summary>
            /// Gethash, GethashMultiple and GethashMultPair pass "gethash", "gethash-multiple" and
            /// "gethash-mult-pair". The field name keeps "Mult" short where the string does, and
            /// spells it out where the string does.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GethashMultPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-mult-pair");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeInfoFromClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-info-from-class");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-result");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-result");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExistTypeOtherFiles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exist-type-other-files");
            /// <summary>
            /// A leading "-&gt;" in the string is dropped from the field name:
            /// "-&gt;res-ref-as-type" becomes ResRefAsType and "-&gt;res-item-as-id" becomes
            /// ResItemAsId. ToRes keeps a To prefix for "-&gt;res".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResRefAsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-ref-as-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResItemAsId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-item-as-id");
            /// <summary>
            /// An arrow inside the string, as in "id-&gt;type" or "type-&gt;id-res", becomes a To
            /// in the field name: IdToType and TypeToIdRes.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id->type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReducingTypeDotExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*reducing-type-dot-expression*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempReducingTypeDotExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-reducing-type-dot-expression");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type");
            /// <summary>
            /// The suffix makes the field GetTypeSymbol rather than GetType. A static field named
            /// GetType would hide the GetType method every class inherits from System.Object. The
            /// string is still "get-type".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetNewIdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-new-id-name");
            /// <summary>
            /// StringEquals passes "string=?", which contains both '=' and '?'. The field name
            /// spells out the comparison because neither character is allowed in an identifier.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string=?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableIdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbol-table-id-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWithoutLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-without-left-side");
            /// <summary>
            /// IdName, NewIdName, SetNewIdName, SymbolTableIdName and TheId each pass a different
            /// string. A caller that needs "id-name" must use IdName, not one of the fields with a
            /// prefix.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
            /// <summary>
            /// GetStr2 passes "get-str2" and GetStr passes "get-str". These are two strings that
            /// differ only in the trailing digit.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str2");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsInDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-in-dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkIdIsInDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-id-is-in-dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
            /// <summary>
            /// GetCompleteNameSafe passes "get-complete-name-safe". It is separate from
            /// GetCompleteName ("get-complete-name"), GetDotCompleteName, CompleteName and
            /// SetCompleteName, which share the stem.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
            /// <summary>
            /// The '+' in "sc+class-ref-str" cannot appear in a C# identifier, so the field name
            /// leaves it out while the string keeps it. SwFeatureCollectionSpecMaps and
            /// StubAddClass follow the same rule.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivateExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activate-extender");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
            /// <summary>
            /// "set-is-a-struct?" keeps the trailing '?' even though it starts with set. The field
            /// name shows no '?', so the string has to be copied exactly rather than rebuilt from
            /// the field name. SetTyperDeclaredWithNew and SetIsIntToShortForced work the same way.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsAStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-a-struct?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGlobalInterfacesEnabled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-global-interfaces-enabled*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FactorizeNativeDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*factorize-native-declarations*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNativeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native-type?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertNativeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-native-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureCollectionSpecMaps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+collection-spec-maps");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-collection-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
            /// <summary>
            /// CiNeedsFullRuntimeQualification passes a string ending in '?', while
            /// CiAddFullRuntimeQualification passes one without. The pair differs in both the verb
            /// and that mark.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiNeedsFullRuntimeQualification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-needs-full-runtime-qualification?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiAddFullRuntimeQualification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-add-full-runtime-qualification");
            /// <summary>
            /// ":constructor-control-array", ":constructor-dot" and ":constructor" are three
            /// separate keyword strings. Each one's field carries the Keyword suffix or the
            /// ConstructorX form.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-control-array");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorsSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestors-supported?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmDatabindingBehavior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-databinding-behavior");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-modules*");
            /// <summary>
            /// Gethash passes the bare "gethash". It is separate from GethashMultiple and
            /// GethashMultPair, which pass their own longer strings.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type");
            /// <summary>
            /// The string here is all lower case with no hyphens, and its spelling is not the same
            /// as the field name's. Renaming the field in C# leaves the lookup unchanged, and
            /// changing the string changes which atom is fetched. GetTypeMapsAllSources and
            /// GetArrayDimensions also pass unhyphenated lower-case strings.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActivexToIntrinsicSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUpgradedInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-upgraded-interface");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def");
            /// <summary>
            /// UserTypes passes "*user-types*". It is separate from UserType ("user-type"),
            /// IsUserType ("is-user-type?"), VbUserType ("vb-user-type") and PercentUserType
            /// ("%user-type"), five strings around the same words.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GethashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-multiple");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-type?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveAliases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-aliases");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckDuplicatedTypedef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-duplicated-typedef");
            /// <summary>
            /// Temp passes "temp", and TempType passes "temp-type". Both are distinct from the
            /// temp-prefixed asterisk-free symbols such as TempInhibitSecondaryEffects.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-ref");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAClassWithInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
            /// <summary>
            /// IdKeyword passes ":id", Id passes "id" and AmpId passes "&amp;id". The prefix
            /// character alone separates the three symbols.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeToIdRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type->id-res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-id");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInterfaceQualification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-interface-qualification");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeToInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-to-interface");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-interface");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-module");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-info");
            /// <summary>
            /// TypeDefinition keeps the "&gt;&gt;" prefix inside its string. The field name does
            /// not show it, so it is not the same as a plain "type-definition".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Content = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-module-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-mapping?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-module");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
            /// <summary>
            /// IsString passes "string?". It differs from StringKeyword (":string"), AmpString
            /// ("&amp;string"), PercentString ("%string") and VbStringType, each a separate lookup.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
            /// <summary>
            /// T passes the single letter "t".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerCollectionKeyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-collection-key-type");
            /// <summary>
            /// InnerCollectionKeyType and InnerCollectionType, along with their set- counterparts,
            /// pass four separate strings. Each setter field adds only "set-" to the front of its
            /// getter's string.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCollectionKeyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-collection-key-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-collection-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-collection-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RequiresAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("requires-a-class?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTyperDeclaredWithNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-declared-with-new?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TyperDeclaredWithNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-declared-with-new?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRequiresAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-requires-a-class");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTypeDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type-dot-left-side");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot-left-side");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetProcessedAsp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-processed-asp");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessedAsp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("processed-asp");
            /// <summary>
            /// IsMapping passes "mapping?" and NewMapping passes "new-mapping?". Both strings end
            /// in '?', but only one field name starts with Is.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-com-interop");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsForcedToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-forced-to-com-interop?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetDoNotApplyAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-do-not-apply-alias");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoNotApplyAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-not-apply-alias");
            /// <summary>
            /// Self and Reduce pass the single words "self" and "reduce", as written.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reduce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*report-manager*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reference");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefAdded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-added?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StubAddClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-class");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
            /// <summary>
            /// NotSupResult passes "not-sup-result", which must not be confused with NotSupRes
            /// ("not-sup-res"). Both names are declared in this part.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-sup-result");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassMigToDiffClassStrict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-class-mig-to-diff-class-strict?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedClassesExceptionsStrict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-classes-exceptions-strict?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmControlsNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-controls-not-supported");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLogSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log-set-object-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLogSetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log-set-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
            /// <summary>
            /// S1, S2 and S pass "s1", "s2" and "s" respectively.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
            /// <summary>
            /// IsMigratingUsercontrol and IsMigratingAWebclass keep both the asterisks and the
            /// trailing '?' in their strings ("*is-migrating-usercontrol?*"). The field names drop
            /// all three marks.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAWebclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractVbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-vb-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-object");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmObjNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-obj-not-upgraded");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateStub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-stub");
            /// <summary>
            /// AmpArray ("&amp;array"), ArrayKeyword (":array"), ArrayType ("array-type") and
            /// AmpArrayInconsistentDimensions ("&amp;array-inconsistent-dimensions") are four
            /// separate lookups sharing the word array.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangesToEmptyRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges-to-empty-ranges");
            /// <summary>
            /// GetArrayDimensions passes "getarraydimensions" with no hyphens. DimensionsKeyword
            /// passes ":dimensions", so the two look related in C# but pass unrelated strings.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArrayDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getarraydimensions");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LprintSpecialGetindexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint-special-getindexes");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LprintSpecial = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint-special");
            /// <summary>
            /// OptionsBase passes "*options-base*" and Options passes "options". The asterisks and
            /// the -base suffix make them two separate symbols.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionsBase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*");
            /// <summary>
            /// Minus passes "-" with no leading colon. PlusKeyword passes ":+", so the two fields
            /// are not a matched pair of forms.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":range");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ini = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ini");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-ranges");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
            /// <summary>
            /// IsRedim passes "redim?" and AmpRedim passes "&amp;redim". They differ in the prefix
            /// and in the trailing mark.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRedim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("redim?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpRedim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&redim");
            /// <summary>
            /// P passes the single letter "p".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-complete-name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
            /// <summary>
            /// SymbolType passes "type". A field named Type would shadow System.Type for
            /// unqualified uses of that name inside SymbolCatalog, because the file imports System.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-array");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param-array");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
            /// <summary>
            /// AmpVoid ("&amp;void"), VoidKeyword (":void") and AmpVoidArg ("&amp;void-arg") are
            /// separate strings. The field name prefix or suffix shows which prefix each string
            /// carries.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
            /// <summary>
            /// ToRes passes "-&gt;res", ToResult passes "to-res" and Res passes "res". These are
            /// three distinct strings, so choosing by field name requires knowing which of the
            /// three a caller needs.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":any");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoidArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void-arg");
            /// <summary>
            /// SetIsCreateObjectType passes "set-is-create-object-type" with no '?'.
            /// IsCreateObjectType passes "is-create-object-type?" with one, so the setter and
            /// getter strings do not match exactly.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsCreateObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-create-object-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCreateObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-create-object-type?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInActivexLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-in-activex-lib");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInActivexLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-in-activex-lib");
            /// <summary>
            /// IsInActivexLib passes "in-activex-lib?", which has no "is-" in the string. The Is
            /// prefix on the field comes only from the trailing '?'.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInActivexLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in-activex-lib?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&obj");
            /// <summary>
            /// ObjKeyword (":obj") and ObjectKeyword (":object") both exist, as do AmpObj
            /// ("&amp;obj") and AmpObject ("&amp;object"). The short and long spellings are
            /// separate symbols.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":obj");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
            /// <summary>
            /// ForceType passes "force-type" and ForceToComInterop passes "force-to-com-interop".
            /// They share only the first word.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-from-declare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-declare?");
            /// <summary>
            /// Here a trailing '?' appears as a Q suffix rather than an Is prefix. "&amp;date?"
            /// becomes AmpDateQ and ":date?" becomes DateQKeyword, so the same mark maps to
            /// different field forms depending on the prefix character.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDateQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateQKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
            /// <summary>
            /// DoubleValueKeyword passes ":double-value", which is separate from DoubleKeyword's
            /// ":double". Likewise AmpDoubleValue and AmpDouble are separate.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValueKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double-value");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
            /// <summary>
            /// AmpCurrencyQ and CurrencyQKeyword follow the Q convention. AmpCurrency and
            /// CurrencyKeyword are the forms without '?'.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurrencyQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyQKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency?");
            /// <summary>
            /// AmpUlong, UlongKeyword, AmpUinteger, UintegerKeyword, AmpUint32 and Uint32Keyword
            /// each pass their own string. The digits in "&amp;uint32" are part of the name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUlong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ulong");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UlongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ulong");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLongQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongQKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUinteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uinteger");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UintegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uinteger");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUint32 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uint32");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Uint32Keyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uint32");
            /// <summary>
            /// SetIncVarSize passes "set-inc-var-size" with no asterisks. IncVarSize passes
            /// "*inc-var-size*" with them, so the setter's string is not the other string with
            /// "set-" added.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIncVarSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inc-var-size");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIntegerQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerQKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer?");
            /// <summary>
            /// V passes the single letter "v".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
            /// <summary>
            /// IsIntToShortForced and SetIsIntToShortForced both end their strings with '?'. The
            /// setter's string is "set-" followed by the getter's string.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntToShortForced = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-int-to-short-forced?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsIntToShortForced = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-int-to-short-forced?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inc-var-size*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":short");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBooleanQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean?");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
            /// <summary>
            /// AmpAmbiguousScalar and AmpUnresolvedType pass "&amp;ambiguous-scalar" and
            /// "&amp;unresolved-type". VbScalarType is separate and carries the vb- prefix instead.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmbiguousScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ambiguous-scalar");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coerce-function");
            /// <summary>
            /// GetStr passes "get-str". GetStr2 and GetStringRes pass different strings despite the
            /// shared start.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetOriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-original-type");
            /// <summary>
            /// OriginalType, SetOriginalType, OriginalName and OriginalStructure pass four separate
            /// strings beginning with "original".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAny = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFixlenStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-fixlen-string-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToFixlenStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-fixlen-string-type");
            /// <summary>
            /// FixStringKeyword passes ":fix-string", AmpFixString passes "&amp;fix-string" and
            /// VbFixlenStringType passes "vb-fixlen-string-type". The fixlen form joins its words,
            /// while fix-string hyphenates them.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":fix-string");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size-opt");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fix-string");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
            /// <summary>
            /// GetFixStringTypeLiteralSize passes "get-fix-string-type-literal-size". It is
            /// separate from Size ("size") and SizeOpt ("size-opt").
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFixStringTypeLiteralSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-fix-string-type-literal-size");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
            /// <summary>
            /// A leading '%' in the string shows up as a Percent prefix on the field. "%user-type"
            /// becomes PercentUserType, and the same holds for every Percent field in this part.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%date");
            /// <summary>
            /// VbNumericTypePv passes "vb-numeric-type-pv". It is a separate symbol from
            /// VbNumericType's "vb-numeric-type".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericTypePv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type-pv");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%single");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%decimal");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
            /// <summary>
            /// PercentInt passes "%int" while AmpInteger passes "&amp;integer". Each field mirrors
            /// its own string, so the % and &amp; families do not use the same type spellings.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentInt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%int");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
            /// <summary>
            /// The '&amp;' type names each appear once: AmpDecimal, AmpDoubleValue, AmpDouble,
            /// AmpSingle, AmpCurrency, AmpLong, AmpInteger, AmpShort and AmpByte. Each one has a
            /// matching ':' keyword field elsewhere in this part.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDoubleValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double-value");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurrency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6RefToCurrentProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref-to-current-project");
            /// <summary>
            /// AmpTypeDot passes "&amp;type-dot" and AmpDot passes "&amp;dot". They are separate
            /// from TypeDotLeftSide and DotKeyword.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
            /// <summary>
            /// SymbolTableCache passes "*symbol-table*". The Cache suffix on the field has no
            /// counterpart in the string.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableCache = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
            /// <summary>
            /// Ref, Name and AmpType pass "ref", "name" and "&amp;type". Ref is separate from
            /// AddRef ("add-ref"), AddReference ("add-reference") and RefAdded ("ref-added?").
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
            /// <summary>
            /// RubyObject passes "ruby-object". Nothing else in this part refers to that string.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object");
            /// <summary>
            /// VbUserType, VbComplexType and VbPrimitiveType pass three separate "vb-" strings.
            /// They sit alongside the other vb- type symbols in this part.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbComplexType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-complex-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-primitive-type");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
            /// <summary>
            /// MapSegment, NewRest, Rest and Segment pass "map-segment", "new-rest", "rest" and
            /// "segment". ConsSegment, SegmentFirst, SegmentRest, SegmentLength and SegmentIncludes
            /// pass yet other strings built on segment.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
            /// <summary>
            /// X passes the single letter "x".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
            /// <summary>
            /// EvalDepthFirst passes "eval-depth-first" and Eval passes "eval". They are two
            /// separate lookups.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
            /// <summary>
            /// DeffIdentation passes "*deff-identation*" and is the last field initialized in this
            /// part. The field name copies the string's spelling apart from the asterisks.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        }
