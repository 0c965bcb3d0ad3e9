/*
 * Resumes a chain of deferred matching steps by numeric label. Each label from 104 down to 5 runs
 * one matcher on an expression, frame, environment and globals, and interleaves its result stream
 * with a promise that re-enters `call` at the next lower label. The chain ends at label 4, which
 * runs only `MatchRule4`. Labels 3 and 1 adjoin a frame taken from the argument onto `env` and
 * build a pipeline from it. Labels 2 and 0 either pass a saved stream through or return the empty
 * stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Evaluation3 {

public partial class InterleaveClosure : ClosureAtom {
 /// <summary>
 /// Dispatches on `label`; `state` must hold whatever that label's case casts it to. For labels 4
 /// to 104 that is expression, frame, environment and globals at indices 0 to 3. For labels 3 and 1
 /// it is a `Globals` at index 0, and for labels 2 and 0 a `Flowable` at index 0.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg) {
 // Stays null, and is returned as null, when `label` matches no case, for example 105 or a
 // negative number.
 Flowable retValue = null;
switch (label) {
// Example: label 6 runs `MatchRule6` and defers label 5. When forced, label 5 runs `MatchRule5`
// and defers label 4. Starting at 104 therefore visits 101 matchers, the last being `MatchRule4`.
case 104:
return InterleaveStep(MatchKeyword182, 103, state);
case 103:
return InterleaveStep(MatchKeyword17, 102, state);
case 102:
return InterleaveStep(MatchKeyword162, 101, state);
case 101:
return InterleaveStep(MatchKeyword15, 100, state);
case 100:
return InterleaveStep(MatchKeyword142, 99, state);
case 99:
return InterleaveStep(MatchKeyword13, 98, state);
case 98:
return InterleaveStep(MatchKeyword122, 97, state);
case 97:
return InterleaveStep(MatchKeyword11, 96, state);
case 96:
return InterleaveStep(MatchKeyword102, 95, state);
case 95:
return InterleaveStep(MatchKeyword09, 94, state);
case 94:
return InterleaveStep(MatchKeyword08, 93, state);
case 93:
return InterleaveStep(MatchKeyword07, 92, state);
case 92:
return InterleaveStep(MatchKeyword06, 91, state);
case 91:
return InterleaveStep(MatchKeyword05, 90, state);
case 90:
return InterleaveStep(MatchKeyword04, 89, state);
case 89:
return InterleaveStep(MatchKeyword03, 88, state);
case 88:
return InterleaveStep(MatchKeyword02, 87, state);
case 87:
return InterleaveStep(MatchKeyword01, 86, state);
case 86:
return InterleaveStep(MatchRule86, 85, state);
case 85:
return InterleaveStep(MatchRule85, 84, state);
case 84:
return InterleaveStep(MatchRule84, 83, state);
case 83:
return InterleaveStep(MatchRule83, 82, state);
case 82:
return InterleaveStep(MatchRule82, 81, state);
case 81:
return InterleaveStep(MatchRule81, 80, state);
case 80:
return InterleaveStep(MatchKeyword43, 79, state);
case 79:
return InterleaveStep(MatchKeyword42, 78, state);
case 78:
return InterleaveStep(MatchKeyword41, 77, state);
case 77:
return InterleaveStep(MatchKeyword40, 76, state);
case 76:
return InterleaveStep(MatchKeyword39, 75, state);
case 75:
return InterleaveStep(MatchKeyword38, 74, state);
case 74:
return InterleaveStep(MatchKeyword37, 73, state);
case 73:
return InterleaveStep(MatchKeyword36, 72, state);
case 72:
return InterleaveStep(MatchKeyword35, 71, state);
case 71:
return InterleaveStep(MatchKeyword34, 70, state);
case 70:
return InterleaveStep(MatchKeyword33, 69, state);
case 69:
return InterleaveStep(MatchKeyword32, 68, state);
case 68:
return InterleaveStep(MatchKeyword31, 67, state);
case 67:
return InterleaveStep(MatchKeyword30, 66, state);
case 66:
return InterleaveStep(MatchKeyword29, 65, state);
case 65:
return InterleaveStep(MatchKeyword28, 64, state);
case 64:
return InterleaveStep(MatchKeyword27, 63, state);
case 63:
return InterleaveStep(MatchKeyword26, 62, state);
case 62:
return InterleaveStep(MatchKeyword25, 61, state);
case 61:
return InterleaveStep(MatchKeyword24, 60, state);
case 60:
return InterleaveStep(MatchKeyword23, 59, state);
case 59:
return InterleaveStep(MatchKeyword22, 58, state);
case 58:
return InterleaveStep(MatchKeyword21, 57, state);
case 57:
return InterleaveStep(MatchKeyword20, 56, state);
case 56:
return InterleaveStep(MatchKeyword192, 55, state);
case 55:
return InterleaveStep(MatchKeyword18, 54, state);
case 54:
return InterleaveStep(MatchKeyword172, 53, state);
case 53:
return InterleaveStep(MatchKeyword16, 52, state);
case 52:
return InterleaveStep(MatchKeyword152, 51, state);
case 51:
return InterleaveStep(MatchKeyword14, 50, state);
case 50:
return InterleaveStep(MatchKeyword132, 49, state);
case 49:
return InterleaveStep(MatchKeyword12, 48, state);
case 48:
return InterleaveStep(MatchKeyword112, 47, state);
case 47:
return InterleaveStep(MatchKeyword10, 46, state);
case 46:
return InterleaveStep(MatchKeyword9, 45, state);
case 45:
return InterleaveStep(MatchKeyword8, 44, state);
case 44:
return InterleaveStep(MatchKeyword7, 43, state);
case 43:
return InterleaveStep(MatchKeyword6, 42, state);
case 42:
return InterleaveStep(MatchKeyword5, 41, state);
case 41:
return InterleaveStep(MatchKeyword4, 40, state);
case 40:
return InterleaveStep(MatchKeyword3, 39, state);
case 39:
return InterleaveStep(MatchKeyword2, 38, state);
case 38:
return InterleaveStep(MatchKeyword1, 37, state);
case 37:
return InterleaveStep(MatchRule37, 36, state);
case 36:
return InterleaveStep(MatchRule36, 35, state);
case 35:
return InterleaveStep(MatchRule35, 34, state);
case 34:
return InterleaveStep(MatchRule34, 33, state);
case 33:
return InterleaveStep(MatchRule33, 32, state);
case 32:
return InterleaveStep(MatchRule32, 31, state);
case 31:
return InterleaveStep(MatchRule31, 30, state);
case 30:
return InterleaveStep(MatchRule30, 29, state);
case 29:
return InterleaveStep(MatchRule29, 28, state);
case 28:
return InterleaveStep(MatchRule28, 27, state);
case 27:
return InterleaveStep(MatchRule27, 26, state);
case 26:
return InterleaveStep(MatchRule26, 25, state);
case 25:
return InterleaveStep(MatchRule25, 24, state);
case 24:
return InterleaveStep(MatchRule24, 23, state);
case 23:
return InterleaveStep(MatchRule23, 22, state);
case 22:
return InterleaveStep(MatchRule22, 21, state);
case 21:
return InterleaveStep(MatchRule21, 20, state);
case 20:
return InterleaveStep(MatchRule20, 19, state);
case 19:
return InterleaveStep(MatchRule19, 18, state);
case 18:
return InterleaveStep(MatchRule18, 17, state);
case 17:
return InterleaveStep(MatchRule17, 16, state);
case 16:
return InterleaveStep(MatchRule16, 15, state);
case 15:
return InterleaveStep(MatchRule15, 14, state);
case 14:
return InterleaveStep(MatchRule14, 13, state);
case 13:
return InterleaveStep(MatchRule13, 12, state);
case 12:
return InterleaveStep(MatchRule12, 11, state);
case 11:
return InterleaveStep(MatchRule11, 10, state);
case 10:
return InterleaveStep(MatchRule10, 9, state);
case 9:
return InterleaveStep(MatchRule9, 8, state);
case 8:
return InterleaveStep(MatchRule8, 7, state);
case 7:
return InterleaveStep(MatchRule7, 6, state);
case 6:
return InterleaveStep(MatchRule6, 5, state);
case 5:
return InterleaveStep(MatchRule5, 4, state);
case 4:
// The last link, with no interleave and no further promise, so the chain stops after this
// matcher's stream.
retValue = MatchRule4(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
break;
case 3:
// `arg`'s head is cast to a `Frame` and adjoined to `env`. The result goes through the shared
// static `addjoinresult` field, which each call to case 3 or 1 overwrites and reads straight back.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
// Here `state[0]` is the `Globals`, not an expression as in the matcher labels.
retValue = BuildMatchPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
break;
case 2:
// Compares by reference against the `Globals.FALSE` object, so any other value, not just an equal
// one, counts as true.
if ((object)arg != (object)Globals.FALSE) {
// Passes through the stream saved in `state[0]` unchanged.
return ((Flowable)state[0]);
}else {
// On false the result is the shared empty stream rather than null.
return ((Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
case 1:
// Same adjoin step as case 3, but the result feeds `BuildPrimaryPipeline` instead of
// `BuildMatchPipeline`.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retValue = BuildPrimaryPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
break;
case 0:
// Same test as case 2: only the exact `Globals.FALSE` object selects the empty stream.
if ((object)arg != (object)Globals.FALSE) {
return ((Flowable)state[0]);
}else {
return ((Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
// Only cases 4, 3 and 1 reach here with a value; every other matched case has already returned.
return retValue;
 }

 /// <summary>
 /// Runs one matcher now and defers the rest of the chain. The four state slots are unpacked by
 /// position, so a state array in any other order fails the casts.
 /// </summary>
 private Flowable InterleaveStep(System.Func<Sexp, Frame, Environment, Globals, Flowable> step, int nextLabel, object[] state) {
 Sexp expression = (Sexp)state[0];
 Frame frame = (Frame)state[1];
 Environment environment = (Environment)state[2];
 Globals globals = (Globals)state[3];
 // The matcher runs eagerly, before the later labels are touched.
 Flowable first = step(expression, frame, environment, globals);
 // A new array holding the same four values, in the order the matcher cases read them, is given to
 // the promise for the next label.
 object[] nextState = new object[]{expression, frame, environment, globals};
 // Wraps this object, `nextLabel` and the new state in a `GenericPromise`. That promise is handed
 // to `interleave`, so the lower labels' matchers are reached only through it.
 return first.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, nextLabel, nextState));
 }
}
}
