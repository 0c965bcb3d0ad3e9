/*
 * Runs the bodies of compiled pattern-matching closures over streams of frames. apply uses
 * closureid to pick one of four bodies. Each body binds the arguments into a stream of frames,
 * extends the closure's environment with a frame, and runs a body helper. Helpers resume through
 * numbered labels in call: a GenericInternalFunction carries this closure, a label and a state
 * array into a flatmap, and call dispatches on that label. An empty result is recognised only by
 * reference equality with KStream.theEmptyStream. Labels 6 and 2 pass the extended environment
 * through the static field InternalFunction.addjoinresult, which every instance shares.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class  MatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

/// <summary>
/// closureid is set once here and copied by getcopy; apply switches on it, and only values 0 to 3
/// select a body. The globals parameter is accepted but not stored, which is why getcopy can pass
/// null for it.
/// </summary>
public int closureid = 0;		public  MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
this.closureid = cid; }

/// <summary>
/// Resumes a step of a match once a flatmap delivers an element. label picks the step, state is the
/// object array handed to the GenericInternalFunction that scheduled it, and arg is the stream
/// element, usually a frame. Each state slot is cast to the type its step expects, so the array a
/// scheduler builds must match the slot layout of the label it names.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
 // Cases that break fall through to return aux; a label with no case leaves aux null, and null is
 // what the method returns.
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;

		switch (label) {
			// Test step: extends the environment in state[0] with the frame arg, runs Check with
			// the globals in state[1], and keeps or drops the frame depending on the values Check
			// yields.
			case 55: {

/* initialize */
Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextsetup = null;
/* set nextsetup */
nextsetup = this.Check((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)))), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
// The result counts as empty only when it is the shared KStream.theEmptyStream instance; no other
// check for emptiness is made.
if (nextsetup == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else {
// A single-valued result is compared by reference with Globals.FALSE. Any other single value
// passes the frame on as the result, and FALSE turns it into the empty stream.
if (nextsetup.isSingletonStream()) {if (nextsetup != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {return arg;}
else {aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
} /* finite */
else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable current = nextsetup;
// Label 54 receives each element of this stream and keeps the frame arg only for elements that
// are not FALSE.
current = current.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 54, new object[]{arg}));
// For a result with several values, for example TRUE, FALSE, TRUE, the flatmap through label 54
// yields the frame twice. That stream is returned directly rather than through aux.
return current; }
}
break; } // end of <POINT 55>

			case 54: {
// state[0] is the frame that label 55 packed into the array, cast here to Flowable so it can be
// returned as a stream.
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 54>

			// Label 53 and the other labels that read .cdr (48, 42, 39, 37, 29, 26, 24, 18 and 4)
			// move one element along a list. For example, state[0] = (a b c) passes (b c).
			// state[1] through state[4] are carried unchanged as the second compound, the frame,
			// the environment and the globals.
			case 53: {
aux = this.InterleaveSegmentGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 53>

			// Label 52 and the matching labels resume a helper with the frame that the previous
			// step produced in arg. state[0] holds the pattern part, and state[1] and state[2]
			// hold the environment and the globals, so their state arrays have three slots.
			case 52: {
aux = this.ExtendFrameWithSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 52>

			case 51: {
aux = this.MatchEndingAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 51>

			case 50: {
aux = this.InterleaveEndingGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 50>

			case 49: {
aux = this.MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 49>

			case 48: {
aux = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 48>

			case 47: {
aux = this.BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 47>

			case 46: {
aux = this.EvaluateSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 46>

			// Labels 45 and 44 filter in the same way as label 54: they keep state[0] unless the
			// element in arg is FALSE.
			case 45: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 45>

			case 44: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 44>

			case 43: {
// Unlike its neighbours, this step receives state[0] as a plain Sexp rather than a Compound, so a
// non-list pattern element can be stored there.
aux = this.BindRestVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 43>

			case 42: {
aux = this.InterleaveSexpSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 42>

			case 41: {
aux = this.BindExpressionSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 41>

			case 40: {
aux = this.MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 40>

			case 39: {
aux = this.MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 39>

			case 38: {
aux = this.MatchRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 38>

			case 37: {
aux = this.MatchSegmentValueSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 37>

			case 36: {
aux = this.MatchTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 36>

			case 35: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 35>

			case 34: {
aux = this.BindPatternValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 34>

			// Same test shape as label 55, but the test is NegatePatternResult, and results with
			// several values are filtered through label 32.
			case 33: {

/* initialize */
Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextsetup = null;
/* set nextsetup */
nextsetup = this.NegatePatternResult((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)))), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
if (nextsetup == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else {
if (nextsetup.isSingletonStream()) {if (nextsetup != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {return arg;}
else {aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
} /* finite */
else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable current = nextsetup;
// Label 32 receives only the frame, so each non-FALSE value produced by the test yields that frame
// once.
current = current.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[]{arg}));
return current; }
}
break; } // end of <POINT 33>

			case 32: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 32>

			// Same test shape again, this time with EvaluatePredicate, and results with several
			// values are filtered through label 30.
			case 31: {

/* initialize */
Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextsetup = null;
/* set nextsetup */
nextsetup = this.EvaluatePredicate((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)))), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
if (nextsetup == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else {
if (nextsetup.isSingletonStream()) {if (nextsetup != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {return arg;}
else {aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
} /* finite */
else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable current = nextsetup;
// The state array holds only the frame, which is what label 30 returns for each element that is
// not FALSE.
current = current.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[]{arg}));
return current; }
}
break; } // end of <POINT 31>

			case 30: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 30>

			case 29: {
aux = this.EvaluateSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 29>

			case 28: {
aux = this.EvaluateFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 28>

			case 27: {
aux = this.EvaluateConsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 27>

			case 26: {
aux = this.BindKonsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 26>

			case 25: {
aux = this.BindTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 25>

			case 24: {
aux = this.BindSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 24>

			case 23: {
aux = this.BindMapped(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 23>

			case 22: {
aux = this.EvaluateNonEmptyArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 22>

			case 21: {
// Labels 21 and 20 filter in the same way: they pass state[0] through for a value other than FALSE
// and return the empty stream otherwise.
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 21>

			case 20: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 20>

			case 19: {
// Same slot layout as label 43: a Sexp in state[0], then the environment and the globals.
aux = this.z1181873(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 19>

			case 18: {
aux = this.z1181819(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 18>

			case 17: {
aux = this.m181820(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 17>

			case 16: {
aux = this.z1181821(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 16>

			case 15: {
aux = this.z1181827(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 15>

			case 14: {
// Labels 14, 11, 9 and 3 use a four-slot state. Two compounds sit in state[0] and state[1], the
// frame comes in as arg, and the environment and the globals follow in state[2] and state[3].
aux = this.m181838(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break; } // end of <POINT 14>

			case 13: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 13>

			case 12: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 12>

			case 11: {
aux = this.z1181815(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break; } // end of <POINT 11>

			case 10: {
aux = this.m181796(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 10>

			case 9: {
aux = this.z1181809(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break; } // end of <POINT 9>

			case 8: {
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 8>

			case 7: {
aux = this.z1181785(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 7>

			case 6: {
// Here env is the closure's own environment field, not a state slot. The frame comes from
// arg.getHead(), just as apply takes formals.getHead(). The static addjoinresult is written and
// then read at once, so every instance shares that slot.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
// The body runs once for each element that the flatmap from apply at closureid 1 delivers.
aux = this.BuildMatcherCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
break; } // end of <POINT 6>

			case 5: {
aux = this.MatchSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 5>

			case 4: {
aux = this.MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break; } // end of <POINT 4>

			case 3: {
aux = this.MatchElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break; } // end of <POINT 3>

			case 2: {
// Same as label 6, but it runs BuildElementList for the flatmap that apply schedules at closureid
// 0.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
aux = this.BuildElementList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
break; } // end of <POINT 2>

			case 1: {
aux = this.BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break; } // end of <POINT 1>

			case 0: {
// Label 0 is the last of the FALSE filters, with the same rule as label 54.
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {aux = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break; } // end of <POINT 0>

		} // end of switch
		// Only the resuming and filtering cases reach this point; the test labels return from
		// inside their cases.
		return aux;
	} // end of method


/// <summary>
/// Binds args into a stream of frames and, if that succeeds, runs the body that closureid selects
/// in the environment extended with a frame. The exp argument changes two things: whether one frame
/// or all of them are used, and what happens when binding fails.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 		Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
		// formals stays null for a closureid outside 0 to 3. The check at the end then fails, so
		// the method returns a null aux.
		Flowable formals = null;
		switch (this.closureid) {
			case 3: {

// Closure 3 binds a single argument and runs SolveLoop on the first binding frame only.
formals = this.BindSingleArgument(args, this.env, globals);
if (formals != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {aux = this.SolveLoop(((this.env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)formals.getHead()))), globals);}
break; } // end of <POINT 3>

			case 2: {

// Closure 2 binds two arguments and runs Evaluate on the first frame only, again with no
// exp-dependent path.
formals = this.BindTwoArguments(args, this.env, globals);
if (formals != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {aux = this.Evaluate(((this.env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)formals.getHead()))), globals);}
break; } // end of <POINT 2>

			case 1: {

// Closure 1 binds the arguments with z1181751; the exp test on the next line chooses how many
// frames are used.
formals = this.z1181751(args, this.env, globals);
// When exp is not the SymbolTable2.z1181511 object, only the head frame is used. When it is, each
// frame is processed through label 6 below.
if (formals != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp != SymbolTable2.z1181511) {aux = this.BuildMatcherCall(((this.env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)formals.getHead()))), globals);}
else {Flowable current = formals;
// Globals travels in state[0] because label 6 reads it from there, while the environment comes
// from this closure's env field.
current = current.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));
aux = current;}
}
break; } // end of <POINT 1>

			case 0: {

// Closure 0 uses MatchPatternList and mirrors closure 1, with BuildElementList as its body and
// label 2 as its continuation.
formals = this.MatchPatternList(args, this.env, globals);
if (formals != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp != SymbolTable2.z1181511) {aux = this.BuildElementList(((this.env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)formals.getHead()))), globals);}
else {Flowable current = formals;
current = current.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
aux = current;}
}
break; } // end of <POINT 0>

	} // end of switch
 // No binding frame was found. With exp equal to SymbolTable2.z1181511 the result is the empty
 // stream. A SymbolAtom exp is returned as the value, and any other exp raises
 // OutOfTheLanguageException.
 if (formals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp == SymbolTable2.z1181511) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else {if (exp is SymbolAtom){return exp;
}
else {throw new OutOfTheLanguageException(exp);
}
}
}
return aux;}


/// <summary>
/// Rebinds the closure to another environment and keeps closureid, so the copy runs the same body;
/// globals is null because the constructor does not use it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new MatchClosure(this.closureid, env, null);}

	}

}
