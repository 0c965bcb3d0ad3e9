/*
 * Rewrites the argument list of a rule call by pattern matching, in one of five modes picked by
 * closureid. apply runs a matcher that walks the argument list one position at a time. At each
 * position where an element of the wanted shape is found, the matcher produces frames that bind
 * marker symbols (R1, S1, Body, Dimensions and others) to the parts around it. Results from later
 * positions are computed lazily through GenericPromise objects and interleaved with the results
 * found earlier. The continuation steps (bind the rest of a list, resume a scan, filter, build the
 * output) are sent back into call by numeric label, with their captured values in the state array.
 * Each builder adjoins a matched frame onto the closure's env and applies the functions looked up
 * there to the spliced segments; in labels 2, 9, 14 and 17 the adjoined environment passes through
 * the static InternalFunction.addjoinresult before the builder reads it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    /// <summary>
    /// One closure type serves all five rewrites. closureid selects the matcher and builder in
    /// apply. call is shared by every id, and the label numbers do not overlap between the modes,
    /// so no label is ambiguous.
    /// </summary>
    [Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Selects the rewrite in apply. 0 is an ArrayMarker element followed by at least one
        /// argument. 1 is an ArrayMarker element nested in a VariableMarker element inside an
        /// ArgsMarker element. 2 is a PlusMarker element, guarded by the side-effect filter. 3 is
        /// the single-element builder created by mode 2. 4 is a StarMarker element spliced into its
        /// parent list. Any other value matches no case in apply.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The env given to base is the environment that apply's builders adjoin frames onto and
        /// look marker names up in. The globals argument is not stored; apply and the builders
        /// receive globals as a parameter instead.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Continuation entry point. The GenericInternalFunction and GenericPromise objects built
        /// in this class call back here with their label and the values they captured as state. For
        /// a flat-map step, arg is the element being mapped: either a frame or a stream whose head
        /// is a frame. For a promise, state holds exp, iseg, the frame before the segment binding,
        /// env and globals, and arg is not read. Labels 0–2 serve mode 0, 3–9 mode 1, 10–14 mode 2
        /// and 15–17 mode 4.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // A label outside 0–17 leaves this null, and null is what gets returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
            switch (label) {
                // Mode 4 when apply was called with CallXOperator. For each match frame, the head
                // of arg is adjoined to the closure env, and the StarMarker rebuild runs on that
                // environment. state[0] is globals.
                case 17:
                    {
                        // The adjoined environment is parked in the static addjoinresult and read
                        // back on the next line, so the two steps must stay together.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg.getHead())));
                        toReturn = ApplyClauseCombiner(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
                // Resumes the mode 4 scan one position after the element that matched. state[2] is
                // the frame saved before R1 was bound, so EvaluateClauseLoop binds a fresh prefix
                // segment for the remaining positions.
                case 16:
                    {
                        toReturn = EvaluateClauseLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    }
                // Runs after a StarMarker element matched and R2 was bound. arg is that frame, and
                // state[0] is the list after the element; it becomes R3.
                case 15:
                    {
                        toReturn = BindClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                // Mode 2 with CallXOperator. Each frame that passed the filter is adjoined to the
                // closure env, and the PlusMarker rebuild runs on it.
                case 14:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg.getHead())));
                        toReturn = CombineSequenceResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
                // Resumes the mode 2 scan at the element after the one that matched, using the
                // frame saved before R1 was bound.
                case 13:
                    {
                        toReturn = EvaluateSequenceLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    }
                // Mode 2 step after R2 is bound. It binds R3 to state[0], the elements after the
                // PlusMarker element. BindSequenceHead binds R3, not a head.
                case 12:
                    {
                        toReturn = BindSequenceHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                // Side-effect filter for mode 2. The frame in arg is kept only when
                // TestSequenceEmpty, evaluated over it, does not give FALSE. state[0] is the
                // environment, and state[1] is globals.
                case 11:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable head1 = null;
                        // Adjoins the frame to the captured environment so that TestSequenceEmpty
                        // can look up R2 and R3.
                        head1 = TestSequenceEmpty(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                        // An empty test result drops the frame.
                        if ((object) (head1) == (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        } 
                        else {
                            // A single-valued result is checked directly, without a further
                            // flat-map.
                            if (head1.isSingletonStream()) {
                                if ((object) (head1) != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                                    // The test gave something other than FALSE, so the frame
                                    // itself is returned as the one result of this step.
                                    return arg;
                                }
                                // The test gave FALSE, so the frame is dropped.
                                toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            } 
                            else {
                                // A result with several values is flat-mapped through label 10
                                // with the frame captured. The frame then appears once for each
                                // value that is not FALSE.
                                return head1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, arg));
                            } 
                        } 
                        break;
                    }
                // Per-value step for the label 11 filter. state[0] is the frame under test, and
                // arg is one value of the test result.
                case 10:
                    {
                        if ((object) (arg) != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            toReturn = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        } 
                        else {
                            // A FALSE value contributes nothing for this frame.
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        } 
                        break;
                    }
                // Mode 1 with CallXOperator. Each match frame is adjoined to the closure env, and
                // CombinePairResults rebuilds the MethodMarker call from it.
                case 9:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg.getHead())));
                        toReturn = CombinePairResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
                // Resumes the outer mode 1 scan over the call arguments. S1 is rebound from the
                // saved frame, starting one element further on.
                case 8:
                    {
                        toReturn = EvaluatePairLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    }
                // After a full nested match inside an ArgsMarker element, binds Body to state[0],
                // the call arguments after that element.
                case 7:
                    {
                        toReturn = BindPairHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                // Resumes the scan inside the ArgsMarker element's own arguments. It restarts the
                // A1 prefix after the element that matched.
                case 6:
                    {
                        toReturn = EvaluatePairSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    }
                // After a match inside a VariableMarker element, binds A2 to state[0], the
                // ArgsMarker arguments after that element.
                case 5:
                    {
                        toReturn = BindPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                // Resumes the scan inside the VariableMarker element's arguments. It restarts the
                // V1 prefix after the ArrayMarker element that matched.
                case 4:
                    {
                        toReturn = EvaluatePairTailSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    }
                // After an ArrayMarker element matched and set Dimensions and TypeKey, binds V2 to
                // state[0], the VariableMarker arguments after it.
                case 3:
                    {
                        toReturn = BindPairMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                // Mode 0 with CallXOperator. Each match frame is adjoined to the closure env, and
                // CombineRuleResults rebuilds the call.
                case 2:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg.getHead())));
                        toReturn = CombineRuleResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
                // Resumes the mode 0 scan at the element after the ArrayMarker element that
                // matched.
                case 1:
                    {
                        toReturn = EvaluateRuleLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    }
                // Mode 0 step after an ArrayMarker element matched. state[0] is the list after it,
                // and it must hold at least one element for Args.
                case 0:
                    {
                        toReturn = BindFirstRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
            } 
            return toReturn;
        }
        
        /// <summary>
        /// Runs the rewrite chosen by closureid on the argument list args. exp serves two roles.
        /// Passing CallXOperator asks for every rewrite as a stream. Any other value takes only the
        /// first match, and it becomes the result when nothing matches. Builders read the closure's
        /// own env field, since apply has no environment parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Stays null for a closureid outside 0–4. checkExp also stays null then, so the
            // fallback block below is skipped and null is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkExp = null;
            switch (closureid) {
                case 3:
                    {
                        // Mode 3 is used by the per-element calls in CombineSequenceResults. It
                        // matches only when args holds exactly one element, which it binds to X.
                        checkExp = ExtractSingleRule(args, env, globals);
                        if (checkExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // Mode 3 builds from the first frame whatever exp is. R1 and R3 come
                            // from the environment this closure was created with, and X comes from
                            // the adjoined frame.
                            toReturn = ConcatSingleRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (checkExp.getHead()))), globals);
                        } 
                        break;
                    }
                case 4:
                    {
                        // Looks for a StarMarker element among the arguments. Each match yields a
                        // frame with R1 (elements before it), R2 (its own arguments) and R3
                        // (elements after it).
                        checkExp = EvaluateAllClauses(args, env, globals);
                        if (checkExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // Without CallXOperator only the head of the match stream is used. The
                            // later positions, which are held in promises, are not asked for here.
                            if (exp != SymbolRegistry.CallXOperator) {
                                toReturn = ApplyClauseCombiner(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (checkExp.getHead()))), globals);
                            } 
                            else {
                                // With CallXOperator every match is rebuilt through label 17, one
                                // output per matching position.
                                return checkExp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, globals));
                            } 
                        } 
                        break;
                    }
                case 2:
                    {
                        // Looks for a PlusMarker element among the arguments. Matches whose R2 and
                        // R3 fail the side-effect filter are already removed from checkExp.
                        checkExp = EvaluateSequenceRules(args, env, globals);
                        if (checkExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            if (exp != SymbolRegistry.CallXOperator) {
                                toReturn = CombineSequenceResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (checkExp.getHead()))), globals);
                            } 
                            else {
                                return checkExp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, globals));
                            } 
                        } 
                        break;
                    }
                case 1:
                    {
                        // Looks for the nested ArgsMarker, VariableMarker and ArrayMarker shape.
                        // Matches bind S1, A1, V1, Dimensions, TypeKey, V2, A2 and Body.
                        checkExp = EvaluatePairRules(args, env, globals);
                        if (checkExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            if (exp != SymbolRegistry.CallXOperator) {
                                toReturn = CombinePairResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (checkExp.getHead()))), globals);
                            } 
                            else {
                                return checkExp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, globals));
                            } 
                        } 
                        break;
                    }
                case 0:
                    {
                        // Looks for an ArrayMarker element that has at least one element after it.
                        // Matches bind S1, Dimensions, TypeKey, Args and Body.
                        checkExp = EvaluateRuleList(args, env, globals);
                        if (checkExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            if (exp != SymbolRegistry.CallXOperator) {
                                toReturn = CombineRuleResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) (checkExp.getHead()))), globals);
                            } 
                            else {
                                return checkExp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
                            } 
                        } 
                        break;
                    }
            } 
            // No position matched, or mode 3 got a number of arguments other than one.
            if (checkExp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == SymbolRegistry.CallXOperator) {
                    // In the every-rewrite mode, no match simply means no results.
                    toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
                else {
                    // A symbol given as exp is returned unchanged as the result.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        toReturn = exp;
                    } 
                    else {
                        // Neither CallXOperator nor a symbol: the unmatched input is reported with
                        // this exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } 
                } 
            } 
            return toReturn;
        }
        
        /// <summary>
        /// A copy keeps closureid and takes the given env, so it runs the same rewrite against that
        /// env's bindings. globals is passed as null, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Starts the mode 4 scan from an empty frame. exp is passed as both the list and the
        /// segment start, so R1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.EvaluateClauseLoop(exp, exp, cframe, env, globals);

        }
        
        /// <summary>
        /// Tries each position of exp in turn. R1 is bound to the segment from iseg up to the
        /// current position, and a StarMarker element is matched there. On the first position with
        /// results, those results are returned interleaved with a promise for the remaining
        /// positions. Positions that do not match only extend the prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame without R1 is kept so that a resumed scan can bind a new segment object.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expev;
            // A single mutable segment is used for the whole loop, and setEnd moves its end
            // forward at each position that fails.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((expev = EvaluateClauseSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The promise (label 16) resumes at exp.cdr from oldcframe and builds a new
                    // SegmentAtom. The R1 already held by the frames produced here is therefore
                    // not moved by the resumed scan's setEnd calls.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expev)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, exp, iseg, oldcframe, env, globals));
                } 
                exp = exp.cdr;
                // The element just tried joins the prefix. Example: for args (a b c) matching only
                // at c, R1 is () when trying a, (a) when trying b, and (a b) when trying c.
                segment.setEnd(exp);
            } 
            // exp is nil here, so this gives the empty stream. An empty args list, or one with no
            // StarMarker element, ends with no results.
            return EvaluateClauseSequence(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Matches the current element, then adds R3 for the elements after it through
                // label 15. Each frame from the element match is extended separately.
                return this.EvaluateClauseHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals));
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is passed as both the start and the segment start. Only the start is used for
            // the binding.
            return this.BindClauseTailFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // R3 spans from exp to the end of the list. Assigning cframe and returning it makes
            // the extended frame the single result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means the element does not have the StarMarker shape.
            // Otherwise the checked value is treated as a compound whose cdr, the items after its
            // first, becomes R2.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StarMarker)) != null) {
                return this.EvaluateClauseBody((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindClauseBodyFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // R2 spans the nested element's whole argument list, from exp to its end.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClauseCombiner(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Splices the three segments into one list and applies the StarMarker value to it.
            // Example: args (a (StarMarker b c) d) give R1 (a), R2 (b c) and R3 (d), so the result
            // is StarMarker applied to (a b c d).
            return env.lookupVariable(SymbolRegistry.StarMarker).apply(env.lookupVariable(SymbolRegistry.R1).crossAppend(env.lookupVariable(SymbolRegistry.R2).crossAppend(env.lookupVariable(SymbolRegistry.R3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Starts the mode 2 scan from an empty frame with an empty R1 prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRules(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.EvaluateSequenceLoop(exp, exp, cframe, env, globals);

        }
        
        /// <summary>
        /// Same position-by-position scan as EvaluateClauseLoop, but it matches PlusMarker elements
        /// and resumes through label 13. Only frames that survive the label 11 filter count as a
        /// match at a position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expev;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A position where the PlusMarker element matches but every frame is filtered out
                // yields the empty stream, so the scan moves on as if the element had not matched.
                if ((expev = this.EvaluateSequenceItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expev)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, exp, iseg, oldcframe, env, globals));
                } 
                exp = exp.cdr;
                segment.setEnd(exp);
            } 
            // exp is nil here, so this returns the empty stream.
            return this.EvaluateSequenceItems(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The order matters. R3 is bound first (label 12), because TestSequenceEmpty
                // reads R3. The side-effect filter (label 11) then runs on the frame that
                // already has R1, R2 and R3.
                return EvaluateSequenceItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp.cdr, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, env, globals));
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds R3, the remainder after the PlusMarker element. This runs through label 12,
            // before the filter at label 11 reads R3.
            return this.BindSequenceFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // R3 spans from exp to the end of the list, and the extended frame is the one result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Asks PossibleSideEffectsIn about two values: Bag over R3's elements, then Bag over R2's
        /// elements, in that order. Only the head of its answer is read, and the answer is
        /// inverted. FALSE gives TRUE; anything else gives FALSE. So a frame passes the label 11
        /// filter only when PossibleSideEffectsIn returns FALSE for it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSequenceEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn;
            if (env.lookupVariable(SymbolRegistry.PossibleSideEffectsIn).apply(env.lookupVariable(SymbolRegistry.Bag).apply(env.lookupVariable(SymbolRegistry.R3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Bag).apply(env.lookupVariable(SymbolRegistry.R2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                toReturn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } 
            else {
                toReturn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } 
            return toReturn;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Plain pass-through, so the mode 2 element match lives in EvaluateSequenceFunctor.
            return this.EvaluateSequenceFunctor(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means the element does not have the PlusMarker shape.
            // Otherwise its cdr becomes R2.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PlusMarker)) != null) {
                return this.EvaluateSequenceArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSequenceArgs(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // R2 holds the PlusMarker element's arguments, from exp to the end of that list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineSequenceResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds a new mode 3 closure over env, which already holds this match's R1, R2 and
            // R3. MapSegment is applied to that closure and to R2, with R2 passed whole as a
            // single argument rather than spliced. The result is spliced into a PlusMarker
            // application. Example: with R1 (a) and R3 (d), a call of the closure with b gives
            // StarMarker applied to (a b d).
            return env.lookupVariable(SymbolRegistry.PlusMarker).apply(env.lookupVariable(SymbolRegistry.MapSegment).apply(new RuleClosure(3, env, globals).crossCons(env.lookupVariable(SymbolRegistry.R2).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument is accepted; an empty list or two or more arguments give the
            // empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // X is bound to the element itself, not to a segment, so ConcatSingleRule places
                // it as one item.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, exp.car));
                return cframe ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConcatSingleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds R1, then X as one item, then R3, and applies StarMarker. R1 and R3 resolve
            // from the environment captured by the mode 2 builder, and X resolves from the
            // adjoined frame.
            return env.lookupVariable(SymbolRegistry.StarMarker).apply(env.lookupVariable(SymbolRegistry.R1).crossAppend(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.R3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Starts the outer mode 1 scan over the call arguments with an empty S1 prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairRules(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.EvaluatePairLoop(exp, exp, cframe, env, globals);

        }
        
        /// <summary>
        /// Outer level of the three nested scans. It binds S1 to the arguments before the position
        /// being tried and resumes through label 8. Each level uses its own mutable segment, and a
        /// resume builds a new one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expev;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((expev = this.EvaluatePairItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expev)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, exp, iseg, oldcframe, env, globals));
                } 
                exp = exp.cdr;
                segment.setEnd(exp);
            } 
            return this.EvaluatePairItems(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Matches the element as an ArgsMarker item, then adds Body for the call arguments
                // after it through label 7.
                return this.EvaluatePairItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindPairHeadFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body spans the rest of the outer argument list. Both mode 1 and mode 0 bind Body
            // this way.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means no ArgsMarker shape. Otherwise its arguments are scanned
            // next.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarker)) != null) {
                return this.EvaluatePairArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluatePairSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Middle level of the scan. It binds A1 to the ArgsMarker arguments before the position
        /// being tried and resumes through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expev;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((expev = this.EvaluatePairTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expev)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, iseg, oldcframe, env, globals));
                } 
                exp = exp.cdr;
                segment.setEnd(exp);
            } 
            return this.EvaluatePairTail(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Matches a VariableMarker item at this position, then adds A2 for the ArgsMarker
                // arguments after it through label 5.
                return this.EvaluatePairTailItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindPairTailFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A2 spans the rest of the ArgsMarker argument list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means no VariableMarker shape. Otherwise its arguments are
            // scanned by the inner level.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableMarker)) != null) {
                return this.EvaluatePairTailArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluatePairTailSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inner level of the scan. It binds V1 to the VariableMarker arguments before the position
        /// being tried and resumes through label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expev;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.V1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((expev = this.EvaluatePairMatches(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expev)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, oldcframe, env, globals));
                } 
                exp = exp.cdr;
                segment.setEnd(exp);
            } 
            return this.EvaluatePairMatches(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Matches an ArrayMarker item at this position, then adds V2 for the
                // VariableMarker arguments after it through label 3.
                return this.EvaluatePairMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindPairMatchFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairMatchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // V2 spans the rest of the VariableMarker argument list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.V2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means no ArrayMarker shape, so the inner scan tries the next
            // element.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null) {
                return this.ExtractPairBindings((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Requires exactly two ArrayMarker arguments. The first must pass AMHelper.isType against
        /// DotnetDimensionsWithMagnitudes and is bound to Dimensions; the second is bound to
        /// TypeKey without a test. Any other length, or a failed type test, gives the empty stream,
        /// and the scan moves on. The returned frame serves as a single-result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.DotnetDimensionsWithMagnitudes, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Dimensions, exp.car));
                } 
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
                exp = exp.cdr ;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeKey, exp.car));
                exp = exp.cdr ;
                return cframe ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombinePairResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rebuilds the call with only the array's dimensions changed, passing them through
            // RemoveMagnitudesFromDimensions. Example: for arguments s, (ArgsMarker a
            // (VariableMarker v (ArrayMarker dims T) w) b), t the result is MethodMarker over s,
            // ArgsMarker(a, VariableMarker(v, ArrayMarker(RemoveMagnitudesFromDimensions(dims),
            // T), w), b), t.
            return env.lookupVariable(SymbolRegistry.MethodMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.ArgsMarker).apply(env.lookupVariable(SymbolRegistry.A1).crossAppend(env.lookupVariable(SymbolRegistry.VariableMarker).apply(env.lookupVariable(SymbolRegistry.V1).crossAppend(env.lookupVariable(SymbolRegistry.ArrayMarker).apply(env.lookupVariable(SymbolRegistry.RemoveMagnitudesFromDimensions).apply(env.lookupVariable(SymbolRegistry.Dimensions).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.V2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.A2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Starts the mode 0 scan over the call arguments with an empty S1 prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.EvaluateRuleLoop(exp, exp, cframe, env, globals);

        }
        
        /// <summary>
        /// Same scan as the others, binding S1 and resuming through label 1. It matches an
        /// ArrayMarker element directly among the call arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expev;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((expev = this.EvaluateRuleItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expev)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, oldcframe, env, globals));
                } 
                exp = exp.cdr;
                segment.setEnd(exp);
            } 
            return this.EvaluateRuleItems(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Matches the ArrayMarker element, then binds Args and Body from the elements
                // after it through label 0.
                return this.EvaluateRuleItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 

        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An ArrayMarker element in last position has nothing to bind as Args, so this
            // position yields no match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Args holds the single element right after the array, not a segment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, exp.car));
                exp = exp.cdr;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            // Body gets the rest of the list after the Args element, which may be empty.
            return this.BindRestRules(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestRules(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means no ArrayMarker shape at this position.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null) {
                return this.ExtractRuleBindings((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 

        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractRuleBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-argument rule as ExtractPairBindings. A length other than 2, or a first
            // argument that fails the DotnetDimensionsWithMagnitudes test, gives no match.
            if (exp.Length() == 2) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.DotnetDimensionsWithMagnitudes, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Dimensions, exp.car));
                } 
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
                exp = exp.cdr ;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeKey, exp.car));
                exp = exp.cdr ;
                return cframe ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 

        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineRuleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rebuilds the call with the ArrayMarker element's dimensions passed through
            // RemoveMagnitudesFromDimensions, keeping Args as one item after it. Example:
            // arguments s, (ArrayMarker dims T), x, y give S1 (s), Args x and Body (y). The result
            // is MethodMarker over s, ArrayMarker(RemoveMagnitudesFromDimensions(dims), T), x, y.
            return env.lookupVariable(SymbolRegistry.MethodMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.ArrayMarker).apply(env.lookupVariable(SymbolRegistry.RemoveMagnitudesFromDimensions).apply(env.lookupVariable(SymbolRegistry.Dimensions).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
        }
    }
}
