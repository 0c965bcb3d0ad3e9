/*
 * Implements four pattern-matching closures over Kablok s-expressions, and apply picks one by
 * closureid: each matches its argument list against a fixed shape, producing binding frames, then
 * runs a body in the closure's environment extended by a matched frame. Matchers return
 * KStream.theEmptyStream for failure or frames for success, chained with flatmap for sequence and
 * interleave for alternatives. Deferred steps are GenericInternalFunction or GenericPromise
 * objects holding this closure, a label and a state array, and call switches on the label to
 * resume them. Segment variables are SegmentAtom values whose end moves forward as a loop tries
 * longer splits. Closure 1's body hands a new closure 2 to MapSegment, and closure 2's body
 * rebuilds OldObjectElements, which closure 1 then splices into Result.
 */
using System;
namespace Zenletia.VBUpgrade.PatternMatching3
{
/// <summary>
/// A ClosureAtom whose closureid picks which matcher and body apply runs. The environment passed to
/// the constructor goes to the base class and is read back as env by apply, by the continuation
/// cases in call and by getcopy.
/// </summary>
[System.Serializable]
public class ClosureMatcher: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Head matcher for closure 3. The argument list must be non-empty. The first argument goes through
/// MatchLeadingPattern from an empty frame, and every frame it yields is passed, with the remaining
/// arguments, to BindFirstSegmentItem through label 21. An empty list fails at once with the empty
/// stream, which apply treats as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Every match starts from PairFrame.nil, so the only bindings the body can see are the ones added
// along this chain.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  MatchLeadingPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new Object[]{exp.cdr, env, globals})) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Second step of closure 3's head. It binds Name to the second argument and hands all arguments
/// after it to MatchSegmentTail, which starts the Props segment and walks it. With only one
/// argument the list here is empty and the match fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
		exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	// exp is passed as both the walking pointer and the segment start. Example: arguments (T n a
	// b) arrive here as (a b), so both start at a and Props can cover a and b.
	return  MatchSegmentTail(exp, exp, env, cframe, globals) ;
}
/// <summary>
/// Binds Props to a SegmentAtom that starts at iseg, then walks exp one element at a time. Each
/// element must pass CheckSubmatch, which accepts it only when it does not match the VbProp form
/// tested by MatchFunctorExpression. Example: rest (a b), with neither element in that form,
/// returns a frame with Props covering (a b). Rest (a x), where x is in that form, fails at x.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
// startcframe is the frame before Props is added, so a deferred retry built from it binds Props
// once, not twice.
Zenletia.Kablok.Runtime.evaluator.environments.Frame startcframe = cframe;
// exp1cres starts as the frame without Props, and that frame is what CheckSubmatch receives and
// returns. The Props binding lives only in cframe.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1cres = cframe;
// The segment starts empty, with end equal to start. The same object is bound into the frame on
// the next line, and setEnd later changes it in place, so the bound value grows as the loop
// advances.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props, segExp));
	while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		if ((mRes = CheckEndOfPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		return  mRes.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new Object[]{exp, iseg, startcframe, env, globals}))  ;
	}
	// CheckSubmatch returns the frame it was given when the element passes, or the empty stream
	// when it fails.
	if ((exp1cres = CheckSubmatch(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp1cres, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	// A single frame is unwrapped and the loop continues in place. Any other result is resumed per
	// frame through label 20.
	if (exp1cres.isSingletonStream())
	{
		exp1cres = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp1cres.getHead();
	}
	else
{
		// Label 20 restarts MatchSegmentTail on the remaining list with the same iseg, so Props
		// still begins where it started. The environment for that restart comes from this
		// closure's env field.
		return  exp1cres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new Object[]{exp, iseg, globals}))  ;
	}
}
	else
{
		// An element in the VbProp form ends the whole match with no frames. No shorter Props
		// segment is tried.
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	// The end is moved after exp advances, so Props covers every element walked so far.
	segExp.setEnd(exp);
}
	// Reached once exp is the empty list. CheckEndOfPattern then returns cframe, with Props ending
	// at nil and so covering everything from iseg.
	return  CheckEndOfPattern(exp, cframe, env, globals) ;
}
/// <summary>
/// An inverted test. It returns the empty stream when MatchFunctorExpression yields anything and
/// the unchanged frame otherwise. Frames that MatchFunctorExpression builds are discarded; only
/// whether its result is empty matters.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSubmatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (MatchFunctorExpression(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
{
		return  cframe ;
	}
}
/// <summary>
/// Succeeds with the frame only when exp is the empty list, meaning every element has been
/// consumed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  cframe ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression with ParserSymbols.VbProp returns
/// non-null. The returned form is cast to Compound, and its cdr, the list after its first element,
/// goes to MatchArgumentList. A null return fails with the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
	{
		return  MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// The list must be non-empty and start with an element equalp to
/// SexpressionAtomTable.BevelOuterName. The elements after it are matched against Resprop: if the
/// frame already binds Resprop they must repeat that segment exactly (MatchBoundSegment), otherwise
/// MatchSegmentBody binds Resprop to them.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.BevelOuterName))
	{
		exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	// getValue returning null means the frame has no Resprop binding yet. That choice also guards
	// MatchBoundSegment, which reads the binding without a null check.
	if (cframe.getValue(ParserSymbols.Resprop) != null)
	{
		return  MatchBoundSegment(exp, cframe, env, globals) ;
	}
	else
{
		return  MatchSegmentBody(exp, exp, cframe, env, globals) ;
	}
}
/// <summary>
/// Binds Resprop to a SegmentAtom that starts at iseg, then moves its end forward one element per
/// pass. A frame is returned as soon as CheckEmptyPattern succeeds. Example: (a b) ends with
/// Resprop covering (a b), and an empty list gives an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The retry via label 17 restarts from this frame, which has no Resprop yet, so each retry binds
// it afresh.
Zenletia.Kablok.Runtime.evaluator.environments.Frame startcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
// Like segExp in MatchSegmentTail, the object bound here is the one setEnd later moves.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Resprop, segExp));
	while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		if ((mRes = CheckEmptyPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		return  mRes.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new Object[]{exp, iseg, startcframe, env, globals}))  ;
	}
	exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	// Moves the bound segment's end to the new position, so Resprop now covers one more element.
	segExp.setEnd(exp);
}
	// After the loop exp is the empty list, so CheckEmptyPattern returns cframe with Resprop
	// covering iseg through the end.
	return  CheckEmptyPattern(exp, cframe, env, globals) ;
}
/// <summary>
/// Checks that exp repeats the segment already bound to Resprop, element for element, and then
/// ends. Example: Resprop was bound over list (a b c) from a to the cell holding c. Then exp (a b)
/// compares a with a and b with b, reaches the end cell with exp empty, and succeeds. Exp (a b c)
/// is left with (c) and fails, and (a x) fails at x.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segend = null;
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
// getBinding is used without a null check. This method is only reached after MatchArgumentList
// found getValue(Resprop) non-null.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = cframe.getBinding(ParserSymbols.Resprop).firstValue();
	if (val is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sval = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)val;
		segend = sval.getEnd();
		start = sval.getStart();
	}
	else
{
		// A Resprop value that is not a SegmentAtom throws instead of failing the match, so the
		// exception escapes through apply to its caller.
		Exception exc3055 = new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		throw exc3055;
	}
	// A reference comparison. segend is a cell of the list start walks, as set by setEnd, so the
	// loop stops exactly there; an end of nil stops at the list's end.
	while (start != segend) {
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// Elements are compared with equalp, not by reference, so an equal copy of a segment
			// element matches.
			if (exp.car.equalp(start.car) == false)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}
		else
{
			// exp ran out before the bound segment did, so it is shorter than the segment and
			// fails.
			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		start = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)start.cdr;
	exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
}
	// All segment elements were matched; any elements left over in exp make CheckBoundSegmentEnd
	// fail.
	return  CheckBoundSegmentEnd(exp, cframe, env, globals) ;
}
/// <summary>
/// Succeeds with the frame only when exp is the empty list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBoundSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  cframe ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Succeeds with the frame only when exp is the empty list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  cframe ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Handles the first argument of closure 3. MatchInterleaved yields a frame for each accepted
/// shape, and label 16 then binds TheType in each frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
mRes = MatchInterleaved(exp, cframe, env , globals);
	// state carries this method's exp, the argument as given, not the checked form. So TheType
	// holds the first argument unchanged.
	return  mRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new Object[]{exp, env, globals}));
}
/// <summary>
/// Binds TheType to exp and returns the extended frame as the result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TheType, exp));
	return  cframe ;
}
/// <summary>
/// Tries two shapes from the same frame. MatchGuardFunctor checks for a TypeMarker form holding
/// only SSPanelName. A GenericPromise with label 15 defers MatchRootSexp, the TypeDotMarker form.
/// interleave merges both result streams, so either shape can supply frames.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
mRes = MatchGuardFunctor(exp, cframe, env , globals);
	return  mRes.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new Object[]{exp, origframe, env, globals}));
}
/// <summary>
/// The entry point label 15 resumes. It passes straight through to MatchRootFunctor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  MatchRootFunctor(exp, cframe, env, globals) ;
}
/// <summary>
/// Accepts a form for which wfeFunctorCheckExpression with TypeDotMarker returns non-null. The list
/// after its first element goes to MatchPairSequence, and anything else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
	{
		return  MatchPairSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// The list must be non-empty. Its first element goes through MatchFunctorOfPair, an IdMarker form
/// holding only ThreedName. Label 14 then hands the rest to MatchSingleElement, which needs exactly
/// one more element, an IdMarker form holding only SSPanelName. So the accepted list has exactly
/// two elements, in that order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  MatchFunctorOfPair((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals})) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Exactly one element is required. An empty list or a list with a second element fails before
/// MatchSingleFunctor is tried.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
{
		return  MatchSingleFunctor(exp.car, cframe, env, globals) ;
	}
}
/// <summary>
/// Accepts an IdMarker form and passes the list after its first element to MatchTerminatorSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
	{
		return  MatchTerminatorSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Succeeds only for a one-element list whose element is equalp to SSPanelName. The negated
/// condition returns cframe exactly when the list is not empty, has no second element and holds
/// that element. Example: (SSPanelName) passes, while () and (SSPanelName x) fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminatorSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.SSPanelName) == false))
	{
		return  cframe ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Accepts an IdMarker form and passes the list after its first element to
/// MatchTerminatorSymbolAlt, which wants ThreedName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOfPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
	{
		return  MatchTerminatorSymbolAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Succeeds only for a one-element list whose element is equalp to ThreedName. An empty list, a
/// second element or any other element fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminatorSymbolAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.ThreedName) == false))
	{
		return  cframe ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Accepts a TypeMarker form and passes the list after its first element to MatchGuardSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
	{
		return  MatchGuardSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// The same test as MatchTerminatorSymbol: the list must hold exactly one element, equalp to
/// SSPanelName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.SSPanelName) == false))
	{
		return  cframe ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Body of closure 3. It calls the function bound to VbObjectMarker with an argument list built by
/// cross-consing: TheType, then Name, then the result of applying the VbProp function to the
/// constant list (BevelOuterName Integer2), then the elements of Props spliced in by crossAppend.
/// The constant list is built on first use, stored in SexpressionAtomTable.UnsetCompound58 and
/// reused on later calls.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.VbObjectMarker)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.TheType)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.Name)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.VbProp)).apply(SexpressionAtomTable.UnsetCompound58 == null ? (SexpressionAtomTable.UnsetCompound58 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.BevelOuterName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.Integer2, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : SexpressionAtomTable.UnsetCompound58, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.Props)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
}
/// <summary>
/// Head matcher for closure 1, which needs at least two arguments. The first is bound to Type. The
/// second goes to MatchSexpDispatch, which binds Name and gathers NewElements. Label 11 keeps only
/// frames that pass NegateResult, and label 12 binds OldElements to all arguments after the second;
/// with none left, that segment is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp.car));
		exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	}
	else
{
		// An empty argument list fails before any binding is made.
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		// The order of the flatmaps matters. Label 11's filter runs first, so a frame it rejects
		// never reaches the OldElements binding done by label 12.
		return  MatchSexpDispatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[]{exp.cdr, env, globals})) ;
	}
	else
{
		// Only one argument: Type is bound, but there is no second argument to match, so the match
		// fails.
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Passes the remaining arguments as both the segment start and the walking pointer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  BindSegmentAtom(exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Binds OldElements to a SegmentAtom running from exp to nil, which is every remaining argument,
/// and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.OldElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Calls the function bound to EmptySegment with NewElements as its only argument and inverts its
/// first value: any value other than FALSE gives FALSE, and FALSE gives TRUE. Label 11 keeps a
/// frame only when this result is not FALSE, so frames pass only when EmptySegment's first value is
/// FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.EmptySegment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.NewElements)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
/// <summary>
/// Passes straight through to MatchWithFrame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  MatchWithFrame(exp, cframe, env, globals) ;
}
/// <summary>
/// Binds Name to exp, the second argument of closure 1. The lookup continues through label 9, which
/// calls MatchFrameEnv and then MatchFrameLookup.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp));
// The frame itself serves as the stream that flatmap walks, so the lookup runs once on this frame.
mRes = cframe;
	return  mRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{exp, env, globals}));
}
/// <summary>
/// Passes straight through to MatchFrameLookup; exp is already bound as Name in cframe.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameEnv(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  MatchFrameLookup(cframe, env, globals) ;
}
/// <summary>
/// Extends env with the match frame so that Name and Type resolve to the values just bound. It then
/// calls the function bound to GetExtractedDesignControlPropertyValues with (Name Type). Label 8
/// binds NewElements in a frame extended from cframe for each value of the result, so a result with
/// n values gives n frames and an empty result gives none.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameLookup(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	// The environment must be adjoined before the lookups below; without the frame, Name and Type
	// would resolve only to outer bindings.
	env = env.adjoin(cframe);
	return  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.GetExtractedDesignControlPropertyValues).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.Name)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{cframe, env, globals}));
}
/// <summary>
/// Binds NewElements to exp, one value produced by the lookup in MatchFrameLookup, and returns the
/// extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.NewElements, exp));
	return  cframe ;
}
/// <summary>
/// Body of closure 1. It sets BinaryPropertiesInhibitExtraction to TRUE and defines
/// OldObjectElements as Segment called with no arguments. It then passes a new closure 2, built on
/// this environment, to MapSegment together with OldElements. Next it defines Result and sets the
/// flag back to FALSE. forceAllSolutions is called on each statement's result before the next
/// statement runs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	// The flag stays TRUE for everything up to and including the Result definition, so the
	// MapSegment pass and the VbObjectActivex call run while it is TRUE. OldObjectElements is
	// defined in this environment on the following line, before closure 2 is built.
	env.setVariable(ParserSymbols.BinaryPropertiesInhibitExtraction, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
	((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(ParserSymbols.OldObjectElements, env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
	// Closure 2 captures this environment, where OldObjectElements was just defined. When run for
	// an element, its RunMatchBody replaces OldObjectElements from an environment built on this
	// one.
	env.lookupVariable(ParserSymbols.MapSegment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)new ClosureMatcher(2, env, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.OldElements)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();

	((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.VbObjectActivex).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.NewElements).crossAppend(env.lookupVariable(ParserSymbols.OldObjectElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
	// Result, defined just above, calls VbObjectActivex with Type, Name, then the elements of
	// NewElements and of OldObjectElements, spliced in by crossAppend in that order. The flag is
	// set back to FALSE only after that.
	env.setVariable(ParserSymbols.BinaryPropertiesInhibitExtraction, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
	// Returns the value bound to Result by looking it up again, not the value defineVariable
	// returned.
	return  env.lookupVariable(ParserSymbols.Result);
}
/// <summary>
/// Head matcher for closure 2. Exactly one argument is required, and it is bound to Exp. Zero
/// arguments or more than one give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Exp, exp.car));
	return  cframe ;
}
/// <summary>
/// Passes straight through to RunMatchBody.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchRoot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  RunMatchBody(env, globals) ;
}
/// <summary>
/// Body of closure 2, applied to one element. An element accepted by MatchHeadSexp, a list headed
/// by RubyObject or VbObjectMarker, is appended to OldObjectElements by FinishMatch. Otherwise a
/// VbProp item is appended as CurrentProp, unless ListContainsProp on NewElements and its Name
/// gives a first value other than FALSE. Anything else is left out and the body returns the empty
/// list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// getHead unwraps the value bound to Exp, the single argument collected by CollectSingleBinding.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp loopexp = env.lookupVariable(ParserSymbols.Exp).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// This alternative is tried first; only the first frame it yields is used.
	if ((mRes = MatchHeadSexp(loopexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mRes.getHead());
		// FinishMatch appends the whole element, bound as InternalControl, to OldObjectElements.
		return  FinishMatch(env, globals) ;
	}
	else
{
	// The VbProp alternative is reached only when the first alternative gave no frames.
	if ((mRes = MatchLastSegment(loopexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mRes.getHead());
		// When ListContainsProp on NewElements and Name gives anything but FALSE, the body returns
		// TRUE and leaves OldObjectElements unchanged.
		if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.ListContainsProp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.NewElements)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
			return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
		}
		// Replaces OldObjectElements with Segment applied to its old elements followed by
		// CurrentProp, the whole item. The result of setVariable is what this body returns.
		return  env.setVariable(ParserSymbols.OldObjectElements, env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.OldObjectElements)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.CurrentProp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
	}
	else
{
		// The element matched neither alternative, so OldObjectElements is left as it was and the
		// body returns the empty list.
		return  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;
	}
}
}
/// <summary>
/// Matches a VbProp item. Label 7 then binds CurrentProp to the item as given in each resulting
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
mRes = MatchItemFunctor(exp, cframe, env, globals);
	return  mRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{exp, env, globals}));
}
/// <summary>
/// Binds CurrentProp to exp, the whole VbProp item, and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.CurrentProp, exp));
	return  cframe ;
}
/// <summary>
/// Accepts a VbProp form and passes the list after its first element to MatchItemsTail. Anything
/// else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
	{
		return  MatchItemsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// The list must be non-empty. Its first element is bound to Name, and the elements after it go to
/// BindRemainingSegment as Rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
		exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	return  BindRemainingSegment(exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Binds Rest to a SegmentAtom running from exp to nil, which is every element after Name.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Replaces OldObjectElements with Segment applied to its old elements followed by InternalControl.
/// It returns the empty list whatever Segment yields.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	env.setVariable(ParserSymbols.OldObjectElements, env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.OldObjectElements)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(ParserSymbols.InternalControl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
	return  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;
}
/// <summary>
/// Matches a list headed by RubyObject or VbObjectMarker. Label 6 binds InternalControl in each
/// frame to this method's exp, the element as given.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
mRes = MatchCheckedExpression(exp, cframe, env, globals);
	return  mRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{exp, env, globals}));
}
/// <summary>
/// Binds InternalControl to exp and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalControl, exp));
	return  cframe ;
}
/// <summary>
/// Accepts exp only when WfeHelper.wfeCheckExpression returns non-null. The returned form is cast
/// to Compound and matched by MatchPairItems, and a null return fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
	{
		return  MatchPairItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// The list must be non-empty. Its first element goes through MatchExpressionSexp, and label 5
/// binds Rest to the elements after it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  MatchExpressionSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals})) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Passes the elements after the head as both the segment start and the walking pointer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  BindExpressionSegment(exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Binds Rest to a SegmentAtom running from exp to nil and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Tries CheckPatternExpression, the RubyObject test, first, and defers CheckSymbolPattern, the
/// VbObjectMarker test, through a GenericPromise with label 4. Both start from the same frame, and
/// interleave merges their results.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
mRes = CheckPatternExpression(exp, cframe, env , globals);
	return  mRes.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new Object[]{exp, origframe, env, globals}));
}
/// <summary>
/// Passes when exp is equalp to VbObjectMarker, or when exp is a typed expression whose inner
/// expression is equalp to it. It returns the unchanged frame on success and the empty stream
/// otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp.equalp(ParserSymbols.VbObjectMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.VbObjectMarker))) == false)
	{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
{
		return  cframe ;
	}
}
/// <summary>
/// The same test as CheckSymbolPattern, but against RubyObject.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp.equalp(ParserSymbols.RubyObject) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.RubyObject))) == false)
	{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
{
		return  cframe ;
	}
}
/// <summary>
/// Head matcher for closure 0, which needs exactly two arguments: a SegmentAtom, then a value.
/// MatchSegmentAtom yields one frame for each VbProp item found in the segment. Label 2 then keeps
/// those whose bound Name is equalp to the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  MatchSegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals})) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Succeeds only when exactly one argument remains and it is equalp to the Name bound by
/// MatchTailItems. Example: a segment holding a VbProp item with first element n, followed by
/// argument n, passes. With argument m, or with extra arguments, the match fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || cframe.getBinding(ParserSymbols.Name).firstValue().equalp(exp.car) == false)
	{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
{
		return  cframe ;
	}
}
/// <summary>
/// The first argument must be a SegmentAtom. Its element list, from segmentValue, is what gets
/// searched; any other argument fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
	{
		return  MatchSegmentValues(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).segmentValue(), cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Passes the list as both the segment start and the walking pointer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  MatchSegmentLoop(exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Splits the list into S1, a prefix, then one VbProp item, then S2, the rest, trying the shortest
/// prefix first. Example: (p q r) where only q is a VbProp item. First p fails, and the end moves
/// so S1 is (p). Then q matches with Name bound to its first element, S2 is (r), and a promise
/// defers the splits that start after q.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame startcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
// The segment starts empty, and the same object bound as S1 is moved by setEnd. This is safe
// because a successful return leaves the loop before any further setEnd.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
	cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, segExp));
	while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		if ((mRes = MatchRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		// Label 1 resumes at the next cell from startcframe, which has no S1 binding, so later
		// splits bind S1 once with their own SegmentAtom.
		return  mRes.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{exp, iseg, startcframe, env, globals}))  ;
	}
	exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	// S1 now covers every element before the one about to be tried.
	segExp.setEnd(exp);
}
	// exp is the empty list here, so MatchRemainder fails. A segment with no VbProp item, or one
	// that is empty, yields no frames.
	return  MatchRemainder(exp, cframe, env, globals) ;
}
/// <summary>
/// The list must be non-empty. Its first element must be a VbProp item, and label 0 binds S2 to the
/// elements after it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		return  MatchFunctorSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals})) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// Passes the elements after the matched item as both the segment start and the walking pointer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  BindSegmentEntry(exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Binds S2 to a SegmentAtom running from exp to nil, which is everything after the matched item.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Accepts a VbProp form and passes the list after its first element to MatchTailItems. Anything
/// else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
	{
		return  MatchTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals) ;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
}
/// <summary>
/// The list must be non-empty. Its first element is bound to Name, which MatchTerminal later
/// compares, and the rest is bound to Rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
		exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	}
	else
{
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	return  BindTailSegment(exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Binds Rest to a SegmentAtom running from exp to nil and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Body of closure 0, which yields TRUE once a match is found.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
}
/// <summary>
/// Resumes a deferred step. Each GenericInternalFunction or GenericPromise built here carries this
/// closure, a label and a state array, and the label picks the case that unpacks the array in the
/// order it was built. For flatmap continuations arg is the frame or value from the previous step.
/// Promise labels 1, 4, 15, 17 and 19 take everything from state.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
switch(label){
case 22: {
		// Closure 3 under Callxoperator: for each head frame, EvaluateMatchRule runs in this
		// closure's env extended by that frame. The extended environment goes through the static
		// InternalFunction.addjoinresult.
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		retvalue = EvaluateMatchRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;}
case 21: {
		// The continuation of MatchHead: arg is a frame from MatchLeadingPattern, and state holds
		// the remaining arguments, env and globals.
		retvalue = BindFirstSegmentItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 20: {
		// The continuation from MatchSegmentTail when CheckSubmatch gave more than one frame: each
		// frame resumes the walk with the saved rest and iseg. The environment comes from this
		// closure's env field.
		retvalue = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 19: {
		// The deferred alternative from MatchSegmentTail. It checks the current element against
		// the frame from before Props was bound, and label 18 then resumes the walk after that
		// element with the same iseg.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp119 = CheckSubmatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		retvalue = tmp119.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]}));
	break;}
case 18: {
		// Like label 20: each frame from label 19 continues MatchSegmentTail with the saved rest
		// and iseg.
		retvalue = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 17: {
		// The deferred alternative from MatchSegmentBody. It restarts one cell further on, from
		// the frame without Resprop, keeping iseg as the segment start.
		retvalue = MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;}
case 16: {
		// Binds TheType in each frame produced by MatchInterleaved to the first argument as given.
		retvalue = BindMatchedValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 15: {
		// The second shape for closure 3's first argument, started from the frame MatchInterleaved
		// was given.
		retvalue = MatchRootSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;}
case 14: {
		// After the first element of the TypeDotMarker list matched, the remaining elements must
		// be exactly one IdMarker form.
		retvalue = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 13: {
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		// Closure 1 under Callxoperator: for each head frame, RunMatchProgram runs in env extended
		// by that frame. Each run defines its own OldObjectElements and Result in that extension.
		retvalue = RunMatchProgram(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;}
case 12: {
		// The last step of closure 1's head: it binds OldElements to the arguments after the
		// second in each frame that passed label 11.
		retvalue = MatchSegmentBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 11: {
		// NegateResult runs in the captured environment extended by the frame. Its result decides
		// whether the frame in arg survives; the value itself is never passed on.
		retvalue = NegateResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
		if (retvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		retvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	else
{
		// A single value is tested directly: anything other than FALSE returns the frame
		// unchanged, and FALSE drops it.
		if (retvalue.isSingletonStream())
		{
			if (retvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return  arg ;
			}
		retvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	else
{
			// A result with several values goes through label 10 for each of them. The captured
			// frame is returned for every value that is not FALSE.
			return  retvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[]{arg}))  ;
	}
}
	break;}
case 10: {
		// Returns the captured frame for each value that is not FALSE, so a frame can appear once
		// per such value.
		if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0] ;
		}
		return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
case 9: {
		// Runs the GetExtractedDesignControlPropertyValues lookup for a frame that now has Name
		// bound.
		retvalue = MatchFrameEnv((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 8: {
		// arg is one value from the lookup result. It is bound as NewElements in the frame saved
		// in state.
		retvalue = BindSymbol(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 7: {
		// Binds CurrentProp in each frame from MatchItemFunctor to the VbProp item as given.
		retvalue = BindItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 6: {
		// Binds InternalControl in each frame from MatchCheckedExpression to the element as given.
		retvalue = BindTailBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 5: {
		// Binds Rest, in each frame whose head passed, to the elements after the head.
		retvalue = MatchSegmentPairs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 4: {
		// The deferred VbObjectMarker test, run on the same frame the RubyObject test used.
		retvalue = CheckSymbolPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
	break;}
case 3: {
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		// Closure 0 under Callxoperator yields TRUE once for each head frame.
		retvalue = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;}
case 2: {
		// Each frame from the segment search is checked against the second argument saved in
		// state.
		retvalue = MatchTerminal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
case 1: {
		// The deferred split that starts one cell further on, keeping iseg as the start of S1 and
		// the frame that has no S1 binding.
		retvalue = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	break;}
case 0: {
		// Binds S2, in each frame where a VbProp item matched, to the elements after that item.
		retvalue = MatchEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
	break;}
}
return(retvalue);
}
			/// <summary>
			/// Picks the matcher in apply. Values 0 to 3 are handled; any other value leaves both
			/// retval and mRes null, so apply returns null.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// The environment goes to the base class; globals are not stored, and apply receives
			/// them on each call instead.
			/// </summary>
			public ClosureMatcher(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
				base(env)
			{
				this.closureid = cid;
			}
/// <summary>
/// Runs the head matcher for closureid on args. If it matches and exp is not Callxoperator, the
/// body runs once, on the first frame. If exp is Callxoperator, the body runs for every frame
/// through a flatmap continuation. Closure 2 always uses only the first frame. When the head fails,
/// the result depends on exp.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mRes = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
        switch (closureid) {
        case 2: {
                retval = CollectSingleBinding(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Only the first frame is used, and the body's value becomes the result.
                    mRes = RunMatchRoot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
                }
                break;
            }
        case 3: {
                retval = MatchHead(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // A reference comparison with ParserSymbols.Callxoperator. Any other exp, null
                    // included, takes the first-frame path.
                    if (exp != ParserSymbols.Callxoperator)
                    {
                        mRes = EvaluateMatchRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
                    }
                    else
                    {
                        // Label 22 runs EvaluateMatchRule once for each head frame, so several
                        // frames give several results in one stream.
                        mRes = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new Object[]{globals}));
                    }
                }
                break;
            }
        case 1: {
                retval = MatchSequenceHead(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.Callxoperator)
                    {
                        mRes = RunMatchProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
                    }
                    else
                    {
                        mRes = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object[]{globals}));
                    }
                }
                break;
            }
        case 0: {
                retval = MatchTopLevel(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.Callxoperator)
                    {
                        mRes = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
                    }
                    else
                    {
                        mRes = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{globals}));
                    }
                }
                break;
            }
        }
        // No head match: under Callxoperator this is an empty result rather than an error.
        if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == ParserSymbols.Callxoperator)
            {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
            }
            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
            {
                // A SymbolAtom exp is returned unchanged as the value of the call.
                return  exp ;
            }
            // This is to be sure not to interpret primitives or procedures, meaning that 
            // this sentence is out of the language
            else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp) ;
        }
        return  mRes ;
    }
/// <summary>
/// Makes a closure of the same kind bound to the given environment. globals are passed as null,
/// which the constructor ignores.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new ClosureMatcher(closureid, env, null);
			}
		}
	}
