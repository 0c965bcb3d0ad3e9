/*
 * Runs one resumable step of a stream-based evaluator. call receives a label, a state array and an
 * argument, and the switch on the label picks the continuation to run. Most labels unpack the
 * state array by position, cast each slot back to its type, and pass the slots, often with the
 * incoming frame, to one helper method of this partial class. A few labels build new stream work
 * themselves: some interleave an eager stream with a deferred branch that re-enters call at the
 * next lower label, and some filter a frame by testing the values of an evaluated stream against
 * FALSE through flatmap. The labels therefore form chains, such as 84 then 83 or 75 then 74, in
 * which the first label stores exactly the state layout that the second one reads back.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq {
[System.Serializable()]
public partial class ResumableClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){Zenletia.Kablok.Runtime.evaluator.streams.Flowable @return=null;object[] closureState;bool condition;switch(label){case 98:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
// The same static slot is also written by labels 72, 46 and 25, so it only holds the environment
// from the most recent such call. Here it is read on the line right after it is set and passed
// with the Globals from state[0] to m6476.
@return=m6476(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
// Label 97 expects state to hold a Compound, an Environment and a Globals, and arg to be the
// frame. The frame is placed between the compound and the environment in the call to z16483.
// Labels 95, 93, 87, 86, 85 and several further down use this same three-slot layout.
break;case 97:@return=z16483((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 96 ignores arg and moves one cell along the list in state[0] by passing its cdr, so a
// state[0] of (a b c) reaches z16621 as (b c). The other four slots are passed through unchanged:
// the second compound, the frame, the environment and the Globals, in that order.
break;case 96:@return=z16621((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 95:@return=m6622((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 94 carries two compounds in state[0] and state[1], followed by the environment and the
// Globals, while the frame comes from arg. Its state array therefore needs four slots, not the
// three used by label 97.
break;case 94:@return=m6740((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 93:@return=z16623((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 92:@return=m6704((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
// Label 91 reads state[0] as a general Sexp rather than a Compound, so no cdr or other pair access
// happens here before m6716 receives it.
break;case 91:@return=m6716((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 90 takes the frame from state[1] instead of arg, so the value passed as arg is never read.
// This four-slot layout of Sexp, Frame, Environment and Globals is the same one the interleave
// labels copy into their promises.
break;case 90:@return=m6712((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 89:@return=m6624((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 88:@return=m6692((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 87:@return=m6656((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 86:@return=z16681((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 85:@return=z16657((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 84 opens a two-branch step. z16675 produces the first stream at once from the four saved
// values, while the second branch is only packaged and is not run yet. Both branches receive the
// same Sexp, Frame, Environment and Globals.
break;case 84:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream84=z16675((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self84=this;
// In every interleave and filter case of this switch, the resume label is one below the current
// label, and that lower case holds the deferred code. Changing either number breaks the link
// between the two cases.
int resumeLabel84=83;
// A new four-slot array is built instead of passing state itself, so the promise owns its own
// slots and later writes to the caller's array cannot change what label 83 reads.
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
// The GenericPromise bundles this closure, label 83 and the copied slots. When interleave forces
// it, control comes back into call at label 83, which runs m6676 on the same values. Results from
// both branches end up in the merged stream, but the second branch is evaluated only once the
// stream is forced that far.
@return=stream84.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self84,resumeLabel84,closureState));
// Label 83 is the deferred half of label 84. It reads exactly the Sexp, Frame, Environment and
// Globals layout that label 84 copied.
break;case 83:@return=m6676((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 82:@return=m6662((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 81:@return=z16625((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 80:@return=m6650((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 79:@return=m6626((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 78 repeats the two-branch pattern of label 84, with m6644 as the eager branch and label 77
// as the deferred one.
break;case 78:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream78=m6644((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self78=this;
int resumeLabel78=77;
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
@return=stream78.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self78,resumeLabel78,closureState));
// Label 77 is reached through the promise built at label 78, and z16645 supplies the second
// branch's stream from the four copied slots.
break;case 77:@return=z16645((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
// Label 76 passes the compound, then the frame from arg, then the environment and the Globals to
// z16631.
break;case 76:@return=z16631((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 75 filters one frame. The environment in state[0] is extended with the incoming frame, and
// z16617 evaluates against that extended environment. The resulting stream decides whether the
// frame survives.
break;case 75:Zenletia.Kablok.Runtime.evaluator.streams.Flowable result75=null;
result75=z16617((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
// Three outcomes follow from result75. An empty stream drops the frame. A one-element stream is
// checked directly, without flatmap. A longer stream is walked element by element through label
// 74.
condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result75)!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
// Emptiness is tested by reference against the shared KStream.theEmptyStream instance. A result
// identical to it drops the frame without creating any GenericInternalFunction.
if(!condition){@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{condition=!(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result75).isSingletonStream());
// For a singleton, the stream object itself is compared by reference with Globals.FALSE, so only
// that exact FALSE instance rejects the frame.
if(!condition){condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result75)==((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Bool)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
// Any other single value keeps the frame, which is returned directly as the result of this step.
if(!condition){return arg;
}@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{Zenletia.Kablok.Runtime.evaluator.streams.Flowable target75=result75;
ResumableClosure2 self75=this;
int resumeLabel75=74;
// A one-slot array is enough for label 74, because the per-element test needs only the element,
// arriving as arg, and the frame to hand back.
closureState=new object[1];
// The incoming frame is captured by reference, so label 74 hands back this same frame for
// every element that is not FALSE.
closureState[0]=arg;
// Returning here leaves the switch at once, so the flatmap stream is the result of label 75 rather
// than passing through @return.
return target75.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self75,resumeLabel75,closureState));
}}
// Each element of a multi-element result arrives here as arg. A FALSE element contributes nothing,
// and any other element yields the saved frame from state[0].
break;case 74:condition=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
// A matching element hands back state[0] after a cast to Flowable, so the saved frame must also be
// usable as a stream value here.
if(!condition){@return=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;case 73:@return=m6614((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 72 repeats label 98 with m6198 as the consumer. It again writes the shared static slot and
// reads it back on the next line, and arg must be a pair whose head is a Frame.
break;case 72:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
@return=m6198(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
// Label 71 hands the compound, the frame from arg, the environment and the Globals to z16205 in
// that fixed order.
break;case 71:@return=z16205((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 70 steps to the cdr of the first compound, like label 96. The second compound in state[1]
// is passed whole, so only the first list advances.
break;case 70:@return=z16343((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 69:@return=m6344((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 68 takes two compounds from state, the frame from arg, then the environment and the
// Globals, the same four-slot layout as label 94.
break;case 68:@return=m6462((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 67:@return=z16345((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 66:@return=m6370((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
// Label 65 uses the four-slot layout and never reads arg, so it behaves the same whatever arg
// holds, including null.
break;case 65:@return=m6438((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 64:@return=m6402((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 63:@return=z16427((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 62:@return=z16403((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 61 is another interleave pair: z16421 yields the eager stream and label 60 is the deferred
// branch.
break;case 61:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream61=z16421((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self61=this;
int resumeLabel61=60;
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
// interleave is called on the eager stream stream61 with the promise as its argument, so the
// stream computed at once is always the receiver.
@return=stream61.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self61,resumeLabel61,closureState));
// Label 60 runs m6422 with the four values that label 61 copied.
break;case 60:@return=m6422((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 59:@return=m6408((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 58:@return=z16371((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 57:@return=m6396((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 56:@return=m6372((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 55 evaluates m6390 at once and defers label 54, using the same slot copying as the other
// interleave pairs.
break;case 55:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream55=m6390((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self55=this;
int resumeLabel55=54;
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
@return=stream55.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self55,resumeLabel55,closureState));
// Label 54 produces the deferred branch for label 55 through z16391 from the same four values.
break;case 54:@return=z16391((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 53:@return=z16377((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 52 feeds the rest of the first compound to m6346. For a state[0] of (a b), m6346 receives
// (b), while the other four slots are unchanged.
break;case 52:@return=m6346((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 51:@return=m6358((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 50 is a four-slot label that uses no arg, like labels 65 and 90.
break;case 50:@return=m6354((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
// Label 49 applies the same frame filter as label 75, but evaluates z16339 in the environment
// extended with arg.
break;case 49:Zenletia.Kablok.Runtime.evaluator.streams.Flowable result49=null;
// state[0] must hold the environment and state[1] the Globals, a two-slot layout used only by the
// filter labels 75, 49, 28 and 6.
result49=z16339((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result49)!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
if(!condition){@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{condition=!(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result49).isSingletonStream());
// A one-element result that is the FALSE instance falls through to the empty stream, and any other
// single value returns the frame at once.
if(!condition){condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result49)==((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Bool)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
if(!condition){return arg;
}@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{Zenletia.Kablok.Runtime.evaluator.streams.Flowable target49=result49;
ResumableClosure2 self49=this;
int resumeLabel49=48;
closureState=new object[1];
closureState[0]=arg;
// flatmap receives a function that carries label 48, so each element of result49 re-enters call
// there, with the saved frame as state[0].
return target49.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self49,resumeLabel49,closureState));
}}
// An element that is not FALSE yields the saved frame from state[0].
break;case 48:condition=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
// A FALSE element returns the empty stream directly, so it adds nothing when flatmap joins the
// per-element results.
if(!condition){@return=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;case 47:@return=m6336((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 46 is one more of the adjoin-head labels. The frame taken from the head of arg extends
// env, and the result reaches z15963 through the same static slot.
break;case 46:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
@return=z15963(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;case 45:@return=z15967((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 44 advances the first compound by one cell and passes it to m6106 along with the other
// four slots.
break;case 44:@return=m6106((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 43:@return=z16107((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 42 needs two compounds in state, then the environment and the Globals, with the frame
// taken from arg.
break;case 42:@return=m6186((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
// Label 41 uses the four-slot layout directly, calling z16175 with no interleave around it.
break;case 41:@return=z16175((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 40:@return=z16139((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 39:@return=m6164((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 38:@return=m6140((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 37 pairs m6158, evaluated now, with label 36, evaluated later.
break;case 37:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream37=m6158((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self37=this;
int resumeLabel37=36;
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
// If stream37 yields frames f1 and f2 and label 36 later yields g1, the merged stream contains all
// three, and g1 is computed only when the promise is forced.
@return=stream37.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self37,resumeLabel37,closureState));
// Label 36 reads back the Sexp, Frame, Environment and Globals that label 37 copied and passes
// them to z16159.
break;case 36:@return=z16159((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 35:@return=z16145((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 34:@return=m6108((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 33:@return=z16133((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 32:@return=z16109((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 31 follows the same eager-plus-deferred pattern, with z16127 now and label 30 later.
break;case 31:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream31=z16127((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self31=this;
int resumeLabel31=30;
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
@return=stream31.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self31,resumeLabel31,closureState));
// Label 30 is the deferred half of label 31, evaluated through m6128.
break;case 30:@return=m6128((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 29:@return=m6114((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 28 filters the frame in arg by evaluating m6102 in the environment extended with it.
break;case 28:Zenletia.Kablok.Runtime.evaluator.streams.Flowable result28=null;
result28=m6102((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result28)!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
if(!condition){@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{condition=!(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result28).isSingletonStream());
if(!condition){condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result28)==((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Bool)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
// For example, an empty result yields the empty stream, a singleton FALSE yields the empty stream,
// a singleton of any other value yields arg itself, and a two-element result goes through label 27
// once per element.
if(!condition){return arg;
}@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{Zenletia.Kablok.Runtime.evaluator.streams.Flowable target28=result28;
ResumableClosure2 self28=this;
int resumeLabel28=27;
closureState=new object[1];
closureState[0]=arg;
// With a result of FALSE, x, y, flatmap calls label 27 three times. FALSE gives the empty stream,
// while x and y each give the saved frame, so the frame appears twice in the joined output.
return target28.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self28,resumeLabel28,closureState));
}}
// An element that is not FALSE yields the saved frame, and a FALSE element yields the empty
// stream.
break;case 27:condition=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
// The element is compared by reference with Globals.FALSE, so only that instance rejects the
// frame, and every other element returns state[0].
if(!condition){@return=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;case 26:@return=z16099((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 25 is the last adjoin-head label. It extends env with the head of arg and passes the
// result through the static slot to z15797.
break;case 25:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
@return=z15797(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
// Label 24 passes the cdr of the first compound to m5804, together with the second compound,
// frame, environment and Globals.
break;case 24:@return=m5804((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 23:@return=z15805((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 22:@return=m5854((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 21:@return=z15855((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Labels 20 and 18 share one layout, two compounds then the environment and the Globals with the
// frame from arg, and differ only in calling m5944 or m5942.
break;case 20:@return=m5944((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 19:@return=m5908((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 18:@return=m5942((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 17:@return=m5940((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 16:@return=m5924((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
// Label 15 performs the same per-element FALSE test as labels 74, 48, 27 and 5. It expects the
// element in arg and the frame in state[0].
break;case 15:condition=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if(!condition){@return=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;case 14:@return=z15907((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 13:@return=z15887((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 12 moves along the first compound by one cell before calling z15889.
break;case 12:@return=z15889((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;case 11:@return=z15877((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 10:@return=z15873((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;case 9:@return=z15861((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 8 reads state[0] as a Sexp and the frame from arg for z15853.
break;case 8:@return=z15853((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 7:@return=m5806((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 6 is the fourth frame filter. It evaluates m5842 in the environment from state[0],
// extended with the frame in arg.
break;case 6:Zenletia.Kablok.Runtime.evaluator.streams.Flowable result6=null;
result6=m5842((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result6)!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
// An empty result means no frame comes out of this step.
if(!condition){@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{condition=!(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result6).isSingletonStream());
// A singleton is compared by reference with the FALSE instance, and a non-FALSE singleton returns
// arg at once.
if(!condition){condition=(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result6)==((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Bool)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
if(!condition){return arg;
}@return=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{Zenletia.Kablok.Runtime.evaluator.streams.Flowable target6=result6;
ResumableClosure2 self6=this;
int resumeLabel6=5;
closureState=new object[1];
closureState[0]=arg;
// Multi-element results go through flatmap with label 5, which holds the frame saved on the line
// above.
return target6.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self6,resumeLabel6,closureState));
}}
// An element that is not FALSE yields the saved frame from state[0].
break;case 5:condition=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
// If arg is not the FALSE instance, the saved frame is returned; otherwise the empty stream is.
if(!condition){@return=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;case 4:@return=z15807((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;case 3:@return=z15831((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Label 2 opens the last interleave pair. m5826 runs now, and label 1 is packaged for later with a
// copy of the four slots.
break;case 2:Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream2=m5826((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
ResumableClosure2 self2=this;
int resumeLabel2=1;
closureState=new object[4];
closureState[0]=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
closureState[1]=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
closureState[2]=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
closureState[3]=(Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
@return=stream2.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self2,resumeLabel2,closureState));
// Label 1 is the deferred half of label 2 and evaluates z15827 on the copied values.
break;case 1:@return=z15827((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
// Label 0 uses the three-slot layout of a compound, environment and Globals, with the frame in
// arg.
break;case 0:@return=z15813((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Cases that assign @return and break end here. Cases that return inside the switch skip this
// line, and an unmatched label returns null.
break;}return @return;
}
}
}
