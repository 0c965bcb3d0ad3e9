/*
 * Caches in public static fields of the partial class Symbols the SymbolAtom that
 * SymbolTable.getSymbol returns for each of a long list of fixed strings. Other code can then
 * reach a symbol through a field instead of passing its string again. Every lookup here is a
 * static field initializer, so all of them run once, in the order they are written, when the type
 * is initialized. The strings come in several shapes: plain hyphenated words, a leading colon,
 * percent sign, ampersand or '>>', a trailing question mark, or surrounding asterisks. Since a
 * field name does not always spell out its string, the literal passed to getSymbol is what decides
 * which atom a field holds.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

public partial class Symbols
{
	/// <summary>
	/// Has an empty body and sets nothing. Every member declared in this file is static, so an
	/// instance carries no state from here. Creating an instance still forces the static
	/// initializers below to run first if they have not run yet, because the runtime initializes a
	/// type before constructing its first instance.
	/// </summary>
	public Symbols()
	{
	}
	/// <summary>
	/// Each field in this list is filled by an initializer that calls SymbolTable.getSymbol once
	/// with a string literal and stores the returned atom. Later reads come from the field and make
	/// no further lookup. Initializers in this file run top to bottom, so this is the first lookup
	/// here. If any getSymbol call throws during initialization, the runtime wraps it in a
	/// TypeInitializationException, and every later access to Symbols fails the same way.
	/// </summary>
	public static SymbolAtom VbSubDeclAtom = SymbolTable.getSymbol(":vb-sub-decl");
	/// <summary>
	/// Unlike the previous literal, this one has no leading colon. The punctuation is part of the
	/// string handed to getSymbol, so a colon form and a bare form are two different arguments.
	/// </summary>
	public static SymbolAtom CreateReturnStatementsAtom = SymbolTable.getSymbol("create-return-statements");
	public static SymbolAtom NAtom = SymbolTable.getSymbol("n");
	/// <summary>
	/// The asterisks belong to the literal. Any code that looks this symbol up by string must pass
	/// it with them, exactly as written, to make the same getSymbol call this field made.
	/// </summary>
	public static SymbolAtom CurrentSubNameAtom = SymbolTable.getSymbol("*current-sub-name*");
	public static SymbolAtom CAtom = SymbolTable.getSymbol("c");
	/// <summary>
	/// The field name and the literal match word for word here. That is not true of every field
	/// below, so when tracing a symbol, search for the literal rather than the field name.
	/// </summary>
	public static SymbolAtom ApplyCsharpRulesForNativeMappingsAtom = SymbolTable.getSymbol("apply-csharp-rules-for-native-mappings");
	public static SymbolAtom IsAncestorAtom = SymbolTable.getSymbol("is-ancestor?");
	public static SymbolAtom ParentAtom = SymbolTable.getSymbol("parent");
	public static SymbolAtom ChildAtom = SymbolTable.getSymbol("child");
	/// <summary>
	/// Param2Atom is declared before Param1Atom, so its getSymbol call runs first. In this file the
	/// textual order of the initializers, not the numeric suffix in a name, decides the order of
	/// the lookups.
	/// </summary>
	public static SymbolAtom Param2Atom = SymbolTable.getSymbol("param2");
	public static SymbolAtom Param1Atom = SymbolTable.getSymbol("param1");
	/// <summary>
	/// This literal is wrapped in asterisks, and it is a different argument from any unstarred
	/// 'current-statement' string.
	/// </summary>
	public static SymbolAtom CurrentStatementAtom = SymbolTable.getSymbol("*current-statement*");
	/// <summary>
	/// This literal only shares a prefix with 'add-pre-stats' (AddPreStatsAtom) and
	/// 'add-post-stats' (AddPostStatsAtom). getSymbol receives the whole string, so the common
	/// start does not make them one argument.
	/// </summary>
	public static SymbolAtom AddPreStatsToBottomAtom = SymbolTable.getSymbol("add-pre-stats-to-bottom");
	public static SymbolAtom SetIsRefParamAtom = SymbolTable.getSymbol("set-is-ref-param");
	public static SymbolAtom LenAtom = SymbolTable.getSymbol("len");
	/// <summary>
	/// 'expression' here, 'exp' for ExpAtom and 'expr' for ExprAtom are three separate literals and
	/// three separate getSymbol calls. Pick the field whose literal matches the string being
	/// sought.
	/// </summary>
	public static SymbolAtom ExpressionAtom = SymbolTable.getSymbol("expression");
	/// <summary>
	/// The surrounding asterisks are part of the literal. Unlike several other starred literals
	/// near the end of this file, this one has no unstarred counterpart among these fields.
	/// </summary>
	public static SymbolAtom MapsTableAtom = SymbolTable.getSymbol("*maps-table*");
	public static SymbolAtom IncludeValuesInTableAtom = SymbolTable.getSymbol("include-values-in-table");
	public static SymbolAtom FunctionNameAtom = SymbolTable.getSymbol("function-name");
	/// <summary>
	/// The field name is shorter than its literal, which ends in '-in-wfc-func'. The literal is the
	/// full string passed to getSymbol, so search for it rather than for the name.
	/// </summary>
	public static SymbolAtom LogFunNotSupportedAtom = SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
	public static SymbolAtom GetNewVarNameAtom = SymbolTable.getSymbol("get-new-var-name");
	/// <summary>
	/// The literal is the full phrase 'get-expression-without-secondary-effects'. Nothing in the
	/// field name changes which string is looked up.
	/// </summary>
	public static SymbolAtom GetExpressionWithoutSecondaryEffectsAtom = SymbolTable.getSymbol("get-expression-without-secondary-effects");
	public static SymbolAtom ExpAtom = SymbolTable.getSymbol("exp");
	public static SymbolAtom MappingNativeFunctionPtrAtom = SymbolTable.getSymbol("mapping-native-function-ptr");
	/// <summary>
	/// The leading colon is part of the argument to getSymbol. ':cast' and a bare 'cast' would be
	/// separate lookups.
	/// </summary>
	public static SymbolAtom CastAtom = SymbolTable.getSymbol(":cast");
	public static SymbolAtom StructRefAtom = SymbolTable.getSymbol("struct-ref");
	/// <summary>
	/// 'struct-ref-upgraded' only extends the 'struct-ref' literal of the previous field. The two
	/// calls receive different strings.
	/// </summary>
	public static SymbolAtom StructRefUpgradedAtom = SymbolTable.getSymbol("struct-ref-upgraded");
	public static SymbolAtom IsArrayAtom = SymbolTable.getSymbol("is-array?");
	public static SymbolAtom IdxAtom = SymbolTable.getSymbol("idx");
	/// <summary>
	/// ':*' and ':+' on the next line carry a leading colon. They are different arguments from the
	/// bare '+' held by PlusAtom and the bare '-' held by MinusAtom further down.
	/// </summary>
	public static SymbolAtom MultiplyAtom = SymbolTable.getSymbol(":*");
	public static SymbolAtom AddAtom = SymbolTable.getSymbol(":+");
	/// <summary>
	/// Four fields hold different strings built on 'param': ':param' here, 'param' for
	/// ParamPlainAtom, '%param' for PercentParamAtom, and 'param1'/'param2'. Pick by the exact
	/// literal.
	/// </summary>
	public static SymbolAtom ParamAtom = SymbolTable.getSymbol(":param");
	/// <summary>
	/// ':new' is distinct from '%new' (PercentNewAtom) and '&amp;new' (AmpNewAtom). Each prefix
	/// makes a separate getSymbol argument.
	/// </summary>
	public static SymbolAtom NewAtom = SymbolTable.getSymbol(":new");
	public static SymbolAtom RefAtom = SymbolTable.getSymbol("ref");
	public static SymbolAtom VbStringTypeAtom = SymbolTable.getSymbol("vb-string-type");
	public static SymbolAtom Vb6AssignableParamByrefAtom = SymbolTable.getSymbol("vb6-assignable-param-byref");
	/// <summary>
	/// Four fields hold strings built on '=': ':=' here, '=' for EqualAtom, '%=' for
	/// PercentEqualAtom and '&amp;=' for AmpEqualAtom. 'equal?' for EqualQueryAtom is yet another
	/// literal.
	/// </summary>
	public static SymbolAtom AssignAtom = SymbolTable.getSymbol(":=");
	public static SymbolAtom AddPostStatsAtom = SymbolTable.getSymbol("add-post-stats");
	public static SymbolAtom ExprAtom = SymbolTable.getSymbol("expr");
	public static SymbolAtom TranslatedExprAtom = SymbolTable.getSymbol("translated-expr");
	public static SymbolAtom SourceTypeAtom = SymbolTable.getSymbol("source-type");
	/// <summary>
	/// The asterisks are part of the literal passed to getSymbol.
	/// </summary>
	public static SymbolAtom FormatExpressionAtom = SymbolTable.getSymbol("*format-expression*");
	public static SymbolAtom GetExprAtom = SymbolTable.getSymbol("get-expr");
	/// <summary>
	/// The literal begins with 'logm-'. It is a different argument from 'log-ewi' on the next line.
	/// </summary>
	public static SymbolAtom LogmNonBittableTypeAtom = SymbolTable.getSymbol("logm-non-bittable-type");
	public static SymbolAtom LogEwiAtom = SymbolTable.getSymbol("log-ewi");
	/// <summary>
	/// The ampersand sits in the middle of this literal, not at its start, so it is a different
	/// shape from the '&amp;'-prefixed strings such as '&amp;string'. The related literals
	/// 'add-default-handle&amp;intptr-for-as-any-param' and 'add-free-handle-for-as-any-param' are
	/// looked up by their own fields.
	/// </summary>
	public static SymbolAtom AddHandleIntptrForAsAnyParamAtom = SymbolTable.getSymbol("add-handle&intptr-for-as-any-param");
	public static SymbolAtom ProcessingNativeTypeDeclAtom = SymbolTable.getSymbol("*processing-native-type-decl*");
	/// <summary>
	/// The literal starts with '&gt;&gt;' and ends in the plural 'definitions'. TypeDefinitionAtom
	/// holds the singular '&gt;&gt;type-definition', and the two are separate lookups.
	/// </summary>
	public static SymbolAtom TypeDefinitionsAtom = SymbolTable.getSymbol(">>type-definitions");
	public static SymbolAtom FieldNameAtom = SymbolTable.getSymbol("field-name");
	public static SymbolAtom FieldTypeAtom = SymbolTable.getSymbol("field-type");
	/// <summary>
	/// 'vb-fixlen-string-type' differs from 'vb-string-type' held by VbStringTypeAtom. Each string
	/// gets its own getSymbol call.
	/// </summary>
	public static SymbolAtom VbFixlenStringTypeAtom = SymbolTable.getSymbol("vb-fixlen-string-type");
	/// <summary>
	/// The ampersand prefix is part of this literal and of the next one ('&amp;byte'). The same
	/// prefix recurs in a long run of '&amp;' fields further down.
	/// </summary>
	public static SymbolAtom AmpStringAtom = SymbolTable.getSymbol("&string");
	public static SymbolAtom AmpByteAtom = SymbolTable.getSymbol("&byte");
	/// <summary>
	/// 'no-bittable-type', 'is-bittable-type?' on the next line and 'logm-non-bittable-type' above
	/// are three different literals despite their shared wording.
	/// </summary>
	public static SymbolAtom NoBittableTypeAtom = SymbolTable.getSymbol("no-bittable-type");
	/// <summary>
	/// The trailing question mark is part of the string given to getSymbol.
	/// </summary>
	public static SymbolAtom IsBittableTypeAtom = SymbolTable.getSymbol("is-bittable-type?");
	public static SymbolAtom IntptrInitValueAtom = SymbolTable.getSymbol("intptr-init-value");
	public static SymbolAtom RefExpressionAtom = SymbolTable.getSymbol("ref-expression");
	/// <summary>
	/// ':dot' and ':funcall' use the colon prefix. The percent and ampersand forms, '%dot',
	/// '&amp;dot' and '&amp;dot-with', are held by other fields and are looked up separately.
	/// </summary>
	public static SymbolAtom DotAtom = SymbolTable.getSymbol(":dot");
	public static SymbolAtom FuncallAtom = SymbolTable.getSymbol(":funcall");
	/// <summary>
	/// The asterisks belong to the literal.
	/// </summary>
	public static SymbolAtom StatementsControlAtom = SymbolTable.getSymbol("*statements-control*");
	public static SymbolAtom AddPreStatsAtom = SymbolTable.getSymbol("add-pre-stats");
	/// <summary>
	/// The literal contains an ampersand between 'handle' and 'intptr' and adds 'default' compared
	/// with AddHandleIntptrForAsAnyParamAtom's string.
	/// </summary>
	public static SymbolAtom AddDefaultHandleIntptrForAsAnyParamAtom = SymbolTable.getSymbol("add-default-handle&intptr-for-as-any-param");
	public static SymbolAtom IntptrNameAtom = SymbolTable.getSymbol("intptr-name");
	public static SymbolAtom HandleNameAtom = SymbolTable.getSymbol("handle-name");
	/// <summary>
	/// The literal is wrapped in asterisks, like the other starred strings in this list.
	/// </summary>
	public static SymbolAtom SelectiveRulesManagerAtom = SymbolTable.getSymbol("*selective-rules-manager*");
	public static SymbolAtom UseRuleAtom = SymbolTable.getSymbol("use-rule");
	public static SymbolAtom AddFreeHandleForAsAnyParamAtom = SymbolTable.getSymbol("add-free-handle-for-as-any-param");
	/// <summary>
	/// The field name and the literal differ in their leading part. getSymbol receives
	/// 'crsprojectinfo-getsolutionprjname' exactly as written, so search for that literal, not for
	/// the name. The same holds for the field set from 'crsprojectinfo-setaddreftosolutionprj'
	/// further down.
	/// </summary>
	public static SymbolAtom QualaraProjectInfoGetSolutionPrjNameAtom = SymbolTable.getSymbol("crsprojectinfo-getsolutionprjname");
	public static SymbolAtom PrjNameAtom = SymbolTable.getSymbol("prj-name");
	public static SymbolAtom RestFilesNamesAtom = SymbolTable.getSymbol("rest-files-names");
	/// <summary>
	/// 'filename1' and 'filename' on the next line have no hyphen. They are different literals from
	/// 'file-name' held by FileNameAtom and from 'f-name' held by FNameAtom.
	/// </summary>
	public static SymbolAtom Filename1Atom = SymbolTable.getSymbol("filename1");
	public static SymbolAtom FilenameAtom = SymbolTable.getSymbol("filename");
	public static SymbolAtom ForceTypeAtom = SymbolTable.getSymbol("force-type");
	public static SymbolAtom TargetTypeAtom = SymbolTable.getSymbol("target-type");
	public static SymbolAtom ParamTypeAtom = SymbolTable.getSymbol("param-type");
	public static SymbolAtom RStringAtom = SymbolTable.getSymbol("r-string");
	public static SymbolAtom MakeParamByrefAtom = SymbolTable.getSymbol("make-param-byref");
	public static SymbolAtom ParamDefAtom = SymbolTable.getSymbol("param-def");
	/// <summary>
	/// 'param-defs' is a separate literal from 'param-def' on the previous line. A single trailing
	/// letter changes the argument to getSymbol.
	/// </summary>
	public static SymbolAtom ParamDefsAtom = SymbolTable.getSymbol("param-defs");
	public static SymbolAtom ArgsToGenericAtom = SymbolTable.getSymbol("args-to-generic");
	public static SymbolAtom NewTypeAtom = SymbolTable.getSymbol("new-type");
	public static SymbolAtom CorrectNativeGenericTypesCodeAtom = SymbolTable.getSymbol("correct-native-generic-types-code");
	public static SymbolAtom GenericTypeAtom = SymbolTable.getSymbol("generic-type");
	public static SymbolAtom A2Atom = SymbolTable.getSymbol("a2");
	public static SymbolAtom ArgNamesAtom = SymbolTable.getSymbol("arg-names");
	public static SymbolAtom ByvalAtom = SymbolTable.getSymbol("byval");
	public static SymbolAtom ANameAtom = SymbolTable.getSymbol("a-name");
	public static SymbolAtom ParamNameAtom = SymbolTable.getSymbol("param-name");
	/// <summary>
	/// The field name drops the article and adds 'Contains' without the question mark. The literal
	/// is 'contains-a-possible-generic-arg?', question mark included.
	/// </summary>
	public static SymbolAtom ContainsPossibleGenericArgAtom = SymbolTable.getSymbol("contains-a-possible-generic-arg?");
	/// <summary>
	/// The percent prefix is part of these two literals. They differ only after
	/// 'generic-constraint-'.
	/// </summary>
	public static SymbolAtom GenericConstraintStructAtom = SymbolTable.getSymbol("%generic-constraint-struct");
	public static SymbolAtom GenericConstraintWhereAtom = SymbolTable.getSymbol("%generic-constraint-where");
	/// <summary>
	/// The literal contains '-&amp;-' between 'args' and 'code'. It extends the
	/// 'correct-native-generic-types-code' string held by CorrectNativeGenericTypesCodeAtom.
	/// </summary>
	public static SymbolAtom CorrectNativeGenericTypesArgsCodeAtom = SymbolTable.getSymbol("correct-native-generic-types-args-&-code");
	public static SymbolAtom GetNewGenericTypeNameAtom = SymbolTable.getSymbol("get-new-generic-type-name");
	public static SymbolAtom GenericCountAtom = SymbolTable.getSymbol("generic-count");
	public static SymbolAtom MethodAtom = SymbolTable.getSymbol("method");
	public static SymbolAtom ArgsNamesAtom = SymbolTable.getSymbol("args-names");
	/// <summary>
	/// 'segment-&gt;hashtable' here and 'hashtable-&gt;segment' held by HashtableToSegmentAtom
	/// contain the same words in reverse order. They are two separate literals and two separate
	/// lookups.
	/// </summary>
	public static SymbolAtom SegmentToHashtableAtom = SymbolTable.getSymbol("segment->hashtable");
	/// <summary>
	/// The asterisk at the end is part of 'list*'.
	/// </summary>
	public static SymbolAtom ListStarAtom = SymbolTable.getSymbol("list*");
	public static SymbolAtom AttributeAtom = SymbolTable.getSymbol("attribute");
	public static SymbolAtom TheDeclsAtom = SymbolTable.getSymbol("the-decls");
	public static SymbolAtom ProcessedDeclsAtom = SymbolTable.getSymbol("processed-decls");
	public static SymbolAtom SsAtom = SymbolTable.getSymbol("ss");
	public static SymbolAtom SNameAtom = SymbolTable.getSymbol("s-name");
	public static SymbolAtom NumAtom = SymbolTable.getSymbol("num");
	/// <summary>
	/// The question mark ends the literal, and the field name replaces it with no marker.
	/// </summary>
	public static SymbolAtom NotEwiAtEndAtom = SymbolTable.getSymbol("not-ewi-at-end?");
	public static SymbolAtom StatAtom = SymbolTable.getSymbol("stat");
	/// <summary>
	/// The literal ends in '?'. It differs from 'check-struct-equality?' held by
	/// CheckStructEqualityAtom and from 'check-arguments-equality?' held by
	/// CheckArgumentsEqualityAtom.
	/// </summary>
	public static SymbolAtom StructAndTypeEqualAtom = SymbolTable.getSymbol("struct-and-type-equal?");
	public static SymbolAtom NextStatAtom = SymbolTable.getSymbol("next-stat");
	public static SymbolAtom EwiAtom = SymbolTable.getSymbol("ewi");
	public static SymbolAtom ReorderStatsAtom = SymbolTable.getSymbol("reorder-stats");
	public static SymbolAtom S21Atom = SymbolTable.getSymbol("s21");
	/// <summary>
	/// Each numbered pair from here to Decl1Atom puts the '2' form before the '1' form: rest-dcl,
	/// rest-method, name and decl. Their lookups run in that order. The digit is part of each
	/// literal.
	/// </summary>
	public static SymbolAtom RestDcl2Atom = SymbolTable.getSymbol("rest-dcl2");
	public static SymbolAtom RestDcl1Atom = SymbolTable.getSymbol("rest-dcl1");
	public static SymbolAtom RestMethod2Atom = SymbolTable.getSymbol("rest-method2");
	public static SymbolAtom Name2Atom = SymbolTable.getSymbol("name2");
	public static SymbolAtom RestMethod1Atom = SymbolTable.getSymbol("rest-method1");
	public static SymbolAtom Name1Atom = SymbolTable.getSymbol("name1");
	public static SymbolAtom Decl2Atom = SymbolTable.getSymbol("decl2");
	public static SymbolAtom Decl1Atom = SymbolTable.getSymbol("decl1");
	/// <summary>
	/// 'arg-type2' comes before 'arg-type1', with the unnumbered 'arg-mode' between them. Only the
	/// literal text decides which atom each field holds.
	/// </summary>
	public static SymbolAtom ArgType2Atom = SymbolTable.getSymbol("arg-type2");
	public static SymbolAtom ArgModeAtom = SymbolTable.getSymbol("arg-mode");
	public static SymbolAtom ArgType1Atom = SymbolTable.getSymbol("arg-type1");
	public static SymbolAtom ThisAtom = SymbolTable.getSymbol("this");
	public static SymbolAtom ArrayCopyAtom = SymbolTable.getSymbol("array-copy");
	public static SymbolAtom ArrayTypeAtom = SymbolTable.getSymbol("array-type");
	/// <summary>
	/// The four fields from here take percent-prefixed literals: '%new', '%id', '%dot' and '%='.
	/// Each prefix produces a different argument from the colon and ampersand forms of the same
	/// words.
	/// </summary>
	public static SymbolAtom PercentNewAtom = SymbolTable.getSymbol("%new");
	public static SymbolAtom PercentIdAtom = SymbolTable.getSymbol("%id");
	public static SymbolAtom PercentDotAtom = SymbolTable.getSymbol("%dot");
	public static SymbolAtom PercentEqualAtom = SymbolTable.getSymbol("%=");
	/// <summary>
	/// 'old-array-size' and 'old-array-size-init' on the next line differ by their suffix. They are
	/// separate lookups.
	/// </summary>
	public static SymbolAtom OldArraySizeAtom = SymbolTable.getSymbol("old-array-size");
	public static SymbolAtom OldArraySizeInitAtom = SymbolTable.getSymbol("old-array-size-init");
	public static SymbolAtom ArrayDimensionAtom = SymbolTable.getSymbol("array-dimension");
	/// <summary>
	/// 'size-const' is hyphenated. SizeConstKeywordAtom holds the unhyphenated 'sizeconst', and the
	/// two literals are passed to getSymbol separately.
	/// </summary>
	public static SymbolAtom SizeConstAtom = SymbolTable.getSymbol("size-const");
	/// <summary>
	/// 'by-val-array' is hyphenated. ByValArrayTypeAtom holds 'byvalarraytype' with no hyphens, so
	/// the literals differ in more than their suffix.
	/// </summary>
	public static SymbolAtom ByValArrayAtom = SymbolTable.getSymbol("by-val-array");
	public static SymbolAtom FixedArrayAtom = SymbolTable.getSymbol("fixed-array");
	public static SymbolAtom SchAtom = SymbolTable.getSymbol("sch");
	/// <summary>
	/// The literal is the single character '^'.
	/// </summary>
	public static SymbolAtom CaretAtom = SymbolTable.getSymbol("^");
	/// <summary>
	/// 'array-size' is hyphenated. ArraySize1Atom and ArraySize2Atom hold 'arraysize1' and
	/// 'arraysize2' without a hyphen.
	/// </summary>
	public static SymbolAtom ArraySizeAtom = SymbolTable.getSymbol("array-size");
	/// <summary>
	/// These list fields come in the order variables-list2, attrs-list2, variables-list1,
	/// attrs-list1, so the '2' lookups run first. VariablesListAtom holds the unnumbered
	/// 'variables-list'.
	/// </summary>
	public static SymbolAtom VariablesList2Atom = SymbolTable.getSymbol("variables-list2");
	public static SymbolAtom AttrsList2Atom = SymbolTable.getSymbol("attrs-list2");
	/// <summary>
	/// The literal is the two characters '&lt;&gt;'.
	/// </summary>
	public static SymbolAtom DiamondAtom = SymbolTable.getSymbol("<>");
	public static SymbolAtom VariablesList1Atom = SymbolTable.getSymbol("variables-list1");
	public static SymbolAtom RestVariableAtom = SymbolTable.getSymbol("rest-variable");
	public static SymbolAtom PercentArrayAtom = SymbolTable.getSymbol("%array");
	public static SymbolAtom TypeArrayAtom = SymbolTable.getSymbol("type-array");
	public static SymbolAtom PercentDimensionValueAtom = SymbolTable.getSymbol("%dimension-value");
	public static SymbolAtom AttrsList1Atom = SymbolTable.getSymbol("attrs-list1");
	public static SymbolAtom RestAttrsAtom = SymbolTable.getSymbol("rest-attrs");
	public static SymbolAtom PercentAttributeAtom = SymbolTable.getSymbol("%attribute");
	public static SymbolAtom PercentCallAtom = SymbolTable.getSymbol("%call");
	public static SymbolAtom MarshalAsAtom = SymbolTable.getSymbol("marshalas");
	public static SymbolAtom PercentParamAtom = SymbolTable.getSymbol("%param");
	public static SymbolAtom ByValArrayTypeAtom = SymbolTable.getSymbol("byvalarraytype");
	/// <summary>
	/// The percent prefix and the full phrase 'attribute-object-initializer' form the literal. It
	/// is distinct from '%attribute' held by PercentAttributeAtom.
	/// </summary>
	public static SymbolAtom PercentAttributeObjectInitializerAtom = SymbolTable.getSymbol("%attribute-object-initializer");
	/// <summary>
	/// The literal is 'sizeconst', with no hyphen. The name adds 'Keyword' only to tell this field
	/// apart from SizeConstAtom.
	/// </summary>
	public static SymbolAtom SizeConstKeywordAtom = SymbolTable.getSymbol("sizeconst");
	/// <summary>
	/// 'arraysize1' and 'arraysize2' on the next line are declared in numeric order, unlike several
	/// other numbered pairs in this file.
	/// </summary>
	public static SymbolAtom ArraySize1Atom = SymbolTable.getSymbol("arraysize1");
	public static SymbolAtom ArraySize2Atom = SymbolTable.getSymbol("arraysize2");
	public static SymbolAtom RedimStructFieldArrayAtom = SymbolTable.getSymbol("redim-struct-field-array");
	public static SymbolAtom NewStructAtom = SymbolTable.getSymbol("new-struct");
	/// <summary>
	/// The literal is 'string-ci=?'. StringCiLessAtom holds 'string-ci&lt;?', which differs only in
	/// the comparison character.
	/// </summary>
	public static SymbolAtom StringCiEqualAtom = SymbolTable.getSymbol("string-ci=?");
	public static SymbolAtom PercentUserTypeAtom = SymbolTable.getSymbol("%user-type");
	public static SymbolAtom StringContainsAtom = SymbolTable.getSymbol("string-contains?");
	public static SymbolAtom FullQualifyUnsafeStructAtom = SymbolTable.getSymbol("full-qualify-unsafe-struct");
	/// <summary>
	/// The trailing question mark is part of the literal.
	/// </summary>
	public static SymbolAtom CheckArgumentsEqualityAtom = SymbolTable.getSymbol("check-arguments-equality?");
	public static SymbolAtom Rest1Atom = SymbolTable.getSymbol("rest1");
	public static SymbolAtom MethodTypeAtom = SymbolTable.getSymbol("method-type");
	public static SymbolAtom GetArgumentsSimplifiedAtom = SymbolTable.getSymbol("get-arguments-simplified");
	public static SymbolAtom NewArgsAtom = SymbolTable.getSymbol("new-args");
	public static SymbolAtom ModifierAtom = SymbolTable.getSymbol("modifier");
	/// <summary>
	/// The literal ends in '?', and the field name keeps 'Is' instead of that marker.
	/// </summary>
	public static SymbolAtom IsVbNumericTypeAtom = SymbolTable.getSymbol("is-vb-numeric-type?");
	public static SymbolAtom VariableNameAtom = SymbolTable.getSymbol("variable-name");
	public static SymbolAtom HighestNumericType2Atom = SymbolTable.getSymbol("highest-numeric-type2");
	public static SymbolAtom RestStruct2Atom = SymbolTable.getSymbol("rest-struct2");
	public static SymbolAtom Variable1Atom = SymbolTable.getSymbol("variable1");
	public static SymbolAtom Struct1Atom = SymbolTable.getSymbol("struct1");
	public static SymbolAtom S3Atom = SymbolTable.getSymbol("s3");
	public static SymbolAtom Struct2Atom = SymbolTable.getSymbol("struct2");
	public static SymbolAtom RestStruct1Atom = SymbolTable.getSymbol("rest-struct1");
	public static SymbolAtom Variable2Atom = SymbolTable.getSymbol("variable2");
	public static SymbolAtom VariablesListAtom = SymbolTable.getSymbol("variables-list");
	/// <summary>
	/// 'attrs' differs from 'atts' held by AttsAtom. Likewise 'attrs1'/'attrs2' and 'atts1'/'atts2'
	/// are four separate literals.
	/// </summary>
	public static SymbolAtom AttrsAtom = SymbolTable.getSymbol("attrs");
	public static SymbolAtom UniqueNativeDeclarationsValuesAtom = SymbolTable.getSymbol("unique-native-declarations-values");
	public static SymbolAtom StatsAtom = SymbolTable.getSymbol("stats");
	public static SymbolAtom SimplifyNativeDeclarationsAtom = SymbolTable.getSymbol("simplify-native-declarations");
	public static SymbolAtom CurNativeDeclsAtom = SymbolTable.getSymbol("cur-native-decls");
	public static SymbolAtom OrderDeclarationAlphabeticallyAtom = SymbolTable.getSymbol("order-declaration-alphabetically");
	public static SymbolAtom CheckOrderStatsAtom = SymbolTable.getSymbol("check-order-stats");
	public static SymbolAtom StructureDeclarationUnionAtom = SymbolTable.getSymbol("structure-declaration-union");
	public static SymbolAtom NativeDeclarationUnionAtom = SymbolTable.getSymbol("native-declaration-union");
	/// <summary>
	/// 'remhash' is distinct from 'puthash' and 'gethash' held by PuthashAtom and GethashAtom.
	/// </summary>
	public static SymbolAtom RemhashAtom = SymbolTable.getSymbol("remhash");
	public static SymbolAtom PrevNativeDeclsAtom = SymbolTable.getSymbol("prev-native-decls");
	public static SymbolAtom DeclsForLibraryAtom = SymbolTable.getSymbol("decls-for-library");
	public static SymbolAtom CorrectFixedLenStringsAtom = SymbolTable.getSymbol("correct-fixed-len-strings");
	public static SymbolAtom ConvertToExpressionBodiedMemberAtom = SymbolTable.getSymbol("convert-to-expression-bodied-member");
	public static SymbolAtom RestDclAtom = SymbolTable.getSymbol("rest-dcl");
	public static SymbolAtom CorrectNativeGenericTypesAtom = SymbolTable.getSymbol("correct-native-generic-types");
	/// <summary>
	/// '%shared', '%protected' and '%private' carry the percent prefix. The colon-prefixed
	/// ':protected-modifier' and ':private-modifier' further down are different literals.
	/// </summary>
	public static SymbolAtom PercentSharedAtom = SymbolTable.getSymbol("%shared");
	public static SymbolAtom PercentProtectedAtom = SymbolTable.getSymbol("%protected");
	public static SymbolAtom PercentPrivateAtom = SymbolTable.getSymbol("%private");
	public static SymbolAtom SegmentMinusAtom = SymbolTable.getSymbol("segment-minus");
	/// <summary>
	/// '%byref' differs from '%_byref' held by PercentUnderscoreByrefAtom by the underscore alone.
	/// </summary>
	public static SymbolAtom PercentByrefAtom = SymbolTable.getSymbol("%byref");
	public static SymbolAtom A1Atom = SymbolTable.getSymbol("a1");
	/// <summary>
	/// '%string' here, 'string' for StringAtom and 'string?' for IsStringAtom are three separate
	/// arguments to getSymbol.
	/// </summary>
	public static SymbolAtom PercentStringAtom = SymbolTable.getSymbol("%string");
	public static SymbolAtom M1Atom = SymbolTable.getSymbol("m1");
	public static SymbolAtom ModifiersAtom = SymbolTable.getSymbol("modifiers");
	public static SymbolAtom CodeAtom = SymbolTable.getSymbol("code");
	/// <summary>
	/// '%seq-simple' and '%seq' for PercentSeqAtom share a prefix, and '&amp;seq' for AmpSeqAtom
	/// uses another prefix. All three are separate literals.
	/// </summary>
	public static SymbolAtom PercentSeqSimpleAtom = SymbolTable.getSymbol("%seq-simple");
	public static SymbolAtom BlockCodeAtom = SymbolTable.getSymbol("block-code");
	public static SymbolAtom NewResultAtom = SymbolTable.getSymbol("new-result");
	public static SymbolAtom PercentSeqAtom = SymbolTable.getSymbol("%seq");
	public static SymbolAtom PrevStatsAtom = SymbolTable.getSymbol("prev-stats");
	public static SymbolAtom TheDeclAtom = SymbolTable.getSymbol("the-decl");
	public static SymbolAtom ConvertSubOptionalArgsAtom = SymbolTable.getSymbol("convert-sub-optional-args");
	/// <summary>
	/// The arrow follows the word in 'res-&gt;'. ArrowResAtom holds '-&gt;res' with the arrow
	/// first, and the two are looked up separately.
	/// </summary>
	public static SymbolAtom ResArrowAtom = SymbolTable.getSymbol("res->");
	public static SymbolAtom DeclPvAtom = SymbolTable.getSymbol("decl-pv");
	public static SymbolAtom PrevStatPvAtom = SymbolTable.getSymbol("prev-stat-pv");
	public static SymbolAtom ResultMergeAtom = SymbolTable.getSymbol("result-merge");
	/// <summary>
	/// The asterisks are part of the literal.
	/// </summary>
	public static SymbolAtom GeneratingRescueAtom = SymbolTable.getSymbol("*generating-rescue*");
	public static SymbolAtom DotnetCommentStatementAtom = SymbolTable.getSymbol("dotnet-comment-statement");
	public static SymbolAtom StructAtom = SymbolTable.getSymbol("struct");
	public static SymbolAtom RemoveCommentsInStructAtom = SymbolTable.getSymbol("remove-comments-in-struct");
	public static SymbolAtom GeneratesNativeClassAtom = SymbolTable.getSymbol("generates-native-class");
	public static SymbolAtom UnsafeDeclAtom = SymbolTable.getSymbol("unsafe-decl");
	/// <summary>
	/// The field name shortens a long literal, 'check-safe-decls-equivalent-to-unsafe-decls'.
	/// Search by the literal.
	/// </summary>
	public static SymbolAtom CheckSafeDeclsEquivalentAtom = SymbolTable.getSymbol("check-safe-decls-equivalent-to-unsafe-decls");
	public static SymbolAtom MergeNativeDeclsAtom = SymbolTable.getSymbol("merge-native-decls");
	/// <summary>
	/// 'backup-upgrading-special-native-method' is unstarred. UpgradingSpecialNativeMethodAtom
	/// holds the starred '*upgrading-special-native-method*', a different string.
	/// </summary>
	public static SymbolAtom BackupUpgradingSpecialNativeMethodAtom = SymbolTable.getSymbol("backup-upgrading-special-native-method");
	/// <summary>
	/// 'native-decl-file' is distinct from 'safe-native-decl-file' and 'unsafe-native-decl-file'
	/// held by SafeNativeDeclFileAtom and UnsafeNativeDeclFileAtom.
	/// </summary>
	public static SymbolAtom NativeDeclFileAtom = SymbolTable.getSymbol("native-decl-file");
	public static SymbolAtom LoadMultilingualAtom = SymbolTable.getSymbol("load-multilingual");
	public static SymbolAtom ConvertCurrentDeclsToHashtableAtom = SymbolTable.getSymbol("convert-current-decls-to-hashtable");
	public static SymbolAtom SafeNativeDeclFileAtom = SymbolTable.getSymbol("safe-native-decl-file");
	public static SymbolAtom AppendSegmentAtom = SymbolTable.getSymbol("append-segment");
	/// <summary>
	/// 'file-name' is hyphenated. FilenameAtom holds 'filename' and FNameAtom holds 'f-name', so
	/// the three fields look up three different strings.
	/// </summary>
	public static SymbolAtom FileNameAtom = SymbolTable.getSymbol("file-name");
	public static SymbolAtom UnsafeNativeDeclFileAtom = SymbolTable.getSymbol("unsafe-native-decl-file");
	public static SymbolAtom AllImportsAtom = SymbolTable.getSymbol("all-imports");
	public static SymbolAtom StringFilesToSegmentAtom = SymbolTable.getSymbol("string-files->segment");
	public static SymbolAtom NativeFileNamesAtom = SymbolTable.getSymbol("native-file-names");
	public static SymbolAtom NativeFileNamesStringAtom = SymbolTable.getSymbol("native-file-names-string");
	public static SymbolAtom AttsAtom = SymbolTable.getSymbol("atts");
	public static SymbolAtom ResultantDeclsAtom = SymbolTable.getSymbol("resultant-decls");
	public static SymbolAtom PercentStaticAtom = SymbolTable.getSymbol("%static");
	public static SymbolAtom PercentPublicAtom = SymbolTable.getSymbol("%public");
	/// <summary>
	/// The question mark separates 'safe-decls?' here from 'safe-decls' held by SafeDeclsAtom.
	/// </summary>
	public static SymbolAtom SafeDeclsQueryAtom = SymbolTable.getSymbol("safe-decls?");
	/// <summary>
	/// '%package' and '%unit' on the next line carry the percent prefix. They are different
	/// literals from the unprefixed 'get-native-unit' held by GetNativeUnitAtom.
	/// </summary>
	public static SymbolAtom PercentPackageAtom = SymbolTable.getSymbol("%package");
	public static SymbolAtom PercentUnitAtom = SymbolTable.getSymbol("%unit");
	public static SymbolAtom SafeResultAtom = SymbolTable.getSymbol("safe-result");
	public static SymbolAtom SafeClassAtom = SymbolTable.getSymbol("safe-class");
	public static SymbolAtom SafeClassNameAtom = SymbolTable.getSymbol("safe-class-name");
	public static SymbolAtom SaveExtraFileAtom = SymbolTable.getSymbol("save-extra-file");
	/// <summary>
	/// The literal is wrapped in asterisks and includes the digit in 'vb7'.
	/// </summary>
	public static SymbolAtom Vb7ToCsharpTransformationEnvironmentAtom = SymbolTable.getSymbol("*vb7-to-csharp-transformation-environment*");
	public static SymbolAtom GetNativeUnitAtom = SymbolTable.getSymbol("get-native-unit");
	public static SymbolAtom UnsafeResultAtom = SymbolTable.getSymbol("unsafe-result");
	public static SymbolAtom UnsafeClassAtom = SymbolTable.getSymbol("unsafe-class");
	public static SymbolAtom GetNativeClassNameAtom = SymbolTable.getSymbol("get-native-class-name");
	public static SymbolAtom UnsafeClassNameAtom = SymbolTable.getSymbol("unsafe-class-name");
	public static SymbolAtom GlobalInterfacesAddImportsAtom = SymbolTable.getSymbol("global-interfaces-add-imports");
	public static SymbolAtom SegmentUniqueAtom = SymbolTable.getSymbol("segment-unique");
	public static SymbolAtom SegmentUnionAtom = SymbolTable.getSymbol("segment-union");
	/// <summary>
	/// '%imports' differs from 'imports', 'imps', 'all-imports' and 'cur-imports', each held by its
	/// own field.
	/// </summary>
	public static SymbolAtom PercentImportsAtom = SymbolTable.getSymbol("%imports");
	public static SymbolAtom ImpsAtom = SymbolTable.getSymbol("imps");
	public static SymbolAtom GenWfcImportsAtom = SymbolTable.getSymbol("gen-wfc-imports");
	public static SymbolAtom ImportsAtom = SymbolTable.getSymbol("imports");
	public static SymbolAtom ClassAtom = SymbolTable.getSymbol("class");
	/// <summary>
	/// The literal joins its words with plus signs, as in 'sw-feature+autogenerate+pinvoke'. The
	/// plus signs are part of the string passed to getSymbol.
	/// </summary>
	public static SymbolAtom SwFeatureAutogeneratePinvokeAtom = SymbolTable.getSymbol("sw-feature+autogenerate+pinvoke");
	/// <summary>
	/// The asterisks belong to the literal. 'is-feature-on?' on the next line is a separate,
	/// unstarred lookup.
	/// </summary>
	public static SymbolAtom SwitchableFeatureManagerAtom = SymbolTable.getSymbol("*switchable-feature-manager*");
	public static SymbolAtom IsFeatureOnAtom = SymbolTable.getSymbol("is-feature-on?");
	public static SymbolAtom SaveNativeClassesAtom = SymbolTable.getSymbol("save-native-classes");
	public static SymbolAtom SafeClassesAtom = SymbolTable.getSymbol("safe-classes");
	public static SymbolAtom UnsafeClassesAtom = SymbolTable.getSymbol("unsafe-classes");
	public static SymbolAtom GenerateNativeDeclsClassesAtom = SymbolTable.getSymbol("generate-native-decls-classes");
	public static SymbolAtom SafeDeclsAtom = SymbolTable.getSymbol("safe-decls");
	public static SymbolAtom UnsafeDeclsAtom = SymbolTable.getSymbol("unsafe-decls");
	public static SymbolAtom ExtractCurrentNativeDeclsAtom = SymbolTable.getSymbol("extract-current-native-decls");
	/// <summary>
	/// The literal is 'getproject' with no hyphen, unlike most multi-word literals in this file.
	/// </summary>
	public static SymbolAtom GetProjectAtom = SymbolTable.getSymbol("getproject");
	/// <summary>
	/// As with QualaraProjectInfoGetSolutionPrjNameAtom, the field name's leading part does not
	/// match the literal. Search for 'crsprojectinfo-setaddreftosolutionprj' as written.
	/// </summary>
	public static SymbolAtom QualaraProjectInfoSetAddRefAtom = SymbolTable.getSymbol("crsprojectinfo-setaddreftosolutionprj");
	public static SymbolAtom IsNotEmptyAtom = SymbolTable.getSymbol("is-not-empty?");
	/// <summary>
	/// 'tmp-safe-native-decls' and 'tmp-unsafe-native-decls' on the next line use the 'tmp-'
	/// prefix. They are different literals from 'safe-native-decls' and the starred
	/// '*safe-native-decls*'.
	/// </summary>
	public static SymbolAtom TmpSafeNativeDeclsAtom = SymbolTable.getSymbol("tmp-safe-native-decls");
	public static SymbolAtom TmpUnsafeNativeDeclsAtom = SymbolTable.getSymbol("tmp-unsafe-native-decls");
	public static SymbolAtom SafeNativeDeclPathAtom = SymbolTable.getSymbol("safe-native-decl-path");
	public static SymbolAtom TempPathAtom = SymbolTable.getSymbol("temp-path");
	public static SymbolAtom UnsafeNativeDeclPathAtom = SymbolTable.getSymbol("unsafe-native-decl-path");
	/// <summary>
	/// The asterisks are part of the literal. 'temp-class-definition' on the next line is a
	/// separate, unstarred string.
	/// </summary>
	public static SymbolAtom CurrentClassDefinitionAtom = SymbolTable.getSymbol("*current-class-definition*");
	public static SymbolAtom TempClassDefinitionAtom = SymbolTable.getSymbol("temp-class-definition");
	public static SymbolAtom TempModuleAtom = SymbolTable.getSymbol("temp-module");
	public static SymbolAtom SaveNativeDeclarationsAtom = SymbolTable.getSymbol("save-native-declarations");
	public static SymbolAtom VbOptionalArgDeclarationAtom = SymbolTable.getSymbol("vb-optional-arg-declaration");
	public static SymbolAtom SegmentNthRestAtom = SymbolTable.getSymbol("segment-nth-rest");
	/// <summary>
	/// The literal is the single character '-'.
	/// </summary>
	public static SymbolAtom MinusAtom = SymbolTable.getSymbol("-");
	public static SymbolAtom SegmentNthFirstAtom = SymbolTable.getSymbol("segment-nth-first");
	public static SymbolAtom NParamsAtom = SymbolTable.getSymbol("n-params");
	public static SymbolAtom NArgsAtom = SymbolTable.getSymbol("n-args");
	/// <summary>
	/// '&amp;seq' starts a run of ampersand-prefixed literals, such as '&amp;public', '&amp;void',
	/// '&amp;=', '&amp;type' and '&amp;new'. Each one differs from the colon and percent forms of
	/// the same word.
	/// </summary>
	public static SymbolAtom AmpSeqAtom = SymbolTable.getSymbol("&seq");
	public static SymbolAtom SegmentReverseAtom = SymbolTable.getSymbol("segment-reverse");
	public static SymbolAtom AmpPublicAtom = SymbolTable.getSymbol("&public");
	public static SymbolAtom SubResultAtom = SymbolTable.getSymbol("sub-result");
	public static SymbolAtom AmpVoidAtom = SymbolTable.getSymbol("&void");
	public static SymbolAtom FunctionTypeAtom = SymbolTable.getSymbol("function-type");
	public static SymbolAtom AmpEqualAtom = SymbolTable.getSymbol("&=");
	public static SymbolAtom IsUserClassAtom = SymbolTable.getSymbol("is-user-class?");
	public static SymbolAtom AmpTypeAtom = SymbolTable.getSymbol("&type");
	public static SymbolAtom AmpNewAtom = SymbolTable.getSymbol("&new");
	public static SymbolAtom AmpParamListAtom = SymbolTable.getSymbol("&param-list");
	public static SymbolAtom AmpCallAtom = SymbolTable.getSymbol("&call");
	/// <summary>
	/// The literal is used exactly as spelled. A lookup that spells the word differently would be a
	/// different argument to getSymbol.
	/// </summary>
	public static SymbolAtom InvokationAtom = SymbolTable.getSymbol("invokation");
	public static SymbolAtom ArgsAtom = SymbolTable.getSymbol("args");
	/// <summary>
	/// The literal is '&amp;arg-paramarray', with 'paramarray' as one word. It is distinct from
	/// '&amp;arg' held by AmpArgAtom and from '&amp;arg-list' held by AmpArgListAtom.
	/// </summary>
	public static SymbolAtom AmpArgParamArrayAtom = SymbolTable.getSymbol("&arg-paramarray");
	/// <summary>
	/// The literal is 'origarraytype', all one word, while ArrayTypeAtom holds the hyphenated
	/// 'array-type'.
	/// </summary>
	public static SymbolAtom OrigArrayTypeAtom = SymbolTable.getSymbol("origarraytype");
	public static SymbolAtom AmpAnyAtom = SymbolTable.getSymbol("&any");
	public static SymbolAtom AmpVariantAtom = SymbolTable.getSymbol("&variant");
	public static SymbolAtom AddNativeArgToGenericStructAtom = SymbolTable.getSymbol("add-native-arg-to-generic-struct");
	public static SymbolAtom AmpLongAtom = SymbolTable.getSymbol("&long");
	public static SymbolAtom AmpIntegerAtom = SymbolTable.getSymbol("&integer");
	public static SymbolAtom ForceIntToShortAtom = SymbolTable.getSymbol("force-int-to-short");
	public static SymbolAtom AmpParamByvalAtom = SymbolTable.getSymbol("&param-byval");
	/// <summary>
	/// The name adds 'Plain' to tell this field apart from ParamAtom. This literal is the bare
	/// 'param', while ParamAtom holds ':param'.
	/// </summary>
	public static SymbolAtom ParamPlainAtom = SymbolTable.getSymbol("param");
	public static SymbolAtom TypeParamAtom = SymbolTable.getSymbol("type-param");
	/// <summary>
	/// The trailing question marks of 'optional?', 'byval?' and 'default-value?' are part of the
	/// literals. 'byval?' is therefore distinct from 'byval' held by ByvalAtom.
	/// </summary>
	public static SymbolAtom OptionalQueryAtom = SymbolTable.getSymbol("optional?");
	public static SymbolAtom ByvalQueryAtom = SymbolTable.getSymbol("byval?");
	public static SymbolAtom ArgNameAtom = SymbolTable.getSymbol("arg-name");
	public static SymbolAtom DefaultValueQueryAtom = SymbolTable.getSymbol("default-value?");
	/// <summary>
	/// '&amp;byval' and '&amp;optional' on the next line are the ampersand forms. They differ from
	/// the question-mark forms a few lines above and from 'by-val-ref' held by ByValRefAtom.
	/// </summary>
	public static SymbolAtom AmpByvalAtom = SymbolTable.getSymbol("&byval");
	public static SymbolAtom AmpOptionalAtom = SymbolTable.getSymbol("&optional");
	public static SymbolAtom ArgAtom = SymbolTable.getSymbol("arg");
	public static SymbolAtom ArgsResultInvokAtom = SymbolTable.getSymbol("args-result-invok");
	public static SymbolAtom ArgsResultAtom = SymbolTable.getSymbol("args-result");
	/// <summary>
	/// The literal ends in '-2'. AddDefaultSafeNativeDeclarationAtom holds the same phrase without
	/// the suffix, and the two are separate lookups.
	/// </summary>
	public static SymbolAtom AddDefaultSafeNativeDeclaration2Atom = SymbolTable.getSymbol("add-default-safe-native-declaration-2");
	/// <summary>
	/// The colon is part of ':constructor'.
	/// </summary>
	public static SymbolAtom ConstructorAtom = SymbolTable.getSymbol(":constructor");
	public static SymbolAtom ResultTypeNameAtom = SymbolTable.getSymbol("result-type-name");
	public static SymbolAtom ConvertNativeTypeAtom = SymbolTable.getSymbol("convert-native-type");
	/// <summary>
	/// '&amp;dot-with' and '&amp;dot' on the next line share a prefix but are separate literals.
	/// The same goes for '&amp;id' further on versus ':id' and '%id'.
	/// </summary>
	public static SymbolAtom AmpDotWithAtom = SymbolTable.getSymbol("&dot-with");
	public static SymbolAtom AmpDotAtom = SymbolTable.getSymbol("&dot");
	public static SymbolAtom LeftAtom = SymbolTable.getSymbol("left");
	public static SymbolAtom AmpIdAtom = SymbolTable.getSymbol("&id");
	public static SymbolAtom ForceArgTypesAtom = SymbolTable.getSymbol("force-arg-types");
	public static SymbolAtom CheckArgsForGenericStructAtom = SymbolTable.getSymbol("check-args-for-generic-struct");
	/// <summary>
	/// ':call' is distinct from '&amp;call' held by AmpCallAtom, '%call' held by PercentCallAtom
	/// and 'callxoperator' held by CallXOperatorAtom.
	/// </summary>
	public static SymbolAtom CallAtom = SymbolTable.getSymbol(":call");
	/// <summary>
	/// The asterisks are part of this literal and of the starred literals held by
	/// ProcessingTypeDeclNameAtom and GenerateCsharpAtom below.
	/// </summary>
	public static SymbolAtom FactorizeNativeDeclarationsAtom = SymbolTable.getSymbol("*factorize-native-declarations*");
	public static SymbolAtom GetSafeNativeClassNameAtom = SymbolTable.getSymbol("get-safe-native-class-name");
	public static SymbolAtom ResultFunNameAtom = SymbolTable.getSymbol("result-fun-name");
	public static SymbolAtom ResultFunReferenceAtom = SymbolTable.getSymbol("result-fun-reference");
	public static SymbolAtom ReplaceNotSupportedCharsAtom = SymbolTable.getSymbol("replace-not-supported-chars");
	public static SymbolAtom NewLibraryNameAtom = SymbolTable.getSymbol("new-library-name");
	public static SymbolAtom ParamsAtom = SymbolTable.getSymbol("params");
	public static SymbolAtom RelocateArgumentsAtom = SymbolTable.getSymbol("relocate-arguments");
	public static SymbolAtom GetArgumentsInfoAtom = SymbolTable.getSymbol("get-arguments-info");
	public static SymbolAtom GetInnerTypeAtom = SymbolTable.getSymbol("get-inner-type");
	public static SymbolAtom IdNameAtom = SymbolTable.getSymbol("id-name");
	public static SymbolAtom AddDefaultSafeNativeDeclarationAtom = SymbolTable.getSymbol("add-default-safe-native-declaration");
	public static SymbolAtom FunctionAtom = SymbolTable.getSymbol("function");
	public static SymbolAtom ConvertNativeMethodAtom = SymbolTable.getSymbol("convert-native-method");
	/// <summary>
	/// ':id' is the colon form. 'id-name' held by IdNameAtom and 'the-id' held by TheIdAtom are
	/// unrelated literals despite the shared word.
	/// </summary>
	public static SymbolAtom IdAtom = SymbolTable.getSymbol(":id");
	public static SymbolAtom ProcessingTypeDeclNameAtom = SymbolTable.getSymbol("*processing-type-decl-name*");
	public static SymbolAtom GetUnsafeNativeClassNameAtom = SymbolTable.getSymbol("get-unsafe-native-class-name");
	public static SymbolAtom ResultConstNameAtom = SymbolTable.getSymbol("result-const-name");
	public static SymbolAtom GenerateCsharpAtom = SymbolTable.getSymbol("*generate-csharp*");
	public static SymbolAtom GetNativeDeclsNamespaceAtom = SymbolTable.getSymbol("get-native-decls-namespace");
	public static SymbolAtom GetNativeDeclsPrjNameAtom = SymbolTable.getSymbol("get-native-decls-prjname");
	public static SymbolAtom NamespaceAtom = SymbolTable.getSymbol("namespace");
	public static SymbolAtom ConvertNativeConstAtom = SymbolTable.getSymbol("convert-native-const");
	public static SymbolAtom D11Atom = SymbolTable.getSymbol("d11");
	public static SymbolAtom D12Atom = SymbolTable.getSymbol("d12");
	/// <summary>
	/// '&amp;sub-decl' differs from ':vb-sub-decl' held by VbSubDeclAtom in both its prefix and its
	/// words.
	/// </summary>
	public static SymbolAtom AmpSubDeclAtom = SymbolTable.getSymbol("&sub-decl");
	public static SymbolAtom AmpArgListAtom = SymbolTable.getSymbol("&arg-list");
	public static SymbolAtom Args2Atom = SymbolTable.getSymbol("args2");
	public static SymbolAtom Args1Atom = SymbolTable.getSymbol("args1");
	/// <summary>
	/// The arrow comes first in '-&gt;res'. ResArrowAtom holds 'res-&gt;', which is the reverse.
	/// </summary>
	public static SymbolAtom ArrowResAtom = SymbolTable.getSymbol("->res");
	/// <summary>
	/// ByvalByrefTwoAtom is declared before ByvalByrefOneAtom, so 'byval-byref-2' is looked up
	/// first. The spelled-out number in the field names maps to a digit in each literal.
	/// </summary>
	public static SymbolAtom ByvalByrefTwoAtom = SymbolTable.getSymbol("byval-byref-2");
	public static SymbolAtom S22Atom = SymbolTable.getSymbol("s22");
	public static SymbolAtom Type2Atom = SymbolTable.getSymbol("type2");
	public static SymbolAtom AmpArgAtom = SymbolTable.getSymbol("&arg");
	public static SymbolAtom ByvalByrefOneAtom = SymbolTable.getSymbol("byval-byref-1");
	public static SymbolAtom S12Atom = SymbolTable.getSymbol("s12");
	public static SymbolAtom VbTypeAtom = SymbolTable.getSymbol("vb-type");
	public static SymbolAtom Type1Atom = SymbolTable.getSymbol("type1");
	public static SymbolAtom Arg2Atom = SymbolTable.getSymbol("arg2");
	public static SymbolAtom Arg1Atom = SymbolTable.getSymbol("arg1");
	public static SymbolAtom Mods2Atom = SymbolTable.getSymbol("mods2");
	public static SymbolAtom Atts2Atom = SymbolTable.getSymbol("atts2");
	public static SymbolAtom Elements2Atom = SymbolTable.getSymbol("elements2");
	public static SymbolAtom TNameAtom = SymbolTable.getSymbol("t-name");
	public static SymbolAtom Attrs2Atom = SymbolTable.getSymbol("attrs2");
	public static SymbolAtom Mods1Atom = SymbolTable.getSymbol("mods1");
	public static SymbolAtom Atts1Atom = SymbolTable.getSymbol("atts1");
	public static SymbolAtom Elements1Atom = SymbolTable.getSymbol("elements1");
	/// <summary>
	/// ':attribute-list' is the colon form. PercentAttributeListAtom holds '%attribute-list' and
	/// AttrListAtom holds 'attrlist' without a hyphen.
	/// </summary>
	public static SymbolAtom AttributeListAtom = SymbolTable.getSymbol(":attribute-list");
	public static SymbolAtom Attrs1Atom = SymbolTable.getSymbol("attrs1");
	public static SymbolAtom D1Atom = SymbolTable.getSymbol("d1");
	public static SymbolAtom D2Atom = SymbolTable.getSymbol("d2");
	public static SymbolAtom ConstNameAtom = SymbolTable.getSymbol("const-name");
	/// <summary>
	/// ':def-list' and ':def' on the next line share the colon prefix. 'def' alone does not appear
	/// among these literals.
	/// </summary>
	public static SymbolAtom DefListAtom = SymbolTable.getSymbol(":def-list");
	public static SymbolAtom DefAtom = SymbolTable.getSymbol(":def");
	public static SymbolAtom NativeDeclsAtom = SymbolTable.getSymbol("native-decls");
	public static SymbolAtom AddNativeReferencedDeclarationAtom = SymbolTable.getSymbol("add-native-referenced-declaration");
	public static SymbolAtom RModifierAtom = SymbolTable.getSymbol("r-modifier");
	/// <summary>
	/// The four modifier literals from here, ':friend-modifier', ':protected-modifier',
	/// ':private-modifier' and ':public-modifier', all carry a colon and the '-modifier' suffix.
	/// 'r-modifier' just above has neither a colon nor that word order.
	/// </summary>
	public static SymbolAtom FriendModifierAtom = SymbolTable.getSymbol(":friend-modifier");
	public static SymbolAtom ProtectedModifierAtom = SymbolTable.getSymbol(":protected-modifier");
	public static SymbolAtom PrivateModifierAtom = SymbolTable.getSymbol(":private-modifier");
	/// <summary>
	/// ':enum-decl' and ':type-decl' on the next line have a colon. EnumDeclPlainAtom and
	/// TypeDeclPlainAtom hold the same words without it, so the two pairs are separate lookups.
	/// </summary>
	public static SymbolAtom EnumDeclAtom = SymbolTable.getSymbol(":enum-decl");
	public static SymbolAtom TypeDeclAtom = SymbolTable.getSymbol(":type-decl");
	public static SymbolAtom PublicModifierAtom = SymbolTable.getSymbol(":public-modifier");
	public static SymbolAtom AddNativeStructureDeclarationAtom = SymbolTable.getSymbol("add-native-structure-declaration");
	public static SymbolAtom IsDeclAlreadyAddedAtom = SymbolTable.getSymbol("is-decl-already-added?");
	public static SymbolAtom ConsSegmentAtom = SymbolTable.getSymbol("cons-segment");
	public static SymbolAtom AHashtableAtom = SymbolTable.getSymbol("a-hashtable");
	/// <summary>
	/// 'safe-native-decls' has no asterisks. SafeNativeDeclsStarAtom holds '*safe-native-decls*',
	/// and the two strings are passed to getSymbol separately.
	/// </summary>
	public static SymbolAtom SafeNativeDeclsAtom = SymbolTable.getSymbol("safe-native-decls");
	public static SymbolAtom AddNativeDeclarationAtom = SymbolTable.getSymbol("add-native-declaration");
	public static SymbolAtom Part2Atom = SymbolTable.getSymbol("part2");
	public static SymbolAtom Part1Atom = SymbolTable.getSymbol("part1");
	public static SymbolAtom StrAtom = SymbolTable.getSymbol("str");
	public static SymbolAtom FixLibraryNameAtom = SymbolTable.getSymbol("fix-library-name");
	public static SymbolAtom PathAtom = SymbolTable.getSymbol("path");
	public static SymbolAtom StringAtom = SymbolTable.getSymbol("string");
	public static SymbolAtom StringDowncaseAtom = SymbolTable.getSymbol("string-downcase");
	public static SymbolAtom GetLeftSideAtom = SymbolTable.getSymbol("get-left-side");
	public static SymbolAtom FixIdentifierNameAtom = SymbolTable.getSymbol("fix-identifier-name");
	public static SymbolAtom GetLibraryNameFromCompleteNameAtom = SymbolTable.getSymbol("get-library-name-from-complete-name");
	public static SymbolAtom GetNativeCompleteNameAtom = SymbolTable.getSymbol("get-native-complete-name");
	/// <summary>
	/// The literals from here through 'is-const?' end in a question mark. The field names carry an
	/// 'Is' prefix instead.
	/// </summary>
	public static SymbolAtom IsNativeConstAtom = SymbolTable.getSymbol("is-native-const?");
	public static SymbolAtom IsNativeAtom = SymbolTable.getSymbol("is-native?");
	public static SymbolAtom CompleteTypeNameAtom = SymbolTable.getSymbol("complete-type-name");
	public static SymbolAtom IsNativeTypeAtom = SymbolTable.getSymbol("is-native-type?");
	public static SymbolAtom IsProcessingNativeTypeDeclAtom = SymbolTable.getSymbol("is-processing-native-type-decl?");
	public static SymbolAtom IsConstAtom = SymbolTable.getSymbol("is-const?");
	public static SymbolAtom GetStrAtom = SymbolTable.getSymbol("get-str");
	public static SymbolAtom ModuleNameAtom = SymbolTable.getSymbol("module-name");
	public static SymbolAtom ConstCompleteNameAtom = SymbolTable.getSymbol("const-complete-name");
	public static SymbolAtom TheIdAtom = SymbolTable.getSymbol("the-id");
	public static SymbolAtom VbIdentifierAtom = SymbolTable.getSymbol("vb-identifier");
	/// <summary>
	/// The question mark is part of 'segment-includes?'.
	/// </summary>
	public static SymbolAtom SegmentIncludesAtom = SymbolTable.getSymbol("segment-includes?");
	public static SymbolAtom RegisterPendingNativeTypeAtom = SymbolTable.getSymbol("register-pending-native-type");
	public static SymbolAtom FNameAtom = SymbolTable.getSymbol("f-name");
	public static SymbolAtom PendingTypeAtom = SymbolTable.getSymbol("pending-type");
	public static SymbolAtom VbUserTypeAtom = SymbolTable.getSymbol("vb-user-type");
	public static SymbolAtom DefinitionAtom = SymbolTable.getSymbol("definition");
	public static SymbolAtom OriginalTypeNameAtom = SymbolTable.getSymbol("original-type-name");
	public static SymbolAtom MapTypeNameAtom = SymbolTable.getSymbol("map-type-name");
	public static SymbolAtom DuplicatedElementsAtom = SymbolTable.getSymbol("duplicated-elements");
	public static SymbolAtom ReplaceCharsAtom = SymbolTable.getSymbol("replace-chars");
	/// <summary>
	/// The asterisks belong to the literal.
	/// </summary>
	public static SymbolAtom ProjectNameAtom = SymbolTable.getSymbol("*project-name*");
	/// <summary>
	/// The literal differs from 'generate-type-duplicate-renaming-mapping' held by
	/// GenerateTypeDuplicateRenamingMappingAtom by its extra words 'new-' and 'name-'.
	/// </summary>
	public static SymbolAtom GenerateNewTypeNameDuplicateRenamingMappingAtom = SymbolTable.getSymbol("generate-new-type-name-duplicate-renaming-mapping");
	public static SymbolAtom StacktraceAtom = SymbolTable.getSymbol("stacktrace");
	/// <summary>
	/// 'exceptionmessage' and 'logmessage' below are written as single words, while
	/// 'vb-log-level-error' between them is hyphenated. Each is matched as written.
	/// </summary>
	public static SymbolAtom ExceptionMessageAtom = SymbolTable.getSymbol("exceptionmessage");
	public static SymbolAtom VbLogLevelErrorAtom = SymbolTable.getSymbol("vb-log-level-error");
	public static SymbolAtom LogMessageAtom = SymbolTable.getSymbol("logmessage");
	public static SymbolAtom IsAEnumAtom = SymbolTable.getSymbol("is-a-enum?");
	public static SymbolAtom GetModuleAtom = SymbolTable.getSymbol("get-module");
	public static SymbolAtom RegisterPendingInnerTypesAtom = SymbolTable.getSymbol("register-pending-inner-types");
	/// <summary>
	/// '&gt;' and '=' on the next line are single-character literals, distinct from '%=', '&amp;=',
	/// ':=' and 'equal?'.
	/// </summary>
	public static SymbolAtom GreaterAtom = SymbolTable.getSymbol(">");
	public static SymbolAtom EqualAtom = SymbolTable.getSymbol("=");
	public static SymbolAtom AddRenamingAtom = SymbolTable.getSymbol("add-renaming");
	public static SymbolAtom CurrentRenamingAtom = SymbolTable.getSymbol("current-renaming");
	public static SymbolAtom GenerateTypeDuplicateRenamingMappingAtom = SymbolTable.getSymbol("generate-type-duplicate-renaming-mapping");
	public static SymbolAtom IsAStructAtom = SymbolTable.getSymbol("is-a-struct?");
	/// <summary>
	/// The name adds 'Plain' because TypeDeclAtom already holds ':type-decl'. This literal is
	/// 'type-decl' without the colon, and the next line does the same for 'enum-decl'.
	/// </summary>
	public static SymbolAtom TypeDeclPlainAtom = SymbolTable.getSymbol("type-decl");
	public static SymbolAtom EnumDeclPlainAtom = SymbolTable.getSymbol("enum-decl");
	public static SymbolAtom StructureKindAtom = SymbolTable.getSymbol("structure-kind");
	public static SymbolAtom DuplicityHashtableAtom = SymbolTable.getSymbol("duplicity-hashtable");
	public static SymbolAtom TryCatchAtom = SymbolTable.getSymbol("try-catch");
	public static SymbolAtom ProcessPendingTasksForNativeTypesAtom = SymbolTable.getSymbol("process-pending-tasks-for-native-types");
	public static SymbolAtom PendingTypesProcessedAtom = SymbolTable.getSymbol("pending-types-processed");
	public static SymbolAtom StructElemsAtom = SymbolTable.getSymbol("struct-elems");
	public static SymbolAtom StructVarsAtom = SymbolTable.getSymbol("struct-vars");
	public static SymbolAtom ModsAtom = SymbolTable.getSymbol("mods");
	public static SymbolAtom PvTypeAtom = SymbolTable.getSymbol("pv-type");
	/// <summary>
	/// '%var', '%variable-list' held by PercentVariableListAtom and '%variable' held by
	/// PercentVariableAtom are three separate percent-prefixed literals.
	/// </summary>
	public static SymbolAtom PercentVarAtom = SymbolTable.getSymbol("%var");
	public static SymbolAtom StructNameAtom = SymbolTable.getSymbol("struct-name");
	public static SymbolAtom InitValueAtom = SymbolTable.getSymbol("init-value");
	public static SymbolAtom StructElemAtom = SymbolTable.getSymbol("struct-elem");
	public static SymbolAtom StructVarAtom = SymbolTable.getSymbol("struct-var");
	public static SymbolAtom PercentVariableListAtom = SymbolTable.getSymbol("%variable-list");
	public static SymbolAtom VAtom = SymbolTable.getSymbol("v");
	public static SymbolAtom StructDefAtom = SymbolTable.getSymbol("struct-def");
	public static SymbolAtom SegmentFlattenAtom = SymbolTable.getSymbol("segment-flatten");
	/// <summary>
	/// The literal ends in '?' even though the field name has no 'Is' prefix.
	/// </summary>
	public static SymbolAtom EmptySegmentAtom = SymbolTable.getSymbol("empty-segment?");
	public static SymbolAtom ProbeFileAtom = SymbolTable.getSymbol("probe-file");
	public static SymbolAtom CurImportsAtom = SymbolTable.getSymbol("cur-imports");
	public static SymbolAtom C1Atom = SymbolTable.getSymbol("c1");
	public static SymbolAtom DeclsAtom = SymbolTable.getSymbol("decls");
	public static SymbolAtom GetCurrentNativeDeclsAtom = SymbolTable.getSymbol("get-current-native-decls");
	public static SymbolAtom ResultDeclsAtom = SymbolTable.getSymbol("result-decls");
	/// <summary>
	/// The literal is wrapped in asterisks.
	/// </summary>
	public static SymbolAtom SolTargetPathAtom = SymbolTable.getSymbol("*sol-target-path*");
	public static SymbolAtom StructuresFileAtom = SymbolTable.getSymbol("structures-file");
	public static SymbolAtom GetExternalTypesDeclarationsAtom = SymbolTable.getSymbol("get-external-types-declarations");
	public static SymbolAtom PercentEnumAtom = SymbolTable.getSymbol("%enum");
	public static SymbolAtom GetStructVariableListsAtom = SymbolTable.getSymbol("get-struct-variable-lists");
	/// <summary>
	/// This question-mark literal differs in wording from 'struct-and-type-equal?' held by
	/// StructAndTypeEqualAtom.
	/// </summary>
	public static SymbolAtom CheckStructEqualityAtom = SymbolTable.getSymbol("check-struct-equality?");
	public static SymbolAtom DupTypesAtom = SymbolTable.getSymbol("dup-types");
	public static SymbolAtom S11Atom = SymbolTable.getSymbol("s11");
	public static SymbolAtom StructDefsAtom = SymbolTable.getSymbol("struct-defs");
	public static SymbolAtom StrNameAtom = SymbolTable.getSymbol("str-name");
	public static SymbolAtom DeclAtom = SymbolTable.getSymbol("decl");
	public static SymbolAtom FieldAtom = SymbolTable.getSymbol("field");
	public static SymbolAtom FName2Atom = SymbolTable.getSymbol("f-name2");
	public static SymbolAtom ConstAtom = SymbolTable.getSymbol("const");
	public static SymbolAtom FName1Atom = SymbolTable.getSymbol("f-name1");
	public static SymbolAtom GetRenamedNameAtom = SymbolTable.getSymbol("get-renamed-name");
	public static SymbolAtom CName2Atom = SymbolTable.getSymbol("c-name2");
	public static SymbolAtom CVal2Atom = SymbolTable.getSymbol("c-val2");
	public static SymbolAtom FType2Atom = SymbolTable.getSymbol("f-type2");
	public static SymbolAtom CName1Atom = SymbolTable.getSymbol("c-name1");
	public static SymbolAtom CVal1Atom = SymbolTable.getSymbol("c-val1");
	public static SymbolAtom FType1Atom = SymbolTable.getSymbol("f-type1");
	public static SymbolAtom Epair2Atom = SymbolTable.getSymbol("epair2");
	public static SymbolAtom Epair1Atom = SymbolTable.getSymbol("epair1");
	public static SymbolAtom TypeElems2Atom = SymbolTable.getSymbol("type-elems2");
	public static SymbolAtom TypeElems1Atom = SymbolTable.getSymbol("type-elems1");
	public static SymbolAtom AreEqualAtom = SymbolTable.getSymbol("are-equal?");
	public static SymbolAtom FullTypeName2Atom = SymbolTable.getSymbol("full-type-name2");
	public static SymbolAtom FullTypeName1Atom = SymbolTable.getSymbol("full-type-name1");
	public static SymbolAtom TypeInfo2Atom = SymbolTable.getSymbol("type-info2");
	public static SymbolAtom TypeInfo1Atom = SymbolTable.getSymbol("type-info1");
	public static SymbolAtom AddInDuplicatedTypesAtom = SymbolTable.getSymbol("add-in-duplicated-types");
	public static SymbolAtom GetDuplicatedExternalTypesAtom = SymbolTable.getSymbol("get-duplicated-external-types");
	public static SymbolAtom DuplicatedTypesTableAtom = SymbolTable.getSymbol("duplicated-types-table");
	/// <summary>
	/// The literal is the single character '+', distinct from ':+' held by AddAtom.
	/// </summary>
	public static SymbolAtom PlusAtom = SymbolTable.getSymbol("+");
	/// <summary>
	/// The literal 'complete-name-&gt;type-dot' contains an arrow between its two parts.
	/// </summary>
	public static SymbolAtom CompleteNameToTypeDotAtom = SymbolTable.getSymbol("complete-name->type-dot");
	public static SymbolAtom TypeInfoEqualAtom = SymbolTable.getSymbol("type-info-equal?");
	public static SymbolAtom MyTypeInfoAtom = SymbolTable.getSymbol("my-type-info");
	public static SymbolAtom MyTypeNameAtom = SymbolTable.getSymbol("my-type-name");
	public static SymbolAtom FullTypeNameAtom = SymbolTable.getSymbol("full-type-name");
	public static SymbolAtom MyFullTypeNameAtom = SymbolTable.getSymbol("my-full-type-name");
	public static SymbolAtom NativeTypeEntryAtom = SymbolTable.getSymbol("native-type-entry");
	public static SymbolAtom GetDuplicatedTypesAtom = SymbolTable.getSymbol("get-duplicated-types");
	public static SymbolAtom E1Atom = SymbolTable.getSymbol("e1");
	public static SymbolAtom E2Atom = SymbolTable.getSymbol("e2");
	public static SymbolAtom IsFromUserAtom = SymbolTable.getSymbol("is-from-user?");
	public static SymbolAtom RegisterNativeTypeChildsAtom = SymbolTable.getSymbol("register-native-type-childs");
	public static SymbolAtom BagAtom = SymbolTable.getSymbol("bag");
	public static SymbolAtom ModuleAtom = SymbolTable.getSymbol("module");
	public static SymbolAtom DefinitionsAtom = SymbolTable.getSymbol("definitions");
	public static SymbolAtom GetInfoAtom = SymbolTable.getSymbol("get-info");
	public static SymbolAtom TypeInfoAtom = SymbolTable.getSymbol("type-info");
	public static SymbolAtom GetTypeAtom = SymbolTable.getSymbol("get-type");
	public static SymbolAtom GetRightSideAtom = SymbolTable.getSymbol("get-right-side");
	/// <summary>
	/// Despite its name, this field is not the SymbolTable type whose getSymbol every initializer
	/// calls. It holds the atom returned for the starred literal '*symbol-table*'.
	/// </summary>
	public static SymbolAtom SymbolTableAtom = SymbolTable.getSymbol("*symbol-table*");
	public static SymbolAtom GetCompleteNameAtom = SymbolTable.getSymbol("get-complete-name");
	public static SymbolAtom CompleteNameAtom = SymbolTable.getSymbol("complete-name");
	public static SymbolAtom ElseAtom = SymbolTable.getSymbol("else");
	public static SymbolAtom AmpArrayAtom = SymbolTable.getSymbol("&array");
	public static SymbolAtom TheTypeAtom = SymbolTable.getSymbol("the-type");
	public static SymbolAtom RegisterNativeTypeAtom = SymbolTable.getSymbol("register-native-type");
	/// <summary>
	/// The singular '&gt;&gt;type-definition' differs from the plural '&gt;&gt;type-definitions'
	/// held by TypeDefinitionsAtom.
	/// </summary>
	public static SymbolAtom TypeDefinitionAtom = SymbolTable.getSymbol(">>type-definition");
	public static SymbolAtom FieldPairsAtom = SymbolTable.getSymbol("field-pairs");
	public static SymbolAtom TypeCompleteNameAtom = SymbolTable.getSymbol("type-complete-name");
	/// <summary>
	/// The asterisks belong to the literal.
	/// </summary>
	public static SymbolAtom RenamingTableAtom = SymbolTable.getSymbol("*renaming-table*");
	public static SymbolAtom OverrideCsNameAtom = SymbolTable.getSymbol("override-cs-name");
	/// <summary>
	/// The question mark is part of 'null?'.
	/// </summary>
	public static SymbolAtom NullQueryAtom = SymbolTable.getSymbol("null?");
	public static SymbolAtom NativeNameCaseAtom = SymbolTable.getSymbol("native-name-case");
	public static SymbolAtom ReportErrorToConsoleAtom = SymbolTable.getSymbol("report-error-to-console");
	public static SymbolAtom AddNativeTypeFieldsCsNamesAtom = SymbolTable.getSymbol("add-native-type-fields-cs-names");
	public static SymbolAtom TypeNameAtom = SymbolTable.getSymbol("type-name");
	public static SymbolAtom RegisterSpecialNativeTypeAtom = SymbolTable.getSymbol("register-special-native-type");
	public static SymbolAtom MethodNameAtom = SymbolTable.getSymbol("method-name");
	/// <summary>
	/// The literal is wrapped in asterisks.
	/// </summary>
	public static SymbolAtom CurrentModuleNameAtom = SymbolTable.getSymbol("*current-module-name*");
	public static SymbolAtom FullNameAtom = SymbolTable.getSymbol("full-name");
	public static SymbolAtom AliasNameAtom = SymbolTable.getSymbol("alias-name");
	public static SymbolAtom LibraryNameAtom = SymbolTable.getSymbol("library-name");
	public static SymbolAtom GetNativeLibraryNameAtom = SymbolTable.getSymbol("get-native-library-name");
	public static SymbolAtom FullMappingNameAtom = SymbolTable.getSymbol("full-mapping-name");
	public static SymbolAtom RegisterNativeMethodAtom = SymbolTable.getSymbol("register-native-method");
	/// <summary>
	/// The arrow points from 'hashtable' to 'segment', the reverse of the 'segment-&gt;hashtable'
	/// literal held by SegmentToHashtableAtom.
	/// </summary>
	public static SymbolAtom HashtableToSegmentAtom = SymbolTable.getSymbol("hashtable->segment");
	public static SymbolAtom NewMembersAtom = SymbolTable.getSymbol("new-members");
	public static SymbolAtom CurrentMembersAtom = SymbolTable.getSymbol("current-members");
	/// <summary>
	/// 'makehash' differs from 'makehash-equal' held by MakehashEqualAtom.
	/// </summary>
	public static SymbolAtom MakehashAtom = SymbolTable.getSymbol("makehash");
	public static SymbolAtom MembersHashAtom = SymbolTable.getSymbol("members-hash");
	public static SymbolAtom MergePinvokeMembersAtom = SymbolTable.getSymbol("merge-pinvoke-members");
	public static SymbolAtom FlattenHashAtom = SymbolTable.getSymbol("flatten-hash");
	public static SymbolAtom RestEpairsAtom = SymbolTable.getSymbol("rest-epairs");
	/// <summary>
	/// 'equal?' is a word with a question mark. It is a different literal from the single-character
	/// '=' held by EqualAtom.
	/// </summary>
	public static SymbolAtom EqualQueryAtom = SymbolTable.getSymbol("equal?");
	public static SymbolAtom ValueAtom = SymbolTable.getSymbol("value");
	/// <summary>
	/// 'puthash' and 'gethash' on the next line, together with 'remhash' above, are three separate
	/// literals sharing the 'hash' ending.
	/// </summary>
	public static SymbolAtom PuthashAtom = SymbolTable.getSymbol("puthash");
	public static SymbolAtom GethashAtom = SymbolTable.getSymbol("gethash");
	public static SymbolAtom HashValueStrAtom = SymbolTable.getSymbol("hash-value-str");
	public static SymbolAtom HashAtom = SymbolTable.getSymbol("hash");
	public static SymbolAtom AddPinvokeMembersToHashAtom = SymbolTable.getSymbol("add-pinvoke-members-to-hash");
	public static SymbolAtom PinvokeSortableClassStatementAtom = SymbolTable.getSymbol("pinvoke-sortable-class-statement");
	public static SymbolAtom SortableMembersAtom = SymbolTable.getSymbol("sortable-members");
	public static SymbolAtom NonSortableMembersAtom = SymbolTable.getSymbol("non-sortable-members");
	/// <summary>
	/// '%module' and '%class' on the next line are the percent forms. 'module' and 'class' without
	/// the prefix are held by ModuleAtom and ClassAtom.
	/// </summary>
	public static SymbolAtom PercentModuleAtom = SymbolTable.getSymbol("%module");
	public static SymbolAtom PercentClassAtom = SymbolTable.getSymbol("%class");
	public static SymbolAtom AnythingElementsAtom = SymbolTable.getSymbol("anything-elements");
	public static SymbolAtom KeyAtom = SymbolTable.getSymbol("key");
	public static SymbolAtom NewAnythingElementsAtom = SymbolTable.getSymbol("new-anything-elements");
	public static SymbolAtom SortPinvokeMembersInClassAtom = SymbolTable.getSymbol("sort-pinvoke-members-in-class");
	public static SymbolAtom BodyAtom = SymbolTable.getSymbol("body");
	public static SymbolAtom FlattenPinvokeGroupsAtom = SymbolTable.getSymbol("flatten-pinvoke-groups");
	public static SymbolAtom NameYAtom = SymbolTable.getSymbol("name-y");
	public static SymbolAtom NameXAtom = SymbolTable.getSymbol("name-x");
	/// <summary>
	/// The literal 'string-ci&lt;?' differs from 'string-ci=?' held by StringCiEqualAtom only in
	/// its comparison character.
	/// </summary>
	public static SymbolAtom StringCiLessAtom = SymbolTable.getSymbol("string-ci<?");
	public static SymbolAtom PinvokeGroupsAtom = SymbolTable.getSymbol("pinvoke-groups");
	public static SymbolAtom SegmentSortAtom = SymbolTable.getSymbol("segment-sort");
	public static SymbolAtom SortPinvokeGroupsAtom = SymbolTable.getSymbol("sort-pinvoke-groups");
	public static SymbolAtom CommentsAtom = SymbolTable.getSymbol("comments");
	public static SymbolAtom MemberAtom = SymbolTable.getSymbol("member");
	public static SymbolAtom GroupPinvokeDeclarationsAtom = SymbolTable.getSymbol("group-pinvoke-declarations");
	public static SymbolAtom EpairAtom = SymbolTable.getSymbol("epair");
	public static SymbolAtom SortableKeyAtom = SymbolTable.getSymbol("sortable-key");
	public static SymbolAtom PinvokeMemberStatementAtom = SymbolTable.getSymbol("pinvoke-member-statement");
	public static SymbolAtom PinvokeCommentStatementAtom = SymbolTable.getSymbol("pinvoke-comment-statement");
	public static SymbolAtom PercentStructureAtom = SymbolTable.getSymbol("%structure");
	public static SymbolAtom PercentClassConstructorAtom = SymbolTable.getSymbol("%class-constructor");
	public static SymbolAtom PercentNopAtom = SymbolTable.getSymbol("%nop");
	public static SymbolAtom PercentColonAtom = SymbolTable.getSymbol("%colon");
	public static SymbolAtom PercentBlankLineAtom = SymbolTable.getSymbol("%blank-line");
	public static SymbolAtom PercentUpgradeTodoAtom = SymbolTable.getSymbol("%upgrade-todo");
	public static SymbolAtom PercentTodoAtom = SymbolTable.getSymbol("%todo");
	/// <summary>
	/// The literal is '%-//', with a hyphen between the percent sign and the slashes. It differs
	/// from '%//' held by PercentLineCommentAtom.
	/// </summary>
	public static SymbolAtom PercentDashSlashAtom = SymbolTable.getSymbol("%-//");
	public static SymbolAtom PercentBlockCommentOpenAtom = SymbolTable.getSymbol("%/*");
	public static SymbolAtom PercentLineCommentAtom = SymbolTable.getSymbol("%//");
	public static SymbolAtom SAtom = SymbolTable.getSymbol("s");
	public static SymbolAtom Rest2Atom = SymbolTable.getSymbol("rest2");
	public static SymbolAtom ReturnTypeAtom = SymbolTable.getSymbol("return-type");
	/// <summary>
	/// '%generic-id' is distinct from '%id' held by PercentIdAtom.
	/// </summary>
	public static SymbolAtom PercentGenericIdAtom = SymbolTable.getSymbol("%generic-id");
	public static SymbolAtom TypeArgsAtom = SymbolTable.getSymbol("type-args");
	public static SymbolAtom SegmentLengthAtom = SymbolTable.getSymbol("segment-length");
	public static SymbolAtom NumberToStringAtom = SymbolTable.getSymbol("number->string");
	public static SymbolAtom PercentPropertyAtom = SymbolTable.getSymbol("%property");
	public static SymbolAtom S1Atom = SymbolTable.getSymbol("s1");
	public static SymbolAtom S2Atom = SymbolTable.getSymbol("s2");
	/// <summary>
	/// '%declare' and '%method' below carry the percent prefix. Their unprefixed companions
	/// 'declare-rest' and 'method-rest' are separate literals.
	/// </summary>
	public static SymbolAtom PercentDeclareAtom = SymbolTable.getSymbol("%declare");
	public static SymbolAtom DeclareRestAtom = SymbolTable.getSymbol("declare-rest");
	public static SymbolAtom PercentMethodAtom = SymbolTable.getSymbol("%method");
	public static SymbolAtom MethodRestAtom = SymbolTable.getSymbol("method-rest");
	public static SymbolAtom PercentArgsAtom = SymbolTable.getSymbol("%args");
	/// <summary>
	/// The field name says 'Is' while the literal is 'string?'. That is a different argument from
	/// 'string' held by StringAtom and '%string' held by PercentStringAtom.
	/// </summary>
	public static SymbolAtom IsStringAtom = SymbolTable.getSymbol("string?");
	public static SymbolAtom FormatAtom = SymbolTable.getSymbol("format");
	public static SymbolAtom NameAtom = SymbolTable.getSymbol("name");
	public static SymbolAtom StringAppendAtom = SymbolTable.getSymbol("string-append");
	public static SymbolAtom GetPinvokeMemberSignAtom = SymbolTable.getSymbol("get-pinvoke-member-sign");
	public static SymbolAtom PercentVariableAtom = SymbolTable.getSymbol("%variable");
	public static SymbolAtom AttrListAtom = SymbolTable.getSymbol("attrlist");
	public static SymbolAtom VarNameAtom = SymbolTable.getSymbol("var-name");
	/// <summary>
	/// The underscore after the percent sign is part of '%_byref'. It makes this literal differ
	/// from '%byref' held by PercentByrefAtom.
	/// </summary>
	public static SymbolAtom PercentUnderscoreByrefAtom = SymbolTable.getSymbol("%_byref");
	public static SymbolAtom PercentByvalAtom = SymbolTable.getSymbol("%byval");
	/// <summary>
	/// '%attribute-list' differs from ':attribute-list' held by AttributeListAtom only in its first
	/// character.
	/// </summary>
	public static SymbolAtom PercentAttributeListAtom = SymbolTable.getSymbol("%attribute-list");
	public static SymbolAtom AnythingAtom = SymbolTable.getSymbol("anything");
	public static SymbolAtom TypeAtom = SymbolTable.getSymbol("type");
	public static SymbolAtom ByValRefAtom = SymbolTable.getSymbol("by-val-ref");
	public static SymbolAtom ArgumentsAtom = SymbolTable.getSymbol("arguments");
	/// <summary>
	/// The literal is the single character '@'.
	/// </summary>
	public static SymbolAtom AtAtom = SymbolTable.getSymbol("@");
	public static SymbolAtom GetPinvokeArgsSignAtom = SymbolTable.getSymbol("get-pinvoke-args-sign");
	/// <summary>
	/// The fields from here to NativeDeclsMappingAtom mostly take starred literals. Several of
	/// them, such as '*safe-native-decls*' and '*unsafe-native-decls*', differ from unstarred
	/// literals elsewhere in this file only by the asterisks.
	/// </summary>
	public static SymbolAtom CurStructuresPvAtom = SymbolTable.getSymbol("*cur-structures-pv*");
	public static SymbolAtom StructuresClassNameAtom = SymbolTable.getSymbol("*structures-class-name*");
	public static SymbolAtom ArgsToGenericStructAtom = SymbolTable.getSymbol("*args-to-generic-struct*");
	public static SymbolAtom CurrentNativeImportsAtom = SymbolTable.getSymbol("*current-native-imports*");
	public static SymbolAtom UpgradingSpecialNativeMethodAtom = SymbolTable.getSymbol("*upgrading-special-native-method*");
	/// <summary>
	/// The name adds 'Star' because SafeNativeDeclsAtom already holds the unstarred
	/// 'safe-native-decls'. The next field does the same for the unsafe form.
	/// </summary>
	public static SymbolAtom SafeNativeDeclsStarAtom = SymbolTable.getSymbol("*safe-native-decls*");
	public static SymbolAtom UnsafeNativeDeclsStarAtom = SymbolTable.getSymbol("*unsafe-native-decls*");
	public static SymbolAtom NativeTypesAtom = SymbolTable.getSymbol("*native-types*");
	public static SymbolAtom ConstantsReferencedByStructsAtom = SymbolTable.getSymbol("*constants-referenced-by-structs*");
	public static SymbolAtom NativeVarRenamingsAtom = SymbolTable.getSymbol("*native-var-renamings*");
	/// <summary>
	/// 'makehash-equal' is a separate literal from 'makehash' held by MakehashAtom.
	/// </summary>
	public static SymbolAtom MakehashEqualAtom = SymbolTable.getSymbol("makehash-equal");
	public static SymbolAtom NativeDeclsMappingAtom = SymbolTable.getSymbol("*native-decls-mapping*");
	public static SymbolAtom SegmentAtom = SymbolTable.getSymbol("segment");
	/// <summary>
	/// The literal is the single word 'callxoperator', unrelated as a string to ':call',
	/// '&amp;call' or '%call'.
	/// </summary>
	public static SymbolAtom CallXOperatorAtom = SymbolTable.getSymbol("callxoperator");
	public static SymbolAtom OriginalStructureAtom = SymbolTable.getSymbol("original-structure");
	public static SymbolAtom FunctorAtom = SymbolTable.getSymbol("functor");
	public static SymbolAtom RestAtom = SymbolTable.getSymbol("rest");
	public static SymbolAtom MapSegmentAtom = SymbolTable.getSymbol("map-segment");
	public static SymbolAtom NewRestAtom = SymbolTable.getSymbol("new-rest");
	public static SymbolAtom XAtom = SymbolTable.getSymbol("x");
	/// <summary>
	/// 'eval' and 'eval-depth-first' held by EvalDepthFirstAtom are different literals that share a
	/// prefix.
	/// </summary>
	public static SymbolAtom EvalAtom = SymbolTable.getSymbol("eval");
	public static SymbolAtom ResultAtom = SymbolTable.getSymbol("result");
	public static SymbolAtom EvalDepthFirstAtom = SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// This is the last initializer in the file, so in textual order its getSymbol call runs last
	/// among the lookups here. The literal is used exactly as spelled, asterisks included.
	/// </summary>
	public static SymbolAtom DeffIdentationAtom = SymbolTable.getSymbol("*deff-identation*");
}
