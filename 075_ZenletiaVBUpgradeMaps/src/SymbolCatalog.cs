/*
 * Holds a fixed set of symbol atoms, each requested from SymbolTable.getSymbol by a literal name
 * and kept in a public static field. The static initializer fills every field in declaration order
 * the first time the class is used. After that, callers read the stored atom instead of calling
 * getSymbol again. Instances carry no state: the constructor is empty and every field is static.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System.Collections.Generic;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Static fields are not part of a serialized instance, so the attribute only lets the empty
    /// instance be serialized and carries no symbol data.
    /// </summary>
    [Serializable]
    public class SymbolCatalog
    {
        //Constructor
        public SymbolCatalog() { }

        //Attributes

        public static SymbolAtom CallMaskedBoxValidationErrorCorrection = SymbolTable.getSymbol("rubycalleventmaskedboxvalidationerror-correction");
        /// <summary>
        /// Differs from the field above only by the call prefix in its text, so the two fields are
        /// requested with different strings.
        /// </summary>
        public static SymbolAtom MaskedBoxValidationErrorCorrection = SymbolTable.getSymbol("rubyeventmaskedboxvalidationerror-correction");

        /// <summary>
        /// If any getSymbol call in these initializers throws, the runtime reports a
        /// TypeInitializationException on first use of the class, and every later access to it
        /// fails the same way.
        /// </summary>
        public static SymbolAtom CallKeyPressCorrection = SymbolTable.getSymbol("rubycalleventkeypress-correction");
        public static SymbolAtom KeyPressCorrection = SymbolTable.getSymbol("rubyeventkeypress-correction");

        /// <summary>
        /// The ampersand is an ordinary character in a regular C# string literal, so getSymbol
        /// receives the name exactly as written.
        /// </summary>
        public static SymbolAtom CallKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
        public static SymbolAtom KeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");

        /// <summary>
        /// Unlike the masked-box, key-press and key up/down groups, this call-side default has no
        /// event-side partner declared here.
        /// </summary>
        public static SymbolAtom CallDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");

        public static SymbolAtom DefaultCallEventFunction = SymbolTable.getSymbol("default-rubycalleventfun");

        /// <summary>
        /// ApplyEventCall and ApplyEventDecl, further down, share the "&gt;&gt;apply-event-" stem
        /// and differ only in the last segment of their text.
        /// </summary>
        public static SymbolAtom ApplyEventCall = SymbolTable.getSymbol(">>apply-event-call");

        public static SymbolAtom MaskedBoxChangeCorrection = SymbolTable.getSymbol("rubyeventmaskedboxchange-correction");

        public static SymbolAtom DefaultMigrationEventFunction = SymbolTable.getSymbol("default-rubyeventmigrationfun");

        public static SymbolAtom List = SymbolTable.getSymbol("list");

        public static SymbolAtom ApplyEventDecl = SymbolTable.getSymbol(">>apply-event-decl");

        public static SymbolAtom Kind = SymbolTable.getSymbol("kind");

        public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");

        /// <summary>
        /// Every field named "...Type" here is requested with text that starts with an ampersand,
        /// AndAssignType with "&amp;=" included.
        /// </summary>
        public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");

        /// <summary>
        /// ThisKeyword, Sequence, FuncallKeyword, NopKeyword, IdKeyword, DotKeyword,
        /// ConstructorKeyword, EqualsOperator and AssignOperator are all requested with
        /// colon-prefixed text.
        /// </summary>
        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");

        public static SymbolAtom Sequence = SymbolTable.getSymbol(":seq");

        public static SymbolAtom MaskValue = SymbolTable.getSymbol("maskvalue");

        public static SymbolAtom GetDesignPropertyValue = SymbolTable.getSymbol("get-design-property-value");

        public static SymbolAtom PromptIncludeValue = SymbolTable.getSymbol("promptincludevalue");

        public static SymbolAtom Item = SymbolTable.getSymbol("item");

        public static SymbolAtom GetMaskedBoxPromptInclude = SymbolTable.getSymbol("get-maskedbox-promptinclude");

        /// <summary>
        /// ":==" and the ":=" used by AssignOperator are different strings, so the two fields must
        /// not be swapped when one is edited.
        /// </summary>
        public static SymbolAtom EqualsOperator = SymbolTable.getSymbol(":==");

        /// <summary>
        /// Single-letter name strings such as this one, "z", "e" and "x" are held exactly like the
        /// longer ones.
        /// </summary>
        public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");

        public static SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");

        public static SymbolAtom IsString = SymbolTable.getSymbol("string?");

        public static SymbolAtom TheElement = SymbolTable.getSymbol("the-element");

        public static SymbolAtom CharType = SymbolTable.getSymbol("&char");

        public static SymbolAtom GetMaskedBoxCursor = SymbolTable.getSymbol("get-cursor-maskedbox");
        /// <summary>
        /// The field name is longer than its text: "cur", not "cursor", is what getSymbol receives.
        /// </summary>
        public static SymbolAtom Cursor = SymbolTable.getSymbol("cur");

        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");

        public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");

        public static SymbolAtom LogDifferentBehaviorEwi = SymbolTable.getSymbol("log-different-behavior-ewi");

        /// <summary>
        /// IdType ("&amp;id") and IdKeyword (":id") share a stem but are requested with different
        /// strings.
        /// </summary>
        public static SymbolAtom IdType = SymbolTable.getSymbol("&id");

        public static SymbolAtom SetPmeType = SymbolTable.getSymbol("rs-setpmetype");

        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");

        public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");

        public static SymbolAtom ExtensionMethodCall = SymbolTable.getSymbol("sc+extension-method-call");

        public static SymbolAtom GetMaskedBoxClipMode = SymbolTable.getSymbol("get-maskedbox-clipmode");

        public static SymbolAtom LogErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");

        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");

        public static SymbolAtom GetListViewCausesValidation = SymbolTable.getSymbol("get-listviewcausesvalidation");

        public static SymbolAtom GetMaskedBoxBorderStyle = SymbolTable.getSymbol("get-borderstyle-maskedbox");

        public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");

        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");

        public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");

        public static SymbolAtom AssignOperator = SymbolTable.getSymbol(":=");

        public static SymbolAtom AndAssignType = SymbolTable.getSymbol("&=");

        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");

        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");

        /// <summary>
        /// "-&gt;res" and the "result" held by Result below are separate strings.
        /// </summary>
        public static SymbolAtom ToResult = SymbolTable.getSymbol("->res");

        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");

        public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");

        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");

        public static SymbolAtom StringType = SymbolTable.getSymbol("&string");

        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");

        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");

        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");

        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");

        public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");

        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");

        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");

        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");

        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");

        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");

        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");

        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");

        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");

        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");

        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");

        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        /// <summary>
        /// Declared directly after Eval with no blank line, but initialized independently, like
        /// every other field here.
        /// </summary>
        public static SymbolAtom Result = SymbolTable.getSymbol("result");

        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");

        /// <summary>
        /// The spelling "identation" in both the field name and its string must stay as it is,
        /// because the atom is looked up by this exact text.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
