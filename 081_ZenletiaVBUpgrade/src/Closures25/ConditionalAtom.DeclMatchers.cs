/*
 * Serves as a compiled closure over the Kablok runtime. apply runs one of four zero-argument
 * bodies picked by closureid. call resumes one of 47 numbered continuation steps, unpacking a
 * captured object array into typed arguments. Results are lazy Flowable streams, and the empty
 * stream stands for failure or no match throughout. The nested EnvironmentMatcherFunc matches a
 * VbSubDecl form: it checks the head, binds four fixed positions, collects a run of attributes
 * into one shared segment, binds Implements, then requires a Seq element and hands the remainder
 * to a numbered continuation through flatmap.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    
    
    public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Resumes a suspended step: label selects the target, state holds the values captured when
        /// the step was scheduled, and arg is whatever the stream delivers. Three calling shapes
        /// recur. Some steps receive a Frame in arg (for example 46, 43, 33, 10, 3). Some ignore
        /// arg and take state[0].cdr plus a Frame from state[2] (for example 44, 36, 4). Others
        /// take arg as a value, with Environment and Globals in state[0] and state[1] (for example
        /// 40, 18, 0). Each element is cast to a fixed type, so the array must be packed in exactly
        /// this order.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lazyValue = null;
            bool isFalse;
            switch (label) {
                case 46:
                    // Label 46 passes the captured Compound, the incoming Frame, and the captured
                    // Environment and Globals. Labels 45, 42, 35, 31, 26, 21 and 3 follow the same
                    // four-argument shape.
                    lazyValue = ProcessSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 45:
                    lazyValue = ProcessSingleAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 44:
                    // Only the cdr of state[0] is passed, so the callee receives that list minus
                    // its first element; for example, state[0] = (a b c) gives (b c). state[1] is
                    // a second list carried unchanged. Labels 36, 32, 29, 27, 24, 22, 19, 11 and 4
                    // use the same five-slot layout.
                    lazyValue = ProcessSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 43:
                    // Label 43 carries two lists in state[0] and state[1] and takes its Frame from
                    // arg, so Environment and Globals sit one slot earlier than in label 44.
                    // Labels 33, 28, 23, 10 and 7 share this layout.
                    lazyValue = ProcessSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 42:
                    lazyValue = BindFourArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 41:
                    // Label 41 is the one case that uses neither arg nor a cdr: the expression,
                    // Frame, Environment and Globals all come from state[0] through state[3].
                    lazyValue = EvaluateMatchEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 40:
                    // Labels 40 to 37, 18 to 12, 9, 8, 6, 5 and 2 to 0 treat arg as an evaluated
                    // value rather than a frame. They take only Environment and Globals from
                    // state.
                    lazyValue = EvaluateClauseTest(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 39:
                    lazyValue = ReduceClauseTest(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 38:
                    lazyValue = EvaluateClauseBody(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 37:
                    lazyValue = ReduceClauseBody(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 36:
                    lazyValue = MatchClauseSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 35:
                    lazyValue = BindClauseSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 34:
                    // Labels 34, 30, 25 and 20 act as a filter on a test result, and only a value
                    // equal under == to Globals.FALSE rejects. For example, arg equal to
                    // Globals.FALSE yields the empty stream, while any other value, such as a
                    // numeric atom, yields the Flowable captured in state[0].
                    isFalse = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if ((isFalse == false)) {
                        lazyValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        // Returning here produces the empty stream directly, so this branch
                        // contributes no results.
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 33:
                    lazyValue = MatchSequence2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 32:
                    lazyValue = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 31:
                    lazyValue = BindWholeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 30:
                    isFalse = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if ((isFalse == false)) {
                        lazyValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 29:
                    lazyValue = MatchFunctorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 28:
                    lazyValue = MatchRuleSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 27:
                    lazyValue = MatchRuleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 26:
                    lazyValue = BindRuleSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 25:
                    isFalse = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if ((isFalse == false)) {
                        lazyValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 24:
                    lazyValue = MatchSegmentFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 23:
                    lazyValue = MatchPatternSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 22:
                    lazyValue = MatchRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 21:
                    lazyValue = BindRemainderSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 20:
                    isFalse = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if ((isFalse == false)) {
                        lazyValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 19:
                    lazyValue = MatchFreshSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 18:
                    lazyValue = EvaluateGuarded(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 17:
                    lazyValue = EvaluateConjunction(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 16:
                    lazyValue = ShortCircuitFalseAgain(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 15:
                    lazyValue = EvaluateDisjunction(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 14:
                    lazyValue = ShortCircuitFalseOnly(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 13:
                    lazyValue = EvaluateFallback(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 12:
                    lazyValue = ShortCircuitFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 11:
                    lazyValue = MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 10:
                    lazyValue = MatchSequenceNext(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 9:
                    lazyValue = EvaluateWhenTrue(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 8:
                    lazyValue = ReduceWhenTrue(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 7:
                    lazyValue = MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 6:
                    lazyValue = EvaluateWhenFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 5:
                    lazyValue = ReduceWhenFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 4:
                    lazyValue = MatchBindingsSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 3:
                    lazyValue = MatchSequenceStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    lazyValue = EvaluateSecondOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 1:
                    lazyValue = EvaluateThirdOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    lazyValue = ReduceConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }
            return lazyValue;
        }
        
        /// <summary>
        /// Chooses which body apply runs; apply handles the values 0 to 3, and getcopy carries the
        /// value over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not used here. The environment goes to the base constructor, and apply later
        /// adjoins frames to this.env.
        /// </summary>
        public ConditionalAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the body chosen by closureid only when args is nil, so these closures accept no
        /// arguments. The body's stream is returned as the result. When any arguments are given,
        /// the switch sets frameStream to the empty stream and the fallback below decides the
        /// result from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lazyValue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = null;
            bool check = false;
            // Closureid 3 maps to Execute, 2 to CheckAllSolutions, 1 to EvaluateAnd and 0 to
            // EvaluateFirstOperand; each receives the same kind of adjoined environment.
            switch (this.closureid) {
                case 3:
                    check = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if ((check == false)) {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The head of PairFrame.nil is the frame adjoined to this.env, so each
                        // body runs in the closure's environment with one extra frame; the other
                        // three cases repeat this step.
                        frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()));
                        lazyValue = Execute(this.env.adjoin(frame), globals);
                    }
                    else {
                        // Marks an argument mismatch. lazyValue stays null here until the fallback
                        // either assigns it or throws.
                        frameStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    check = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if ((check == false)) {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()));
                        lazyValue = CheckAllSolutions(this.env.adjoin(frame), globals);
                    }
                    else {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    check = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if ((check == false)) {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()));
                        lazyValue = EvaluateAnd(this.env.adjoin(frame), globals);
                    }
                    else {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    check = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if ((check == false)) {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()));
                        lazyValue = EvaluateFirstOperand(this.env.adjoin(frame), globals);
                    }
                    else {
                        frameStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // The fallback runs only when frameStream is the empty stream, which the switch sets
            // when args is not nil.
            check = (frameStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if ((check == false)) {
                // CallXOperator is tested first, so that value yields the empty stream before the
                // SymbolAtom check is reached.
                check = (exp != Closures25.SymbolRegistry.CallXOperator);
                if ((check == false)) {
                    lazyValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other exp that is a symbol is returned as the result itself; anything
                    // else raises OutOfTheLanguageException carrying exp. For example, args = (x)
                    // with exp a symbol s returns s, while a compound exp throws.
                    check = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if ((check == false)) {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    else {
                        lazyValue = exp;
                    }
                }
            }
            return lazyValue;
        }
        
        /// <summary>
        /// Makes an instance that runs the same body in another environment. Passing null for
        /// globals loses nothing because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures25.ConditionalAtom(this.closureid, env, null);
        }
        
        [System.Serializable()]
        public partial class EnvironmentMatcherFunc : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Set only by the constructor. The matching methods in this class take an env
            /// parameter that hides this field, so they use the parameter.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public EnvironmentMatcherFunc(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            /// <summary>
            /// Entry point for one candidate expression. WfeHelper.wfeFunctorCheckExpression tests
            /// exp against the VbSubDecl head, and a null result is treated as no match, giving the
            /// empty stream. On a match, the result is cast to Compound and its cdr, the list after
            /// the head, goes to BindSubDeclParts with the current frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
                matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Closures25.SymbolRegistry.VbSubDecl)));
                if ((matched != null)) {
                    return BindSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Binds the first four elements of the list by position to Modifiers, TypeName,
            /// NameSymbol and Args, and each step requires one more element. The remainder is
            /// handed to the attribute stage, and a list shorter than four yields the empty stream.
            /// For example, (m t n a x y z) binds m, t, n and a, then passes (x y z) as both the
            /// scan list and the segment start.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool notEmpty;
                notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if ((notEmpty == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Each element is stored as it stands, only cast to Flowable. The reassigned
                    // cframe is what carries the binding into the next step.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if ((notEmpty == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if ((notEmpty == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if ((notEmpty == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                // The same list is passed twice so the attribute segment starts exactly where the
                // fixed parts ended.
                return MatchAttributeSegment(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemResult;
                bool check = false;
                // Captured before the Attributes binding is added, so item matching works on a
                // frame without Attributes.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
                // Built from iseg and exp, which are equal on entry from BindSubDeclParts, so the
                // segment stays empty until setEnd moves its end.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // Bound up front so that, if the very first element fails, the next stage still
                // sees an empty Attributes segment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.Attributes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
                for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                    // Item matches are threaded through itemFrame. The frame passed on to the
                    // next stage is cframe, which carries the Attributes segment together with
                    // bindings made while matching single items.
                    itemResult = MatchAttribute(exp.car, itemFrame, env, globals);
                    // An empty result means this element is not an attribute. The scan stops, and
                    // the element, still at the head of exp, is left for the Implements position.
                    check = (itemResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if ((check == false)) {
                        return MatchImplementsAndBody(exp, cframe, env, globals);
                    }
                    else {
                        exp = exp.cdr;
                        // Exactly one frame lets the scan continue in this loop. That frame
                        // becomes the basis for further items and is rebound with Attributes,
                        // since it was produced from itemFrame, which lacks that binding.
                        check = itemResult.isSingletonStream();
                        if ((check == true)) {
                            itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(itemResult.getHead()));
                            cframe = itemFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.Attributes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
                        }
                        else {
                            // More than one frame cannot be threaded through a single loop.
                            // Instead, each frame is resumed through label 2 of this object with
                            // the already advanced exp, the segment start iseg, env and globals.
                            // The local segment is not extended on this path.
                            return itemResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                        }
                    }
                    // The segment bound in cframe is this same instance, so moving its end updates
                    // the Attributes value without rebinding. After a1 in the example, the segment
                    // covers (a1) and ends at (a2 I S r).
                    segment.setEnd(exp);
                }
                // Reached only when every element matched as an attribute. In that case exp is
                // nil, so MatchImplementsAndBody returns the empty stream and the declaration does
                // not match.
                return MatchImplementsAndBody(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Single-item hook for the attribute scan that defers entirely to MatchAttributeItem.
            /// Its stream of frames decides both whether the item is accepted and whether more than
            /// one binding set results.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchAttributeItem(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Needs at least two more elements. The first is bound as Implements without checks,
            /// and the second must match a Seq form through MatchSeq. Each frame from that match
            /// goes to continuation label 1 with the list after the Seq element, env and globals,
            /// so for (I S r) label 1 receives (r). Fewer than two elements yield the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementsAndBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool notEmpty;
                notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if ((notEmpty == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.Implements, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if ((notEmpty == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    return MatchSeq(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                exp.cdr,
                                env,
                                globals}));
                }
            }
            
            /// <summary>
            /// Binds everything from exp to the end of the list as the Rest segment, passing exp as
            /// both segment arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindRestSegment(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The Rest segment runs from exp through to nil, covering the whole remaining
                // list, so a nil exp gives an empty Rest. The extended frame is returned directly
                // as the Flowable result, so this step has no failure path of its own.
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures25.SymbolRegistry.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            }
            
            /// <summary>
            /// Mirrors MatchSubDecl for the Seq head: a null functor check becomes the empty
            /// stream, and otherwise the list after the head goes to MatchSeqArguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
                matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Closures25.SymbolRegistry.Seq)));
                if ((matched != null)) {
                    return MatchSeqArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Starts a segment match over the Seq operands with the start and current position
            /// both at exp, the same convention MatchAttributeSegment uses.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSeqSegment(exp, exp, cframe, env, globals);
            }
        }
    }
}
