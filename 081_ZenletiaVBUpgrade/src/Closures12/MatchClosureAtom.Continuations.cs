/*
 * Resumes and runs the numbered steps of a continuation-style pattern matcher for the Kablok
 * runtime. The call method resumes one step from a label and a state array. The apply method runs
 * one of four rule closures, chosen by closureid. A suspended step is saved as a label plus an
 * object array holding an expression or compound, a Frame, an Environment and the Globals. call
 * casts those slots back and hands them to the step method for that label. Steps that need a
 * freshly produced binding frame take it from arg instead of the array, so the caller passes that
 * frame in. apply binds its arguments to get a stream of frames and runs the rule body in the
 * closure's environment extended by the first frame. When binding yields the empty stream, apply
 * falls back to examining exp.
 */
namespace Zenletia.VBUpgrade.Closures12 {
    public partial class MatchClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Resumes the step named by label. The layout of state depends on the label, so whoever
        /// saved the step must put values in the order its case reads them, or a cast fails with
        /// InvalidCastException. Cases that return directly skip retVal_m1 and the shared return at
        /// the end of the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // Stays null when label matches no case, so an unknown label yields null rather than
            // the empty stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_m1 = null;
            switch (label) {
            // Labels 47 to 40 keep all four values in state and ignore arg. state[0] is read as a
            // general Sexp, so it need not be a compound. Example: label 45 calls
            // MatchKeywordFive(state[0], state[1], state[2], state[3]).
            case 47:
                retVal_m1 = MatchKeywordOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 46:
                retVal_m1 = MatchKeywordThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 45:
                retVal_m1 = MatchKeywordFive((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 44:
                retVal_m1 = MatchKeywordSeven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 43:
                retVal_m1 = MatchKeywordNine((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 42:
                retVal_m1 = MatchKeywordEleven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 41:
                retVal_m1 = MatchKeywordThirteen((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 40:
                retVal_m1 = MatchPatternEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            // From label 39 on, many steps take their Frame from arg and keep only three slots in
            // state: the compound, the Environment and the Globals. arg must therefore be a Frame
            // when such a label is resumed.
            case 39:
                retVal_m1 = MatchSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            // Labels 38, 11 and 0 store two compounds in state[0] and state[1], which moves the
            // Environment and Globals to slots 2 and 3. The frame still comes from arg.
            case 38:
                retVal_m1 = MatchAlternationItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 37:
                retVal_m1 = MatchSequenceStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 36:
                retVal_m1 = MatchAlternation((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            // Guard step, where arg is the outcome of a test. If arg == Globals.FALSE, the branch
            // returns the empty stream at once. Otherwise it returns the stream saved in state[0].
            // Labels 31, 30, 29, 24, 20, 19, 18, 14, 7 and 3 repeat this shape exactly.
            case 35:
                // Example: for arg equal to Globals.FALSE, result_m2 is true and theEmptyStream is
                // returned. For any other arg, such as a symbol, state[0] is cast to Flowable and
                // becomes the result.
                bool result_m2 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m2){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 34:
                retVal_m1 = MatchSoleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 33:
                retVal_m1 = MatchSegmentWhole((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 32:
                retVal_m1 = MatchSegmentLast((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 31:
                bool result_m3 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m3){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 30:
                bool result_m4 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m4){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 29:
                bool result_m5 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m5){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // Label 28 forms a two-way choice. It runs MatchSegmentFirst now and passes its stream
            // to interleave together with a GenericPromise. That promise holds this closure, label
            // 27 and a new array with the same four values, so the second alternative is stored as
            // a resumable step instead of being called here.
            case 28:
                return MatchSegmentFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
            // Label 27 is the step saved by label 28's promise. It reads the four values copied
            // there and calls MatchSegmentSecond with them.
            case 27:
                retVal_m1 = MatchSegmentSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 26:
                retVal_m1 = MatchElementRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 25:
                retVal_m1 = MatchMarkerBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 24:
                bool result_m6 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m6){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 23:
                retVal_m1 = MatchElementStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 22:
                retVal_m1 = MatchMarkerStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 21:
                retVal_m1 = MatchMarkerRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 20:
                bool result_m7 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m7){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 19:
                bool result_m8 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m8){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 18:
                bool result_m9 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m9){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 17:
                // Same two-way pattern as label 28: MatchTrailingMarker runs now and is combined
                // by interleave with a promise that resumes at label 16 with the same four values.
                return MatchTrailingMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
            case 16:
                // Label 16 is the deferred half of label 17. It returns MatchLeadingMarker's
                // stream directly, so nothing is stored in retVal_m1.
                return MatchLeadingMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
            case 15:
                // Label 15 reads all four values from state and ignores arg, like the keyword
                // labels above.
                retVal_m1 = MatchAndCollect((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 14:
                bool result_m10 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m10){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 13:
                retVal_m1 = EvaluateFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 12:
                // Label 12 hands ScanClauses the single stored compound and the frame from arg.
                // Label 11, just below, carries two compounds instead.
                retVal_m1 = ScanClauses((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 11:
                retVal_m1 = ScanClauseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 10:
                // Label 10 passes the cdr of the stored compound, meaning the part after its first
                // element, rather than the compound itself. The frame comes from arg. Label 6 does
                // the same for EndOfAlternates.
                retVal_m1 = EndOfClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 9:
                // Label 9 pairs DispatchSpecialForm, run now, with a promise for label 8, which
                // will call MatchThenAdjoin on the same four values. The state array is copied
                // into the promise's own array rather than reused.
                return DispatchSpecialForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
            case 8:
                retVal_m1 = MatchThenAdjoin((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 7:
                bool result_m11 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m11){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 6:
                retVal_m1 = EndOfAlternates(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 5:
                // Label 5 pairs DispatchAlternate, run now, with a promise for label 4, which will
                // call ExpandAlternateMatch on the same four values.
                return DispatchAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
            case 4:
                retVal_m1 = ExpandAlternateMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 3:
                bool result_m12 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!result_m12){
                    retVal_m1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                retVal_m1 = MatchSequenceEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 1:
                // Labels 1 and 0 follow the arg-frame layouts: MatchAll takes one compound and
                // MatchEachItem takes two.
                retVal_m1 = MatchAll((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 0:
                retVal_m1 = MatchEachItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            }
            // Reached by every case that stored into retVal_m1, and by an unknown label, which
            // returns null.
            return retVal_m1;
        }
        /// <summary>
        /// Chooses which rule apply runs. Only values 0 to 3 have cases there. getcopy carries the
        /// value over to the copy, so a copy runs the same rule.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, and apply reads that env when it extends it with a
        /// binding frame.
        /// </summary>
        public MatchClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid against args. Each case first calls a binder that
        /// returns a stream of frames. Only when that stream is not the empty stream does the case
        /// call the body method. Binding failure is handled by the checks after the switch, which
        /// look at exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_m13 = null;
            // Declared outside the switch so the check after it can tell whether binding produced
            // the empty stream. For a closureid with no case it stays null, which skips both the
            // body and the fallback.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_m14 = null;
            switch (closureid) {
            case 3:
                // Example: with closureid 3, BindRuleArguments(args, env, globals) returns a
                // stream whose head is frame F. The case then returns
                // ProcessRuleBody(env.adjoin(F), globals).
                tmp_m14 = BindRuleArguments(args, env, globals);
                bool result_m15 = tmp_m14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (result_m15){
                    // Only the head of the binding stream is used. Any further frames in that
                    // stream are not looked at here. The head must be a Frame or the cast fails.
                    retVal_m13 = ProcessRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_m14.getHead()), globals);
                }
                break;
            case 2:
                // Same bind-then-run shape as closureid 3, using BindElementArguments and
                // ProcessElementRule.
                tmp_m14 = BindElementArguments(args, env, globals);
                bool result_m16 = tmp_m14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (result_m16){
                    retVal_m13 = ProcessElementRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_m14.getHead()), globals);
                }
                break;
            case 1:
                // Closureid 1 binds with MatchSingleElement, then dispatches through
                // DispatchRuleEntry in the extended environment.
                tmp_m14 = MatchSingleElement(args, env, globals);
                bool result_m17 = tmp_m14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (result_m17){
                    retVal_m13 = DispatchRuleEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_m14.getHead()), globals);
                }
                break;
            case 0:
                // Closureid 0 binds with BindSingleArgument, then runs ProcessRule in the extended
                // environment.
                tmp_m14 = BindSingleArgument(args, env, globals);
                bool result_m18 = tmp_m14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (result_m18){
                    retVal_m13 = ProcessRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_m14.getHead()), globals);
                }
                break;
            }
            // True only when a binder ran and returned the empty stream, because in that case no
            // body produced a value and retVal_m13 is still null.
            bool result_m19 = tmp_m14 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (result_m19){
                // When exp equals SymbolCatalog.CallXOperator, the failed binding produces the
                // empty stream.
                bool result_m20 = exp == SymbolCatalog.CallXOperator;
                if (result_m20){
                    retVal_m13 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else{
                    // Any other SymbolAtom is returned as the result itself, so a plain symbol
                    // passes through unchanged.
                    bool result_m21 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (result_m21){
                        retVal_m13 = exp;
                    }else{
                        // Any exp that is neither CallXOperator nor a SymbolAtom, such as a
                        // compound, raises OutOfTheLanguageException carrying that exp, so this
                        // path returns no result.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Holds the body's stream, one of the fallbacks, or null when closureid has no case.
            return retVal_m13;
        }
        /// <summary>
        /// Builds a new closure with the same closureid bound to the given env, leaving this
        /// instance as it was. The copy runs the same rule but extends env in apply.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures12.MatchClosureAtom(this.closureid, env, null);
        }
    }
}
