/*
 * Dispatches evaluation steps for this closure by integer code. apply switches on closureid (0 to
 * 3) and runs a goal-binding helper on the argument list. It then either adjoins the first
 * resulting frame to the atom's environment and runs one body, or, when exp is
 * SymbolCatalog.CallXOperator, flatmaps every frame through call with label 39, 43 or 47.
 * call(label, state, arg) maps each label to one helper, unpacking state by position. The
 * GenericInternalFunction and GenericPromise objects built here pair this atom with such a label
 * and an array, so each array's layout must match what the label's case casts. When binding yields
 * the empty stream, apply returns the empty stream, returns a symbol exp unchanged, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace TyperCorrector
{
public partial class BooleanFormAtom : ClosureAtom {
	/// <summary>
	/// Selects the branch apply takes; only 0 to 3 have cases there, and any other value leaves
	/// X16893 null so no helper runs.
	/// </summary>
	public int closureid=0;
	/// <summary>
	/// globals is accepted but not stored, which is why getcopy can pass null for it; env goes to
	/// the base class and is the env field read by apply and by call labels 39, 43 and 47.
	/// </summary>
	public BooleanFormAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
		closureid=cid;
	}
	/// <summary>
	/// args is the argument list handed to the binding helper, and exp decides the result shape:
	/// CallXOperator asks for every solution as a stream, anything else uses only the first.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// X16893 holds the stream of frames produced by the binding helper and is checked again
		// after the switch to choose the fallback result.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable X16893=null;
	switch(closureid) {
case (0):
	// ConjoinPairedGoals yields a stream of frames; theEmptyStream means the arguments produced no
	// binding, and the comparison is by reference.
	X16893= ConjoinPairedGoals(args, env, globals);
	if(!(X16893==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
		// Outside a CallXOperator call only the head frame is adjoined, so any further frames in
		// the stream are not evaluated.
		if(!(exp==SymbolCatalog.CallXOperator)) { 
			result = CorrectTypes(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)X16893.getHead()), globals);
		} else {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funtor16716=X16893; 
			// state carries only globals because label 39 reads the environment from this atom's
			// own env field rather than from state.
			BooleanFormAtom selfie=this; int label=39; object[] state=new object[1] {globals}; 
			// flatmap receives a GenericInternalFunction for label 39, and that case in call
			// performs the same adjoin-then-CorrectTypes step as the line above on the element it
			// receives.
			result = funtor16716.flatmap(new GenericInternalFunction(selfie, label, state));
		}
	}
	break;
case (1):
	// Unlike cases 0, 2 and 3, this case has no CallXOperator branch: it always evaluates just the
	// head frame, even when the caller asked for every solution.
	X16893= BindSingleArgument(args, env, globals);
	if(!(X16893==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
		result = EvaluateSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)X16893.getHead()), globals);
	}
	break;
case (2):
	// Same shape as case 0, pairing ConjoinFrameGoals with RunQueryForFrame and using label 43 for
	// the per-frame step.
	X16893= ConjoinFrameGoals(args, env, globals);
	if(!(X16893==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
		if(!(exp==SymbolCatalog.CallXOperator)) { 
			result = RunQueryForFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)X16893.getHead()), globals);
		} else {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funtor16717=X16893; 
			BooleanFormAtom selfie=this; int label=43; object[] state=new object[1] {globals}; 
			result = funtor16717.flatmap(new GenericInternalFunction(selfie, label, state));
		}
	}
	break;
case (3):
	// Same shape again, pairing ConjoinGoals with RunQueryForVariable and using label 47 for the
	// per-frame step.
	X16893= ConjoinGoals(args, env, globals);
	if(!(X16893==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
		if(!(exp==SymbolCatalog.CallXOperator)) { 
			result = RunQueryForVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)X16893.getHead()), globals);
		} else {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funtor16718=X16893; 
			BooleanFormAtom selfie=this; int label=47; object[] state=new object[1] {globals}; 
			result = funtor16718.flatmap(new GenericInternalFunction(selfie, label, state));
		}
	}
	break;

	}if(X16893==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { 
		if(exp==SymbolCatalog.CallXOperator) { 
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { 
				result = exp;
			} else { 
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}}
	}
	return result; }
	/// <summary>
	/// Produces an atom with the same closureid bound to a different environment, so the same
	/// dispatch branch runs against the new env.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new BooleanFormAtom(closureid, env, null);
	}
	/// <summary>
	/// arg is the element or value passed in by the stream operation; labels that cast it to Frame
	/// need frame elements, and a few labels ignore it and read everything from state.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	switch(label) {
case (0):
	// Label 0 expects state laid out as [Compound, Environment, Globals], with the current frame
	// arriving in arg.
	result= BindSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (1):
	// Labels 1, 23, 28, 31 and 37 pass the cdr of state[0], so state[0] must be a Compound whose
	// tail is the remaining list; their five-entry state ends with frame, environment and globals,
	// and arg is unused.
	result= EvaluateSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;
case (2):
	// Labels 2, 10, 13, 16 and 19 take all four inputs (an Sexp, a Frame, an Environment, Globals)
	// from state and ignore arg.
	result= ForwardSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (3):
	// This and the other value-taking labels (4, 8, 9, 11, 12, 15, 17, 24 to 27, 40, 41, 44, 45)
	// pass arg as an Sexp and expect state as [Environment, Globals].
	result= EvaluateTestValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (4):
	result= EvaluateConditionalOr(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (5):
	// Filter step: a FALSE element yields the empty stream, and any other element yields the
	// frame stored in state[0]. Label 21 behaves the same.
	result = (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
	break;
case (6):
	result= null;
	// Label 6 adjoins the frame in arg to the environment in state[0] and evaluates the negated
	// condition there; state must be [Environment, Globals].
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable X16653 = EvaluateNegatedCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	// No result from the condition means this frame is dropped.
	if(X16653==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
	} else {
		// A singleton result is compared by reference with Globals.FALSE: anything else keeps the
		// frame, returned directly as the Flowable result, and FALSE drops it.
		if(X16653.isSingletonStream()) {
			if(!(X16653==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
			} else {result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
		}} else {
			// A result with several elements is flatmapped through label 5 with the frame as
			// state[0]. For example, elements (FALSE, X) give the empty stream for FALSE and the
			// frame for X.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funtor16717=X16653; 
			BooleanFormAtom selfie6=this; int label6=5; object[] state6=new object[1] {arg}; 
			return funtor16717.flatmap(new GenericInternalFunction(selfie6, label6, state6));
		}
	}
	break;
case (7):
	// Label 7 and the other two-Compound labels (29, 30, 33, 34, 35) expect state as [Compound,
	// Compound, Environment, Globals], with the frame in arg.
	result= MatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (8):
	result= EvaluateTestConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (9):
	result= ReduceNegation(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (10):
	result= MatchPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (11):
	result= NegateConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (12):
	result= ReduceConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (13):
	result= MatchWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (14):
	// Label 14 computes ForwardPairMatch now and interleaves it with a second stream built for
	// label 13 from the same four state entries.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleaveAux_16704 = ForwardPairMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	BooleanFormAtom selfie14 = this; int label14=13;object[] extraParameters14= new object[4] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
	// Through call, label 13 resolves to MatchWithFrame on the same pattern, frame and
	// environment, so the two match strategies share inputs; changing one state layout requires
	// changing both.
	result= interleaveAux_16704.interleave(new GenericPromise(selfie14, label14, extraParameters14));
	break;
case (15):
	result= SimplifyConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (16):
	result= EvaluateFormDelegate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (17):
	result= ResolveConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (18):
	// Label 18 and the other single-Compound labels (22, 32, 36, 38, 42, 46) expect state as
	// [Compound, Environment, Globals], with the frame in arg.
	result= EvaluateSingleton((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (19):
	result= MatchPatternDelegate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (20):
	// Label 20 mirrors label 14: MatchPatternAlias is interleaved with a GenericPromise for label
	// 19, which calls MatchPatternDelegate with the same state.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleaveAux_16702 = MatchPatternAlias((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	BooleanFormAtom selfie20 = this; int label20=19;object[] extraParameters20= new object[4] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
	result= interleaveAux_16702.interleave(new GenericPromise(selfie20, label20, extraParameters20));
	break;
case (21):
	// state[0] here must already be a Flowable; it is the frame placed in the state array by label
	// 6.
	result = (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
	break;
case (22):
	result= MatchWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (23):
	result= MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;
case (24):
	result= ReduceConditionFallback(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (25):
	result= ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (26):
	result= ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (27):
	result= DeferredBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (28):
	result= MatchBoundLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;
case (29):
	result= MatchRepeatTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (30):
	result= MatchRepeat((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (31):
	result= MatchSegmentPromise(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;
case (32):
	result= MatchSegmentWrapper((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (33):
	result= MatchSegmentStream((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (34):
	result= MatchSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (35):
	result= ChainSegmentGoals((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;
case (36):
	result= ExpandRestGoals((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (37):
	result= InterleaveSegmentGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;
case (38):
	result= ExpandSingleGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (39):
	// Label 39 is the per-frame step for apply case 0: it adjoins arg's head frame to this atom's
	// env and runs CorrectTypes with globals from state[0].
	InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	result= CorrectTypes(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
case (40):
	result= EvaluateFrameConditionOrFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (41):
	result= EvaluateFrameCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (42):
	result= BindSingleFrameGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (43):
	// Label 43 is the per-frame step for apply case 2, running RunQueryForFrame on the adjoined
	// environment.
	InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	result= RunQueryForFrame(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
case (44):
	result= EvaluateConditionOrFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (45):
	result= EvaluateCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
	break;
case (46):
	result= BindSingleGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;
case (47):
	// Label 47 is the per-frame step for apply case 3, running RunQueryForVariable on the adjoined
	// environment.
	InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	result= RunQueryForVariable(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
	}
	// A label with no case returns null.
	return result; }
}
}
