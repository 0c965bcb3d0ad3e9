/*
 * Keeps symbol and literal atoms in public static fields so other code can refer to them by field
 * name instead of building them from text at each use. CodeSymbols fills each field by asking
 * SymbolTable.getSymbol for the atom with the given name. LiteralAtoms builds string, integer and
 * character atoms with constructors and leaves three Compound fields null. Both classes keep state
 * only in static fields, which C# initializes in textual order before those fields are first used,
 * so no call order is needed beyond touching the class.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq
{

/// <summary>
/// Instances carry no data. Every field is static, and serializing an object covers only its
/// instance fields, so the serializable attribute adds nothing to what a serialized instance holds.
/// </summary>
[System.Serializable]
public class CodeSymbols
{

    /// <summary>
    /// Empty constructor: creating an instance has no effect, since all members are reached through
    /// the type.
    /// </summary>
    public CodeSymbols()
    {
    }
    /// <summary>
    /// Each field below holds whatever SymbolTable.getSymbol returns for its string, evaluated once
    /// when the static fields are initialized. The field name and the string often differ, as with
    /// TempSchema4 and "temp-sch4", and matching depends on the string, not the field name. The
    /// fields are public and not readonly, so an assignment anywhere replaces the atom for every
    /// reader.
    /// </summary>
    public static SymbolAtom TempSchema4 = SymbolTable.getSymbol("temp-sch4");
    public static SymbolAtom TempSchema3 = SymbolTable.getSymbol("temp-sch3");
    public static SymbolAtom RecursiveBlockFinalizerRule = SymbolTable.getSymbol("r-block-finalizer-recursive");
    public static SymbolAtom TryConflictiveStatementRule = SymbolTable.getSymbol("r-try-conflictive-statement");
    /// <summary>
    /// Names with a leading colon, such as ":exception-instance", are separate strings from those
    /// without one, so ":exception" and a plain "exception" would be two different lookups.
    /// </summary>
    public static SymbolAtom ExceptionInstanceKey = SymbolTable.getSymbol(":exception-instance");
    public static SymbolAtom ThrowKey = SymbolTable.getSymbol(":throw");
    public static SymbolAtom ConstructorKey = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom ExceptionKey = SymbolTable.getSymbol(":exception");
    public static SymbolAtom CatchKey = SymbolTable.getSymbol(":catch");
    public static SymbolAtom CatchesKey = SymbolTable.getSymbol(":catches");
    public static SymbolAtom BlockFinalizer = SymbolTable.getSymbol("block-finalizer");
    public static SymbolAtom TryKey = SymbolTable.getSymbol(":try");
    public static SymbolAtom PreCode = SymbolTable.getSymbol("pre-code");
    public static SymbolAtom OnErrorToTryCatchExtended = SymbolTable.getSymbol("on-error-to-try-catch-extended");
    public static SymbolAtom NotKey = SymbolTable.getSymbol(":not");
    public static SymbolAtom GetUnhandledExceptionIf = SymbolTable.getSymbol("get-unhandled-exception-if");
    public static SymbolAtom NegatedExpr = SymbolTable.getSymbol("negated-expr");
    public static SymbolAtom ThrowStatement = SymbolTable.getSymbol("throw-stat");
    public static SymbolAtom RestNegatedExprs = SymbolTable.getSymbol("rest-negated-exprs");
    public static SymbolAtom NegatedExpr2 = SymbolTable.getSymbol("negated-expr2");
    public static SymbolAtom NegatedExpr1 = SymbolTable.getSymbol("negated-expr1");
    public static SymbolAtom AndKey = SymbolTable.getSymbol(":and");
    public static SymbolAtom GetUnhandledExceptionIf2 = SymbolTable.getSymbol("get-unhandled-exception-if-2");
    public static SymbolAtom NewLabelName = SymbolTable.getSymbol("new-label-name");
    public static SymbolAtom SegmentUnique = SymbolTable.getSymbol("segment-unique");
    public static SymbolAtom NopKey = SymbolTable.getSymbol(":nop");
    public static SymbolAtom GetLabelNames = SymbolTable.getSymbol("get-label-names");
    public static SymbolAtom BooleanKey = SymbolTable.getSymbol(":boolean");
    public static SymbolAtom DefKey = SymbolTable.getSymbol(":def");
    public static SymbolAtom DefListKey = SymbolTable.getSymbol(":def-list");
    public static SymbolAtom GenerateVariableDeclarationsForLabels = SymbolTable.getSymbol("generate-variable-declarations-for-labels");
    public static SymbolAtom CatchCode = SymbolTable.getSymbol("catch-code");
    public static SymbolAtom Labels = SymbolTable.getSymbol("labels");
    public static SymbolAtom OnErrorLabelsMatch = SymbolTable.getSymbol("on-error-labels-match?");
    /// <summary>
    /// Segment1 to Segment3 map to the short names "s1", "s2" and "s3", while Segment maps to
    /// "segment". Renaming a field keeps its string, but editing the string changes the atom every
    /// reader gets.
    /// </summary>
    public static SymbolAtom Segment3 = SymbolTable.getSymbol("s3");
    public static SymbolAtom ReferencedLabels = SymbolTable.getSymbol("referenced-labels");
    public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
    public static SymbolAtom IfKey = SymbolTable.getSymbol(":if");
    public static SymbolAtom BlankLineKey = SymbolTable.getSymbol(":blank-line");
    public static SymbolAtom AccumulatedIds = SymbolTable.getSymbol("accumulated-ids");
    public static SymbolAtom NewAccumulatedIds = SymbolTable.getSymbol("new-accumulated-ids");
    public static SymbolAtom Code = SymbolTable.getSymbol("code");
    public static SymbolAtom TransformLabelsIntoIfStatements = SymbolTable.getSymbol("transform-labels-into-if-statements");
    public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
    public static SymbolAtom RestExprs = SymbolTable.getSymbol("rest-exprs");
    public static SymbolAtom Expr2 = SymbolTable.getSymbol("expr2");
    public static SymbolAtom Expr1 = SymbolTable.getSymbol("expr1");
    public static SymbolAtom OrKey = SymbolTable.getSymbol(":or");
    public static SymbolAtom GenerateOrExpression = SymbolTable.getSymbol("generate-or-expression");
    public static SymbolAtom VbOnErrorGotoKey = SymbolTable.getSymbol(":vb+on-error-goto");
    public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
    /// <summary>
    /// GreaterThanSymbol and CaretSymbol hold the one-character names "&gt;" and "^", looked up the
    /// same way as the word-like names.
    /// </summary>
    public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol(">");
    public static SymbolAtom SeqKey = SymbolTable.getSymbol(":seq");
    public static SymbolAtom Schema = SymbolTable.getSymbol("sch");
    public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
    public static SymbolAtom LabelNames = SymbolTable.getSymbol("label-names");
    public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
    public static SymbolAtom OtherLabelNames = SymbolTable.getSymbol("other-label-names");
    public static SymbolAtom TryCode = SymbolTable.getSymbol("try-code");
    public static SymbolAtom TransformOnErrorsIntoVariableAssignments = SymbolTable.getSymbol("transform-on-errors-into-variable-assignments");
    public static SymbolAtom RestLabelNames = SymbolTable.getSymbol("rest-label-names");
    public static SymbolAtom LabelName1 = SymbolTable.getSymbol("label-name1");
    public static SymbolAtom IdKey = SymbolTable.getSymbol(":id");
    /// <summary>
    /// Despite the field name, AssignKey is the name ":=", a colon key like the others.
    /// </summary>
    public static SymbolAtom AssignKey = SymbolTable.getSymbol(":=");
    public static SymbolAtom GetAssignmentsToFalse = SymbolTable.getSymbol("get-assignments-to-false");
    /// <summary>
    /// Names wrapped in asterisks, here "*generate-csharp*" and below "*deff-identation*", are
    /// ordinary strings to getSymbol. The asterisks are part of the name passed in, so they must be
    /// kept for the lookup to use the same text.
    /// </summary>
    public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
    public static SymbolAtom NumberChar = SymbolTable.getSymbol("number-char");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    public static SymbolAtom LabelName = SymbolTable.getSymbol("label-name");
    public static SymbolAtom GetVarNameFromLabel = SymbolTable.getSymbol("get-var-name-from-label");
    public static SymbolAtom Segment1 = SymbolTable.getSymbol("s1");
    public static SymbolAtom Segment2 = SymbolTable.getSymbol("s2");
    public static SymbolAtom TryConflictiveStatementNoOnErrorRule = SymbolTable.getSymbol("r-try-conflictive-statement-no-onerror");
    public static SymbolAtom LabelKey = SymbolTable.getSymbol(":label");
    public static SymbolAtom VbGotoKey = SymbolTable.getSymbol(":vb+goto");
    public static SymbolAtom ResumeNextKey = SymbolTable.getSymbol(":resume-next");
    public static SymbolAtom ResumeKey = SymbolTable.getSymbol(":resume");
    public static SymbolAtom VbOnErrorResumeNextKey = SymbolTable.getSymbol(":vb+on-error-resume-next");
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
    public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}

/// <summary>
/// Follows the same pattern as CodeSymbols, with no instance state and a serializable attribute
/// that carries nothing, but its atoms are built with constructors rather than fetched from
/// SymbolTable.
/// </summary>
[System.Serializable]
public class LiteralAtoms
{

    public LiteralAtoms()
    {
    }
    /// <summary>
    /// Each initializer calls new once, so every reader shares the one atom object held in the
    /// field until some code assigns a different one.
    /// </summary>
    public static StringAtom ExcepText = new StringAtom("excep");
    public static StringAtom SystemExceptionName = new StringAtom("System.Exception");
    public static IntegerAtom OneInteger = new IntegerAtom(1);
    /// <summary>
    /// ZeroString holds the text "0", ZeroInteger the number 0 and DigitZero the character '0'.
    /// These are three atoms of different types for similar-looking values, so code must pick the
    /// one whose type it compares against.
    /// </summary>
    public static StringAtom ZeroString = new StringAtom("0");
    public static IntegerAtom ZeroInteger = new IntegerAtom(0);
    public static StringAtom LabelText = new StringAtom("label");
    /// <summary>
    /// The ten digit characters are declared from '9' down to '0', one CharacterAtom each. Their
    /// order here affects only the order of initialization, not their values.
    /// </summary>
    public static CharacterAtom DigitNine = new CharacterAtom('9');
    public static CharacterAtom DigitEight = new CharacterAtom('8');
    public static CharacterAtom DigitSeven = new CharacterAtom('7');
    public static CharacterAtom DigitSix = new CharacterAtom('6');
    public static CharacterAtom DigitFive = new CharacterAtom('5');
    public static CharacterAtom DigitFour = new CharacterAtom('4');
    public static CharacterAtom DigitThree = new CharacterAtom('3');
    public static CharacterAtom DigitTwo = new CharacterAtom('2');
    public static CharacterAtom DigitOne = new CharacterAtom('1');
    public static CharacterAtom DigitZero = new CharacterAtom('0');
    /// <summary>
    /// EmptyString is a StringAtom holding the zero-length string, a real atom unlike the null
    /// Compound fields that follow.
    /// </summary>
    public static StringAtom EmptyString = new StringAtom("");
    /// <summary>
    /// These three Compound fields start as null and nothing in this class assigns them, so a
    /// reader that uses one before other code stores a value gets null.
    /// </summary>
    public static Compound ExceptionCompound = null;
    public static Compound ThrowCompound = null;
    public static Compound ConditionCompound = null;
}
}
