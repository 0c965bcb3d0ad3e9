/*
 * Gathers named atoms from the Kablok runtime's symbol table into public static fields, so other
 * upgrade-map code can refer to them by field instead of repeating name strings. Each field is
 * filled by one SymbolTable.getSymbol call with a literal name. These initializers run once, in
 * declaration order, the first time the class is touched. The class has no instance state, so
 * everything is reached through its static members.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable has no effect on the static fields, because serialization carries instance
    /// state only and this class declares none.
    /// </summary>
    [Serializable()]
    public class SymbolConstants
    {
        /// <summary>
        /// An instance holds nothing. Constructing one only makes sure the static initializers
        /// below have run, as any first access to the class would.
        /// </summary>
        public SymbolConstants()
		{
        }

        /// <summary>
        /// If getSymbol throws for any of these names, the runtime wraps the error in a
        /// TypeInitializationException at first use, and every later access to the class fails the
        /// same way. The fields are not readonly, so assigning one anywhere changes the atom that
        /// all readers see.
        /// </summary>
        public static SymbolAtom IsSecondaryEffectsExpression = SymbolTable.getSymbol("is-a-secondary-effects-expression?");
        /// <summary>
        /// The leading colon, as here and in the other Keyword fields, is part of the looked-up
        /// string; this code does not add it.
        /// </summary>
        public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
        public static SymbolAtom DefListKeyword = SymbolTable.getSymbol(":def-list");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
        public static SymbolAtom VarSymbol = SymbolTable.getSymbol("var");
        public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
        public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("var-name");
        public static SymbolAtom XResSymbol = SymbolTable.getSymbol("x-res");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom RubyCallEventKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
        public static SymbolAtom RubyEventKeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
        public static SymbolAtom RubyCallEventKeyPressCorrection = SymbolTable.getSymbol("rubycalleventkeypress-correction");
        public static SymbolAtom RubyEventKeyPressCorrection = SymbolTable.getSymbol("rubyeventkeypress-correction");
        public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        /// <summary>
        /// The field name is shorter than its symbol name. Lookups go by the string, so renaming
        /// the field alone leaves the atom unchanged, while editing the string requests a different
        /// name.
        /// </summary>
        public static SymbolAtom RubyEventCorrectionDefaultArguments = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        public static SymbolAtom RubyMsacalCallClickEventCorrection = SymbolTable.getSymbol("rubymsacalcallclickevent-correction");
        public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        /// <summary>
        /// The arrow prefix is part of the literal name, as in ApplyEventDeclArrow further down.
        /// </summary>
        public static SymbolAtom ApplyEventCallArrow = SymbolTable.getSymbol(">>apply-event-call");
        public static SymbolAtom RubyEventMsacalClickCorrection = SymbolTable.getSymbol("rubyeventmsacalclick-correction");
        public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
        public static SymbolAtom ApplyEventDeclArrow = SymbolTable.getSymbol(">>apply-event-decl");
        public static SymbolAtom KindSymbol = SymbolTable.getSymbol("kind");
        public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        /// <summary>
        /// The ampersand prefix is kept in the literal. CallMarker, DotMarker and TypeMarker follow
        /// the same pattern, and AndAssignMarker holds the two-character name &amp;=.
        /// </summary>
        public static SymbolAtom DateMarker = SymbolTable.getSymbol("&date");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom ZToDate = SymbolTable.getSymbol("z-todate");
        public static SymbolAtom ExpandedZ = SymbolTable.getSymbol("expanded-z");
        public static SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
        public static SymbolAtom RefSymbol = SymbolTable.getSymbol("ref");
        public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
        public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
        public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        public static SymbolAtom ReturnColorValue = SymbolTable.getSymbol("return-color-value");
        /// <summary>
        /// The literal contains an extra segment that the field name lacks, so search by the
        /// string, not the field, when tracing where this symbol is used.
        /// </summary>
        public static SymbolAtom ReturnCalendarFirstDayValue = SymbolTable.getSymbol("return-msacal-calendar-firstday-value");
        public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
        public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");
        /// <summary>
        /// Asterisk-wrapped names are looked up exactly as written, asterisks included;
        /// SymbolTableVar, CurrentStatementVar, IsDesignModeVar and DeffIdentationVar use the same
        /// form.
        /// </summary>
        public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
        public static SymbolAtom LeftSymbol = SymbolTable.getSymbol("left");
        public static SymbolAtom SymbolTableVar = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom RightSymbol = SymbolTable.getSymbol("right");
        public static SymbolAtom Left2Symbol = SymbolTable.getSymbol("left2");
        public static SymbolAtom Left1Symbol = SymbolTable.getSymbol("left1");
        public static SymbolAtom CurrentStatementVar = SymbolTable.getSymbol("*current-statement*");
        /// <summary>
        /// AssignKeyword and MinusKeyword hold the names := and :-, which getSymbol receives as
        /// ordinary strings.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom MinusKeyword = SymbolTable.getSymbol(":-");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom ConvertBasicBoundPropertyToPixel = SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
        public static SymbolAtom AndAssignMarker = SymbolTable.getSymbol("&=");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("expr");
        public static SymbolAtom IsDesignModeVar = SymbolTable.getSymbol("*is-design-mode*");
        public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
        public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
        public static SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
        public static SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// The literal begins with -&gt;, which the field name spells as Arrow.
        /// </summary>
        public static SymbolAtom ArrowResSymbol = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer to run. The literal spells identation as shown, matching
        /// the field, and any other spelling would ask the table for a different name.
        /// </summary>
        public static SymbolAtom DeffIdentationVar = SymbolTable.getSymbol("*deff-identation*");

    }
}
