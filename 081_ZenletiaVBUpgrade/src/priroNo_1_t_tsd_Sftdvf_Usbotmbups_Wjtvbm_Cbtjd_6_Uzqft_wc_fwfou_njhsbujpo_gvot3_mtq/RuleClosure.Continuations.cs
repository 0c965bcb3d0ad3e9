/*
 * Resumes one suspended step of this rule closure. The caller passes an integer label, the array
 * of values saved for that step, and a newly produced s-expression, and the switch turns them into
 * one typed call that returns the next Flowable. The label alone decides how the state array is
 * read, so whatever stores a label and this switch must agree on the number, order and types of
 * its entries. A few layouts recur. In some, arg is cast to the Frame. In others, arg is ignored
 * and a saved Frame is used, often with the cdr of the first saved Compound. In the rest, arg is
 * passed on as a value. A label outside 0 to 91 yields null.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq {
public partial class RuleClosure:ClosureAtom
{
/// <summary>
/// Each slot cast is checked at run time. A slot of the wrong type throws InvalidCastException, and
/// a state array shorter than the label reads throws IndexOutOfRangeException; neither is caught
/// here. A null arg passes through the Frame casts as a null Frame rather than failing.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
switch (label)
{
// Labels 0, 3, 13, 19, 22, 29, 32, 36, 43, 54, 58, 65, 78 and 90 share this layout: two Compounds
// in slots 0 and 1, the Environment in slot 2, the Globals in slot 3, and arg as the Frame.
case 0:
return EvaluateAllSegments(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
// Labels 1, 4, 14, 20, 23, 30, 33, 37, 44, 55, 59, 66, 79 and 91 ignore arg and read five slots,
// taking the Frame from slot 2. For state [c, p, f, e, g] the call receives c.cdr, p, f, e, g, so
// the first Compound is passed on without its head. A null slot 0 throws NullReferenceException on
// .cdr.
case 1:
return EvaluateSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
// Three-slot labels keep a Compound in slot 0, the Environment in slot 1 and the Globals in slot
// 2, and take the Frame from arg. Labels 34, 56, 77 and 80 use the same positions but read slot 0
// as any Sexp.
case 2:
return EvaluateSegmentHead(((Compound)state[0]),(Frame)         (arg)       ,(Environment)state[1],(Globals)state[2]);
case 3:
return EvaluateTermSegments(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 4:
// Each label on the left of these pairs is followed by a five-slot partner: 0 and 1, 3 and 4, up
// to 90 and 91. The partner keeps the same two Compounds first but inserts its Frame at slot 2,
// which shifts the Environment and Globals to slots 3 and 4. Slot indices therefore cannot be
// copied from one label of a pair to the other.
return EvaluateTermRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 5:
return EvaluateTermHead(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 6:
return BindTermClause(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 7:
return BindTermQuery(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 8:
// Labels 8, 18, 76 and 83 ignore arg entirely. The Sexp, Frame, Environment and Globals all come
// from slots 0 to 3, so the value that resumed the step is discarded.
return MatchTermRef(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
case 9:
// Here the two-slot shape begins. arg is forwarded as an Sexp without any cast, and slots 0 and 1
// hold only the Environment and Globals, so no Frame is carried. It covers 9 to 12, 25 to 28, 39
// to 42, 47 to 53, 61 to 64, 69 to 75 and 84 to 89.
return ReduceTermValue(arg,((Environment)state[0]),(Globals)state[1]);
case 10:
return ReduceTermNegation(arg,((Environment)state[0]),(Globals)state[1]);
case 11:
return ReduceTermCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 12:
return ReduceTermBranch(arg,((Environment)state[0]),(Globals)state[1]);
case 13:
return MatchListSegments(((Compound)state[0]),(Compound)state[1],(Frame)         (arg),(Environment)state[2],(Globals)state[3]);
case 14:
return MatchListRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 15:
return MatchListHead(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 16:
return BindListClause(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 17:
return BindListQuery(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 18:
return MatchListRef(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
case 19:
return MatchSegmentRest2(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 20:
return MatchStringSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 21:
// MatchSequence is also reached from label 79 with five arguments and the cdr of slot 0. The two
// calls resolve to different overloads by argument count, so a change to one parameter list
// affects only its own label.
return MatchSequence(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 22:
return MatchSegmentSequence(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 23:
return MatchStarSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 24:
return MatchSingletonList(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 25:
return SimplifyFalseCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 26:
return ReduceFalseAppend(arg,((Environment)state[0]),(Globals)state[1]);
case 27:
return ReduceFalseAlternative(arg,((Environment)state[0]),(Globals)state[1]);
case 28:
return ReduceFalseCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 29:
return MatchSegmentBody(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 30:
return MatchSegmentRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 31:
return MatchSegmentHead(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 32:
return BindSegmentSequence(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 33:
return BindSegmentTail(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 34:
return BindSegmentValue(((Sexp)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 35:
return BindSegmentRest(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 36:
return MatchSequenceItems(((Compound)state[0]),(Compound)state[1],(Frame)         (arg),(Environment)state[2],(Globals)state[3]);
case 37:
return MatchSegmentRepeat(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 38:
return MatchSingleTerm(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 39:
return ReduceConditionalConstant(arg,((Environment)state[0]),(Globals)state[1]);
case 40:
return EvaluateConditional(arg,((Environment)state[0]),(Globals)state[1]);
case 41:
return ReduceConditionFalse(arg,((Environment)state[0]),(Globals)state[1]);
case 42:
return ReduceConditionTrue(arg,((Environment)state[0]),(Globals)state[1]);
case 43:
return EvaluateFrameSegment(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 44:
return EvaluateSegmentPattern(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 45:
return BindSingleQueryClause(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 46:
return BindSingleAndClause(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 47:
return CoerceToFalse(arg,((Environment)state[0]),(Globals)state[1]);
case 48:
return ExpandFirstBranch(arg,((Environment)state[0]),(Globals)state[1]);
case 49:
return ExpandAltBranch(arg,((Environment)state[0]),(Globals)state[1]);
case 50:
return CoerceToBoolean(arg,((Environment)state[0]),(Globals)state[1]);
case 51:
return ReduceAndBranch(arg,((Environment)state[0]),(Globals)state[1]);
case 52:
return ReducePositiveCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 53:
return ReduceNegatedCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 54:
return BindClauseSequence(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 55:
return BindClauseTail(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 56:
// This label, like 34, 77 and 80, casts slot 0 only to Sexp. Any s-expression, not just a
// Compound, may be stored there.
return BindClauseValue(((Sexp)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 57:
return BindClauseRest(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 58:
return MatchClauseItems(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 59:
return MatchClauseRepeat(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 60:
return MatchClauseTerm(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 61:
return ReduceClauseConstant(arg,((Environment)state[0]),(Globals)state[1]);
case 62:
return EvaluateClauseConditional(arg,((Environment)state[0]),(Globals)state[1]);
case 63:
return ReduceClauseFalse(arg,((Environment)state[0]),(Globals)state[1]);
case 64:
return ReduceClauseTrue(arg,((Environment)state[0]),(Globals)state[1]);
case 65:
return EvaluateClauseFrame(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 66:
return EvaluateClausePattern(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 67:
return BindClauseQuery(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 68:
return BindClauseAnd(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 69:
return ExpandClauseAlt(arg,((Environment)state[0]),(Globals)state[1]);
case 70:
return ExpandClauseFirst(arg,((Environment)state[0]),(Globals)state[1]);
case 71:
return CoerceClauseFalse(arg,((Environment)state[0]),(Globals)state[1]);
case 72:
return ReduceConditionAnd(arg,((Environment)state[0]),(Globals)state[1]);
case 73:
return CoerceCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 74:
return ReduceConditionAlt(arg,((Environment)state[0]),(Globals)state[1]);
case 75:
return ReduceCondition(arg,((Environment)state[0]),(Globals)state[1]);
case 76:
return MatchVariableRef(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
case 77:
return BindDatum(((Sexp)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 78:
return MatchRest(((Compound)state[0]),(Compound)state[1],(Frame)         (arg),(Environment)state[2],(Globals)state[3]);
case 79:
return MatchSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
case 80:
return BindValue(((Sexp)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 81:
return BindSegment(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 82:
return ReduceCompoundRest(((Compound)state[0]),(Frame)         (arg),(Environment)state[1],(Globals)state[2]);
case 83:
return MatchDelegate(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
case 84:
return ReduceFalseOnly(arg,((Environment)state[0]),(Globals)state[1]);
case 85:
return ReduceRuleBody(arg,((Environment)state[0]),(Globals)state[1]);
case 86:
return ReduceRuleHead(arg,((Environment)state[0]),(Globals)state[1]);
case 87:
return ReduceConstantFalse(arg,((Environment)state[0]),(Globals)state[1]);
case 88:
return ReduceNegatedAssertion(arg,((Environment)state[0]),(Globals)state[1]);
case 89:
return ReduceAssertion(arg,((Environment)state[0]),(Globals)state[1]);
case 90:
return MatchSequence2(((Compound)state[0]),(Compound)state[1],((Frame)         (arg)),(Environment)state[2],(Globals)state[3]);
case 91:
return MatchSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
}
// Any label not matched above, including a negative one, returns null instead of throwing. A label
// stored with no case here reaches the caller as a null Flowable.
return null;
}
}
}
