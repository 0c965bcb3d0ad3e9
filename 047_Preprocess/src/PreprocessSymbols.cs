/*
 * Gives other code a fixed set of SymbolAtom values, one per public static field, each obtained by
 * passing a literal name string to SymbolTable.getSymbol. The C# static initializer fills every
 * field, running the initializers in the order they appear before the class is first used, so
 * callers need no setup call. Callers read a field instead of repeating the getSymbol call with
 * the literal. The field identifier and the name string are independent: only the string decides
 * which symbol a field holds, so renaming a field leaves its symbol unchanged while editing a
 * string changes it.
 */
namespace Preprocess
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    /// <summary>
    /// The attribute covers instances only, and instances carry no data here: static fields are not
    /// part of an object's serialized state, so each process gets these values from its own static
    /// initialization rather than from any deserialized object.
    /// </summary>
    [System.SerializableAttribute()]
    public class PreprocessSymbols
    {
        
        /// <summary>
        /// The asterisks are part of the name passed to getSymbol, while the field names drop them,
        /// as in ExternalCurrentFileNameSymbol, ParentEnvSymbol and DefEncodingSymbol. Asking for
        /// the same name without the asterisks is a request for a different string. None of these
        /// fields is readonly, so an assignment anywhere replaces the value every later reader of
        /// that field sees.
        /// </summary>
        public static SymbolAtom CommandLineArgumentsSymbol = SymbolTable.getSymbol("*command-line-arguments*");
        
        /// <summary>
        /// The question mark belongs to the name string, as with eq?, equal?, null?, string?,
        /// public?, design-prop?, empty-segment? and segment-includes?; the field names spell it as
        /// Predicate, or drop it in SegmentIncludesSymbol.
        /// </summary>
        public static SymbolAtom UseTyperPredicateSymbol = SymbolTable.getSymbol("usetyper?");
        
        public static SymbolAtom PortSymbol = SymbolTable.getSymbol("port");
        
        public static SymbolAtom WriteSymbol = SymbolTable.getSymbol("write");
        
        public static SymbolAtom IdsPreprocessingMsgSymbol = SymbolTable.getSymbol("ids-preprocessing-msg");
        
        public static SymbolAtom RsUpdateStatusSymbol = SymbolTable.getSymbol("rs-update-status");
        
        public static SymbolAtom ElemsSymbol = SymbolTable.getSymbol("elems");
        
        public static SymbolAtom ClassnameSymbol = SymbolTable.getSymbol("classname");
        
        /// <summary>
        /// The leading ampersand is part of the string here and in every other "&amp;" field, so
        /// VbModuleSymbol, VbClassSymbol and the other &amp;vb- fields are looked up by names that
        /// start with "&amp;". The field names turn that prefix into a Vb prefix for some fields
        /// and drop it for others.
        /// </summary>
        public static SymbolAtom VbModuleSymbol = SymbolTable.getSymbol("&vb-module");
        
        /// <summary>
        /// The names s, s1, s2, s3, s4 and s11 are used as they stand; the field identifiers spell
        /// the digits out, so searching for the string means searching for "s11", not "SEleven".
        /// </summary>
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        
        public static SymbolAtom ModNameSymbol = SymbolTable.getSymbol("modname");
        
        public static SymbolAtom AddLogicalPhysicalFileNameSymbol = SymbolTable.getSymbol("addlogicalphysicalfilename");
        
        public static SymbolAtom AddClassModuleNameSymbol = SymbolTable.getSymbol("addclassmodulename");
        
        public static SymbolAtom VbClassSymbol = SymbolTable.getSymbol("&vb-class");
        
        /// <summary>
        /// "class-name" differs from "classname" (ClassnameSymbol) only by the hyphen, so the two
        /// fields come from two separate getSymbol calls with distinct strings. Code that uses one
        /// where the other is expected passes a different name.
        /// </summary>
        public static SymbolAtom ClassNameDashSymbol = SymbolTable.getSymbol("class-name");
        
        public static SymbolAtom InternalNameSymbol = SymbolTable.getSymbol("internal-name");
        
        public static SymbolAtom MyEnvSymbol = SymbolTable.getSymbol("myenv");
        
        public static SymbolAtom SystemEnvironmentSymbol = SymbolTable.getSymbol("system-environment");
        
        public static SymbolAtom ApplyStage1ToFileInterfaceSymbol = SymbolTable.getSymbol("apply-stage1-to-file-interface");
        
        public static SymbolAtom IsAspActiveSymbol = SymbolTable.getSymbol("isaspactive");
        
        /// <summary>
        /// "eq?" and "equal?" (EqualPredicateSymbol) are distinct strings held in distinct fields;
        /// one cannot stand in for the other.
        /// </summary>
        public static SymbolAtom EqPredicateSymbol = SymbolTable.getSymbol("eq?");
        
        public static SymbolAtom AspSymbol = SymbolTable.getSymbol("asp");
        
        public static SymbolAtom EnvSymbol = SymbolTable.getSymbol("env");
        
        public static SymbolAtom SetParentEnvSymbol = SymbolTable.getSymbol("setparentenv");
        
        public static SymbolAtom SetCurrentFileNameSymbol = SymbolTable.getSymbol("setcurrentfilename");
        
        public static SymbolAtom ExternalCurrentFileNameSymbol = SymbolTable.getSymbol("*external-current-file-name*");
        
        public static SymbolAtom ParentEnvSymbol = SymbolTable.getSymbol("*parent-env*");
        
        public static SymbolAtom CleanEnvironmentInterfaceSymbol = SymbolTable.getSymbol("clean-environment-interface");
        
        public static SymbolAtom GetObjDesignPropsInfoInterfaceSymbol = SymbolTable.getSymbol("get-obj-design-props-info-interface");
        
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom GetContainmentRelsInfoInterfaceSymbol = SymbolTable.getSymbol("get-containment-rels-info-interface");
        
        /// <summary>
        /// The string is spelled "outter-type"; changing the spelling to match a different word
        /// would request a different name from getSymbol.
        /// </summary>
        public static SymbolAtom OutterTypeSymbol = SymbolTable.getSymbol("outter-type");
        
        public static SymbolAtom SElevenSymbol = SymbolTable.getSymbol("s11");
        
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom ObjectNameSymbol = SymbolTable.getSymbol("object-name");
        
        public static SymbolAtom FullPropNameSymbol = SymbolTable.getSymbol("full-prop-name");
        
        public static SymbolAtom PropValueSymbol = SymbolTable.getSymbol("prop-value");
        
        public static SymbolAtom StringPredicateSymbol = SymbolTable.getSymbol("string?");
        
        public static SymbolAtom PropNameSymbol = SymbolTable.getSymbol("prop-name");
        
        public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
        
        public static SymbolAtom DesignPropPredicateSymbol = SymbolTable.getSymbol("design-prop?");
        
        public static SymbolAtom ContainerNameSymbol = SymbolTable.getSymbol("container-name");
        
        public static SymbolAtom SetContainingContainerNameSymbol = SymbolTable.getSymbol("set-containing-container-name");
        
        public static SymbolAtom ContainingContainerNameSymbol = SymbolTable.getSymbol("*containing-container-name*");
        
        /// <summary>
        /// Preprocess2Symbol is initialized before Preprocess1Symbol because initializers run in
        /// file order; reordering the declarations changes only when each getSymbol call happens
        /// during static initialization.
        /// </summary>
        public static SymbolAtom Preprocess2Symbol = SymbolTable.getSymbol("*preprocess2*");
        
        public static SymbolAtom CleanEnvironmentSymbol = SymbolTable.getSymbol("clean-environment");
        
        public static SymbolAtom GetObjDesignPropsInfoSymbol = SymbolTable.getSymbol("get-obj-design-props-info");
        
        public static SymbolAtom GetContainmentRelsInfoSymbol = SymbolTable.getSymbol("get-containment-rels-info");
        
        public static SymbolAtom DesignPropSegmentSymbol = SymbolTable.getSymbol("design-prop-segment");
        
        public static SymbolAtom EmptySegmentPredicateSymbol = SymbolTable.getSymbol("empty-segment?");
        
        public static SymbolAtom SegmentRestSymbol = SymbolTable.getSymbol("segment-rest");
        
        public static SymbolAtom ObjDefinitionSymbol = SymbolTable.getSymbol("obj-definition");
        
        public static SymbolAtom PropsSymbol = SymbolTable.getSymbol("props");
        
        public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
        
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        
        public static SymbolAtom ResTmpSymbol = SymbolTable.getSymbol("res-tmp");
        
        public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
        
        public static SymbolAtom ObjNameSymbol = SymbolTable.getSymbol("obj-name");
        
        public static SymbolAtom UsrCtrlNameSymbol = SymbolTable.getSymbol("usrctrl-name");
        
        public static SymbolAtom VbObjectActiveXSymbol = SymbolTable.getSymbol("&vb-object-activex");
        
        /// <summary>
        /// "type" and "&amp;type" (TypeMarkerSymbol) are two different strings, so these two fields
        /// are independent lookups.
        /// </summary>
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        
        public static SymbolAtom ObjDefSymbol = SymbolTable.getSymbol("obj-def");
        
        public static SymbolAtom PropSymbol = SymbolTable.getSymbol("prop");
        
        public static SymbolAtom GetPropObjSymbol = SymbolTable.getSymbol("get-prop-obj");
        
        public static SymbolAtom FormSymbol = SymbolTable.getSymbol("form");
        
        public static SymbolAtom GetPropsObjSymbol = SymbolTable.getSymbol("get-props-obj");
        
        public static SymbolAtom VbObjectFormSymbol = SymbolTable.getSymbol("&vb-object-form");
        
        public static SymbolAtom FormNameSymbol = SymbolTable.getSymbol("form-name");
        
        public static SymbolAtom VbPropSymbol = SymbolTable.getSymbol("&vb-prop");
        
        public static SymbolAtom OptSymbol = SymbolTable.getSymbol("opt");
        
        public static SymbolAtom DefsSymbol = SymbolTable.getSymbol("defs");
        
        public static SymbolAtom ScaleModeSymbol = SymbolTable.getSymbol("scalemode");
        
        public static SymbolAtom ExtractScaleModeFormSymbol = SymbolTable.getSymbol("extract-scalemode-form");
        
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        
        public static SymbolAtom ConsSegmentSymbol = SymbolTable.getSymbol("cons-segment");
        
        public static SymbolAtom VbObjectUserControlSymbol = SymbolTable.getSymbol("&vb-object-user-control");
        
        public static SymbolAtom VbAttributeSymbol = SymbolTable.getSymbol("&vb-attribute");
        
        public static SymbolAtom PublicPredicateSymbol = SymbolTable.getSymbol("public?");
        
        public static SymbolAtom DefSymbol = SymbolTable.getSymbol("def");
        
        public static SymbolAtom ExtractNeededPropsSymbol = SymbolTable.getSymbol("extract-needed-props");
        
        public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
        
        public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("type-name");
        
        public static SymbolAtom VbObjectSymbol = SymbolTable.getSymbol("&vb-object");
        
        public static SymbolAtom RSymbol = SymbolTable.getSymbol("r");
        
        public static SymbolAtom BeginPropSymbol = SymbolTable.getSymbol("&begin-prop");
        
        public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
        
        /// <summary>
        /// The name is the single character "^"; the field identifier spells it out as Caret.
        /// </summary>
        public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
        
        public static SymbolAtom VbObjectDesignerSymbol = SymbolTable.getSymbol("&vb-object-designer");
        
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        
        public static SymbolAtom DataEnvSymbol = SymbolTable.getSymbol("&data-env");
        
        public static SymbolAtom DimListSymbol = SymbolTable.getSymbol("&dim-list");
        
        public static SymbolAtom DimDeclsSymbol = SymbolTable.getSymbol("dim-decls");
        
        public static SymbolAtom TestExpressionSymbol = SymbolTable.getSymbol("test-expression");
        
        public static SymbolAtom ToSymbol = SymbolTable.getSymbol("&to");
        
        public static SymbolAtom ToExpSymbol = SymbolTable.getSymbol("to-exp");
        
        public static SymbolAtom CaseToSymbol = SymbolTable.getSymbol("&case-to");
        
        public static SymbolAtom IsSymbol = SymbolTable.getSymbol("&is");
        
        public static SymbolAtom SFourSymbol = SymbolTable.getSymbol("s4");
        
        public static SymbolAtom LimSymbol = SymbolTable.getSymbol("lim");
        
        public static SymbolAtom SymbolToStringSymbol = SymbolTable.getSymbol("symbol->string");
        
        public static SymbolAtom CaseIsSymbol = SymbolTable.getSymbol("&case-is");
        
        public static SymbolAtom STwoSymbol = SymbolTable.getSymbol("s2");
        
        public static SymbolAtom CaseSymbol = SymbolTable.getSymbol("&case");
        
        public static SymbolAtom SwitchSymbol = SymbolTable.getSymbol("&switch");
        
        public static SymbolAtom Operand2Symbol = SymbolTable.getSymbol("operand2");
        
        public static SymbolAtom EmptySymbol = SymbolTable.getSymbol("&empty");
        
        public static SymbolAtom Operand1Symbol = SymbolTable.getSymbol("operand1");
        
        /// <summary>
        /// Despite the Vb prefix in the field name, the string is "&amp;param-list" with no "vb" in
        /// it, while ParamListSymbol below uses "param-list" without the ampersand. The two are
        /// separate names.
        /// </summary>
        public static SymbolAtom VbParamListSymbol = SymbolTable.getSymbol("&param-list");
        
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("&id");
        
        public static SymbolAtom NotSymbol = SymbolTable.getSymbol("&not");
        
        /// <summary>
        /// The operator fields take their strings literally: "&amp;==" has two equals signs, and
        /// the others are "&amp;&lt;&gt;", "&amp;&gt;=", "&amp;&lt;=", "&amp;&gt;" and "&amp;&lt;".
        /// A one-character slip in any literal requests a different name.
        /// </summary>
        public static SymbolAtom EqualsOperatorSymbol = SymbolTable.getSymbol("&==");
        
        public static SymbolAtom NotEqualsOperatorSymbol = SymbolTable.getSymbol("&<>");
        
        public static SymbolAtom GreaterEqualOperatorSymbol = SymbolTable.getSymbol("&>=");
        
        public static SymbolAtom LessEqualOperatorSymbol = SymbolTable.getSymbol("&<=");
        
        public static SymbolAtom GreaterOperatorSymbol = SymbolTable.getSymbol("&>");
        
        /// <summary>
        /// This name starts with "&gt;&gt;" rather than "&amp;"; it is kept exactly as written.
        /// </summary>
        public static SymbolAtom JokerSymbol = SymbolTable.getSymbol(">>joker");
        
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        
        public static SymbolAtom LessOperatorSymbol = SymbolTable.getSymbol("&<");
        
        /// <summary>
        /// "&amp;on-error-goto-zero" extends the string "&amp;on-error-goto" (OnErrorGotoSymbol)
        /// but is a separate, complete name with its own field.
        /// </summary>
        public static SymbolAtom OnErrorGotoZeroSymbol = SymbolTable.getSymbol("&on-error-goto-zero");
        
        public static SymbolAtom OnErrorGotoSymbol = SymbolTable.getSymbol("&on-error-goto");
        
        /// <summary>
        /// "&amp;call-explicit" and "&amp;call" (CallSymbol) are separate complete names, as are
        /// "callxoperator" and the other call strings.
        /// </summary>
        public static SymbolAtom CallExplicitSymbol = SymbolTable.getSymbol("&call-explicit");
        
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom SThreeSymbol = SymbolTable.getSymbol("s3");
        
        public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("param-list");
        
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
        
        public static SymbolAtom SOneSymbol = SymbolTable.getSymbol("s1");
        
        public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("&seq");
        
        public static SymbolAtom ObjDesignPropsSymbol = SymbolTable.getSymbol("*obj-design-props*");
        
        public static SymbolAtom ContainmentRelsSymbol = SymbolTable.getSymbol("*containment-rels*");
        
        public static SymbolAtom Preprocess1Symbol = SymbolTable.getSymbol("*preprocess1*");
        
        /// <summary>
        /// The localized variants here and in CallWithOutputFileLocalizedSymbol are separate names
        /// from the plain call-with-input-file and call-with-output-file strings, each fetched by
        /// its own getSymbol call.
        /// </summary>
        public static SymbolAtom CallWithInputFileSymbol = SymbolTable.getSymbol("call-with-input-file");
        
        public static SymbolAtom CallWithInputFileLocalizedSymbol = SymbolTable.getSymbol("call-with-input-file-localized");
        
        public static SymbolAtom TheLambdaSymbol = SymbolTable.getSymbol("the-lambda");
        
        /// <summary>
        /// "file-name" here differs from "filename" (FileNameKeySymbol) by the hyphen alone, so the
        /// field names carry an extra Key word to keep the two apart.
        /// </summary>
        public static SymbolAtom FileNameSymbol = SymbolTable.getSymbol("file-name");
        
        public static SymbolAtom CallWithOutputFileSymbol = SymbolTable.getSymbol("call-with-output-file");
        
        public static SymbolAtom CallWithOutputFileLocalizedSymbol = SymbolTable.getSymbol("call-with-output-file-localized");
        
        public static SymbolAtom CloseSymbol = SymbolTable.getSymbol("close");
        
        public static SymbolAtom NullPredicateSymbol = SymbolTable.getSymbol("null?");
        
        public static SymbolAtom EnvironSymbol = SymbolTable.getSymbol("environ");
        
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        
        public static SymbolAtom LoadSymbol = SymbolTable.getSymbol("load");
        
        public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
        
        /// <summary>
        /// Holds the unhyphenated "filename"; use FileNameSymbol for the hyphenated form.
        /// </summary>
        public static SymbolAtom FileNameKeySymbol = SymbolTable.getSymbol("filename");
        
        public static SymbolAtom OpenInputFileSymbol = SymbolTable.getSymbol("open-input-file");
        
        public static SymbolAtom FromPortSymbol = SymbolTable.getSymbol("from-port");
        
        public static SymbolAtom LoadMultilingualSymbol = SymbolTable.getSymbol("load-multilingual");
        
        /// <summary>
        /// The last initializer in the file, so its getSymbol call is the final one made when the
        /// class is first initialized.
        /// </summary>
        public static SymbolAtom DefEncodingSymbol = SymbolTable.getSymbol("*def-encoding*");
    }
}
