/*
 * Runs a compiled pattern-matching closure over lazy streams. `apply` picks one of five entry
 * points by `closureid`, binds the arguments into a stream of frames, and evaluates the chosen
 * body in the closure environment extended with a frame. `call` is the continuation dispatcher:
 * every `GenericInternalFunction(this, label, captured)` created here or in the sibling partial
 * files comes back through it with its label, its captured `state` array and the current stream
 * element as `arg`. Many labels share three shapes: loop steps that resume on a captured list's
 * cdr, frame filters that keep or drop a frame by a condition, and FALSE filters that map each
 * non-FALSE value to a captured result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    #region Interface Code

    /// <summary>
    /// Continuation entry point, one case per label. Each case casts its captured `state` slots
    /// back to the types the target method needs, so the slot order here must match the order in
    /// which the creating code filled the array. The argument `arg` is usually the Frame produced
    /// by the previous stream step. A case that returns early yields its stream directly. The rest
    /// set `ret` and fall to the common return.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        // Stays null if `label` matches no case, and that null is what the method then returns.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempResult;
        switch(label) {
            case 44:
                // Label 44 is the call-operator path of `apply` entry 2. It takes the head of
                // `arg` as a Frame and adjoins it to the closure's own `env`, not to an
                // environment from `state`. It parks the result in the static `addjoinresult`,
                // which every caller of that field shares, then reads it straight back for the
                // call. `state[0]` holds the Globals captured in `apply`.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                ret = RegisterMatchRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 43:
                // Resumes a binding expansion with two captured compounds, the incoming frame, and
                // the environment and globals from slots 2 and 3.
                ret = ExpandBindingTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 42:
                // A loop step. It passes the cdr of the compound in `state[0]`, so the next round
                // works on the rest of that list. The incoming `arg` is not read, and all five
                // values come from `state`.
                ret = ExpandBindingLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 41:
                // Starts a binding entry for the compound in `state[0]` under the frame delivered
                // as `arg`.
                ret = ExpandBindingEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 40:
                // Continues a list expansion. It has the same slot layout as label 43: two
                // compounds, then environment and globals.
                ret = ExpandListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 39:
                // Expands a variable entry. Its layout is compound, frame as `arg`, environment,
                // globals.
                ret = ExpandVariableEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 38:
                // Expands a value entry with the same three-slot layout as labels 39 and 41.
                ret = ExpandValueEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 37:
                // Label 37 receives a stream element rather than a frame. Only a Compound that is
                // not the shared system indicator object is expanded, with frame, environment and
                // globals taken from `state`. Every other element yields nothing.
                if( ((arg is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)) && (arg != Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR) ) {
                    ret = ExpandCompoundEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                }
                else {
                    // An atom, or the system indicator itself, contributes an empty stream, so
                    // flatmap drops it from the result.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 36:
                // Label 36 takes no input from `arg`. It splits a segment using three captured
                // compounds plus the frame, environment and globals in slots 3 to 5, six slots in
                // all.
                ret = MatchSegmentSplit(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[3]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[4]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[5]));
                break;
            case 35:
                // Continues a segment tail match with the incoming frame. Its slot layout matches
                // labels 40 and 43.
                ret = MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 34:
                // A loop step over elements. It resumes on the cdr of `state[0]` and does not read
                // `arg`.
                ret = ExpandElementLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 33:
                // A FALSE filter. Any value other than `Globals.FALSE` maps to the flowable
                // captured in `state[0]`. FALSE maps to the empty stream. Labels 27, 19, 16, 8, 7,
                // 1 and 0 use the same shape.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 32:
                // A segment-list loop step. It resumes on the cdr of `state[0]`, and its five
                // slots are all captured.
                ret = ExpandSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 31:
                // Binds a segment for the compound in `state[0]` into the incoming frame.
                ret = BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 30:
                // A segment loop step. It has the same five-slot layout as labels 32 and 34.
                ret = ExpandSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 29:
                // Expands a pair entry with the incoming frame. Its layout is compound,
                // environment, globals.
                ret = ExpandPairEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 28:
                // A frame filter. The condition is evaluated in the environment from `state[0]`
                // extended with the incoming frame, and the frame is kept only where the condition
                // does not yield FALSE.
                tempResult = NegateCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                if(!( (tempResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                    // A singleton stream is compared by reference against FALSE itself, so no
                    // flatmap is needed for the common one-result case.
                    if( (tempResult.isSingletonStream()) ) {
                        // A true condition passes the original frame `arg` through unchanged as
                        // the result.
                        if(!( (tempResult== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                            return arg;
                        }
                        else {
                            // A single FALSE result drops the frame.
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        // A condition with several results is handed to label 27, which filters
                        // each result against FALSE with the frame arg as the captured value.
                        return tempResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, arg));
                    }
                }
                else {
                    // An empty condition stream is treated the same as FALSE: the frame is
                    // removed.
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 27:
                // The per-result filter for label 28. `state[0]` is the frame captured there. For
                // example, condition results `[x, FALSE, y]` produce that frame twice and drop the
                // FALSE.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 26:
                // A membership loop step. It resumes on the cdr of the compound in `state[0]`,
                // with the other four slots passed as captured.
                ret = ExpandMembershipLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 25:
                // Expands a membership entry for `state[0]` under the incoming frame.
                ret = ExpandMembershipEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 24:
                // A functor loop step over the cdr of `state[0]`. The incoming `arg` is not read.
                ret = ExpandFunctorLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 23:
                // Expands a functor entry with the incoming frame. Its layout is compound,
                // environment, globals.
                ret = ExpandFunctorEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 22:
                // Continues a segment loop match with two captured compounds and the frame from
                // `arg`.
                ret = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 21:
                // The first argument is a fresh compound whose car is `Globals.TRUE` and whose cdr
                // is the cdr of `state[0]`. The head of the captured list is replaced by TRUE
                // before the head binding is matched.
                ret = MatchHeadBinding(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 20:
                // Matches the remaining segments under the incoming frame, using the four-slot
                // layout shared with labels 22 and 35.
                ret = MatchRestSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 19:
                // A FALSE filter returning the captured flowable for every non-FALSE value.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 18:
                // A segment interleave step on the cdr of `state[0]`. All five inputs come from
                // `state`.
                ret = MatchSegmentInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 17:
                // Matches a segment variable starting at the cdr of `state[0]`. The incoming `arg`
                // is not read.
                ret = MatchSegmentVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 16:
                // A FALSE filter with the same shape as label 19.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 15:
                // Matches a segment binding on the cdr of `state[0]` with captured frame,
                // environment and globals.
                ret = MatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 14:
                // Label 14 is the call-operator path of `apply` entry 3, built like label 44. The
                // head of `arg` is adjoined to the closure `env` through the shared static field,
                // and `state[0]` is Globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                ret = ApplyOnceMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 13:
                // Label 13 is the call-operator path of `apply` entry 1. Only the head frame of
                // `arg` is used for each element.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                ret = EvaluateRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 12:
                // Enters a rule match for the compound in `state[0]` under the incoming frame.
                ret = MatchRuleEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 11:
                // A rule loop step. It resumes on the cdr of `state[0]` with the remaining four
                // captured slots.
                ret = MatchRuleLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 10:
                // Matches a rule head under the incoming frame. Its layout is compound,
                // environment, globals.
                ret = MatchRuleHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 9:
                tempResult = null;
                // A frame filter like label 28, but testing the rule condition. An empty result or
                // a single FALSE drops the frame, and any other single result passes `arg`
                // through.
                tempResult = TestRuleCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                if(!( (tempResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                    if( (tempResult.isSingletonStream()) ) {
                        if(!( (tempResult== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                            return arg;
                        }
                        else {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        // Several condition results are handed to label 8, which yields the frame
                        // once per non-FALSE result.
                        return tempResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, arg));
                    }
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 8:
                // The per-result filter for label 9. It returns the frame captured as `state[0]`
                // unless the value is FALSE.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 7:
                // A FALSE filter with the same shape as labels 8 and 0. It maps each non-FALSE
                // value to `state[0]`.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 6:
                // Label 6 is the call-operator path of `apply` entry 0. The head frame of each
                // binding element is adjoined to the closure `env` before the match body runs.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                ret = EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 5:
                // Enters an element match for the compound in `state[0]` under the incoming frame.
                ret = MatchElementEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 4:
                // An element loop step on the cdr of `state[0]`. The incoming `arg` is not read.
                ret = MatchElementLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                break;
            case 3:
                // Matches an element head with the incoming frame. Its layout is compound,
                // environment, globals.
                ret = MatchElementHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
            case 2:
                tempResult = null;
                // A frame filter like labels 28 and 9, testing the element condition in the
                // captured environment extended with `arg`.
                tempResult = TestElementCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                if(!( (tempResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                    if( (tempResult.isSingletonStream()) ) {
                        if(!( (tempResult== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                            return arg;
                        }
                        else {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        // Several condition results go to label 1, which emits `arg` once for each
                        // non-FALSE value.
                        return tempResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, arg));
                    }
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                // The per-result filter for label 2. The captured frame is returned unless the
                // value is FALSE.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                // A FALSE filter with the same shape as label 1.
                if(!( (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )) {
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
        }
        // Reached by every case that does not return early. It is also reached, with `ret` still
        // null, when no label matched.
        return ret;
        }
    
        /// <summary>
        /// Selects which of the five `apply` branches, 0 to 4, this instance runs. `getcopy`
        /// carries the same value over to the copy.
        /// </summary>
        public int closureid = 0;
        #endregion
        /// <summary>
        /// The environment goes to the base ClosureAtom and becomes the `env` that `apply` and
        /// labels 6, 13, 14 and 44 extend. The `globals` parameter is not stored.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env) {
            closureid = cid;
        }
    
        /// <summary>
        /// Applies the closure. A Bind method turns `args` into a stream of binding frames. With an
        /// ordinary `exp`, only the head frame is adjoined and evaluated. When `exp` is the call
        /// operator symbol, every frame is evaluated through flatmap and a continuation label. If
        /// binding yields nothing, the tail of the method decides between an empty stream,
        /// returning `exp`, and throwing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            // Stays null when `closureid` is outside 0 to 4. The empty-binding test at the end
            // compares it against the empty stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempThen = null;
            switch(closureid) {
                case 4:
                    // Entry 4 has no call-operator branch. When binding succeeds, only the head
                    // frame is used whatever `exp` is.
                    tempThen = BindSingleResult(args, env, globals);
                    if(!( (tempThen == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                        ret = ExecuteRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempThen.getHead())), globals);
                    }
                break;
                case 3:
                    // Entry 3 binds one element, then continues to the once-match body, or fans
                    // out through label 14.
                    tempThen = MatchSingleElement(args, env, globals);
                    if(!( (tempThen == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                        // For an ordinary `exp`, only the first binding frame counts. For example,
                        // with two frames, only the first is adjoined and any further frames are
                        // never evaluated.
                        if(!( (exp == SymbolTableAtoms.SymbolCallXOperator) )) {
                            ret = ApplyOnceMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempThen.getHead())), globals);
                        }
                        else {
                            // With the call operator, each binding frame is evaluated through
                            // label 14, and their results are concatenated by flatmap.
                            return tempThen.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, globals));
                        }
                    }
                break;
                case 2:
                    // Entry 2 binds registration arguments. Its body is RegisterMatchRules,
                    // directly or per frame through label 44.
                    tempThen = BindRegistrationArguments(args, env, globals);
                    if(!( (tempThen == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                        if(!( (exp == SymbolTableAtoms.SymbolCallXOperator) )) {
                            ret = RegisterMatchRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempThen.getHead())), globals);
                        }
                        else {
                            // Captures only `globals` as `state[0]`. The environment comes from
                            // the closure `env` when label 44 runs.
                            return tempThen.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, globals));
                        }
                    }
                break;
                case 1:
                    // Entry 1 binds rule arguments and evaluates the rule on the head frame, or on
                    // every frame through label 13.
                    tempThen = BindRuleArguments(args, env, globals);
                    if(!( (tempThen == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                        if(!( (exp == SymbolTableAtoms.SymbolCallXOperator) )) {
                            ret = EvaluateRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempThen.getHead())), globals);
                        }
                        else {
                            // One EvaluateRule run for each frame in `tempThen`.
                            return tempThen.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, globals));
                        }
                    }
                break;
                case 0:
                    // Entry 0 binds match arguments and evaluates the match on the head frame, or
                    // on every frame through label 6.
                    tempThen = BindMatchArguments(args, env, globals);
                    if(!( (tempThen == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                        if(!( (exp == SymbolTableAtoms.SymbolCallXOperator) )) {
                            ret = EvaluateMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempThen.getHead())), globals);
                        }
                        else {
                            // Captures `globals` for label 6, which adjoins each frame's head to
                            // `env`.
                            return tempThen.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, globals));
                        }
                    }
                break;
            }
            // The fallback for a failed binding, used by all five entries. It runs only when
            // `tempThen` is exactly the empty stream.
            if(!( (tempThen != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
                // Under the call operator, a failed binding simply produces no results.
                if(!( (exp != SymbolTableAtoms.SymbolCallXOperator) )) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Otherwise a failed binding returns `exp` itself when it is a symbol atom.
                    // Any other expression raises OutOfTheLanguageException carrying `exp`.
                    if(!( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) )) {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    else {
                        ret = exp;
                    }
                }
            }
            // Holds the body result, the empty stream, or `exp` from the fallback. A successful
            // flatmap branch has already returned before this point.
            return ret;
        }
    
        /// <summary>
        /// Makes a copy bound to a different environment while keeping the same entry point
        /// `closureid`. Null is passed for globals, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure(closureid, env, null);
        }
    }
}
