/*
 * Gathers, as public static fields, the symbol atoms that the property rules refer to by name,
 * each obtained once from SymbolTable.getSymbol when the class is first initialized. Rule code
 * reads these fields instead of spelling the names out. PropertyMatcher, for example, uses
 * numeric-char as its type and binding name, and it looks up char-numeric? and x in the
 * environment through these fields. The class declares no instance state; it exists only to hold
 * these shared values.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace TyperCorrector.PropertyRules {
    /// <summary>
    /// Serializable has no effect on the stored symbols, because static fields are not part of a
    /// serialized instance and the class declares no instance fields.
    /// </summary>
    [System.Serializable]
    public class KnownSymbols {
        /// <summary>
        /// Each string given to getSymbol is the exact symbol name. The fields are not readonly, so
        /// assigning one elsewhere would change which symbol every later reader sees.
        /// </summary>
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// The five vb-log-level names form one family that differs only in the final word: debug,
        /// info, warning, error and unknown.
        /// </summary>
        public static SymbolAtom VbLogLevelDebugSymbol = SymbolTable.getSymbol("vb-log-level-debug");
        public static SymbolAtom VbLogLevelInfoSymbol = SymbolTable.getSymbol("vb-log-level-info");
        public static SymbolAtom VbLogLevelWarningSymbol = SymbolTable.getSymbol("vb-log-level-warning");
        public static SymbolAtom VbLogLevelErrorSymbol = SymbolTable.getSymbol("vb-log-level-error");
        public static SymbolAtom VbLogLevelUnknownSymbol = SymbolTable.getSymbol("vb-log-level-unknown");
        /// <summary>
        /// The input and output file entries come in plain and localized pairs, and each pair has
        /// two distinct names, so the plain and localized forms are separate symbols.
        /// </summary>
        public static SymbolAtom CallWithInputFileSymbol = SymbolTable.getSymbol("call-with-input-file");
        public static SymbolAtom CallWithInputFileLocalizedSymbol = SymbolTable.getSymbol("call-with-input-file-localized");
        public static SymbolAtom TheLambdaSymbol = SymbolTable.getSymbol("the-lambda");
        /// <summary>
        /// FileNameSymbol names file-name with a hyphen, while FilenameSymbol further down names
        /// filename without one; the two fields are not interchangeable.
        /// </summary>
        public static SymbolAtom FileNameSymbol = SymbolTable.getSymbol("file-name");
        public static SymbolAtom CallWithOutputFileSymbol = SymbolTable.getSymbol("call-with-output-file");
        public static SymbolAtom CallWithOutputFileLocalizedSymbol = SymbolTable.getSymbol("call-with-output-file-localized");
        public static SymbolAtom CloseSymbol = SymbolTable.getSymbol("close");
        public static SymbolAtom NullCheckSymbol = SymbolTable.getSymbol("null?");
        public static SymbolAtom EnvironSymbol = SymbolTable.getSymbol("environ");
        public static SymbolAtom LoadSymbol = SymbolTable.getSymbol("load");
        public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
        public static SymbolAtom DefEncodingSymbol = SymbolTable.getSymbol("*def-encoding*");
        public static SymbolAtom FilenameSymbol = SymbolTable.getSymbol("filename");
        public static SymbolAtom OpenInputFileSymbol = SymbolTable.getSymbol("open-input-file");
        public static SymbolAtom FromPortSymbol = SymbolTable.getSymbol("from-port");
        public static SymbolAtom LoadMultilingualSymbol = SymbolTable.getSymbol("load-multilingual");
        /// <summary>
        /// The typer predicate names are spelled typerisaenum?, typerisaudt?, typerisaprop? and
        /// typerisacontrolarray?, but the sub predicate is typer+is-sub?. Copying the pattern from
        /// one field to another therefore gives a different name.
        /// </summary>
        public static SymbolAtom TyperIsEnumSymbol = SymbolTable.getSymbol("typerisaenum?");
        public static SymbolAtom EnumSymbol = SymbolTable.getSymbol("enum");
        public static SymbolAtom TyperIsUdtSymbol = SymbolTable.getSymbol("typerisaudt?");
        public static SymbolAtom UdtSymbol = SymbolTable.getSymbol("udt");
        public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("variable");
        /// <summary>
        /// Names with a leading colon, such as :class here and :--&gt; below, are passed to
        /// getSymbol with the colon as part of the string.
        /// </summary>
        public static SymbolAtom ClassKeywordSymbol = SymbolTable.getSymbol(":class");
        public static SymbolAtom TyperIsPropSymbol = SymbolTable.getSymbol("typerisaprop?");
        public static SymbolAtom PropertySymbol = SymbolTable.getSymbol("property");
        public static SymbolAtom EventSymbol = SymbolTable.getSymbol("event");
        public static SymbolAtom TyperIsSubSymbol = SymbolTable.getSymbol("typer+is-sub?");
        public static SymbolAtom SubSymbol = SymbolTable.getSymbol("sub");
        public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("function");
        public static SymbolAtom SourceTypeSymbol = SymbolTable.getSymbol("source-type");
        public static SymbolAtom ArrowKeywordSymbol = SymbolTable.getSymbol(":-->");
        public static SymbolAtom ContentsSymbol = SymbolTable.getSymbol("contents");
        public static SymbolAtom OriginalSymbolClassificationSymbol = SymbolTable.getSymbol("original-symbol-classification");
        public static SymbolAtom TyperEnvironmentSymbol = SymbolTable.getSymbol("typer-environment");
        public static SymbolAtom TconstraintSymbol = SymbolTable.getSymbol("tconstraint");
        public static SymbolAtom StaticSymbol = SymbolTable.getSymbol("static");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom StaticTypeSymbol = SymbolTable.getSymbol("static-type");
        public static SymbolAtom OriginalSymbolCompleteNameSymbol = SymbolTable.getSymbol("original-symbol-complete-name");
        public static SymbolAtom GetSymbolInfoSymbol = SymbolTable.getSymbol("get-symbol-info");
        public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
        /// <summary>
        /// The -impl and -aux forms of typer-binding-name-&gt;original-complete-name are two
        /// separate names, kept in two fields.
        /// </summary>
        public static SymbolAtom BindingNameToCompleteNameImplSymbol = SymbolTable.getSymbol("typer-binding-name->original-complete-name-impl");
        public static SymbolAtom ParentEnvironmentSymbol = SymbolTable.getSymbol("parent-environment");
        public static SymbolAtom TyperIsControlArraySymbol = SymbolTable.getSymbol("typerisacontrolarray?");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ModuleCharsSymbol = SymbolTable.getSymbol("module-chars");
        public static SymbolAtom CompNameSymbol = SymbolTable.getSymbol("comp-name");
        /// <summary>
        /// NumericCharSymbol is the name PropertyMatcher gives itself, both as its type and as the
        /// variable it defines in its environment.
        /// </summary>
        public static SymbolAtom NumericCharSymbol = SymbolTable.getSymbol("numeric-char");
        public static SymbolAtom TyperCompleteNameSymbol = SymbolTable.getSymbol("typer-complete-name");
        public static SymbolAtom OriginalSymbolNameSymbol = SymbolTable.getSymbol("original-symbol-name");
        public static SymbolAtom BindingNameToCompleteNameAuxSymbol = SymbolTable.getSymbol("typer-binding-name->original-complete-name-aux");
        public static SymbolAtom RemovePostfixesSymbol = SymbolTable.getSymbol("remove-postfixes");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom PropPrefixSymbol = SymbolTable.getSymbol("prop-prefix");
        public static SymbolAtom TypePrefixSymbol = SymbolTable.getSymbol("type-prefix");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom LibCharsSymbol = SymbolTable.getSymbol("lib-chars");
        public static SymbolAtom ProjectCharsSymbol = SymbolTable.getSymbol("project-chars");
        public static SymbolAtom CompleteNameCharsSymbol = SymbolTable.getSymbol("complete-name-chars");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom RemovePrefixesSymbol = SymbolTable.getSymbol("remove-prefixes");
        /// <summary>
        /// The names wrapped in asterisks are requested with the asterisks included, the same as
        /// *def-encoding* above.
        /// </summary>
        public static SymbolAtom EventPostfixSymbol = SymbolTable.getSymbol("*event-postfix*");
        public static SymbolAtom GlobalPrefixSymbol = SymbolTable.getSymbol("*global-prefix*");
        public static SymbolAtom VirtualPrefixSymbol = SymbolTable.getSymbol("*virtual-prefix*");
        public static SymbolAtom PropertiesPrefixesSymbol = SymbolTable.getSymbol("*properties-prefixes*");
        public static SymbolAtom TypePrefixesSymbol = SymbolTable.getSymbol("*type-prefixes*");
        public static SymbolAtom StrToReplaceSymbol = SymbolTable.getSymbol("str-to-replace");
        public static SymbolAtom StrToFindSymbol = SymbolTable.getSymbol("str-to-find");
        public static SymbolAtom SourceStrSymbol = SymbolTable.getSymbol("source-str");
        public static SymbolAtom StringReplaceSymbol = SymbolTable.getSymbol("string-replace");
        /// <summary>
        /// PropertyMatcher looks up CharNumericSymbol and XSymbol in the environment it builds: x
        /// is bound to the matched expression, and char-numeric? is applied to it.
        /// </summary>
        public static SymbolAtom CharNumericSymbol = SymbolTable.getSymbol("char-numeric?");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>
        /// chars1 and chars2 differ only in the digit and are separate names.
        /// </summary>
        public static SymbolAtom Chars1Symbol = SymbolTable.getSymbol("chars1");
        public static SymbolAtom Chars2Symbol = SymbolTable.getSymbol("chars2");
        public static SymbolAtom CharsToFindSymbol = SymbolTable.getSymbol("chars-to-find");
        public static SymbolAtom StrSymbol = SymbolTable.getSymbol("str");
        public static SymbolAtom SubstrSymbol = SymbolTable.getSymbol("substr");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom IsSubstringSymbol = SymbolTable.getSymbol("is-substring?");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    }
}
