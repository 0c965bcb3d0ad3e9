/*
 * Holds a set of public static SymbolAtom fields, each filled by passing a fixed name string to
 * SymbolTable.getSymbol, so other code can refer to these symbols through named members instead of
 * repeating the strings. Every field gets its value from a static field initializer. These
 * initializers run in textual order, once, before the class is first used, and no method here
 * reads or changes the fields afterwards. The fields are public and not readonly, so any code can
 * reassign one, and every later reader then sees the new value.
 */
using System;
using System.Windows.Forms;
using Zenletia.Kablok.Runtime;
using System.Runtime.Remoting;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// The class has no instance fields, and the runtime serializer does not write static fields.
    /// Serializing an instance therefore records only its type and carries none of the symbols
    /// below.
    /// </summary>
    [Serializable]
    public class SymbolNames
    {
        /// <summary>
        /// The constructor does nothing, because an instance holds no state. All members are static
        /// and are reached through the type name, so creating an object is never needed to use
        /// them.
        /// </summary>
        public SymbolNames()
        {
        }

        /// <summary>
        /// Each symbol is fetched by exact string, so changing even one character of a name looks
        /// up a different symbol. Code that matches on the old symbol would then stop matching.
        /// Keep these strings identical to the names used wherever the matching symbols are
        /// written.
        /// </summary>
        public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        public static SymbolAtom ApplyEventCallMarker = SymbolTable.getSymbol(">>apply-event-call");
        public static SymbolAtom RubyEventCwNumEditValueChangedCorrection = SymbolTable.getSymbol("rubyeventcwnumeditvaluechanged-correction");
        public static SymbolAtom DefaultRubyEventMigrationFunNew = SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
        public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
        public static SymbolAtom ApplyEventDeclMarker = SymbolTable.getSymbol(">>apply-event-decl");
        public static SymbolAtom KindSymbol = SymbolTable.getSymbol("kind");
        /// <summary>
        /// Names that start with a colon, such as ":==", ":not" and ":if" here, are passed to
        /// getSymbol with the colon included. The colon is part of the looked-up name, not a
        /// separator.
        /// </summary>
        public static SymbolAtom EqualOperator = SymbolTable.getSymbol(":==");
        public static SymbolAtom NotOperator = SymbolTable.getSymbol(":not");
        public static SymbolAtom MapColorProp = SymbolTable.getSymbol("map-color-prop");
        public static SymbolAtom TrueStm = SymbolTable.getSymbol("true-stm");
        public static SymbolAtom FalseStm = SymbolTable.getSymbol("false-stm");
        public static SymbolAtom TheDot = SymbolTable.getSymbol("the-dot");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom IfOperator = SymbolTable.getSymbol(":if");
        public static SymbolAtom BoolValue = SymbolTable.getSymbol("bool-value");
        /// <summary>
        /// Names that start with an ampersand, such as "&amp;boolean", "&amp;id" and "&amp;double",
        /// also keep that character in the string given to getSymbol. A field whose name ends in
        /// Type holds such an ampersand name.
        /// </summary>
        public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom FalseStatement = SymbolTable.getSymbol("false-statement");
        public static SymbolAtom TrueStatement = SymbolTable.getSymbol("true-statement");
        public static SymbolAtom SeqOperator = SymbolTable.getSymbol(":seq");
        public static SymbolAtom IsBitFlagOn = SymbolTable.getSymbol("is-bit-flag-on?");
        public static SymbolAtom RangeCheckingFalseStm = SymbolTable.getSymbol("range-checking-false-stm");
        public static SymbolAtom IncDecButtonVisibleFalseStm = SymbolTable.getSymbol("incdecbuttonvisible-false-stm");
        public static SymbolAtom BitOrOperator = SymbolTable.getSymbol(":bit-or");
        public static SymbolAtom IncDecButtonVisibleTrueStm = SymbolTable.getSymbol("incdecbuttonvisible-true-stm");
        public static SymbolAtom IncDecButtonVisibleFlag = SymbolTable.getSymbol("incdecbuttonvisible-flag");
        public static SymbolAtom RangeCheckingFlag = SymbolTable.getSymbol("range-checking-flag");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        /// <summary>
        /// This one-letter name, like "x", "y" and "z" further down, is a full symbol name on its
        /// own. The field name only wraps it and adds nothing to the string.
        /// </summary>
        public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom IdType = SymbolTable.getSymbol("&id");
        public static SymbolAtom TypeDotType = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom DoubleType = SymbolTable.getSymbol("&double");
        public static SymbolAtom ParamOperator = SymbolTable.getSymbol(":param");
        public static SymbolAtom NewOperator = SymbolTable.getSymbol(":new");
        public static SymbolAtom ResX = SymbolTable.getSymbol("res-x");
        public static SymbolAtom FuncallOperator = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom AssignOperator = SymbolTable.getSymbol(":=");
        public static SymbolAtom IsLiteral = SymbolTable.getSymbol("is-literal?");
        public static SymbolAtom StringReplace = SymbolTable.getSymbol("string-replace");
        public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom ResZ = SymbolTable.getSymbol("res-z");
        public static SymbolAtom AndAssignType = SymbolTable.getSymbol("&=");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        public static SymbolAtom IdOperator = SymbolTable.getSymbol(":id");
        /// <summary>
        /// The arrow characters in "-&gt;res" are part of the symbol name passed to getSymbol, just
        /// as "&gt;&gt;" is in the two marker names above.
        /// </summary>
        public static SymbolAtom ToResult = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotOperator = SymbolTable.getSymbol(":dot");
        public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom ConstructorOperator = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        /// <summary>
        /// Long hyphenated names are passed to getSymbol as single strings, so this field yields
        /// one symbol and not several.
        /// </summary>
        public static SymbolAtom AddNationalInstrumentsReferencesAndUsing = SymbolTable.getSymbol("add-national-instruments-references-and-using");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The asterisks around this name are kept in the string given to getSymbol. This is the
        /// last initializer, so it runs after all the fields above have been set.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
