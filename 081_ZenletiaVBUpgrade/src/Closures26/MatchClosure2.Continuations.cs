/*
 * Resumes suspended steps of a stream-based matcher and evaluator by label. call receives a label,
 * the state array saved when a step was suspended, and an argument, casts the state entries back
 * to their types and forwards them to a method of this partial class. Besides plain forwarding,
 * labels advance a saved list by its cdr, filter values against Globals.FALSE, test a guard in an
 * environment extended by a frame, or chain alternatives by interleaving one result stream with a
 * GenericPromise for the next label. The GenericInternalFunction and GenericPromise objects built
 * here are given this object and another label of this switch.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures26
{
// This class encapsulates the scheme-defined procedures that define a closure.

[Serializable()]
public partial class MatchClosure2:ClosureAtom
{

/// <summary>
/// Every label from 0 to 156 has a case, and each label fixes the shape of state. A state array
/// built in another shape fails at the casts with InvalidCastException or IndexOutOfRangeException.
/// Results are Flowable values, and KStream.theEmptyStream stands for no result at all.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
      // Each listed case either assigns this and breaks or returns directly, so it stays null only
      // when no case matches the label.
      Flowable retval = null;
      switch (label) {
      
case 156:
                        // Frame-continuation form: state holds two Compounds, an Environment and
                        // Globals in slots 0 to 3. The Frame produced by the previous step arrives
                        // as arg and becomes the third parameter. The other two-Compound calls
                        // that read the frame from arg use the same layout.
                        retval =  MatchSegmentLoop2((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 155:
                        // List-advance form: arg is not read, and the Frame is in state[2], so
                        // state has five slots. The Compound in state[0] is replaced by its cdr
                        // before the call, so for a saved list (p q r) the method receives (q r).
                        // The cast fails with InvalidCastException if that cdr holds a value that
                        // is not a Compound.
                        retval =  MatchNewSegment2((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 154:
                        // Three-slot form: one Compound in state[0], the Frame as arg, then
                        // Environment and Globals in slots 1 and 2.
                        retval =  MatchFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 153:
                        // Filter form: arg is one value. Any value other than the Globals.FALSE
                        // object selects the Flowable saved in state[0], while FALSE returns the
                        // empty stream at once. The test is a reference comparison, so only that
                        // one FALSE object rejects.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 152:
                        retval =  MatchOneElement2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 151:
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 150:
      {
  Flowable condition = null;
                              // The saved environment is extended with the frame in arg before the
                              // guard runs, so the guard sees the frame's bindings. adjoin's
                              // result is cast back to Environment, and state carries only that
                              // environment and Globals.
                              condition =  EvaluateIfMatched((Environment) ((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                        // There are three outcomes. An empty guard stream drops the frame. A
                        // single non-FALSE result passes the frame itself through as arg. A
                        // multi-valued result is filtered element by element through label 149,
                        // which passes the frame on for each value that is not FALSE.
                        if (condition == KStream.theEmptyStream) retval =  KStream.theEmptyStream;
                        else if (condition.isSingletonStream()) 
                        if (condition != Globals.FALSE) return arg;
                        else retval =  KStream.theEmptyStream;
    else return condition.flatmap(new GenericInternalFunction(this, 149, arg));
  }
      // Only the empty guard and the FALSE singleton reach this break, with retval set to the
      // empty stream. The passing singleton and the multi-valued case return from inside the
      // block.
      break;
case 149:
                        // Case 150 builds its flatmap function with label 149 and its frame, so
                        // this case runs once per guard value. Each value that is not FALSE yields
                        // the saved state[0], and each FALSE yields nothing. A guard stream of
                        // three values with one FALSE therefore contributes two results.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 148:
                        retval =  MatchSegmentLoop3((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 147:
                        // Same cdr step as case 155: MatchSegmentInterleave2 gets the rest of the
                        // saved list, with the frame kept in state[2].
                        retval =  MatchSegmentInterleave2((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 146:
      {
  Flowable condition = null;
                              // Same guard shape as case 150, but the test is EvaluateMatchFlag
                              // and the multi-valued path filters through label 145.
                              condition =  EvaluateMatchFlag((Environment) ((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                        // The singleton check compares the stream object itself with Globals.FALSE
                        // by reference, so here a singleton result stands for its one value.
                        if (condition == KStream.theEmptyStream) retval =  KStream.theEmptyStream;
                        else if (condition.isSingletonStream()) 
                        if (condition != Globals.FALSE) return arg;
                        else retval =  KStream.theEmptyStream;
    else return condition.flatmap(new GenericInternalFunction(this, 145, arg));
  }
      // Reached only when the flag stream is empty or is the FALSE singleton.
      break;
case 145:
                        // Filter used by the flatmap in case 146. Each flag value that is not
                        // FALSE yields the stored state[0].
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 144:
                        retval =  MatchSegmentLoopAlt((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 143:
                        // As in the other cdr cases, arg is ignored. state[1] is passed on
                        // unchanged as the second Compound, so only the first list moves forward.
                        retval =  MatchSegment((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 142:
                        retval =  MatchSegmentArguments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 141:
                        retval =  MatchSegmentPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 140:
                        retval =  MatchSegmentOrPromise((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 139:
                        // MatchSegmentLoop takes the frame from arg and both Compounds from state.
                        // Case 140 just above differs: it reads the frame from state[2] and
                        // advances the list instead.
                        retval =  MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 138:
                        retval =  MatchRestSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 137:
                        retval =  MatchInterleavedSegments((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 136:
                        retval =  MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 135:
                        retval =  MatchRestAfterFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 134:
                        retval =  MatchSegmentInterleave4((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 133:
                        retval =  MatchSegmentBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 132:
                        retval =  MatchSegmentHeadBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 131:
                        retval =  MatchSegmentInterleave((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 130:
                        retval =  MatchRepeatingSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 129:
                        retval =  MatchHeadBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 128:
                        retval =  MatchInterleavedSegments2((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 127:
                        retval =  MatchSequenceSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 126:
                        retval =  BindLeadingAndSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 125:
                        retval =  MatchInterleavedSegment2((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 124:
                        retval =  MatchPlusSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 123:
                        retval =  BindSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 122:
                        retval =  MatchSegmentInterleave3((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 121:
                        retval =  MatchSegmentGreedy2((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 120:
                        retval =  BindRemainingSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 119:
                        retval =  MatchInterleavedSegment((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 118:
                        retval =  MatchSegmentFlatmap((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 117:
                        retval =  MatchTypedInterleave((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 116:
                        retval =  MatchSegmentVariableRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 115:
                        retval =  MatchSequenceHead2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 114:
                        // Another filter with the same rule: a FALSE arg drops the result, and any
                        // other value passes state[0] on unchanged.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 113:
                        // Value-continuation form: arg is passed as a Sexp value rather than a
                        // Frame, and state holds only an Environment and Globals, so these steps
                        // receive a computed value instead of a set of bindings. Cases 112, 111,
                        // 106 to 101, 89 to 74, and 32, 31, 19 and 18 share this layout.
                        retval =  ReduceConditionalFirst((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 112:
                        retval =  ReduceConditionalSecond((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 111:
                        retval =  ReduceConditionalFalse((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 110:
                        // MatchSequenceLoop receives the saved list without its first element. Its
                        // frame is the one stored when the step was suspended, not a newly
                        // produced one.
                        retval =  MatchSequenceLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 109:
                        retval =  MatchOrLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 108:
                        retval =  MatchSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 107:
                        retval =  MatchPlainLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 106:
                        retval =  ReduceGuardFirst((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 105:
                        retval =  ReduceGuardSecond((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 104:
                        retval =  ReduceGuardThird((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 103:
                        retval =  ReduceGuardFourth((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 102:
                        retval =  ReduceGuardFifth((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 101:
                        retval =  ReduceGuardSixth((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 100:
                        retval =  MatchGuardedSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 99:
                        retval =  MatchGuardedHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 98:
                        // Cases 98, 95, 94 and 90 each move one element along the list in
                        // state[0]. Only that slot differs between what was saved and what is
                        // passed.
                        retval =  MatchGuardedLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 97:
                        retval =  MatchGuardedInterleave((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 96:
                        retval =  MatchGuardedPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 95:
                        retval =  MatchGuardedRest((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 94:
                        retval =  MatchBranchLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 93:
                        retval =  MatchBranchSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 92:
                        retval =  MatchBranchHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 91:
                        // FALSE test on arg as in case 153. state[0] must hold a Flowable, or the
                        // cast fails.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 90:
                        retval =  MatchBranchRest((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 89:
                        // The five ApplyLeadingBranch cases and the ten cases from
                        // ApplyFirstBranch to ApplyTenthBranch all take the same value layout: arg
                        // as the Sexp value, with Environment and Globals from state.
                        retval =  ApplyLeadingBranchOne((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 88:
                        retval =  ApplyLeadingBranchTwo((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 87:
                        retval =  ApplyLeadingBranchThree((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 86:
                        retval =  ApplyLeadingBranchFour((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 85:
                        retval =  ApplyLeadingBranchFive((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 84:
                        retval =  ApplyFirstBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 83:
                        retval =  ApplySecondBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 82:
                        retval =  ApplyThirdBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 81:
                        retval =  ApplyFourthBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 80:
                        retval =  ApplyFifthBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 79:
                        retval =  ApplySixthBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 78:
                        retval =  ApplySeventhBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 77:
                        retval =  ApplyEighthBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 76:
                        retval =  ApplyNinthBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 75:
                        retval =  ApplyTenthBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 74:
                        // NormalizeCondition takes the value in arg, with the same environment and
                        // globals layout as the branch cases above.
                        retval =  NormalizeCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 73:
                        retval =  EvaluateSegmentBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 72:
                        retval =  BindFirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 71:
      {
  // Start of a chain of seven alternatives for the expression in state[0]. DispatchQuote's results
  // are the head, and the promise for label 70 stands for the rest. That label puts
  // DispatchCondition ahead of a promise for 69, and so on down to DispatchEvaluate at label 65.
  // arg is not read in any link.
  Flowable head = DispatchQuote((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
// A new four-slot array is made for each promise, holding the same references as state, so every
// alternative sees the same expression, frame, environment and globals. The later dispatchers are
// not called in this case.
retval =  head.interleave(new GenericPromise(this, 70, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 70:
      {
  Flowable head = DispatchCondition((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 69, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 69:
      {
  Flowable head = DispatchLambda((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 68, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 68:
      {
  Flowable head = DispatchBind((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 67, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 67:
      {
  Flowable head = DispatchApply((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 66, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 66:
      {
  Flowable head = DispatchSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 65, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 65:
                        // Last link of the chain: DispatchEvaluate's stream is returned without
                        // another promise. Labels count down along the chain, so adding an
                        // alternative means giving it a new label above 156 and pointing one
                        // promise to it.
                        retval =  DispatchEvaluate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 64:
                        // MatchOperandLoop here and MatchOperandRest at label 61 both take the
                        // saved list's cdr, with the frame from state[2].
                        retval =  MatchOperandLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 63:
                        retval =  MatchOperandSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 62:
                        retval =  MatchOperandHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 61:
                        retval =  MatchOperandRest((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 60:
      {
  // Shorter chain of the same shape. DispatchOperandFirst, Second and Third each become the head
  // of an interleave with a promise for the next label, and DispatchOperandFourth at label 57 ends
  // it.
  Flowable head = DispatchOperandFirst((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 59, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 59:
      {
  Flowable head = DispatchOperandSecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 58, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 58:
      {
  Flowable head = DispatchOperandThird((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 57, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 57:
                        // No promise follows, so the four operand dispatchers end here.
                        retval =  DispatchOperandFourth((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 56:
                        retval =  MatchArgumentLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 55:
                        retval =  MatchArgumentSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 54:
                        retval =  MatchArgumentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 53:
                        retval =  MatchArgumentRest((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 52:
                        retval =  MatchListLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 51:
                        retval =  MatchListSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 50:
                        // Labels 50 to 47 are the four MatchListHead steps, and labels 44 and 43
                        // are the two MatchListElement steps. All of them use the three-slot
                        // layout with the frame as arg.
                        retval =  MatchListHeadFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 49:
                        retval =  MatchListHeadSecond((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 48:
                        retval =  MatchListHeadThird((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 47:
                        retval =  MatchListHeadFourth((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 46:
                        retval =  MatchListRest((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 45:
                        // MatchListTail, like MatchListRest just above, drops the first element of
                        // the saved list before matching.
                        retval =  MatchListTail((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 44:
                        retval =  MatchListElementFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 43:
                        retval =  MatchListElementSecond((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 42:
                        retval =  MatchNewSegment((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 41:
                        retval =  MatchAlternativeSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
      break;
case 40:
                        retval =  MatchSequenceHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 39:
                        retval =  MatchRepeatedSegment((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 38:
                        retval =  MatchSegmentGreedy((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
      break;
case 37:
                        retval =  MatchPrefixedList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
      break;
case 36:
                        // Cases 36 and 35 apply the same FALSE filter. What state[0] holds is set
                        // when the function for these labels is built.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 35:
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 34:
      {
  Flowable condition = null;
                              // Guard step built on ApplyClosure. It runs in the saved environment
                              // extended with the frame in arg, and a guard with several values is
                              // filtered through label 33.
                              condition =  ApplyClosure((Environment) ((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                        if (condition == KStream.theEmptyStream) retval =  KStream.theEmptyStream;
                        else if (condition.isSingletonStream()) 
                        if (condition != Globals.FALSE) return arg;
                        else retval =  KStream.theEmptyStream;
    else return condition.flatmap(new GenericInternalFunction(this, 33, arg));
  }
      break;
case 33:
                        // Filter for case 34: each value that is not FALSE yields state[0] once
                        // more.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 32:
                        // ReduceConditionThirtyOne and ReduceConditionFalse take the value in arg,
                        // with the environment and globals from state.
                        retval =  ReduceConditionThirtyOne((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 31:
                        retval =  ReduceConditionFalse((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 30:
      {
  // Nine-way chain running from label 30 to label 22. MatchClauseNine is the head, then Eight,
  // Seven and so on, and MatchClauseOne at label 22 ends the chain, so clauses are combined from
  // Nine down to One. Every link reads the same four state slots.
  Flowable head = MatchClauseNine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 29, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 29:
      {
  Flowable head = MatchClauseEight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 28, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 28:
      {
  Flowable head = MatchClauseSeven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 27, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 27:
      {
  Flowable head = MatchClauseSix((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 26, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 26:
      {
  Flowable head = MatchClauseFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 25, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 25:
      {
  Flowable head = MatchClauseFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 24, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 24:
      {
  Flowable head = MatchClauseThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 23, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 23:
      {
  Flowable head = MatchClauseTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 22, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 22:
                        // Tail of the nine-clause chain; its stream is returned as is.
                        retval =  MatchClauseOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 21:
      {
  Flowable condition = null;
                              // Guard step on ApplyClosureNineteen. A multi-valued result is
                              // filtered through label 20 with the frame from arg.
                              condition =  ApplyClosureNineteen((Environment) ((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                        if (condition == KStream.theEmptyStream) retval =  KStream.theEmptyStream;
                        else if (condition.isSingletonStream()) 
                        if (condition != Globals.FALSE) return arg;
                        else retval =  KStream.theEmptyStream;
    else return condition.flatmap(new GenericInternalFunction(this, 20, arg));
  }
      break;
case 20:
                        // Filter for case 21: a FALSE value ends that branch with the empty
                        // stream.
                        if (arg != Globals.FALSE) retval =  (Flowable)state[0];
                        else return KStream.theEmptyStream;
      break;
case 19:
                        retval =  ReduceConditionEighteen((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 18:
                        retval =  ReduceConditionFalseAlt((Sexp)arg, (Environment)state[0], (Globals)state[1]);
      break;
case 17:
      {
  // Four-way chain at labels 17 to 14, combining MatchClauseFourteen, Thirteen, Twelve and Eleven
  // in that order.
  Flowable head = MatchClauseFourteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 16, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 16:
      {
  Flowable head = MatchClauseThirteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 15, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 15:
      {
  Flowable head = MatchClauseTwelve((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 14, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 14:
                        retval =  MatchClauseEleven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 13:
      {
  // Two-way chain: MatchClauseSeventeen is interleaved with a promise that runs MatchClauseSixteen
  // at label 12.
  Flowable head = MatchClauseSeventeen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 12, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 12:
                        retval =  MatchClauseSixteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 11:
                        // Single-clause case: MatchClauseTwenty's stream is returned directly,
                        // with no interleave and no promise.
                        retval =  MatchClauseTwenty((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 10:
      {
  // Three-way chain whose order does not follow the names. MatchClauseTwentyThree leads, label 9
  // runs TwentyOne, and label 8 runs TwentyTwo last.
  Flowable head = MatchClauseTwentyThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 9, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 9:
      {
  Flowable head = MatchClauseTwentyOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 8, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 8:
                        retval =  MatchClauseTwentyTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 7:
      {
  // Two-way chain: MatchClauseTwentySix heads it, and label 6 runs MatchClauseTwentyFive.
  Flowable head = MatchClauseTwentySix((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 6, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 6:
                        retval =  MatchClauseTwentyFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 5:
      {
  // Four-way chain running MatchClauseThirty, TwentyNine and TwentyEight, then TwentySeven at
  // label 2.
  Flowable head = MatchClauseThirty((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 4, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 4:
      {
  Flowable head = MatchClauseTwentyNine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 3, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 3:
      {
  Flowable head = MatchClauseTwentyEight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 2, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 2:
                        retval =  MatchClauseTwentySeven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
case 1:
      {
  // Two-way chain: MatchClauseThirtyTwo heads it, and the promise for label 0 runs
  // MatchClauseThirtyOne, the lowest label in the switch.
  Flowable head = MatchClauseThirtyTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
retval =  head.interleave(new GenericPromise(this, 0, new Object[]{state[0], state[1], state[2], state[3]}));
  }
      break;
case 0:
                        retval =  MatchClauseThirtyOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
      break;
      }
      // Returns the value set by the case that broke out of the switch. Cases that return early
      // never reach this line.
      return retval;
}
}
}
