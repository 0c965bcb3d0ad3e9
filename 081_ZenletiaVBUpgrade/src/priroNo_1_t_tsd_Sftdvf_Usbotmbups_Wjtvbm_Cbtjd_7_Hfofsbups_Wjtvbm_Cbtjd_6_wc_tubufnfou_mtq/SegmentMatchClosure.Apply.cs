/*
 * Runs segment-matching closures that work over streams of binding frames. apply picks one of four
 * entry routines by closureid, each returning a stream of frames. If the call expression is the
 * CallX operator symbol, the whole stream is flat-mapped through a GenericInternalFunction
 * continuation. Otherwise only the first frame is adjoined to the closure environment and the body
 * runs once. Each continuation re-enters call with a numeric label and its captured state array,
 * and call casts the state slots back to their types before dispatching to the matching step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    public partial class SegmentMatchClosure : ClosureAtom {
        /// <summary>
        /// Selects which entry routine apply runs: 3, 2, 1 and 0 each have a branch. Any other
        /// value leaves the first-step stream null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// class are kept.
        /// </summary>
        public SegmentMatchClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Continuation entry point. The label names the step to resume, state holds the values
        /// captured when the GenericInternalFunction was built, and arg is what the stream hands
        /// over. The slot order in state must match the order used where that label's continuation
        /// is created, since each slot is cast by position.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            // Labels are paired with their steps only through this switch. An unlisted label
            // leaves res null, and null is returned.
            switch (label) {
                case 34:
                    // Labels 34, 28, 19 and 6 are the per-frame continuations from apply. arg's
                    // head is a Frame, which extends the closure environment. The result goes into
                    // the shared static InternalFunction.addjoinresult before it is passed on, so
                    // that field always holds the most recent adjoin.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = BuildPipeline(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 33:
                    // For these labels state[0] is a Compound whose cdr is passed, so the step
                    // continues with the rest of that list rather than its first element.
                    res = ExpandSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 32:
                    // Here arg itself is the Frame produced by the previous stream step, not a
                    // stream whose head is a frame.
                    res = BindTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 31:
                    res = EvaluateRestSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 30:
                    res = ExpandRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 29:
                    res = BindItem(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 28:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = ExecuteMatcher(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 27:
                    res = EvaluateSingle(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 26:
                    res = EvaluateRemaining(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 25:
                    res = EvaluateFold(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 24:
                    res = MatchSegmentAndInterleave(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 23:
                    res = MatchSegmentForward(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 22:
                    res = MatchLeadingSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 21:
                    res = MatchSegmentSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 20:
                    res = MatchArgumentSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 19:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = Evaluate(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 18:
                    res = MatchHeadElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 17:
                    // Both negations combine into one test: arg is a Compound and is not the
                    // system indicator. Only then is it matched as a sequence.
                    if (!(!(arg is Compound) 
                                || (arg == SymbolTable.KABLOK_SYSTEM_INDICATOR))) {
                        res = MatchSequenceFrom(((Compound)(arg)), ((Frame)(state[0])), ((Environment)(state[1])), ((Globals)(state[2])));
                    }
                    else {
                        // Any non-Compound arg, or the system indicator, ends this branch with no
                        // results: an empty stream, not null.
                        return KStream.theEmptyStream;
                    }
                    break;
                case 16:
                    res = MatchPairwiseList(((Compound)(state[0])), ((Compound)(state[1])), ((Compound)(state[2])), ((Frame)(state[3])), ((Environment)(state[4])), ((Globals)(state[5])));
                    break;
                case 15:
                    res = MatchSequenceSegment(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 14:
                    res = MatchRepetitionSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 13:
                    res = StartSegmentMatch(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 12:
                    res = MatchFirstSegment(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 11:
                    res = MatchSegmentItems(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 10:
                    res = StartRestSegmentMatch(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 9:
                    res = StartNamedSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 8:
                    res = InterleaveForms(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 7:
                    res = InterleaveArguments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = BuildMatcherStream(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 5:
                    res = EvaluateFirstItem(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    res = InterleaveOperands(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 3:
                    res = MatchRepeatedTail(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 2:
                    res = MatchOrderedSegmentTail(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 1:
                    res = MatchInterleavedSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    res = MatchSegmentGreedy(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
            }
            // Each listed label assigns res exactly once; label 17's failure path has already
            // returned.
            return res;
        }

        /// <summary>
        /// Runs the closure against args. exp decides the result mode: with the CallX operator
        /// symbol every frame of the first-step stream is explored, otherwise only the head frame
        /// is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            bool condition = false;
            Flowable objectres0 = null;
            // Ids 3, 2 and 1 share one pattern and differ only in their first step, their body and
            // their continuation label. Id 0 is handled separately below.
            if ((((this.closureid == 3) || (this.closureid == 2)) 
                        || (this.closureid == 1))) {
                switch (this.closureid) {
                    case 3:
                        objectres0 = ExpandAll(args, this.env, globals);
                        break;
                    case 2:
                        objectres0 = EvaluateFirst(args, this.env, globals);
                        break;
                    case 1:
                        objectres0 = MatchRootPattern(args, this.env, globals);
                        break;
                }
                // An empty first step skips this whole branch and is resolved by the check after
                // both branches.
                condition = (objectres0 == KStream.theEmptyStream);
                if ((condition == false)) {
                    // A non-CallX expression takes the first frame only. For example, if
                    // EvaluateFirst yields frames f1 and f2, id 2 runs ExecuteMatcher on
                    // env.adjoin(f1) and never looks at f2.
                    condition = (exp == SymbolRegistry.CallXOperatorSymbol);
                    if ((condition == false)) {
                        switch (this.closureid) {
                            case 3:
                                // The frame extends this closure's own environment rather than the
                                // caller's, so bindings found by the first step are visible to the
                                // body.
                                res = BuildPipeline(this.env.adjoin(((Frame)(objectres0.getHead()))), globals);
                                break;
                            case 2:
                                res = ExecuteMatcher(this.env.adjoin(((Frame)(objectres0.getHead()))), globals);
                                break;
                            case 1:
                                res = Evaluate(this.env.adjoin(((Frame)(objectres0.getHead()))), globals);
                                break;
                        }
                    }
                    else {
                        switch (this.closureid) {
                            case 3:
                                // The stored label must be the one whose case in call runs the
                                // same body: 34 runs BuildPipeline, 28 runs ExecuteMatcher and 19
                                // runs Evaluate. Only globals is captured, because call rebuilds
                                // the environment from each frame.
                                res = objectres0.flatmap(new GenericInternalFunction(this, 34, new object[] {
                                                    globals}));
                                break;
                            case 2:
                                res = objectres0.flatmap(new GenericInternalFunction(this, 28, new object[] {
                                                    globals}));
                                break;
                            case 1:
                                res = objectres0.flatmap(new GenericInternalFunction(this, 19, new object[] {
                                                    globals}));
                                break;
                        }
                    }
                }
            }
            else {
                // Id 0 follows the same pattern with ConjoinStreams as the first step,
                // BuildMatcherStream as the body and label 6 as the continuation.
                if ((this.closureid == 0)) {
                    objectres0 = ConjoinStreams(args, this.env, globals);
                    condition = (objectres0 == KStream.theEmptyStream);
                    if ((condition == false)) {
                        condition = (exp == SymbolRegistry.CallXOperatorSymbol);
                        if ((condition == false)) {
                            res = BuildMatcherStream(this.env.adjoin(((Frame)(objectres0.getHead()))), globals);
                        }
                        else {
                            res = objectres0.flatmap(new GenericInternalFunction(this, 6, new object[] {
                                                globals}));
                        }
                    }
                }
            }
            // This runs after either branch; objectres0 is the empty stream only when a first step
            // found nothing.
            condition = (objectres0 == KStream.theEmptyStream);
            if (condition) {
                // No match under CallX gives an empty stream, so a surrounding flatmap sees zero
                // results.
                condition = (exp == SymbolRegistry.CallXOperatorSymbol);
                if (condition) {
                    res = KStream.theEmptyStream;
                }
                else {
                    // Outside CallX, a symbol expression is returned unchanged as the result. Any
                    // other expression cannot be handled and raises OutOfTheLanguageException
                    // carrying exp.
                    condition = (exp is SymbolAtom);
                    if (condition) {
                        res = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            // res is null only when closureid is outside 0 to 3, since every other path assigns
            // res or throws.
            return res;
        }

        /// <summary>
        /// Copies keep the id but bind to the supplied environment, so the same entry routine runs
        /// under new bindings. Globals is passed as null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentMatchClosure(this.closureid, env, null);
        }
    }
}
