/*
 * Resumes suspended steps of a stream-based matcher and evaluator. call receives a numeric label,
 * the array of values captured when the step was suspended, and the value just produced, then
 * forwards them to the matching method of the partial ClosureEvaluator class. Each label fixes the
 * layout of its state array, so whoever builds a GenericPromise or GenericInternalFunction with a
 * label must store the entries in the order that label's case reads them. Most cases pass one
 * Frame, taken from arg, into the next matching or binding method, while list-walking cases ignore
 * arg and resume at the cdr of state[0]. Several cases keep or drop a frame depending on whether
 * arg is FALSE, and a few chain two or three result streams with interleave, with the later
 * alternatives reached through a promise that carries a label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    public partial class ClosureEvaluator : ClosureAtom
    {
        
        /// <summary>
        /// Dispatches on label, and a label that matches no case falls through with a null result.
        /// Every cast on a state entry or on arg is checked at run time, so a state array stored in
        /// the wrong order, or an arg of the wrong kind, throws InvalidCastException instead of
        /// being misread.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Stays null only when no case matches, because every case either assigns it or
            // returns early.
            Flowable result = null;
            switch (label)
            {
                // Five-entry layout: state[0] is the list being walked, state[1] is a second list,
                // then the frame, environment and globals. arg is not read. Only the cdr of
                // state[0] is passed on, so the walk resumes after the element just handled. For
                // example, if state[0] holds (a b c), EvaluateSequence continues with (b c).
                case 90:
                {
                    result = EvaluateSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, then environment and globals. The frame is not
                // stored; it arrives as arg, the element delivered by the previous stream.
                case 89:
                {
                    // The cast goes through object so the compiler accepts a conversion from Sexp
                    // to Frame. The check happens only at run time.
                    result = BindSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Filter step: arg is the outcome of a test, and state[0] is the stream to let
                // through when the test passes.
                case 88:
                {
                    // Casting to object makes this a reference comparison against the single
                    // Globals.FALSE object. Any other value, including an empty list or zero,
                    // counts as success.
                    if (((object)(arg)) != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        // Returning the empty stream removes this candidate from the merged
                        // results.
                        return KStream.theEmptyStream;
                    }
                }
                break;
                // Four-entry layout: two lists, then environment and globals, with the frame taken
                // from arg.
                case 87:
                {
                    result = EvaluateSequenceFrames(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Same body and layout as label 87, so either label can be used when suspending
                // this step.
                case 86:
                {
                    result = EvaluateSequenceFrames(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 85:
                {
                    result = BindSegmentFrame(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Same filter as label 88: FALSE drops the candidate, and any other value passes
                // state[0] through.
                case 84:
                {
                    if (((object)(arg)) != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                break;
                // Four-entry layout with the frame from arg. The two lists stay in the same
                // positions as for label 82.
                case 83:
                {
                    result = MatchSequencePair(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Four-entry layout, with the frame from arg.
                case 82:
                {
                    result = MatchSequenceRest(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 81:
                {
                    result = BindSequenceSegment(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Filter step with the same rule as labels 88 and 84.
                case 80:
                {
                    if (((object)(arg)) != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                break;
                // Two-entry layout: environment, then globals. Here arg is the expression or value
                // being worked on, used as a Sexp rather than as a frame.
                case 79:
                {
                    result = ReduceSequenceCondition(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 78:
                {
                    result = EvaluateSequenceCondition(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout: environment and globals, with arg used as the Sexp to reduce.
                case 77:
                {
                    result = ReduceSequenceGuard(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 76:
                {
                    result = EvaluateSequenceGuard(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 75:
                {
                    result = ReduceSequenceTest(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 74:
                {
                    result = EvaluateSequenceTest(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Four-entry layout with the frame from arg. It has the same body as label 72, so
                // both labels reach EvaluateSequence2.
                case 73:
                {
                    result = EvaluateSequence2(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Duplicate of label 73: two lists, environment and globals in state, with the
                // frame in arg.
                case 72:
                {
                    result = EvaluateSequence2(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Four-entry layout: two lists, environment and globals, with the frame from arg.
                case 71:
                {
                    result = EvaluateEach(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Four-entry layout with the frame from arg, continuing a loop over arguments.
                case 70:
                {
                    result = EvaluateArgumentLoop(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 69:
                {
                    result = BindTermSegment(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Five-entry list walk: arg is ignored, and MatchTermRest receives the cdr of
                // state[0] along with the stored frame.
                case 68:
                {
                    result = MatchTermRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Four-entry layout, with the frame from arg.
                case 67:
                {
                    result = MatchTermPair(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Four-entry layout, with the frame from arg.
                case 66:
                {
                    result = MatchTermSequence(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Five-entry list walk: arg is ignored, and the walk resumes at the cdr of
                // state[0].
                case 65:
                {
                    result = MatchArgumentRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Four-entry layout, with the frame from arg.
                case 64:
                {
                    result = MatchArgumentPair(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0] with the stored frame.
                case 63:
                {
                    result = MatchArgumentList(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Five-entry list walk: the stored frame is used and arg is ignored.
                case 62:
                {
                    result = MatchSegmentRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Runs a sub-evaluation in an environment extended by the incoming frame, then
                // keeps or drops that same frame according to the results. Any bindings the
                // sub-evaluation produced are not returned. Only the frame from arg, or nothing,
                // comes out of this case.
                case 61:
                {
                    Flowable stream;
                    stream = null;
                    // adjoin combines the captured environment with the frame from arg, so
                    // BuildCompoundPattern sees that frame's bindings.
                    stream = BuildCompoundPattern(((Environment)(state[0])).adjoin(((Frame)((object)(arg)))), 
                            ((Globals)(state[1])));
                    // No results means the frame does not survive, so the empty stream is the
                    // answer.
                    if (((object)(stream)) == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        // When isSingletonStream reports true, the flatmap is skipped. The frame
                        // from arg is returned directly as the result stream unless the stream
                        // object itself is FALSE.
                        if (stream.isSingletonStream())
                        {
                            if (((object)(stream)) != Globals.FALSE)
                            {
                                return arg;
                            }
                            else
                            {
                                // The FALSE case drops the frame, as label 60 would for a single
                                // FALSE element.
                                result = KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            Flowable source = stream;
                            ClosureEvaluator closure = this;
                            int nextLabel = 60;
                            // Only the incoming frame is captured, because label 60 needs nothing
                            // else to decide what to return.
                            object[] captured = new object[1];
                            captured[0] = arg;
                            // Label 60 is applied to each element. It keeps the captured frame
                            // when the element is not FALSE, and drops it otherwise.
                            return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, nextLabel, captured));
                        }
                    }
                }
                break;
                case 60:
                {
                    // The filter paired with label 61. The captured frame is kept only for
                    // non-FALSE elements.
                    if (((object)(arg)) != Globals.FALSE)
                    {
                        // state[0] is the frame captured by label 61. It is returned as the stream
                        // for this element, so the frame itself stands in as that element's
                        // result.
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                break;
                // Five-entry list walk: InterleaveRewriteSegments continues with the cdr of
                // state[0] and the stored frame.
                case 59:
                {
                    result = InterleaveRewriteSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: an expression, environment and globals, with the frame from
                // arg.
                case 58:
                {
                    result = BindRewriteValue(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Three-entry layout: the expression to bind, then environment and globals, with
                // the frame from arg.
                case 57:
                {
                    result = AddSymbolBinding(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Four-entry layout: two lists, environment and globals, with the frame from arg.
                case 56:
                {
                    result = MatchCharList(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Three-entry layout: an expression, environment and globals, with the frame from
                // arg.
                case 55:
                {
                    result = AddExpressionBinding(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Four-entry layout: expression, frame, environment and globals, with arg unused.
                // MatchLiteralTwo is computed now, and MatchLiteralOne is reached later through
                // label 53. The second matcher therefore runs before the first.
                case 54:
                {
                    Flowable stream;
                    stream = MatchLiteralTwo(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                    ClosureEvaluator closure = this;
                    int nextLabel = 53;
                    // The captured array repeats the incoming entries in the same positions,
                    // because label 53 reads the identical layout of expression, frame,
                    // environment and globals.
                    object[] captured = new object[4];
                    captured[0] = ((Sexp)(state[0]));
                    captured[1] = ((Frame)(state[1]));
                    captured[2] = ((Environment)(state[2]));
                    captured[3] = ((Globals)(state[3]));
                    // The promise carries this object, label 53 and the captured entries. That is
                    // how control re-enters call to produce the other half of the interleaved
                    // stream.
                    result = stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, nextLabel, captured));
                }
                break;
                // Deferred half of label 54. It reads the same four entries and ignores arg.
                case 53:
                {
                    result = MatchLiteralOne(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Five-entry list walk: MatchSegmentList resumes at the cdr of state[0] with the
                // stored frame.
                case 52:
                {
                    result = MatchSegmentList(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 51:
                {
                    result = MatchTermList(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 50:
                {
                    result = ReduceListTest(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 49:
                {
                    result = ReduceListCondition(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0].
                case 48:
                {
                    result = MatchListRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 47:
                {
                    result = BindListElement(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 46:
                {
                    result = EvaluateNegation(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 45:
                {
                    result = ReduceNegation(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 44:
                {
                    result = EvaluateNotClause(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 43:
                {
                    result = ReduceConstantCheck(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 42:
                {
                    result = ApplyNegatedTest(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 41:
                {
                    result = ReduceConstantTest2(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Four-entry layout: expression, frame, environment and globals. arg is not read.
                case 40:
                {
                    result = EvaluateForward(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0] with the stored frame.
                case 39:
                {
                    result = EvaluateSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 38:
                {
                    result = BindCompoundSegment(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), 
                            ((Globals)(state[2])));
                }
                break;
                // Reads only globals from the state. The environment comes from the env member,
                // and the frame is the head of arg, so arg must be a list whose first element is a
                // Frame.
                case 37:
                {
                    // The combined environment is first written to the static addjoinresult field
                    // of InternalFunction, so that field holds the environment most recently built
                    // here and is shared by all instances.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)((object)(arg.getHead()))));
                    result = ExpandAppendRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, 
                            ((Globals)(state[0])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0].
                case 36:
                {
                    result = EvaluateSegmentLoopWithEnd(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 35:
                {
                    result = BindListSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 34:
                {
                    result = ReduceSymbolicTest(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 33:
                {
                    result = ReduceConstantTest(((Sexp)(arg)), ((Environment)(state[0])), ((Globals)(state[1])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0] with the stored frame.
                case 32:
                {
                    result = MatchSegmentElements(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 31:
                {
                    result = MatchCompoundSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Filter step: a FALSE arg drops the candidate, and any other value passes the
                // stream in state[0] through.
                case 30:
                {
                    if (((object)(arg)) != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 29:
                {
                    result = MatchLiteralPrefix(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Same chaining as label 54: MatchKeywordLiteral is computed now, and
                // MatchSymbolLiteral follows through label 27 with the same four entries.
                case 28:
                {
                    Flowable stream;
                    stream = MatchKeywordLiteral(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                    ClosureEvaluator closure = this;
                    int nextLabel = 27;
                    object[] captured = new object[4];
                    captured[0] = ((Sexp)(state[0]));
                    captured[1] = ((Frame)(state[1]));
                    captured[2] = ((Environment)(state[2]));
                    captured[3] = ((Globals)(state[3]));
                    // The promise carries label 27 and the copied entries, so the second source is
                    // produced by re-entering call.
                    result = stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, nextLabel, captured));
                }
                break;
                // Deferred half of label 28. It reads expression, frame, environment and globals,
                // and ignores arg.
                case 27:
                {
                    result = MatchSymbolLiteral(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Same shape as label 61, but it runs EvaluateNegated against the extended
                // environment and uses label 25 to decide per element. Only the incoming frame, or
                // nothing, comes out.
                case 26:
                {
                    Flowable stream;
                    stream = null;
                    // The frame from arg is combined with the captured environment through adjoin
                    // before EvaluateNegated runs.
                    stream = EvaluateNegated(((Environment)(state[0])).adjoin(((Frame)((object)(arg)))), 
                            ((Globals)(state[1])));
                    if (((object)(stream)) == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        // When isSingletonStream reports true, the frame from arg is returned
                        // directly unless the stream object is FALSE, and no flatmap is built.
                        if (stream.isSingletonStream())
                        {
                            if (((object)(stream)) != Globals.FALSE)
                            {
                                return arg;
                            }
                            else
                            {
                                result = KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            Flowable source = stream;
                            ClosureEvaluator closure = this;
                            int nextLabel = 25;
                            object[] captured = new object[1];
                            captured[0] = arg;
                            // Each element is handed to label 25, which passes the captured frame
                            // on or yields the empty stream.
                            return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, nextLabel, captured));
                        }
                    }
                }
                break;
                case 25:
                {
                    // Per-element filter for label 26: state[0] is the frame captured there,
                    // returned for any element other than FALSE.
                    if (((object)(arg)) != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 24:
                {
                    result = EvaluateConditional(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 23:
                {
                    result = ConditionalConstant(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Four-entry layout: two lists, environment and globals, with the frame from arg.
                case 22:
                {
                    result = MatchSegmentSequence(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Four-entry layout, with the frame from arg.
                case 21:
                {
                    result = MatchArgumentSequence(((Compound)(state[0])), ((Compound)(state[1])), 
                            ((Frame)((object)(arg))), ((Environment)(state[2])), 
                            ((Globals)(state[3])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 20:
                {
                    result = EvaluateGuard(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 19:
                {
                    result = GuardConstant(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Five-entry list walk: InterleaveSegments resumes at the cdr of state[0] with the
                // stored frame.
                case 18:
                {
                    result = InterleaveSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Five-entry list walk: InterleaveExpansion resumes at the cdr of state[0].
                case 17:
                {
                    result = InterleaveExpansion(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Four-entry layout: expression, frame, environment and globals. arg is not read.
                case 16:
                {
                    result = MatchAlternateFallback(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Starts a three-way chain. MatchAlternateFirst runs now, label 14 runs
                // MatchAlternateSecond, and label 13 runs MatchAlternateThird. All three receive
                // the same four captured values, so each alternative is tried against the same
                // expression and frame.
                case 15:
                {
                    Flowable stream;
                    stream = MatchAlternateFirst(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                    ClosureEvaluator closure = this;
                    int nextLabel = 14;
                    object[] captured = new object[4];
                    captured[0] = ((Sexp)(state[0]));
                    captured[1] = ((Frame)(state[1]));
                    captured[2] = ((Environment)(state[2]));
                    captured[3] = ((Globals)(state[3]));
                    // The rest of the chain, labels 14 then 13, is reached through the promise and
                    // merged with this stream by interleave.
                    result = stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, nextLabel, captured));
                }
                break;
                // Middle link of the chain started by label 15. It copies the same four entries
                // forward so label 13 can read them in the same positions.
                case 14:
                {
                    Flowable stream;
                    stream = MatchAlternateSecond(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                    ClosureEvaluator closure = this;
                    int nextLabel = 13;
                    object[] captured = new object[4];
                    captured[0] = ((Sexp)(state[0]));
                    captured[1] = ((Frame)(state[1]));
                    captured[2] = ((Environment)(state[2]));
                    captured[3] = ((Globals)(state[3]));
                    result = stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, nextLabel, captured));
                }
                break;
                // Last link of the chain: it reads the four entries passed along from label 14 and
                // ignores arg.
                case 13:
                {
                    result = MatchAlternateThird(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Four-entry layout: expression, frame, environment and globals. arg is not read.
                case 12:
                {
                    result = MatchAlternatives(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0] with the stored frame.
                case 11:
                {
                    result = ExpandSegmentRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 10:
                {
                    result = BindExpandedSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Two-entry layout, with arg passed on as a Sexp.
                case 9:
                {
                    result = EvaluateCondition(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Two-entry layout, with arg passed on as the Sexp to reduce.
                case 8:
                {
                    result = ReduceCondition(((Sexp)(arg)), ((Environment)(state[0])), 
                            ((Globals)(state[1])));
                }
                break;
                // Five-entry list walk: EvaluateTail resumes at the cdr of state[0].
                case 7:
                {
                    result = EvaluateTail(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 6:
                {
                    result = BindTailSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Three-entry layout, with the frame from arg.
                case 5:
                {
                    result = EvaluateTail2(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Three-entry layout, with the frame from arg.
                case 4:
                {
                    result = ExpandSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Four-entry layout: expression, frame, environment and globals. arg is not read.
                case 3:
                {
                    result = MatchAlternateKeyword(((Sexp)(state[0])), ((Frame)(state[1])), 
                            ((Environment)(state[2])), ((Globals)(state[3])));
                }
                break;
                // Five-entry list walk, resuming at the cdr of state[0] with the stored frame.
                case 2:
                {
                    result = EvaluateSegmentList(((Compound)(state[0])).cdr, ((Compound)(state[1])), 
                            ((Frame)(state[2])), ((Environment)(state[3])), 
                            ((Globals)(state[4])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 1:
                {
                    result = BindRestSegment(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                // Three-entry layout: a list, environment and globals, with the frame from arg.
                case 0:
                {
                    result = EvaluateKeywordBody(((Compound)(state[0])), ((Frame)((object)(arg))), 
                            ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
            }
            // Cases that return early bypass this line, so result only carries values assigned
            // inside the switch.
            return result;
        }
    }
}
