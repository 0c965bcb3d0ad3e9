/*
 * Implements a rule closure whose behaviour is chosen by an integer id and whose resumable steps
 * are chosen by an integer label. apply runs the binder picked by closureid over the argument
 * list. When that gives a non-empty stream of frames, apply layers the first frame on the captured
 * env and runs the matching body method. For ids 0 and 1 under the CallX operator symbol, apply
 * instead flatmaps every frame through labels 25 and 48 back into call. call unpacks a positional
 * state array, casts each slot and forwards it, with the frame arriving as arg where needed, to
 * the next step. getcopy rebuilds the closure with the same id over another environment.
 */
namespace Zenletia.VBUpgrade.Evaluation4 {
    public partial class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Resumes a suspended step: label picks the method, state holds values captured when the
        /// step was set up, and arg is the element the stream delivers. Three-slot cases read
        /// {compound, environment, globals} and cast arg to the current frame. Five-slot cases read
        /// {compound, compound, frame, environment, globals}, ignore arg and advance the first
        /// compound to its cdr. Labels 11 and 7 read {sexp, frame, environment, globals}, and
        /// labels 48 and 25 read {globals}. The casts are unchecked, so another layout throws
        /// InvalidCastException or IndexOutOfRangeException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // Every case returns directly, so nothing falls through; a label outside 0 to 48
            // leaves the switch and gets the null at the end.
            switch (label) {
                case 48:
                {
                    // Label 48 is the per-frame continuation apply creates for id 1 under CallX:
                    // the head of arg is cast to the binding frame and layered on this instance's
                    // env. The result passes through the static InternalFunction.addjoinresult
                    // field, which each such call overwrites and the next line reads straight
                    // back.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg).getHead())
                    ;
                    // Unlike apply's non-CallX path, which uses only the first frame, this runs
                    // SolveQueryBody once for each frame the flatmap feeds in; globals comes from
                    // state[0] because call has no globals parameter.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = SolveQueryBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);return val;
                }
                
                case 47:
                {
                    // Three-slot layout: state {c, e, g} with arg f becomes StartSegment(c, f, e,
                    // g); the compound is passed unadvanced and the frame comes from the stream,
                    // not from state.
                    return StartSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 46:
                {
                    // Five-slot layout with arg ignored: state {(a b c), p, f, e, g} calls
                    // InterleaveSegments3((b c), p, f, e, g), so the list in slot 0 moves one cell
                    // forward per resumption while the frame stays the captured one.
                    return InterleaveSegments3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 45:
                {
                    // Same three-slot order as label 47, so state captured for label 45 must hold
                    // compound, environment and globals in that order.
                    return BindTailSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 44:
                {
                    // Three-slot layout; arg supplies the frame for BindLoneTerm.
                    return BindLoneTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 43:
                {
                    // Labels 43, 41 and 39 are three-slot and are each followed by a five-slot
                    // label (42, 40, 38) that walks the list with cdr.
                    return EvaluateResultSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 42:
                {
                    // state[0] must succeed the cast to Compound before .cdr is read, so the first
                    // slot holds a compound even though only its tail reaches the callee.
                    return InterleaveResultSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 41:
                {
                    // Three-slot layout for EvaluateResultSegment2; the frame is the arg of this
                    // resumption.
                    return EvaluateResultSegment2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 40:
                {
                    // As with label 42, arg plays no part; every input comes from the captured
                    // array.
                    return InterleaveResultSegments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 39:
                {
                    // Three-slot layout for EvaluateResultSegment3.
                    return EvaluateResultSegment3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 38:
                {
                    // Five-slot layout: the tail of state[0] plus the captured compound, frame,
                    // environment and globals.
                    return InterleaveResultSegments3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 37:
                {
                    // Label 37 uses the three-slot layout, but unlike 43, 41 and 39 the label
                    // below it is not a five-slot continuation for the same family.
                    return EvaluateResultSegment4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 36:
                {
                    // Labels 36 and 34 share the three-slot layout even though the five-slot label
                    // 35 sits between them.
                    return EvaluateOperandList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 35:
                {
                    // Five-slot layout; InterleaveOperandList receives the list already advanced
                    // by one cell.
                    return InterleaveOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 34:
                {
                    // Three-slot layout; the frame for EvaluateOperandList2 is the arg of this
                    // resumption.
                    return EvaluateOperandList2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 33:
                {
                    // Labels 33 and 31 are three-slot, with the five-slot label 32 between them.
                    return EvaluateTripleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 32:
                {
                    // Five-slot layout; state[0] is advanced with cdr before
                    // InterleaveTripleSegments sees it.
                    return InterleaveTripleSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 31:
                {
                    // Three-slot layout for EvaluateTripleSegment2.
                    return EvaluateTripleSegment2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 30:
                {
                    // Three-slot layout; arg is the frame handed to BindSingleTerm.
                    return BindSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 29:
                {
                    // Five-slot layout; the frame comes from state[2], so a frame delivered as arg
                    // here would be dropped.
                    return InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 28:
                {
                    // Label 28 uses the three-slot layout, with the frame taken from arg, not the
                    // five-slot form of the other Interleave labels.
                    return InterleaveSegmentsWithFlag((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 27:
                {
                    // Five-slot layout; InterleaveSecondary gets the tail of state[0].
                    return InterleaveSecondary(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 26:
                {
                    // Three-slot layout for EvaluateSegmentsPlain.
                    return EvaluateSegmentsPlain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 25:
                {
                    // Label 25 mirrors label 48 for closure id 0: the head of arg is the frame, it
                    // is layered on env through the same static field, and SolveAndResolve runs in
                    // place of SolveQueryBody.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg).getHead())
                    ;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = SolveAndResolve(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);return val;
                }
                
                case 24:
                {
                    // Five-slot layout; InterleaveGoals receives the goal list one cell further
                    // along.
                    return InterleaveGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 23:
                {
                    // Three-slot layout; EvaluateGoalList runs against the frame delivered as arg.
                    return EvaluateGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 22:
                {
                    // Five-slot layout for InterleaveAlternateGoals.
                    return InterleaveAlternateGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 21:
                {
                    // Three-slot layout for EvaluateAlternateGoalList.
                    return EvaluateAlternateGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 20:
                {
                    // Label 20 uses the five-slot layout despite the Add/Binding name: the frame
                    // is the captured state[2], not arg.
                    return AddAlternateSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 19:
                {
                    // Three-slot layout for EvaluateSecondGoalList.
                    return EvaluateSecondGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 18:
                {
                    // Five-slot layout; InterleaveTerms gets the tail of state[0].
                    return InterleaveTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 17:
                {
                    // Three-slot layout for EvaluateTermSegment.
                    return EvaluateTermSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 16:
                {
                    // Five-slot layout for InterleaveTerms2.
                    return InterleaveTerms2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 15:
                {
                    // Three-slot layout for EvaluateTermSegment2.
                    return EvaluateTermSegment2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 14:
                {
                    // Five-slot layout for InterleaveExpressions.
                    return InterleaveExpressions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 13:
                {
                    // Labels 13 and 12 are consecutive three-slot continuations, both reading the
                    // frame from arg.
                    return EvaluateExpressionSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 12:
                {
                    return BindExpressionSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 11:
                {
                    // Labels 11 and 7 use a four-slot layout: state[0] is cast only to Sexp, so it
                    // need not be a compound, and no cdr is taken. arg is ignored and the frame
                    // comes from state[1].
                    return ResolveSexpInFrame2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                }
                
                case 10:
                {
                    // Three-slot layout for BindOperandSegment.
                    return BindOperandSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 9:
                {
                    // Five-slot layout for InterleaveOperands.
                    return InterleaveOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 8:
                {
                    // Three-slot layout for EvaluateOperandSegment.
                    return EvaluateOperandSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 7:
                {
                    // Four-slot layout as in label 11, forwarding to ResolveSexpInFrame instead of
                    // ResolveSexpInFrame2.
                    return ResolveSexpInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                }
                
                case 6:
                {
                    // Three-slot layout for BindSegmentHead.
                    return BindSegmentHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 5:
                {
                    // Five-slot layout for InterleaveSegments4.
                    return InterleaveSegments4(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 4:
                {
                    // Three-slot layout for EvaluateSegmentBody.
                    return EvaluateSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 3:
                {
                    // Five-slot layout for InterleaveSegments2.
                    return InterleaveSegments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 2:
                {
                    // Three-slot layout for EvaluateSegments.
                    return EvaluateSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
                case 1:
                {
                    // Five-slot layout: EvaluateSegmentsFromTail receives the cdr of state[0], as
                    // its name suggests.
                    return EvaluateSegmentsFromTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                    , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                
                case 0:
                {
                    // Label 0 is three-slot; with arg as the frame it forwards to BindRestSegment.
                    return BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                
            }
            // Only reached when no case matches the label. The value is null, not
            // KStream.theEmptyStream, which is the value apply compares against.
            return null;
        }
        
        /// <summary>
        /// Selects the binder/body pair apply runs. It is set by the constructor and carried over
        /// by getcopy; ids 0 to 5 are handled, and any other runs no binder and leaves result null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// cid picks the binder/body pair; env goes to the base constructor and is the environment
        /// apply later extends with each binding frame.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Binds args with the binder chosen by closureid to get a stream of frames; success means
        /// that stream is not the shared empty-stream instance. On failure the outcome depends on
        /// exp: the empty stream for the CallX symbol, exp itself when it is a symbol atom,
        /// otherwise an OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Stays null if closureid matches no case; that is how the trailing null return is
            // reached.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (closureid) {
                case 4:
                {
                    // Ids 4, 3, 2 and 5 share one shape: bind, then run the body with only the
                    // first frame, so any later frames in result are not read.
                    result = BindSingleResult(args, env, globals)
                    ;
                    // On failure the case breaks, and the empty-result handling after the switch
                    // decides what to return.
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // The body runs in env extended by the head frame, so bindings made by
                        // BindSingleResult are visible to InvokeTripleGoal.
                        return InvokeTripleGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead())
                        , globals);
                    }
                    break;
                }
                
                case 3:
                {
                    result = BindResultArguments(args, env, globals)
                    ;
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Same shape as id 4, with BindResultArguments feeding InvokeResultGoal.
                        return InvokeResultGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead())
                        , globals);
                    }
                    break;
                }
                
                case 2:
                {
                    result = BuildTripleFrame(args, env, globals)
                    ;
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Same shape, with BuildTripleFrame feeding CallRuleWithBindings.
                        return CallRuleWithBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead())
                        , globals);
                    }
                    break;
                }
                
                case 5:
                {
                    result = BindLoneOperand(args, env, globals)
                    ;
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Same shape, with BindLoneOperand feeding ReturnAppendedResult.
                        return ReturnAppendedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead())
                        , globals);
                    }
                    break;
                }
                
                case 1:
                {
                    // Ids 1 and 0 also branch on exp: unless it is the CallX operator symbol, only
                    // the first frame is used, as for the other ids.
                    result = ProcessArgumentStream(args, env, globals)
                    ;
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // exp is compared by reference with the
                        // GeneratorSymbols.CallXOperatorSymbol instance.
                        if ((exp != GeneratorSymbols.CallXOperatorSymbol)) {
                            return SolveQueryBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead())
                            , globals);
                        }
                        else {
                            // The continuation's state holds only globals, matching label 48's
                            // single-slot read in call. env is not captured because call reads it
                            // from this same instance. A binder result of three frames thus gives
                            // three SolveQueryBody runs combined into one stream.
                            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 48, new object[] {
                                        globals}));
                        }
                    }
                    break;
                }
                
                case 0:
                {
                    // Id 0 follows id 1 step for step, with ParseHeadedForm as the binder and
                    // SolveAndResolve as the body.
                    result = ParseHeadedForm(args, env, globals)
                    ;
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != GeneratorSymbols.CallXOperatorSymbol)) {
                            return SolveAndResolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead())
                            , globals);
                        }
                        else {
                            // Under CallX each frame resumes at label 25, which layers it on env
                            // and calls SolveAndResolve.
                            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] {
                                        globals}));
                        }
                    }
                    break;
                }
                
            }
            // A handled id reaches this check only after a failed binding, since every successful
            // path returns above.
            if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == GeneratorSymbols.CallXOperatorSymbol)) {
                    // Under the CallX operator, a failed binding yields the empty stream rather
                    // than an error.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        // Outside CallX, a symbol atom passed as exp is returned unchanged as the
                        // result.
                        return exp;
                    }
                    else {
                        // Any other exp with no binding throws, and the exception carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Reached only when closureid matched no case and result is not the empty-stream
            // instance.
            return null;
        }
        
        /// <summary>
        /// Copies the closure onto another environment: the id is kept, so the same binder/body
        /// pair runs, but frames adjoined later build on the new env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(this.closureid, env, null);
        }
    }
}
