/*
 * StreamEvaluationClosure resumes a suspended stream evaluation. Whoever suspends it records an
 * integer label and an object array of saved values. call switches on that label, casts the saved
 * values back to their types (an expression as Sexp or Compound, a Frame, an Environment, Globals)
 * and passes them to one step method, which returns the next Flowable. Depending on the label, the
 * incoming arg is the frame to continue with, a value whose head is a frame, one element of a
 * test-result stream, or unused. Some labels chain to a lower label by building a GenericPromise
 * or GenericInternalFunction that holds this same closure, that label and a state array. The
 * labels form four runs, 0–25, 26–57, 58–83 and 84–115; each run holds one truth-filter pair and
 * two interleave pairs, and ends in an adjoin step.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    public partial class StreamEvaluationClosure : ClosureAtom
    {
        /// <summary>
        /// Each case reads state entries at fixed positions with fixed casts, so the array saved
        /// for a label must match that label's layout exactly. For example, label 3 expects four
        /// entries in the order Sexp, Frame, Environment, Globals. A wrongly typed entry throws
        /// InvalidCastException. A label with no case leaves t at its default, so call returns
        /// null.
        /// </summary>
        public override Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
        {
            // t carries the result of whichever case ran to the single return at the end. Cases
            // that finish early return directly instead and bypass t.
            Flowable t = default(Flowable);
            // r is used only by the four truth-filter steps (labels 2, 29, 60 and 87). It holds
            // the raw test stream until that stream is classified as empty, single or multiple.
            Flowable r = default(Flowable);
            switch (label)
            {
                // Adjoin step closing the 84–115 run. It extends this closure's own env member,
                // not an environment taken from state, and state[0] holds only Globals. The new
                // environment is first written to the shared InternalFunction.addjoinresult
                // member, which each of the adjoin steps at 25, 57, 83 and 115 overwrites.
                case 115:
                    // arg must carry a Frame at its head. Any other head type fails the cast
                    // before adjoin runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    // Per-element check for label 29. state[0] is the frame, as at label
                    // 86.
                    t = m5508(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Three-entry layout: the expression as Compound, then Environment, then Globals.
                // The frame arrives in arg, so the same saved state can serve whatever frame is
                // passed in.
                case 114:
                    t =
                        z15515((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Five-entry layout that walks a list. The cdr of state[0] is passed on, so when
                // state[0] is (a b c) the step receives (b c). arg is ignored here, and the frame
                // is read from state[2].
                case 113:
                    t = m5524(((Compound) state[0]).cdr,
                                          (Compound) state[1],
                                          (Frame) state[2],
                                          (Environment) state[3],
                                          (Globals) state[4]);
                    break;
                // Same three-entry layout as label 114, with arg supplying the frame that is
                // passed second.
                case 112:
                    t =
                        z15525((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Three-entry layout with the frame taken from arg, so the step sees whatever
                // frame the caller delivers rather than a saved one.
                case 111:
                    t =
                        m5526((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Five-entry list walk like label 113. The second Compound in state[1] is passed
                // unchanged beside the shortened list.
                case 110:
                    t = m5636(((Compound) state[0]).cdr,
                                          (Compound) state[1],
                                          (Frame) state[2],
                                          (Environment) state[3],
                                          (Globals) state[4]);
                    break;
                // Per-element check for label 60. state[0] is the frame, as at label 86.
                case 109:
                    // Frame comes from arg, and the Compound expression and Environment come from
                    // state[0] and state[1].
                    t =
                        z15637((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Four-entry layout holding two Compounds in state[0] and state[1], then
                // Environment and Globals. The frame from arg is placed third in the callee's
                // argument list, between the compounds and the environment.
                case 108:
                    t = z15771((Compound) state[0],
                                          (Compound) state[1],
                                          (Frame) arg,
                                          (Environment) state[2],
                                          (Globals) state[3]);
                    break;
                // Same three-entry layout as label 111. Only the step method differs.
                case 107:
                    t =
                        m5638((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // List walk: the tail of state[0] is passed, together with the saved Compound,
                // Frame, Environment and Globals from state[1] to state[4].
                case 106:
                    t = z15735(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                // state[0] is only cast to Sexp here, so it need not be a Compound. arg supplies
                // the frame.
                case 105:
                    t =
                        z15747((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // arg is ignored; every input comes from a four-entry state with the frame saved
                // at state[1]. This lets the step rerun with the same frame no matter what value
                // resumed it.
                case 104:
                    t =
                        z15743((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                // Five-entry list walk. The frame is the saved one in state[2], not arg.
                case 103:
                    t = z15639(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                // Four-entry layout with the frame saved in state[1]. The Sexp cast accepts any
                // expression type.
                case 102:
                    t =
                        z15723((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 101:
                    t =
                        z15679((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg. The expression must be a Compound, or the
                // cast throws.
                case 100:
                    t =
                        m5712((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Four-entry layout with a saved frame. arg plays no part.
                case 99:
                    t =
                        z15711((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 98:
                    t =
                        m5680((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // First half of the 97/96 interleave pair. m5698 produces one stream from the
                // saved inputs. The rest is tied to a promise that resumes this closure at label
                // 96 with the same inputs.
                case 97:
                    Flowable newArg97 =
                        m5698((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    // The promise points back at this same closure instance, so label 96 runs
                    // through this same call method.
                    StreamEvaluationClosure nextExp97 = this;
                    // 96 is the partner label that finishes this pair.
                    Int32 nextlabel97 = 96;
                    // The entries are cast again as the new array is built, so a wrongly typed
                    // entry fails now rather than when label 96 runs. The new array also keeps
                    // later writes to the incoming array from reaching the promise.
                    Object[] nextstate97 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    // interleave is called on the first stream with the promise as its partner.
                    // How the two streams' elements are ordered is decided by interleave.
                    t =
                        newArg97.interleave(new GenericPromise(nextExp97, nextlabel97, nextstate97));
                    break;
                // Second half of the 97/96 pair. It reads the same four-entry layout that label 97
                // saved and ignores arg.
                case 96:
                    t =
                        z15699((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 95:
                    t =
                        z15685((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 94:
                    t =
                        m5640((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 93:
                    t =
                        z15673((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Four-entry layout. The frame is the saved state[1], and arg is unused.
                case 92:
                    t =
                        m5672((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 91:
                    t =
                        z15641((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // First half of the 90/89 interleave pair. z15659 gives the first stream, and a
                // promise holding label 89 and the same four inputs supplies the other.
                case 90:
                    Flowable newArg90 =
                        z15659((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    // This closure itself is the target the promise resumes.
                    StreamEvaluationClosure nextExp90 = this;
                    Int32 nextlabel90 = 89;
                    Object[] nextstate90 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    // The combined stream becomes the result for this label.
                    t =
                        newArg90.interleave(new GenericPromise(nextExp90, nextlabel90, nextstate90));
                    break;
                // Resumed half of the 90/89 pair. Its four-entry layout matches what label 90
                // stored.
                case 89:
                    t = m5660((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 88:
                    t =
                        m5646((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Truth filter for the 84–115 run. m5632 evaluates a test in state[0]'s
                // Environment extended with the frame from arg, and the result decides whether the
                // frame passes. The state holds Environment at [0] and Globals at [1].
                case 87:
                    r = null;
                    r =
                        m5632(((Environment) state[0]).adjoin((Frame) arg),
                                (Globals) state[1]);
                    // An empty test stream means no result, so the frame is dropped.
                    if (r == KStream.theEmptyStream)
                    {
                        t = KStream.theEmptyStream;
                    }
                    else if (r.isSingletonStream())
                    {
                        // A single-result stream is compared as a whole with Globals.FALSE. Any
                        // single value other than FALSE keeps the frame.
                        if (r != Globals.FALSE)
                        {
                            // The incoming frame itself is returned, not the test value, so a
                            // passing frame flows on unchanged.
                            return arg;
                        }
                        // A single FALSE drops the frame.
                        t = KStream.theEmptyStream;
                    }
                    else
                    {
                        // With several results, each element is sent to label 86, with the frame
                        // carried as that step's only state entry.
                        return (r).flatmap(new GenericInternalFunction(this, 86, arg));
                    }
                    break;
                // Per-element check for label 87. state[0] is the frame tested there, not the
                // element in arg.
                case 86:
                    // Reached through the flatmap at label 87. It runs once for each element of
                    // that test stream.
                    if (arg != Globals.FALSE)
                    {
                        // A non-FALSE element yields the stored frame, so the output is that frame
                        // rather than the test value.
                        t = (Flowable) state[0];
                    }
                    else
                    {
                        // A FALSE element yields the empty stream and so adds nothing to the
                        // flatmap output.
                        return KStream.theEmptyStream;
                    }
                    break;
                // Three-entry layout with a Sexp expression and the frame from arg.
                case 85:
                    t =
                        z15631((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Three-entry layout with a Sexp expression and the frame from arg. It is the
                // first label of the 84–115 run.
                case 84:
                    t =
                        z15523((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Adjoin step closing the 58–83 run. The head frame of arg extends this closure's
                // env member, not a saved environment, and only Globals comes from state.
                case 83:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    t =
                        m5258(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Three-entry layout, frame from arg.
                case 82:
                    t =
                        z15265((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Five-entry list walk that passes the cdr of state[0] along with the saved frame.
                case 81:
                    t = z15375(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                // Three-entry layout, frame from arg.
                case 80:
                    t =
                        m5376((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Four-entry layout with two Compounds. The frame from arg is placed between them
                // and the Environment.
                case 79:
                    t = m5494((Compound) state[0],
                                          (Compound) state[1],
                                          (Frame) arg,
                                          (Environment) state[2],
                                          (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 78:
                    t =
                        z15377((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Five-entry list walk. arg is ignored.
                case 77:
                    t = m5458(((Compound) state[0]).cdr,
                                        (Compound) state[1],
                                        (Frame) state[2],
                                        (Environment) state[3],
                                        (Globals) state[4]);
                    break;
                // Expression cast only to Sexp, with the frame taken from arg.
                case 76:
                    t =
                        m5470((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Four-entry layout with a saved frame. arg plays no part.
                case 75:
                    t =
                        m5466((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                // Five-entry list walk. If state[0] is (a b), the step receives (b).
                case 74:
                    t = m5378(((Compound) state[0]).cdr,
                                        (Compound) state[1],
                                        (Frame) state[2],
                                        (Environment) state[3],
                                        (Globals) state[4]);
                    break;
                // Four-entry layout with a saved frame, arg unused.
                case 73:
                    t =
                        m5446((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 72:
                    t =
                        m5410((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 71:
                    t =
                        z15435((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 70:
                    t =
                        z15411((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // First half of the 69/68 interleave pair. z15429's stream is interleaved with a
                // promise that reruns this closure at label 68 on a copy of the same four inputs.
                case 69:
                    Flowable newArg69 =
                        z15429((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    StreamEvaluationClosure nextExp69 = this;
                    Int32 nextlabel69 = 68;
                    Object[] nextstate69 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    t =
                        newArg69.interleave(new GenericPromise(nextExp69, nextlabel69, nextstate69));
                    break;
                // Resumed half of the 69/68 pair. It uses the four inputs label 69 copied into the
                // promise.
                case 68:
                    t = m5430((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 67:
                    t =
                        m5416((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 66:
                    t =
                        z15379((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 65:
                    t =
                        m5404((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Three-entry layout, frame from arg.
                case 64:
                    t =
                        m5380((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // First half of the 63/62 interleave pair. m5398 supplies the first stream, and
                // label 62 the deferred one.
                case 63:
                    Flowable newArg63 =
                        m5398((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    StreamEvaluationClosure nextExp63 = this;
                    Int32 nextlabel63 = 62;
                    Object[] nextstate63 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    // The result is the interleaved stream. Label 62 sees the same expression,
                    // frame, environment and globals as this step.
                    t =
                        newArg63.interleave(new GenericPromise(nextExp63, nextlabel63, nextstate63));
                    break;
                // Resumed half of the 63/62 pair. Its four-entry layout matches the array built at
                // label 63.
                case 62:
                    t = z15399((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                // Three-entry layout, frame from arg.
                case 61:
                    t =
                        z15385((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                // Truth filter for the 58–83 run. It works like label 87, with z15371 as the test
                // and label 59 as the per-element step.
                case 60:
                    r = null;
                    r =
                        z15371(((Environment) state[0]).adjoin((Frame) arg),
                                 (Globals) state[1]);
                    // An empty test stream drops the frame.
                    if (r == KStream.theEmptyStream)
                    {
                        t = KStream.theEmptyStream;
                    }
                    else if (r.isSingletonStream())
                    {
                        // A single non-FALSE result keeps the frame, which is returned unchanged.
                        if (r != Globals.FALSE)
                        {
                            return arg;
                        }
                        t = KStream.theEmptyStream;
                    }
                    else
                    {
                        // Several results: each element goes through label 59, which is given the
                        // frame as its only state entry.
                        return (r).flatmap(new GenericInternalFunction(this, 59, arg));
                    }
                    break;
                // Per-element step for label 60. state[0] is the frame tested there, and arg is
                // one test value.
                case 59:
                    if (arg != Globals.FALSE)
                    {
                        // A non-FALSE element yields the stored frame, not the test value.
                        t = (Flowable) state[0];
                    }
                    else
                    {
                        // A FALSE element adds nothing to the flatmapped result.
                        return KStream.theEmptyStream;
                    }
                    break;
                // Three-entry layout with a Sexp expression and the frame from arg. It is the
                // first label of the 58–83 run.
                case 58:
                    t =
                        m5370((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                // Adjoin step closing the 26–57 run. It extends this closure's env member with the
                // frame at the head of arg and writes the result to InternalFunction.addjoinresult
                // before z15041 runs.
                case 57:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    t =
                        z15041(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 56:
                    // Three-entry layout, frame from arg.
                    t =
                        m5048((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 55:
                    // Five-entry list walk. The frame is the saved one in state[2].
                    t = z15057(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                case 54:
                    // Three-entry layout, frame from arg.
                    t =
                        m5058((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 53:
                    // Three-entry layout, frame from arg.
                    t =
                        z15059((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 52:
                    // Five-entry list walk passing the tail of state[0].
                    t = z15097(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                case 51:
                    // Three-entry layout, frame from arg.
                    t =
                        m5098((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 50:
                    // Four-entry layout with two Compounds and the frame from arg.
                    t = m5232((Compound) state[0],
                                        (Compound) state[1],
                                        (Frame) arg,
                                        (Environment) state[2],
                                        (Globals) state[3]);
                    break;
                case 49:
                    // Three-entry layout, frame from arg.
                    t =
                        z15099((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 48:
                    // Five-entry list walk. arg is ignored.
                    t = m5124(((Compound) state[0]).cdr,
                                        (Compound) state[1],
                                        (Frame) state[2],
                                        (Environment) state[3],
                                        (Globals) state[4]);
                    break;
                case 47:
                    // Four-entry layout with a saved frame.
                    t =
                        m5208((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                case 46:
                    // Three-entry layout, frame from arg.
                    t =
                        m5164((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 45:
                    // Three-entry layout, frame from arg.
                    t =
                        z15197((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 44:
                    // Four-entry layout with a saved frame, arg unused.
                    t =
                        m5196((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                case 43:
                    // Three-entry layout, frame from arg.
                    t =
                        z15165((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 42:
                    // First half of the 42/41 interleave pair. z15183 yields the first stream, and
                    // label 41 is deferred behind a promise holding the same four inputs.
                    Flowable newArg42 =
                        z15183((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    StreamEvaluationClosure nextExp42 = this;
                    Int32 nextlabel42 = 41;
                    Object[] nextstate42 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    t =
                        newArg42.interleave(new GenericPromise(nextExp42, nextlabel42, nextstate42));
                    break;
                // Resumed half of the 42/41 pair.
                case 41:
                    t =
                        m5184((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                case 40:
                    // Three-entry layout, frame from arg.
                    t =
                        m5170((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 39:
                    // Three-entry layout, frame from arg.
                    t =
                        z15125((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 38:
                    // Three-entry layout, frame from arg.
                    t =
                        m5158((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 37:
                    // Four-entry layout with a saved frame.
                    t =
                        z15157((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 36:
                    // Three-entry layout, frame from arg.
                    t =
                        m5126((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 35:
                    // First half of the 35/34 interleave pair. m5144's stream is interleaved with
                    // a promise that reruns label 34.
                    Flowable newArg35 =
                        m5144((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    StreamEvaluationClosure nextExp35 = this;
                    Int32 nextlabel35 = 34;
                    Object[] nextstate35 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    t =
                        newArg35.interleave(new GenericPromise(nextExp35, nextlabel35, nextstate35));
                    break;
                case 34:
                    // Resumed half of the 35/34 pair. It reads the four entries label 35 copied.
                    t = z15145((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                case 33:
                    // Three-entry layout, frame from arg.
                    t =
                        z15131((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 32:
                    // Five-entry list walk.
                    t = m5100(((Compound) state[0]).cdr,
                                        (Compound) state[1],
                                        (Frame) state[2],
                                        (Environment) state[3],
                                        (Globals) state[4]);
                    break;
                case 31:
                    // Expression cast only to Sexp, with the frame from arg.
                    t =
                        m5112((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 30:
                    // Four-entry layout with a saved frame.
                    t =
                        m5108((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                case 29:
                    // Truth filter for the 26–57 run. It works like label 87, with z15093 as the
                    // test and label 28 as the per-element step.
                    r = null;
                    r =
                        z15093(((Environment) state[0]).adjoin((Frame) arg),
                                 (Globals) state[1]);
                    if (r == KStream.theEmptyStream)
                    {
                        // An empty test stream drops the frame.
                        t = KStream.theEmptyStream;
                    }
                    else if (r.isSingletonStream())
                    {
                        if (r != Globals.FALSE)
                        {
                            // A single non-FALSE result returns the incoming frame.
                            return arg;
                        }
                        t = KStream.theEmptyStream;
                    }
                    else
                    {
                        // Several results: each element is checked at label 28, with the frame as
                        // that step's state.
                        return (r).flatmap(new GenericInternalFunction(this, 28, arg));
                    }
                    break;
                // Per-element step for label 29. It gives the stored frame for a non-FALSE
                // element.
                case 28:
                    if (arg != Globals.FALSE)
                    {
                        t = (Flowable) state[0];
                    }
                    else
                    {
                        // A FALSE element contributes the empty stream.
                        return KStream.theEmptyStream;
                    }
                    break;
                case 27:
                    // Three-entry layout with a Sexp expression and the frame from arg.
                    t =
                        m5092((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 26:
                    // First label of the 26–57 run. It has the same three-entry layout as label
                    // 27.
                    t = m5056((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 25:
                    // Adjoin step closing the 0–25 run. It extends this closure's env member with
                    // arg's head frame and writes the result to InternalFunction.addjoinresult
                    // before z14793 runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    t =
                        z14793(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 24:
                    // Three-entry layout, frame from arg.
                    t =
                        m4800((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 23:
                    // Five-entry list walk passing the tail of state[0].
                    t = m4910(((Compound) state[0]).cdr,
                                        (Compound) state[1],
                                        (Frame) state[2],
                                        (Environment) state[3],
                                        (Globals) state[4]);
                    break;
                case 22:
                    // Three-entry layout, frame from arg.
                    t =
                        z14911((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 21:
                    // Four-entry layout with two Compounds and the frame from arg.
                    t = z15029((Compound) state[0],
                                        (Compound) state[1],
                                        (Frame) arg,
                                        (Environment) state[2],
                                        (Globals) state[3]);
                    break;
                case 20:
                    // Three-entry layout, frame from arg.
                    t =
                        m4912((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 19:
                    // Five-entry list walk. arg is ignored.
                    t = z14937(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                case 18:
                    // Four-entry layout with a saved frame.
                    t =
                        z15005((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                case 17:
                    // Three-entry layout, frame from arg.
                    t =
                        z14969((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 16:
                    // Three-entry layout, frame from arg.
                    t =
                        m4994((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 15:
                    // Three-entry layout, frame from arg.
                    t =
                        m4970((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 14:
                    // First half of the 14/13 interleave pair. m4988's stream is interleaved with
                    // a promise for label 13 that holds the same four inputs.
                    Flowable newArg14 =
                        m4988((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    StreamEvaluationClosure nextExp14 = this;
                    Int32 nextlabel14 = 13;
                    Object[] nextstate14 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    t =
                        newArg14.interleave(new GenericPromise(nextExp14, nextlabel14, nextstate14));
                    break;
                case 13:
                    // Resumed half of the 14/13 pair.
                    t =
                        z14989((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                case 12:
                    // Three-entry layout, frame from arg.
                    t =
                        z14975((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 11:
                    // Three-entry layout, frame from arg.
                    t =
                        m4938((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 10:
                    // Three-entry layout, frame from arg.
                    t =
                        z14963((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 9:
                    // Three-entry layout, frame from arg.
                    t =
                        z14939((Compound) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 8:
                    // First half of the 8/7 interleave pair. z14957 gives the first stream, and
                    // label 7 gives the deferred one.
                    Flowable newArg8 =
                        z14957((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    StreamEvaluationClosure nextExp8 = this;
                    Int32 nextlabel8 = 7;
                    Object[] nextstate8 =
                        new System.Object[]
                        {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
                    t =
                        newArg8.interleave(new GenericPromise(nextExp8, nextlabel8, nextstate8));
                    break;
                case 7:
                    // Resumed half of the 8/7 pair. It reads the four entries label 8 copied.
                    t = m4958((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                (Globals) state[3]);
                    break;
                case 6:
                    // Three-entry layout, frame from arg.
                    t =
                        m4944((Compound) state[0], (Frame) arg, (Environment) state[1],
                                (Globals) state[2]);
                    break;
                case 5:
                    // Five-entry list walk. The frame is the saved one in state[2].
                    t = z14913(((Compound) state[0]).cdr,
                                         (Compound) state[1],
                                         (Frame) state[2],
                                         (Environment) state[3],
                                         (Globals) state[4]);
                    break;
                case 4:
                    // Expression cast only to Sexp, with the frame from arg.
                    t =
                        z14925((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
                case 3:
                    // Four-entry layout with a saved frame, arg unused.
                    t =
                        z14921((Sexp) state[0], (Frame) state[1], (Environment) state[2],
                                 (Globals) state[3]);
                    break;
                case 2:
                    // Truth filter for the 0–25 run. It works like label 87, with m4906 as the
                    // test and label 1 as the per-element step.
                    r = null;
                    r =
                        m4906(((Environment) state[0]).adjoin((Frame) arg),
                                (Globals) state[1]);
                    if (r == KStream.theEmptyStream)
                    {
                        // An empty test stream drops the frame.
                        t = KStream.theEmptyStream;
                    }
                    else if (r.isSingletonStream())
                    {
                        if (r != Globals.FALSE)
                        {
                            // A single non-FALSE result returns the incoming frame.
                            return arg;
                        }
                        t = KStream.theEmptyStream;
                    }
                    else
                    {
                        // Several results: each element is checked at label 1, with the frame as
                        // its only state entry.
                        return (r).flatmap(new GenericInternalFunction(this, 1, arg));
                    }
                    break;
                case 1:
                    // Per-element step for label 2. state[0] is the frame being filtered.
                    if (arg != Globals.FALSE)
                    {
                        t = (Flowable) state[0];
                    }
                    else
                    {
                        // A FALSE element contributes nothing.
                        return KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    // Lowest label. It uses the three-entry layout with a Sexp expression and the
                    // frame from arg.
                    t =
                        z14905((Sexp) state[0], (Frame) arg, (Environment) state[1],
                                 (Globals) state[2]);
                    break;
            }
            // Every case that breaks out of the switch ends here, as does an unmatched label,
            // which returns the default value.
            return t;
        }
    }
}
