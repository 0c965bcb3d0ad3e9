/*
 * Implements a closure atom for the Kablok runtime that works both as the entry point for a small
 * set of compiled closures and as their table of continuations. apply uses closureid to choose a
 * binding method and a body method. When the binding matches args, the first frame it yields
 * extends this.env and the body runs in that extended environment. call is re-entered with a
 * numeric label and a state array. Depending on the label, it unpacks the state and forwards to
 * one continuation, chains alternative matchers with interleave and GenericPromise, or passes a
 * stored stream on only when arg is not FALSE. Each label expects a fixed state layout, so
 * whatever invokes it must store the values in that order.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq {
    public partial class FindAllAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Resumes work by label. Most labels expect state as {Compound or Sexp, Environment,
        /// Globals} and take the Frame from arg. Labels 29, 28, 27, 14, 13 and 12 instead expect
        /// four slots {Sexp, Frame, Environment, Globals} and ignore arg. A slot holding the wrong
        /// type makes its cast throw InvalidCastException. A label that matches no case falls
        /// through to return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // Set by whichever case matches the label; the gate labels return directly instead of
            // assigning it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            // Each case is matched on its own, so the order of cases does not matter. The chains
            // 29→28→27 and 14→13→12 refer to each other by number inside GenericPromise, so
            // renumbering a case means updating the promise that names it.
            switch (label) {
                case 36:
                    // Typical continuation shape: state[0] is the compound being worked on and arg
                    // is the frame produced by the previous step. state[1] and state[2] carry the
                    // environment and globals unchanged into the next method.
                    output = this.BindSingleOperand2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 35:
                    output = this.BindSingleOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 34:
                    output = this.ReadOperandHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 33:
                    output = this.ReadFlowHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 32:
                    output = this.BindLoneValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 31:
                    output = this.MatchSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 30:
                    // Labels 30 and 15 cast state[0] only to Sexp, so these continuations accept
                    // any expression rather than just a Compound.
                    output = this.BindResult(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 29:
                    // Three alternative matchers share the same four inputs. MatchGroup runs now,
                    // and its stream is interleaved with a GenericPromise built from this atom,
                    // label 28 and those same four values. Case 28 reads exactly those values back
                    // from state and does the same with MatchPattern and label 27. Case 27 ends
                    // the chain with MatchVariant. Entering at 29 therefore combines all three
                    // matchers, entering at 28 combines only the last two, and entering at 27
                    // gives the variant results alone.
                    var groupMatches = this.MatchGroup(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    output = groupMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])));
                    break;
                case 28:
                    // Middle link of the 29→28→27 chain; the promise forwards the unchanged
                    // four-slot state, so case 27 sees the same expression and frame.
                    var patternMatches = this.MatchPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    output = patternMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])));
                    break;
                case 27:
                    // Last link of its chain: no promise is added, so MatchVariant's stream is
                    // returned as is.
                    output = this.MatchVariant(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 26:
                    output = this.MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 25:
                    output = this.BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 24:
                    // Gate label: arg is compared by reference with Globals.FALSE. Any other
                    // object, not only a true value, lets the stored stream in state[0] through
                    // unchanged. For example, arg == Globals.FALSE yields theEmptyStream, while
                    // arg being a symbol yields state[0]. Labels 22, 19, 17, 9, 7, 4 and 2 use the
                    // same gate.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        // Returning here gives the same result as assigning output and breaking;
                        // it only skips the shared return at the end.
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 23:
                    output = this.BindFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 22:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 21:
                    output = this.BindWholeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 20:
                    output = this.BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 19:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 18:
                    output = this.BindLastOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 17:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 16:
                    output = this.MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 15:
                    output = this.BindOperandFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 14:
                    // Same three-way pattern as label 29: ForwardTertiaryMatch runs now, label 13
                    // then adds ForwardSecondaryMatch, and label 12 adds ForwardPrimaryMatch. Each
                    // link reads the same four state slots the promise was built with.
                    var tertiaryMatches = this.ForwardTertiaryMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    output = tertiaryMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])));
                    break;
                case 13:
                    var secondaryMatches = this.ForwardSecondaryMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    output = secondaryMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])));
                    break;
                case 12:
                    // End of the 14→13→12 chain; ForwardPrimaryMatch's stream is returned without
                    // further interleaving.
                    output = this.ForwardPrimaryMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 11:
                    output = this.BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 10:
                    output = this.BindLeadingElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 9:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 8:
                    output = this.BindHeadElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 7:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 6:
                    output = this.EvaluateSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 5:
                    output = this.BindFourthHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 4:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    output = this.BindFifthHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 2:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        output = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    output = this.SequenceGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 0:
                    output = this.MatchTrueAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
            }
            // Reached by every non-gate label; it is still null only when the label matched no
            // case.
            return output;
        }

        /// <summary>
        /// Chooses which binding/body pair apply uses; only 0 to 3 are handled, and getcopy carries
        /// the value over. The field is public and writable, so changing it after construction
        /// changes what the next apply does.
        /// </summary>
        public System.Int32 closureid = 0;

        /// <summary>
        /// Only cid is kept here. env is handed to the base constructor, and apply later reads it
        /// back as this.env.
        /// </summary>
        public FindAllAtom(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Applies the closure to args. The binding method for this closureid matches args within
        /// this.env and returns a stream. If that stream is not the empty stream, only its head
        /// frame is used: it is adjoined to this.env and the body runs there. Any later frames in
        /// the binding stream are not consulted.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            // Declared outside the switch so the fallback below can detect a failed match by
            // comparing it with the empty stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            switch (this.closureid) {
                case 3:
                    // closureid 3 pairs z1232263 as the binder with m232092 as the body.
                    bindings = this.z1232263(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        output = this.m232092(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
                    }
                    break;
                case 2:
                    // Worked case, closureid 2: BindSingleArgument matches args. On a match, its
                    // first Frame extends this.env and ContinueWithList runs in the result. With
                    // no match, output stays null and the fallback below decides.
                    bindings = this.BindSingleArgument(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        output = this.ContinueWithList(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
                    }
                    break;
                case 1:
                    bindings = this.BindSingleList(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        output = this.RunAll(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
                    }
                    break;
                case 0:
                    bindings = this.BindSingleGoal(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        output = this.EvaluateScoped(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
                    }
                    break;
            }
            // Fallback for a failed binding, driven by exp. The keyword z1231887 means fail
            // quietly with the empty stream. A SymbolAtom is returned as the result itself. Any
            // other value throws OutOfTheLanguageException carrying exp.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Both sides are cast to object, so this is a reference comparison and only that
                // exact keyword instance selects the empty stream.
                if ((((System.Object) exp) == ((System.Object) Keywords.z1231887))) {
                    output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    output = exp;
                }
                else {
                    // Anything other than the keyword or a symbol cannot be handled here, so the
                    // unmatched exp is reported to the caller through this exception.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return output;
        }

        /// <summary>
        /// Builds a twin with the same closureid bound to a different environment. globals is
        /// passed as null, which the constructor does not keep in any case.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new FindAllAtom(this.closureid, env, null);
        }
    }
}
