/*
 * Matches nested s-expression patterns against a parsed declaration tree and returns lazy streams
 * of binding frames: an empty stream means no match, and each frame is one way the pattern fits.
 * Functor checks for AmpDimList, AmpConstDecl and AmpRenamesTo guard each nesting level. Segment
 * loops then split argument lists into prefixes bound to Prev, Modifiers, PrevDim and IsRenames.
 * Numbered GenericInternalFunction and GenericPromise objects carry the rest of the list, the
 * environment and the globals, so matching resumes later through flatmap or interleave. The
 * condition methods reduce constant tests: they throw when a value is still symbolic and otherwise
 * short-circuit on non-false values.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace TyperCorrector {
    [System.Serializable()]
    public partial class LazyStreamClosure : ClosureAtom {
    /// <summary>
    /// Starts from the empty frame and matches the first element, then continues on the rest of the
    /// list through continuation 79 for every resulting frame. An empty list yields no matches.
    /// </summary>
    public Flowable EvaluateSequence2(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil))
        {
            Flowable values = MatchSegmentForm(exp.car, cframe, env, globals);
            return values.flatmap(new GenericInternalFunction(this, 79, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateSoleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
// Succeeds only on a list of exactly one element; nil or a longer list gives the empty stream.
if (!(
	(exp == Compound.nil)
	|| (!(exp.cdr == Compound.nil)))) {	return EvaluateExpression(exp.car, cframe, env, globals);
}	else {
	return KStream.theEmptyStream;
}

}
public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
// The checked expression replaces exp and is cast to Compound, so a non-null result from the check
// is relied on to be a list.
if ((((exp = WfeHelper.wfeCheckExpression(exp)) != null))) {	return EvaluateWithBinding(((Compound)exp), cframe, env, globals);
}	else {
	return KStream.theEmptyStream;
}

}
public Flowable EvaluateWithBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
// Binds F to the head of the form and matches the tail as segments; an empty form fails.
if (!(exp == Compound.nil)) {	cframe = cframe.addBinding(new Binding(SymbolCatalog.F, exp.car));
	exp = exp.cdr;
} else {	return KStream.theEmptyStream;
}
return EvaluateSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Tries each split point from left to right: Prev names the prefix from iseg up to the current
/// position, and the elements from there on must match. The first split that yields frames is
/// returned at once, interleaved with promise 78, which resumes the search lazily from tframe, the
/// frame without Prev.
/// </summary>
public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame tframe = cframe;
Flowable values = null;
SegmentAtom rest = new SegmentAtom(iseg, exp);
// The SegmentAtom is bound before the loop and then changed by setEnd, so the bound segment tracks
// the current split point.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, rest));
while(!(exp == Compound.nil)) {if (!((values = EvaluateEachElement(exp, cframe, env, globals)) == KStream.theEmptyStream)) {	return values.interleave(new GenericPromise(this, 78, new object[] { exp, iseg, tframe, env, globals }));
}	exp = exp.cdr;
	rest.setEnd(exp);
}
// Once every non-empty position has failed, Prev covers the whole list and the empty tail is
// tried, which EvaluateEachElement rejects.
return EvaluateEachElement(exp, cframe, env, globals);
}
public Flowable EvaluateEachElement(Compound exp, Frame cframe, Environment env, Globals globals) {
// The head must match the AmpDimList form; continuation 77 then handles the remaining elements for
// each resulting frame.
if (!(exp == Compound.nil)) {	Flowable values = EvaluateFunctorArguments(exp.car, cframe, env, globals);
	return values.flatmap(new GenericInternalFunction(this, 77, new object[] { exp.cdr, env, globals }));
} else {	return KStream.theEmptyStream;
}

}
public Flowable EvaluateSegmentBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindWholeSegment(exp, exp, cframe, env, globals);
}
public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// Binds Rest to everything from exp to the end of the list and returns the frame itself as a
// single match.
return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
}
public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
// cdr drops the functor, so only its arguments are matched.
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) != null))) {	return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
}	else {
	return KStream.theEmptyStream;
}

}
public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
return EvaluateArgumentList(exp, exp, cframe, env, globals);
}
/// <summary>
/// Consumes the leading run of VbModifier elements, binds Modifiers to that run, and matches the
/// rest as clauses. For example, with (m1 m2 c), where m1 and m2 are modifiers and c is not, the
/// loop advances twice, Modifiers spans m1 m2, and EvaluateClauseSegments receives (c). A
/// multi-frame result hands off to continuation 76 with the remaining list.
/// </summary>
public Flowable EvaluateArgumentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable values = null;
Frame tframe = cframe;
SegmentAtom stack = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, stack));
while(!(exp == Compound.nil)) {if (!((values = MatchType(exp.car, tframe, env, globals)) == KStream.theEmptyStream)) {	exp = exp.cdr;
	// A single frame is carried forward inline instead of building a continuation.
	if (values.isSingletonStream()) {tframe = (Frame)values.getHead();	}
	else {return values.flatmap(new GenericInternalFunction(this, 76, new object[] { exp, iseg, env, globals }));
}
}	else {
	return EvaluateClauseSegments(exp, cframe, env, globals);
}
stack.setEnd(exp);
}
return EvaluateClauseSegments(exp, cframe, env, globals);
}
public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Only tests the type; on success the frame passes through unchanged as a one-frame stream.
if (!(AMHelper.isType(SymbolCatalog.VbModifier, exp, env, globals))) {	return KStream.theEmptyStream;
} return cframe;
}
public Flowable EvaluateClauseSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
return EvaluateClauseList(exp, exp, cframe, env, globals);
}
/// <summary>
/// Uses the same split-point search as EvaluateSegments, binding PrevDim to the prefix and resuming
/// later splits through promise 75.
/// </summary>
public Flowable EvaluateClauseList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame tframe = cframe;
Flowable values = null;
SegmentAtom item = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevDim, item));
while(!(exp == Compound.nil)) {if (!((values = EvaluatePairs(exp, cframe, env, globals)) == KStream.theEmptyStream)) {	return values.interleave(new GenericPromise(this, 75, new object[] { exp, iseg, tframe, env, globals }));
}	exp = exp.cdr;
	item.setEnd(exp);
}
return EvaluatePairs(exp, cframe, env, globals);
}
public Flowable EvaluatePairs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil)) {	Flowable values = EvaluateTerm(exp.car, cframe, env, globals);
	// Each frame from the term goes through continuation 73, and those results go through
	// continuation 74 with the remaining list, so both steps run per frame in that order.
	return values.flatmap(new GenericInternalFunction(this, 73, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 74, new object[] { exp.cdr, env, globals }));
} else {	return KStream.theEmptyStream;
}

}
public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindRemainingSegment(exp, exp, cframe, env, globals);
}
public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// Binds RestDim to the unconsumed tail and returns the frame as a single match.
return cframe.addBinding(new Binding(SymbolCatalog.RestDim, new SegmentAtom(exp, Compound.nil)));
}
public Flowable EvaluateEnvironmentVariable(Environment env, Globals globals) {
// Looks up CorrectingSub in the environment and continues with continuation 71 for each value.
return env.lookupVariable(SymbolCatalog.CorrectingSub).flatmap(new GenericInternalFunction(this, 71, new object[] { env, globals }));
}
public Flowable EvaluateTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
return EvaluateFunctorBody(exp, cframe, env, globals);
}
/// <summary>
/// Acts as one step of a disjunction: a non-false constant is returned as the result, while false
/// moves on to the next test. Here the next test is the negation of applying TyperIsSharedModule to
/// a one-element list holding CurrentModuleNameLower, continued through 70.
/// </summary>
public Flowable EvaluateTestCondition(Sexp arg, Environment env, Globals globals) {
// A value that is still symbolic cannot be decided, so evaluation stops with an exception.
if (((bool)(arg.symbolicP()))) {	throw new UnknownErrorException("Condition not reducible to constant");
}if (((bool)(arg == Globals.FALSE))) {	Flowable test = env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(Compound.nil), null,globals).getHead() != Globals.FALSE ? Globals.FALSE: Globals.TRUE;
	return test.flatmap(new GenericInternalFunction(this, 70, new object[] { env, globals }));
}	else {
	return arg;
}
}
public Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals) {
if (((bool)(arg.symbolicP()))) {	throw new UnknownErrorException("Condition not reducible to constant");
}if (((bool)(arg == Globals.FALSE))) {	Flowable test = env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(Compound.nil)), null, globals);
	return test.flatmap(new GenericInternalFunction(this, 69, new object[] { env, globals }));
}	else {
	return arg;
}
}
/// <summary>
/// Final step of the chain: both branches return arg, so the last constant is the result unless it
/// is symbolic.
/// </summary>
public Flowable ReduceConstantCondition2(Sexp arg, Environment env, Globals globals) {
if (((bool)(arg.symbolicP()))) {	throw new UnknownErrorException("Condition not reducible to constant");
}if (((bool)(arg == Globals.FALSE))) {	return Globals.FALSE;
}	else {
	return arg;
}
}
public Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpConstDecl)) != null))) {	return EvaluateBody(((Compound)exp).cdr, cframe, env, globals);
}	else {
	return KStream.theEmptyStream;
}

}
public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals) {
return EvaluateSegmentBody(exp, exp, cframe, env, globals);
}
/// <summary>
/// Consumes leading elements that match the AmpRenamesTo form and binds IsRenames to them, then
/// requires the remainder to be a three-part form. A multi-frame item result continues through 68.
/// </summary>
public Flowable EvaluateSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable values = null;
Frame tframe = cframe;
SegmentAtom tmpVar = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, tmpVar));
while(!(exp == Compound.nil)) {if (!((values = EvaluateSegmentItem(exp.car, tframe, env, globals)) == KStream.theEmptyStream)) {	exp = exp.cdr;
	if (values.isSingletonStream()) {tframe = (Frame)values.getHead();	}
	else {return values.flatmap(new GenericInternalFunction(this, 68, new object[] { exp, iseg, env, globals }));
}
}	else {
	return MatchThreePartForm(exp, cframe, env, globals);
}
tmpVar.setEnd(exp);
}
return MatchThreePartForm(exp, cframe, env, globals);
}
public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
return EvaluateFunctorItem(exp, cframe, env, globals);
}
public Flowable MatchThreePartForm(Compound exp, Frame cframe, Environment env, Globals globals) {
// Requires exactly three elements: a TType bound to OrigType, a TString equal by equalp to the
// first value already bound to V, and a TLang bound to Value. V must therefore be bound before
// this runs. For example, (t "x" l) succeeds only when V holds "x".
if ((exp.Length() == 3)) {	if (((bool)(AMHelper.isType(SymbolCatalog.TType, exp.car, env, globals)))) {	cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigType, exp.car));
	} else {	return KStream.theEmptyStream;
	}
	exp = exp.cdr;
	if (((bool)(AMHelper.isType(SymbolCatalog.TString, exp.car, env, globals)))) {	if (!(cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car))) {	return KStream.theEmptyStream;
	}
	} else {	return KStream.theEmptyStream;
	}
	exp = exp.cdr;
	if (((bool)(AMHelper.isType(SymbolCatalog.TLang, exp.car, env, globals)))) {	cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
	} else {	return KStream.theEmptyStream;
	}
	exp = exp.cdr;
	return cframe;
} else {	return KStream.theEmptyStream;
}

}
public Flowable EvaluateFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Only the arguments of an AmpRenamesTo form are matched.
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)) != null))) {	return EvaluateBoundValue(((Compound)exp).cdr, cframe, env, globals);
}	else {
	return KStream.theEmptyStream;
}

}
public Flowable EvaluateBoundValue(Compound exp, Frame cframe, Environment env, Globals globals) {
// If S already has a value in the frame, MatchSegmentElements is used. Otherwise MatchSegmentLoop
// receives the list as both the remainder and the segment start.
if (!(cframe.getValue(SymbolCatalog.S) == null)) {	return MatchSegmentElements(exp, cframe, env, globals);
}	else {
	return MatchSegmentLoop(exp, exp, cframe, env, globals);
}
}
    }

}
