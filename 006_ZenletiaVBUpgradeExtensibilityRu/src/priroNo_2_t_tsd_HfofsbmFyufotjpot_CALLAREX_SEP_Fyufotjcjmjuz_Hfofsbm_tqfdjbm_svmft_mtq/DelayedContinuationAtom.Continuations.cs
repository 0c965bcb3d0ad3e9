/*
 * Routes a resumed continuation to one of the class's evaluation methods, chosen by an integer
 * label from 0 to 115. Each case rebuilds typed arguments from the state array, which holds an
 * expression, a frame, an environment and a Globals value. The current frame comes either from arg
 * or from a state slot, depending on the label. The code that stores a label must also store the
 * state layout that its case casts and indexes. Some cases create new continuations that point
 * back into this switch with the next lower label: a deferred second stream for an interleave, or
 * a per-element check after a filter test.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq {

    public partial class DelayedContinuationAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Switches on label, calls one method and returns that method's Flowable. A few cases
        /// return early instead of breaking, which gives the same result as breaking. Each case
        /// casts state slots to fixed types. If a slot holds the wrong type, a cast throws
        /// InvalidCastException, and if the array is too short the index throws
        /// IndexOutOfRangeException. So state must be built in exactly the order each label reads
        /// it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) { 
            // Holds the chosen method's result. It stays null only if no case matches the label,
            // and null is then returned at the end.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;

            // Labels are not ordered by meaning. Only the pairs noted below, where one case builds
            // a continuation for label minus one, depend on how two numbers relate. Changing a
            // case number means changing the matching number in any GenericPromise or
            // GenericInternalFunction that targets it.
            switch (label) {
        		case 115  :
		// Here arg is not the frame itself; its head is. That head is cast to Frame and adjoined
		// onto this object's env field, not onto an environment from state. The extended
		// environment goes through the static field InternalFunction.addjoinresult and is read
		// back on the next line.
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())
		;
		// Uses a one-slot state layout in which state[0] is the Globals value. The same shape
		// appears at labels 83, 57 and 25, and every one of those cases reads only state[0].
		value = z12819(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		break;
        		case 114  :
		// Three-slot layout with the frame taken from arg: state[0] is a Compound, state[1] the
		// Environment and state[2] the Globals. Most single-call cases in this switch use this
		// shape.
		value = EvaluateSingleton((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 113  :
		// Five-slot layout that passes on only the cdr of the first Compound, and the frame comes
		// from state[2] rather than arg, so arg is ignored. For example, if state[0] held the list
		// (a b c), EvaluateSegmentBody would get (b c), with state[1] as a second Compound, then
		// the frame, environment and Globals.
		value = EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 112  :
		value = EvaluateWithBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 111  :
		value = EvaluateLastOnly((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 110  :
		// Same five-slot cdr layout as label 113. If state[0] is not a Compound, the cast throws
		// before the cdr is read.
		value = EvaluateTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 109  :
		value = EvaluateBodySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 108  :
		// Two-Compound layout: state[0] and state[1] are both Compounds, the frame is arg, and the
		// environment and Globals move down to state[2] and state[3]. Labels 79, 50 and 21 use the
		// same shape.
		value = EvaluateBodyFrames((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 107  :
		value = EvaluateSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 106  :
		value = EvaluateSegmentWithBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 105  :
		// state[0] is cast to Sexp rather than Compound, so any expression can sit in this slot. A
		// Compound cast would fail on an atom. The frame still comes from arg.
		value = m2988((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 104  :
		// Four-slot layout that uses only state: state[0] expression, state[1] frame, state[2]
		// environment, state[3] Globals. arg plays no part here.
		value = m2984((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 103  :
		value = m2880(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 102  :
		value = m2964((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 101  :
		value = m2920((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 100  :
		value = z12953((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 99  :
		value = m2952((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 98  :
		value = z12921((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 97  :
		// First half of an interleave pair. z12939 is called now on the four state values, and its
		// stream becomes the left side of the interleave.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_97 = z12939((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		// The right side is a GenericPromise built from this object, label 96 and the same four
		// state values. Case 96 reads those four slots in the same order, so the stored array
		// matches what case 96 casts. Its work is held by the promise instead of being computed
		// here.
		value = internalReturnValue_97.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 96, state[0], state[1], state[2], state[3])
		);
		break;
        		case 96  :
		// Target of the promise built at label 97. It uses the four-slot state-only layout that
		// label 97 captured, and it ignores arg.
		value = m2940((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 95  :
		value = m2926((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 94  :
		value = z12881((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 93  :
		value = m2914((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 92  :
		value = z12913((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 91  :
		value = m2882((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 90  :
		// Same interleave shape as label 97. m2900's stream is computed now, and label 89's work
		// is wrapped in a promise that carries the same four values.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_90 = m2900((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		value = internalReturnValue_90.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 89, state[0], state[1], state[2], state[3])
		);
		break;
        		case 89  :
		// Reached through the promise from label 90. It reads the same four state slots that label
		// 90 was given.
		value = z12901((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 88  :
		value = z12887((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 87  :
		// These two locals start null. The test result assigned to initialisedReturnValue_87 on
		// the next statement is what the branches below inspect, through internalReturnValue_87.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialisedReturnValue_87 = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_87 = initialisedReturnValue_87;
		// Head of a filter. arg is a candidate frame, and it is adjoined onto the environment
		// saved in state[0], not onto this object's env field. z12873 then evaluates a test in
		// that extended environment and returns a stream of results.
		initialisedReturnValue_87 = z12873(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1])
		;
		internalReturnValue_87 = initialisedReturnValue_87;
		// If the test yields no results at all, the frame is dropped and the filter gives the
		// empty stream. The check is by reference against the shared theEmptyStream instance.
		if (!(internalReturnValue_87 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		// A one-result stream is decided here directly instead of going through flatmap. That
		// avoids building a GenericInternalFunction for the common single-answer case.
		if (internalReturnValue_87.isSingletonStream()) {
		// This is a reference comparison, so a singleton test counts as false only when the stream
		// is the Globals.FALSE object itself. Any other single result lets the frame through.
		if (!(internalReturnValue_87 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		// The frame passes. arg is returned unchanged, and returning early has the same effect as
		// setting value and breaking.
		return arg;
		}
		else {
		// The single test result was FALSE, so this frame produces no output.
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		else  {
		// Several test results: each element goes through label 86, and the
		// GenericInternalFunction carries arg as that case's state[0]. For results [X, FALSE, Y],
		// case 86 gives the frame for X and for Y and nothing for FALSE, so the frame comes out
		// twice.
		return internalReturnValue_87.flatmap(
		new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 86, arg)
		);
		}
		}
		else {
		// Reached only when the test stream was the empty stream.
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 86  :
		// Tail of a filter. arg is one element of the test stream, and state[0] is the frame
		// saved by label 87. A non-FALSE element passes on that saved frame. A FALSE element
		// contributes nothing, because the empty stream acts as a no-result in a flatmap.
		if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		// The saved frame is returned as the output stream. The cast holds because label 87 stored
		// arg there, and arg is already returned as a Flowable on the singleton path.
		value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
		}
		else {
		// Early return that produces the same outcome as setting value and breaking.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 85  :
		// Three-slot layout with a Sexp in state[0] and the frame from arg, as at label 105.
		value = m2870((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 84  :
		value = m2834((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 83  :
		// Adjoin case like label 115: the head of arg is adjoined onto this object's env, and the
		// result goes through the static field before z12567 reads it together with state[0] as
		// Globals.
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())
		;
		value = z12567(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		break;
        		case 82  :
		value = m2574((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 81  :
		// Five-slot cdr layout like label 113. The frame comes from state[2], and arg is ignored.
		value = m2686(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 80  :
		value = z12687((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 79  :
		// Two-Compound layout like label 108. Two Compounds precede the frame, which comes from
		// arg.
		value = z12805((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 78  :
		value = m2688((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 77  :
		value = z12769(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 76  :
		// The Sexp slot accepts any expression here, and the frame is supplied by arg.
		value = z12781((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 75  :
		// Four-slot state-only layout. The frame sits in state[1] and arg is not read.
		value = z12777((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 74  :
		value = z12689(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 73  :
		value = z12757((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 72  :
		value = z12721((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 71  :
		value = m2746((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 70  :
		value = m2722((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 69  :
		// Interleave head for the pair 69 and 68. m2740 runs at once on the four state values.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_69 = m2740((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		// Wraps label 68 in a promise with the same four values. Case 68 casts them in the same
		// order as this call.
		value = internalReturnValue_69.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 68, state[0], state[1], state[2], state[3])
		);
		break;
        		case 68  :
		// Deferred side of the interleave at label 69. It reads all four of its values from state.
		value = z12741((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 67  :
		value = z12727((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 66  :
		value = m2690((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 65  :
		value = z12715((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 64  :
		value = z12691((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 63  :
		// Interleave head for the pair 63 and 62. z12709's stream is made now, and label 62 is
		// deferred.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_63 = z12709((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		value = internalReturnValue_63.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 62, state[0], state[1], state[2], state[3])
		);
		break;
        		case 62  :
		// Runs from the promise built at label 63, using the same four state slots.
		value = m2710((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 61  :
		value = m2696((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 60  :
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialisedReturnValue_60 = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_60 = initialisedReturnValue_60;
		// Filter head like label 87. arg is adjoined onto the environment in state[0], and m2682's
		// results decide whether the frame survives. state[1] must hold the Globals value.
		initialisedReturnValue_60 = m2682(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1])
		;
		internalReturnValue_60 = initialisedReturnValue_60;
		// No test results means the frame is filtered out.
		if (!(internalReturnValue_60 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		if (internalReturnValue_60.isSingletonStream()) {
		// A singleton that is not the Globals.FALSE object itself lets the frame through
		// unchanged.
		if (!(internalReturnValue_60 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
		}
		else {
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		else  {
		// Several results: each one goes through label 59, with arg saved as that case's state[0].
		return internalReturnValue_60.flatmap(
		new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 59, arg)
		);
		}
		}
		else {
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 59  :
		// Filter tail like label 86. A FALSE element yields the empty stream, and anything else
		// passes on the frame saved in state[0].
		if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 58  :
		value = z12679((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 57  :
		// Adjoin case like label 115. The head of arg is adjoined onto env, and m2348 receives the
		// result together with state[0] as Globals.
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())
		;
		value = m2348(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		break;
        		case 56  :
		value = z12355((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 55  :
		// Five-slot cdr layout. m2364 gets the tail of the first Compound, and the frame comes
		// from state[2].
		value = m2364(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 54  :
		value = z12365((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 53  :
		value = m2366((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 52  :
		value = m2406(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 51  :
		value = z12407((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 50  :
		// Two-Compound layout like label 108, with the environment and Globals in state[2] and
		// state[3].
		value = z12541((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 49  :
		value = m2408((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 48  :
		value = z12433(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 47  :
		value = z12517((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 46  :
		value = z12473((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 45  :
		value = m2506((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 44  :
		value = z12505((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 43  :
		value = m2474((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 42  :
		// Interleave head for the pair 42 and 41. m2492's stream is produced immediately.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_42 = m2492((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		// Label 41 is wrapped in a promise carrying the four state values in the order that case
		// 41 casts them.
		value = internalReturnValue_42.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 41, state[0], state[1], state[2], state[3])
		);
		break;
        		case 41  :
		// Deferred side of label 42. It uses the same four-slot state-only layout.
		value = z12493((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 40  :
		value = z12479((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 39  :
		value = m2434((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 38  :
		value = z12467((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 37  :
		value = m2466((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 36  :
		value = z12435((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 35  :
		// Interleave head for the pair 35 and 34. z12453 is called now on the four state values.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_35 = z12453((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		// Defers label 34 with the same four values.
		value = internalReturnValue_35.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, state[0], state[1], state[2], state[3])
		);
		break;
        		case 34  :
		// Called through the promise from label 35.
		value = m2454((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 33  :
		value = m2440((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 32  :
		value = z12409(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 31  :
		value = z12421((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 30  :
		value = z12417((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 29  :
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialisedReturnValue_29 = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_29 = initialisedReturnValue_29;
		// Filter head like label 87. arg is adjoined onto the environment in state[0], and m2402
		// produces the test stream.
		initialisedReturnValue_29 = m2402(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1])
		;
		internalReturnValue_29 = initialisedReturnValue_29;
		// An empty test stream drops the frame.
		if (!(internalReturnValue_29 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		if (internalReturnValue_29.isSingletonStream()) {
		// A singleton other than the Globals.FALSE object itself passes arg through.
		if (!(internalReturnValue_29 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
		}
		else {
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		else  {
		// Multi-result test streams go through label 28, one element at a time, with arg saved as
		// state[0].
		return internalReturnValue_29.flatmap(
		new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, arg)
		);
		}
		}
		else {
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 28  :
		// Filter tail for label 29, with the same rule as label 86. A FALSE element contributes
		// the empty stream, and any other element passes on the saved frame.
		if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 27  :
		value = z12399((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 26  :
		value = z12363((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 25  :
		// Adjoin case like label 115. env is extended with the frame at the head of arg, and m2090
		// gets it along with state[0] as Globals.
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())
		;
		value = m2090(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		break;
        		case 24  :
		value = m2104((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 23  :
		value = m2216(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 22  :
		value = z12217((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 21  :
		// Two-Compound layout like label 108, with the frame supplied by arg.
		value = m2336((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 20  :
		value = m2218((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 19  :
		// Five-slot cdr layout. Only the tail of state[0]'s Compound reaches m2244.
		value = m2244(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 18  :
		value = m2312((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 17  :
		value = m2276((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 16  :
		value = z12301((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 15  :
		value = z12277((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 14  :
		// Interleave head for the pair 14 and 13. z12295's stream is computed right away.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_14 = z12295((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		// Label 13 is deferred in a promise with the same four state values.
		value = internalReturnValue_14.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, state[0], state[1], state[2], state[3])
		);
		break;
        		case 13  :
		// Deferred side of label 14. It reads its expression, frame, environment and Globals from
		// state.
		value = m2296((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 12  :
		value = m2282((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 11  :
		value = z12245((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 10  :
		value = m2270((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 9  :
		value = m2246((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 8  :
		// Interleave head for the pair 8 and 7. m2264 runs now on the four state values.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_8 = m2264((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
		;
		// Wraps label 7, with its four values in the order case 7 casts them.
		value = internalReturnValue_8.interleave(
		new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, state[0], state[1], state[2], state[3])
		);
		break;
        		case 7  :
		// Runs from the promise built at label 8.
		value = z12265((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 6  :
		value = z12251((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 5  :
		value = z12219(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		break;
        		case 4  :
		value = m2232((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		case 3  :
		value = m2228((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		break;
        		case 2  :
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialisedReturnValue_2 = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalReturnValue_2 = initialisedReturnValue_2;
		// Filter head like label 87. arg is adjoined onto the environment in state[0], and m2212
		// evaluates the test, with state[1] as Globals.
		initialisedReturnValue_2 = m2212(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1])
		;
		internalReturnValue_2 = initialisedReturnValue_2;
		// An empty test result drops the frame.
		if (!(internalReturnValue_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		if (internalReturnValue_2.isSingletonStream()) {
		// A singleton other than the Globals.FALSE object itself returns arg unchanged.
		if (!(internalReturnValue_2 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
		}
		else {
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		else  {
		// Several test results go through label 1, which receives arg as its saved frame.
		return internalReturnValue_2.flatmap(
		new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, arg)
		);
		}
		}
		else {
		value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 1  :
		// Filter tail for label 2. A non-FALSE element yields the saved frame, and a FALSE element
		// yields the empty stream.
		if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
        		case 0  :
		// Lowest label. It uses the three-slot layout with a Sexp in state[0] and the frame from
		// arg.
		value = z12209((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		break;
        		}


	// Cases that returned early never reach this line. For a label with no case, value is still
	// null and null is returned.
	return value;
    		}
	}
}
