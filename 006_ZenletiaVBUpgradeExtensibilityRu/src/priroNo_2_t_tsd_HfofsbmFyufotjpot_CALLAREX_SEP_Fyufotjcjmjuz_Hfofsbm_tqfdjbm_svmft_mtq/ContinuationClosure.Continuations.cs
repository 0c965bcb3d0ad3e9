/*
 * Resumes suspended steps of a stream-based evaluation inside ContinuationClosure. call receives a
 * label, the state array saved when the step was suspended, and an arg delivered by the stream,
 * and a switch maps each label to one method whose arguments are rebuilt from state and arg. In
 * most cases the Frame arrives as arg, while the Compound or Sexp, the Environment and the Globals
 * come from fixed positions in state; in the rest every argument is read from state and arg is
 * ignored. Some cases build new continuations, a GenericPromise or GenericInternalFunction made
 * from this closure, a label and a state array, so the next step names another case of this same
 * switch. Four cases share the static InternalFunction.addjoinresult, writing it just before
 * reading it back.
 */
namespace  Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq {
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

    public partial class ContinuationClosure:ClosureAtom
    {
        /// <summary>
        /// The meaning of each slot in state depends on label alone, so the array a continuation is
        /// built with must match the casts in its case here, in count, order and type; otherwise
        /// the cast throws InvalidCastException or the index throws IndexOutOfRangeException.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            // Every label from 140 down to 0 has its own case, and each case returns from inside
            // its block, so control never falls from one case into the next.
            switch (label)
            {
                // Extends the closure's own env, not an environment taken from state, so state
                // carries only the Globals, at index 0.
                case 140:
                    {
                        // arg must have a head that is a Frame. The adjoined environment goes into
                        // the static InternalFunction.addjoinresult and is read back on the next
                        // line, so the value passed on is the one just written, and any later case
                        // of this shape replaces it.
                        InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
                        return m8438(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                // Resumes with the frame supplied as arg: state holds three items, the Compound at
                // 0, the Environment at 1 and the Globals at 2, and the frame is slotted in
                // between them as the second argument.
                case 139:
                    {
                        return EvaluateSingle((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // arg is ignored here. state[0] must be a Compound, and only its cdr is passed, so
                // the next call works on the rest of that list; for a list (a b c) in state[0] the
                // call receives (b c).
                case 138:
                    {
                        // The other four arguments come from state in order: a second Compound at
                        // 1, the Frame at 2, the Environment at 3 and the Globals at 4, five saved
                        // items in all.
                        return InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                // Same layout as label 139: three saved items with the frame taken from arg.
                case 137:
                    {
                        return EvaluateFrames((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Two Compounds are saved, at indices 0 and 1, then the Environment and Globals at
                // 2 and 3; the frame from arg goes third in the argument list.
                case 136:
                    {
                        return ExtendFrames((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
                    }
                // Three saved items plus the frame from arg, in the same positions as label 137.
                case 135:
                    {
                        return EvaluateOperands((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Another cdr step like label 138: five saved items, arg unused, and the list at
                // index 0 advanced by one element.
                case 134:
                    {
                        return InterleaveTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                // All four arguments come from state, with the frame saved at index 1, so whatever
                // arg holds is dropped; the state array therefore needs four items here, not
                // three.
                case 133:
                    {
                        return EvaluateTagged((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                // Frame from arg; the Compound, Environment and Globals come from indices 0 to 2.
                case 132:
                    {
                        return EvaluateSequenceRest((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same three-item layout, with the frame again supplied as arg.
                case 131:
                    {
                        return BindSegment((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same three-item layout, resuming m8630 with the frame taken from arg.
                case 130:
                    {
                        return m8630((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // The first stream is computed here at once, while the second is wrapped in a
                // GenericPromise built from this closure, label 128 and the same four state
                // values, so label 128 later receives exactly the inputs this case had.
                case 129:
                    {
                        Flowable head=m8648((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        // The method behind label 128 is not called from this case; it is reached
                        // only through the promise handed to interleave, which merges it with
                        // head.
                        return head.interleave(new GenericPromise(this, 128, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                // Target of the promise made in label 129; it rebuilds its four arguments purely
                // from state and ignores arg.
                case 128:
                    {
                        return z18649((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                // Frame from arg, three saved items.
                case 127:
                    {
                        return z18635((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 126:
                    {
                        return m8598((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Three saved items; the frame is slotted in as the second argument.
                case 125:
                    {
                        return z18623((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 124:
                    {
                        return z18599((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same split as label 129: z18617 runs now, and m8618 is reached only through a
                // promise that carries label 122 and the same state.
                case 123:
                    {
                        Flowable head=z18617((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 122, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                // Target of label 123's promise: every argument comes from state and arg is
                // unused.
                case 122:
                    {
                        return m8618((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 121:
                    {
                        return m8604((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // A cdr step: state[0]'s list is advanced by one element, and four more items are
                // read from indices 1 to 4.
                case 120:
                    {
                        return z18573(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                // Index 0 is read as a Sexp rather than a Compound; the frame still comes from
                // arg.
                case 119:
                    {
                        return z18585((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Every argument comes from state, including the frame at index 1; arg is unused.
                case 118:
                    {
                        return z18581((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                // Tests one candidate frame: the Environment saved at index 0 is extended with arg
                // as a Frame, and m8566 runs in that extended environment with the Globals from
                // index 1.
                case 117:
                    {
                        Flowable outcome=null;
                        Flowable pending=null;
                        outcome=m8566(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
                        // An empty result drops the candidate, so the else branch returns the
                        // empty stream and this frame contributes nothing.
                        if (!(outcome==KStream.theEmptyStream)) {
                            // A singleton stream is compared with Globals.FALSE directly, so the
                            // stream object stands for its one value: FALSE yields the empty
                            // stream, and any other value yields the candidate frame arg rather
                            // than the value computed.
                            if (outcome.isSingletonStream()) {
                                if (!(outcome==Globals.FALSE)) {
                                    return arg;
                                }
                                else {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else {
                                // A result with several values is handed to label 116, which
                                // decides per value. The candidate frame is saved as state[0] for
                                // that step.
                                return outcome.flatmap(new GenericInternalFunction(this, 116, new Object[]{arg}));
                            }
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                    }
                case 116:
                    {
                        // The double negation means only arg equal to Globals.FALSE yields the
                        // empty stream. For a result of three values FALSE, x and y, label 117's
                        // flatmap calls this case three times, giving empty, frame and frame, so
                        // the candidate frame appears twice in the combined stream.
                        if (!(arg!=Globals.FALSE)) {
                            return KStream.theEmptyStream;
                        }
                        else {
                            // Any non-false value returns the candidate frame that label 117
                            // captured, not arg itself.
                            return (Flowable)state[0];
                        }
                    }
                // Index 0 is a Sexp and the frame comes from arg, with the Environment and Globals
                // saved at 1 and 2.
                case 115:
                    {
                        return z18565((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same adjoin step as label 140, passing the adjoined environment to m8216
                // instead.
                case 114:
                    {
                        // Overwrites the shared static field again; the value read on the next
                        // line is the one written here.
                        InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
                        return m8216(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                case 113:
                    {
                        // Frame from arg, three saved items.
                        return z18219((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 112:
                    {
                        // A cdr step over the list at index 0, with five saved items and arg
                        // unused.
                        return m8344(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                case 111:
                    {
                        return z18345((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 110:
                    {
                        // Two saved Compounds, the frame from arg, then the Environment and
                        // Globals at indices 2 and 3.
                        return m8424((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
                    }
                case 109:
                    {
                        // All four arguments from state; arg is ignored.
                        return z18413((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 108:
                    {
                        return z18377((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 107:
                    {
                        return m8402((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 106:
                    {
                        return m8378((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 105:
                    {
                        // Computes m8396 now and reaches z18397 only through the promise with
                        // label 104, which carries the same four state values.
                        Flowable head=m8396((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 104, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 104:
                    {
                        // Target of label 105's promise; it takes its arguments only from state.
                        return z18397((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 103:
                    {
                        return z18383((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 102:
                    {
                        return m8346((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 101:
                    {
                        return z18371((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 100:
                    {
                        return z18347((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 99:
                    {
                        // Same interleave split, pairing z18365 now with m8366 through the promise
                        // for label 98.
                        Flowable head=z18365((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 98, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 98:
                    {
                        return m8366((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 97:
                    {
                        return m8352((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same filter as label 117, with m8340 evaluated in the extended environment and
                // label 95 handling a result of several values.
                case 96:
                    {
                        Flowable outcome=null;
                        Flowable pending=null;
                        // state[0] is extended with the candidate frame, and the Globals come from
                        // index 1.
                        outcome=m8340(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
                        if (!(outcome==KStream.theEmptyStream)) {
                            if (outcome.isSingletonStream()) {
                                if (!(outcome==Globals.FALSE)) {
                                    // A singleton that is not FALSE keeps the frame unchanged.
                                    return arg;
                                }
                                else {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else {
                                // The candidate frame is saved as the only state item, which is
                                // what label 95 returns for each non-false value.
                                return outcome.flatmap(new GenericInternalFunction(this, 95, new Object[]{arg}));
                            }
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                    }
                // Continuation of the label 96 filter. It has the same false check as label 116
                // and returns the saved candidate frame otherwise.
                case 95:
                    {
                        if (!(arg!=Globals.FALSE)) {
                            return KStream.theEmptyStream;
                        }
                        else {
                            return (Flowable)state[0];
                        }
                    }
                case 94:
                    {
                        return z18339((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same adjoin step as label 140, using the closure's env and passing the result to
                // m7958.
                case 93:
                    {
                        // Writes the shared static field before the next line reads it back.
                        InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
                        return m7958(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                case 92:
                    {
                        return z17965((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Third instance of the filter: m8212 decides whether the frame in arg survives,
                // and label 90 handles a result of several values.
                case 91:
                    {
                        Flowable outcome=null;
                        Flowable pending=null;
                        // The environment at index 0 is extended with the candidate frame; the
                        // Globals come from index 1.
                        outcome=m8212(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
                        if (!(outcome==KStream.theEmptyStream)) {
                            if (outcome.isSingletonStream()) {
                                if (!(outcome==Globals.FALSE)) {
                                    return arg;
                                }
                                else {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else {
                                // Saves arg as the single state item for label 90.
                                return outcome.flatmap(new GenericInternalFunction(this, 90, new Object[]{arg}));
                            }
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                    }
                // Label 91's per-value step: FALSE yields the empty stream, and any other value
                // yields the saved frame.
                case 90:
                    {
                        if (!(arg!=Globals.FALSE)) {
                            return KStream.theEmptyStream;
                        }
                        else {
                            return (Flowable)state[0];
                        }
                    }
                case 89:
                    {
                        return z18209((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split: m8204 runs now, and z18205 is reached through the promise for
                // label 87.
                case 88:
                    {
                        Flowable head=m8204((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 87, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                // Target of label 88's promise; every argument comes from state.
                case 87:
                    {
                        return z18205((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 86:
                    {
                        return z18165((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 85:
                    {
                        return m8166((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Index 0 is read as a Sexp and the frame comes from arg.
                case 84:
                    {
                        return m8194((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 83:
                    {
                        return z18167((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing z18185 with m8186 through label 81.
                case 82:
                    {
                        Flowable head=z18185((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 81, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 81:
                    {
                        return m8186((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 80:
                    {
                        return m8172((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 79:
                    {
                        return m8130((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 78:
                    {
                        return m8158((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 77:
                    {
                        return z18131((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing z18149 with m8150 through label 75.
                case 76:
                    {
                        Flowable head=z18149((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 75, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 75:
                    {
                        return m8150((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 74:
                    {
                        return m8136((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 73:
                    {
                        return z18097((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 72:
                    {
                        return z18125((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 71:
                    {
                        return m8098((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing m8116 with z18117 through label 69.
                case 70:
                    {
                        Flowable head=m8116((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 69, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 69:
                    {
                        return z18117((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 68:
                    {
                        return z18103((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // A cdr step over the list at index 0, with five saved items and arg unused.
                case 67:
                    {
                        return m7966(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                case 66:
                    {
                        return z17967((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Two saved Compounds with the frame from arg, as in label 136.
                case 65:
                    {
                        return z18085((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
                    }
                case 64:
                    {
                        return m7968((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // A cdr step calling z18049 on the rest of the list at index 0.
                case 63:
                    {
                        return z18049(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                case 62:
                    {
                        return z18061((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 61:
                    {
                        return z18057((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                // Another cdr step, calling z17969 with the remaining four items from indices 1 to
                // 4.
                case 60:
                    {
                        return z17969(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                case 59:
                    {
                        return z18037((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 58:
                    {
                        return z18001((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 57:
                    {
                        return m8026((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 56:
                    {
                        return m8002((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing m8020 with z18021 through label 54.
                case 55:
                    {
                        Flowable head=m8020((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 54, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 54:
                    {
                        return z18021((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 53:
                    {
                        return z18007((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 52:
                    {
                        return m7970((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 51:
                    {
                        return z17995((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 50:
                    {
                        return z17971((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing z17989 with m7990 through label 48.
                case 49:
                    {
                        Flowable head=z17989((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 48, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 48:
                    {
                        return m7990((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 47:
                    {
                        return m7976((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Same adjoin step as label 140, passing the adjoined environment to m7700.
                case 46:
                    {
                        // Writes the shared static field before the next line reads it back.
                        InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
                        return m7700(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                case 45:
                    {
                        return z17707((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Fourth instance of the filter: m7954 decides whether the candidate frame in arg
                // survives, with label 43 handling a result of several values.
                case 44:
                    {
                        Flowable outcome=null;
                        Flowable pending=null;
                        // state[0] is extended with the frame, and the Globals come from index 1.
                        outcome=m7954(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
                        if (!(outcome==KStream.theEmptyStream)) {
                            if (outcome.isSingletonStream()) {
                                if (!(outcome==Globals.FALSE)) {
                                    return arg;
                                }
                                else {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else {
                                // The frame becomes the only state item for label 43.
                                return outcome.flatmap(new GenericInternalFunction(this, 43, new Object[]{arg}));
                            }
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                    }
                // Label 44's per-value step: FALSE yields the empty stream, and any other value
                // yields the saved frame.
                case 43:
                    {
                        if (!(arg!=Globals.FALSE)) {
                            return KStream.theEmptyStream;
                        }
                        else {
                            return (Flowable)state[0];
                        }
                    }
                case 42:
                    {
                        return z17951((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing m7946 with z17947 through label 40.
                case 41:
                    {
                        Flowable head=m7946((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 40, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 40:
                    {
                        return z17947((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 39:
                    {
                        return z17907((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 38:
                    {
                        return m7908((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 37:
                    {
                        return m7936((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 36:
                    {
                        return z17909((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing z17927 with m7928 through label 34.
                case 35:
                    {
                        Flowable head=z17927((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 34, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 34:
                    {
                        return m7928((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 33:
                    {
                        return m7914((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 32:
                    {
                        return m7872((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 31:
                    {
                        return m7900((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 30:
                    {
                        return z17873((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing z17891 with m7892 through label 28.
                case 29:
                    {
                        Flowable head=z17891((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 28, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 28:
                    {
                        return m7892((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 27:
                    {
                        return m7878((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 26:
                    {
                        return z17839((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 25:
                    {
                        return z17867((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 24:
                    {
                        return m7840((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing m7858 with z17859 through label 22.
                case 23:
                    {
                        Flowable head=m7858((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 22, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 22:
                    {
                        return z17859((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 21:
                    {
                        return z17845((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // A cdr step calling m7708 on the rest of the list at index 0.
                case 20:
                    {
                        return m7708(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                case 19:
                    {
                        return z17709((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Two saved Compounds and the frame from arg, as in label 136.
                case 18:
                    {
                        return z17827((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
                    }
                case 17:
                    {
                        return m7710((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // A cdr step calling z17735, with arg unused.
                case 16:
                    {
                        return z17735(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                case 15:
                    {
                        return z17803((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 14:
                    {
                        return z17767((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 13:
                    {
                        return m7792((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 12:
                    {
                        return m7768((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing m7786 with z17787 through label 10.
                case 11:
                    {
                        Flowable head=m7786((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 10, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 10:
                    {
                        return z17787((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 9:
                    {
                        return z17773((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 8:
                    {
                        return m7736((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 7:
                    {
                        return z17761((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                case 6:
                    {
                        return z17737((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // Interleave split pairing z17755 with m7756 through label 4.
                case 5:
                    {
                        Flowable head=z17755((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        return head.interleave(new GenericPromise(this, 4, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    }
                case 4:
                    {
                        return m7756((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
                case 3:
                    {
                        return m7742((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // A cdr step calling z17711 on the rest of the list at index 0.
                case 2:
                    {
                        return z17711(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                // Index 0 is a Sexp and the frame comes from arg, with the Environment and Globals
                // at indices 1 and 2.
                case 1:
                    {
                        return z17723((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                    }
                // All four arguments come from state, with the frame at index 1; arg is ignored.
                case 0:
                    {
                        return z17719((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    }
            }
            // Reached only for a label outside 0 to 140; the caller then gets null instead of a
            // stream, and no exception is raised here.
            return null;
        }
    }
}
