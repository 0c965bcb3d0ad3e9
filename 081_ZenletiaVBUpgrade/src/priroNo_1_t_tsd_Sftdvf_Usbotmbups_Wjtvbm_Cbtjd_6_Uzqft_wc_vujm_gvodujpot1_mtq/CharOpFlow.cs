/*
 * Implements four pattern-rewrite rules in one closure, picked by closureid: 3 rebuilds a call
 * naming ArrayResizeName, 2 and 0 turn a VbPlusRedimArray form into a GenerateSpecialArray call,
 * and 1 adds OneValue to a numeric index. Each Match* method consumes part of the argument list,
 * adds Binding entries to a Frame and returns it, or returns KStream.theEmptyStream on failure.
 * Steps that can yield several frames continue through flatmap with a GenericInternalFunction,
 * whose integer label the call method dispatches. A Build* method then reads the bindings through
 * env.adjoin(frame) and applies functions looked up in the environment.
 */
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {


/// <summary>
/// Each instance carries one rule, selected by closureid, plus the environment held by the
/// ClosureAtom base. The same instance is also the target of every GenericInternalFunction it
/// creates, so continuations run against this object's env field.
/// </summary>
[System.Serializable]
public class CharOpFlow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Matches rule 3's argument list: exactly two elements, the first an empty SegmentAtom and the
/// second a SegmentAtom wrapping a single CallKeyword form. The result is the bindings frame, or
/// the empty stream on any mismatch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResizeCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Each match starts from an empty frame, and bindings are added as elements are consumed.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
// noMatch is used inversely here: it becomes true only when the first element is an empty
// SegmentAtom, and that is the case that continues. Any other first element, including a non-empty
// segment or a plain atom, ends the match.
noMatch = exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty();
if (!noMatch) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// The first element binds nothing; it is only checked and skipped.
exp = exp.cdr;
} else {
// An empty argument list fails at once.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// Exactly one element must remain. Example: (emptySeg seg) passes, while (emptySeg seg x) fails
// because exp.cdr is not nil, and (emptySeg) fails because exp is nil.
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
return MatchSegmentArg(exp.car, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Accepts only a SegmentAtom and unwraps it with segmentValue, so the list inside can be matched
/// element by element. Any other Sexp yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
return MatchSingleElementSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).segmentValue(), cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// The unwrapped segment must hold exactly one element, which is then matched as a CallKeyword
/// form. An empty segment or one with two or more items fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchCallForm(exp.car, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// wfeFunctorCheckExpression gives null unless exp is headed by CallKeyword. exp is reassigned
/// inside the condition, so the cast to Compound applies to that returned value, and its cdr is the
/// operand list matched next.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.CallKeyword)) != null) {
return MatchCallOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// The first operand must be an IdKeyword form naming ArrayResizeName. MatchIdForm returns a
/// stream, so the remaining operands go through flatmap: label 13 in call runs BindRestSegment on
/// exp.cdr for each frame produced. An empty operand list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchIdForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Binds Rest to all remaining operands at once. This step never fails, so an empty remainder gives
/// Rest an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindRest(exp, exp, cframe, env, globals);
}


/// <summary>
/// Wraps the list in a SegmentAtom with nil as its second constructor argument, so BuildResizeCall
/// can splice it back with crossAppend. The extended frame is both stored in cframe and returned as
/// the match result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// Requires an IdKeyword-headed form; its operand list must then name ArrayResizeName and nothing
/// else.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.IdKeyword)) != null) {
return MatchArrayResizeName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Succeeds only for a one-element list whose element is equalp to ArrayResizeName. It returns the
/// frame unchanged, since nothing needs binding; an empty list, a longer list or another name
/// fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayResizeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.ArrayResizeName))) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Reassembles the call from the environment built by the match. The IdKeyword function is applied
/// to the single-element list (ArrayResizeName), its result is crossCons'ed onto the spliced Rest
/// segment, and the CallKeyword function is applied to that list. Example: with Rest bound to the
/// segment (a b), CallKeyword receives (idResult a b). KnownNameAtoms.ReservedCompound01 is built
/// on first use and then reused.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResizeCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolAtoms.CallKeyword).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound01 != null ? KnownNameAtoms.ReservedCompound01 : (KnownNameAtoms.ReservedCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.ArrayResizeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}


/// <summary>
/// Matches rule 2's argument list (ref redimForm flag innerType). OriginalArrayRef is bound to the
/// first element, and the second is matched as a VbPlusRedimArray form. Label 11 then takes the
/// rest, binding and testing InconsistentArrayQuery and then binding InnerType. Fewer than two
/// elements fails before any redim matching.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentRedimArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
// Any first element is accepted as the array reference; no shape check is made on it.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OriginalArrayRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
// flatmap is needed because the redim form can match in more than one way, with or without a
// leading preserve marker. Each resulting frame is continued with the same remaining list,
// exp.cdr.
return MatchRedimForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Binds the first remaining element to InconsistentArrayQuery and drops the frame through
/// FilterInconsistent when that value is FALSE. Label 10 then requires exactly one more element,
/// bound to InnerType. An empty list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentAndInnerType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return FilterInconsistent(BindInconsistent(exp.car, cframe, env, globals), env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Succeeds only for a one-element list, whose element becomes InnerType. Zero elements, or extra
/// trailing arguments, make the whole rule fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InnerType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Evaluates InconsistentCondition with the candidate frame's bindings visible, and keeps the frame
/// only when the result is not FALSE. An empty candidate or an empty condition yields the empty
/// stream. A single value is compared directly with Globals.FALSE. A multi-valued result is
/// flatmapped through label 9, so the frame comes back once for each non-FALSE value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterInconsistent(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
// The frame is adjoined to env so that the condition sees the bindings just made.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable reslist = InconsistentCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
if (reslist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
reslist = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
// Example: a condition yielding a single TRUE keeps matchresult as it is, and a single FALSE
// discards it.
if (reslist.isSingletonStream()) {
if (reslist != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
reslist = matchresult;
} else {
reslist = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} else {
reslist = reslist.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{matchresult}));
}
}
return reslist;
}
}


/// <summary>
/// The condition is just the value bound to InconsistentArrayQuery, so any bound value other than
/// FALSE counts as true.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InconsistentCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolAtoms.InconsistentArrayQuery);
}


/// <summary>
/// Binds without any check; FilterInconsistent, which the caller wraps around this result, does the
/// filtering.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInconsistent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InconsistentArrayQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}


/// <summary>
/// Requires a VbPlusRedimArray-headed form and matches its operand list; anything else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.VbPlusRedimArray)) != null) {
return MatchRedimOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Forwarder that starts operand matching at the optional preserve marker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchOptionalPreserve(exp, cframe, env, globals);
}


/// <summary>
/// Tries both readings of the operand list. If the first operand is a VbPlusPreserve form, label 8
/// consumes it and binds PreserveQuery to TRUE. In every case the list is also matched with FALSE
/// prepended, treating that first operand as the reference. interleave merges the two streams so
/// neither starves the other. Example: for (preserve ref array), the branches match (TRUE ref
/// array) and (FALSE preserve ref array).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPreserve(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
// An empty operand list still goes through MatchRedimBody. That binds PreserveQuery to FALSE and
// then fails because no reference follows.
return MatchRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
} else {
// The preserve check runs before branching, so a failed check skips the interleave and only the
// FALSE reading is tried.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable preserveMatch = MatchPreserveElement(exp.car, cframe, env, globals);
if (preserveMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Label 8 drops exp.car, the preserve form, and prepends TRUE to exp.cdr, while the FALSE
// alternative keeps all of exp.
return preserveMatch.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp, env, globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)MatchRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
} else {
return MatchRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
}
}
}


/// <summary>
/// Forwarder to MatchPreserveForm; the preserve element has no operands to bind.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreserveElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchPreserveForm(exp, cframe, env, globals);
}


/// <summary>
/// Expects (preserveFlag ref arrayForm modifs...). The flag, prepended by the caller as TRUE or
/// FALSE, is bound to PreserveQuery and the next element to Ref. The third element must be an
/// ArrayKeyword form, and label 7 binds all later elements to Modifs. Lists shorter than three
/// elements fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PreserveQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
// Every frame produced by the array form is extended with the same trailing list. That list may be
// empty, which gives Modifs an empty segment.
return MatchArrayForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Binds Modifs to the whole list after the array form; it cannot fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindModifs(exp, exp, cframe, env, globals);
}


/// <summary>
/// Stores the list as a SegmentAtom so the build step can treat the modifiers as one value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Modifs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// Requires an ArrayKeyword-headed form; its operands hold the dimensions form and the optional
/// inner type.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.ArrayKeyword)) != null) {
return MatchArrayOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// The first operand must be a DimensionsKeyword form. Label 6 binds whatever follows it to
/// InnerTypeOpt, so an array form with only dimensions gives InnerTypeOpt an empty segment. An
/// array form with no operands fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchDimensionsForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Binds InnerTypeOpt to the operands after the dimensions form, possibly none.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerTypeOptSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindInnerTypeOpt(exp, exp, cframe, env, globals);
}


/// <summary>
/// The segment lets BuildStructArray splice these operands with crossAppend.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerTypeOpt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InnerTypeOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// All operands of the DimensionsKeyword form, including none, are bound to Dimensions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimensionsForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.DimensionsKeyword)) != null) {
return BindDimensionsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Always succeeds; the whole operand list becomes the Dimensions segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDimensionsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindDimensions(exp, exp, cframe, env, globals);
}


/// <summary>
/// Dimensions is later read as one value by the build steps, and in rule 0 it is rewritten by
/// MapSegment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDimensions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Dimensions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// Matches a VbPlusPreserve form only when it has no operands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreserveForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.VbPlusPreserve)) != null) {
return MatchEmptyOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Returns the frame unchanged for an empty list and fails otherwise, so a preserve form carrying
/// an operand is not taken as the marker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Applies GenerateSpecialArray to a list whose positions hold OriginalArrayRef, TRUE,
/// PreserveQuery, Modifs, InnerType, Dimensions, the result of applying the NothingKeyword function
/// to an empty list, and Ref. The second position is the constant TRUE, which stands where
/// BuildStructArray passes the InconsistentArrayQuery value. BuildStructArray uses the same
/// position order, with NewArrayValue in the seventh place.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildInconsistentArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolAtoms.GenerateSpecialArray).apply(env.lookupVariable(SymbolAtoms.OriginalArrayRef).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(SymbolAtoms.PreserveQuery).crossCons(env.lookupVariable(SymbolAtoms.Modifs).crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(env.lookupVariable(SymbolAtoms.NothingKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}


/// <summary>
/// Matches rule 0's argument list (ref redimForm flag type). The first two elements are handled as
/// in MatchInconsistentRedimArgs, except that the redim form goes through the Struct* copies of the
/// chain. Label 4 then binds the flag without testing it and binds the last element to Type, which
/// must satisfy IsAStruct.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructRedimArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OriginalArrayRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
return MatchStructRedimForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Binds the first element to InconsistentArrayQuery unconditionally and requires exactly one
/// element after it. BindType binds that element to Type before FilterStruct checks it. Example: (f
/// t) binds f and t, while (f) or (f t u) fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InconsistentArrayQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// Fails on nil or on two or more remaining elements.
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
return FilterStruct(BindType(exp.car, cframe, env, globals), env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Same keep-or-drop logic as FilterInconsistent, with StructCondition as the test and label 3 for
/// multi-valued results.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStruct(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
// Adjoining the frame makes the freshly bound Type visible to StructCondition.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable reslist = StructCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
if (reslist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
reslist = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
if (reslist.isSingletonStream()) {
if (reslist != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
reslist = matchresult;
} else {
reslist = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} else {
reslist = reslist.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{matchresult}));
}
}
return reslist;
}
}


/// <summary>
/// Applies the IsAStruct function to the one-element list (Type) in the adjoined environment; a
/// FALSE result rejects the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StructCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolAtoms.IsAStruct).apply(env.lookupVariable(SymbolAtoms.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}


/// <summary>
/// Binds Type without checking it; FilterStruct applies the IsAStruct test afterwards.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}


/// <summary>
/// Struct-rule copy of MatchRedimForm. The chain below it differs only in its continuation labels,
/// 2, 1 and 0 instead of 8, 7 and 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructRedimForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.VbPlusRedimArray)) != null) {
return MatchStructRedimOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Forwarder that starts the struct operand matching at the optional preserve marker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructRedimOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchStructOptionalPreserve(exp, cframe, env, globals);
}


/// <summary>
/// Same two-branch logic as MatchOptionalPreserve, with label 2 for the branch where the preserve
/// form is consumed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructOptionalPreserve(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
return MatchStructRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable preserveMatch = MatchStructPreserveElement(exp.car, cframe, env, globals);
if (preserveMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Label 2 replaces the preserve form with TRUE, and the interleaved FALSE branch keeps the whole
// list.
return preserveMatch.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, env, globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)MatchStructRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
} else {
return MatchStructRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
}
}
}


/// <summary>
/// Forwarder to MatchStructPreserveForm.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructPreserveElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchStructPreserveForm(exp, cframe, env, globals);
}


/// <summary>
/// Same layout as MatchRedimBody: PreserveQuery, Ref, an ArrayKeyword form, then label 1 binds the
/// trailing elements to Modifs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructRedimBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PreserveQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!noMatch) {
// Each array-form frame is continued with the same trailing list.
return MatchStructArrayForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Binds Modifs to the elements after the array form; it cannot fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructModifsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindStructModifs(exp, exp, cframe, env, globals);
}


/// <summary>
/// Wraps the list as a SegmentAtom, as in BindModifs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructModifs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Modifs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// Requires an ArrayKeyword-headed form, then matches its operands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructArrayForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.ArrayKeyword)) != null) {
return MatchStructArrayOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// The first operand must be a DimensionsKeyword form. Label 0 binds the rest to InnerTypeOpt,
/// which BuildStructArray passes to GetInnerArrayType.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructArrayOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchStructDimensionsForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Always succeeds; an empty remainder gives InnerTypeOpt an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructInnerTypeOptSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindStructInnerTypeOpt(exp, exp, cframe, env, globals);
}


/// <summary>
/// Wrapping as a segment lets BuildStructArray splice these operands after OriginalArrayRef with
/// crossAppend.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructInnerTypeOpt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InnerTypeOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// Requires a DimensionsKeyword form and binds all of its operands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructDimensionsForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.DimensionsKeyword)) != null) {
return BindStructDimensionsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Always succeeds, even for a form with no operands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructDimensionsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindStructDimensions(exp, exp, cframe, env, globals);
}


/// <summary>
/// This binding is what BuildStructArray may replace through setVariable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructDimensions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Dimensions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}


/// <summary>
/// Matches a VbPlusPreserve form only when it has no operands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructPreserveForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.VbPlusPreserve)) != null) {
return MatchStructEmptyOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// An empty list returns the frame unchanged; anything else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructEmptyOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}


/// <summary>
/// Computes derived values in env, the environment already adjoined with the match frame, and then
/// generates the array. Dimensions is rewritten only when both PreserveQuery and GenerateCsharp are
/// FALSE. InnerType is then defined from GetInnerArrayType applied to OriginalArrayRef followed by
/// the spliced InnerTypeOpt. NewArrayValue comes from GetNewArrayExpression applied to (FALSE
/// InnerType Dimensions). Each step reads what the previous one set, so the order matters.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStructArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// getHead takes the first value of each lookup, and only that value is compared with FALSE.
if (env.lookupVariable(SymbolAtoms.PreserveQuery).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && env.lookupVariable(SymbolAtoms.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
// MapSegment applies a fresh rule-1 closure to each dimension, which adds OneValue to numeric
// entries and leaves others as they are. forceAllSolutions evaluates the result immediately.
// Example: dimensions (n 3) become (n, Plus of 3 and OneValue). Because this runs before
// NewArrayValue is defined, the new-array expression sees the adjusted dimensions.
env.setVariable(SymbolAtoms.Dimensions, env.lookupVariable(SymbolAtoms.MapSegment).apply(new CharOpFlow(1, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
}
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.InnerType, env.lookupVariable(SymbolAtoms.GetInnerArrayType).apply(env.lookupVariable(SymbolAtoms.OriginalArrayRef).crossCons(env.lookupVariable(SymbolAtoms.InnerTypeOpt).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.NewArrayValue, env.lookupVariable(SymbolAtoms.GetNewArrayExpression).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
// Uses the same position layout as BuildInconsistentArray. Here the second position carries the
// matched InconsistentArrayQuery value and the seventh carries NewArrayValue. InnerType is the
// value defined just above from GetInnerArrayType, since rule 0 binds Type rather than InnerType
// during matching.
return env.lookupVariable(SymbolAtoms.GenerateSpecialArray).apply(env.lookupVariable(SymbolAtoms.OriginalArrayRef).crossCons(env.lookupVariable(SymbolAtoms.InconsistentArrayQuery).crossCons(env.lookupVariable(SymbolAtoms.PreserveQuery).crossCons(env.lookupVariable(SymbolAtoms.Modifs).crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(env.lookupVariable(SymbolAtoms.NewArrayValue).crossCons(env.lookupVariable(SymbolAtoms.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}


/// <summary>
/// Rule 1's matcher: exactly one argument, bound to I. Zero arguments or several arguments fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A one-element list is the only shape that reaches the binding.
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.I, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
}


public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IncrementIndex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return
env.lookupVariable(SymbolAtoms.NumberQuery).apply(env.lookupVariable(SymbolAtoms.I).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.Plus).apply(env.lookupVariable(SymbolAtoms.I).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolAtoms.I);
}


/// <summary>
/// Runs continuations created with GenericInternalFunction: label picks the step, state holds
/// values captured at creation, and arg is what the stream delivers. Match steps receive a frame
/// and state {remaining list, env, globals}. Filter steps 9 and 3 receive a condition value and
/// state {frame}. Build steps 14, 12 and 5 receive a stream whose head is a frame, with state
/// {globals}. Each label number must match its creation site.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label) {
case 14: {
// addjoinresult is a static field on InternalFunction, written here and read only by the next
// statement. The frame is adjoined to this closure's own env field.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = BuildResizeCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
case 13: {
// Label 13: state[0] is the operand list after the IdKeyword form.
result = BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 12: {
// Label 12 builds the rule-2 result for one frame when apply was asked for all solutions.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = BuildInconsistentArray(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
case 11: {
// Label 11: state[0] is the argument list after the redim form.
result = MatchInconsistentAndInnerType((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 10: {
// Label 10: state[0] is what follows the inconsistency flag; it must be one element.
result = MatchInnerTypeArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 9: {
// Label 9 is FilterInconsistent's multi-valued case. Each condition value other than FALSE passes
// the captured frame through, and FALSE returns the empty stream directly.
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
}
case 8: {
// Label 8 is the preserved branch: state[0] is the full operand list headed by the preserve form,
// which is replaced by TRUE before the body is matched.
result = MatchRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 7: {
// Label 7: state[0] holds the elements after the array form.
result = BindModifsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 6: {
// Label 6: state[0] holds the array operands after the dimensions form.
result = BindInnerTypeOptSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 5: {
// Label 5 builds the rule-0 result for one frame in the all-solutions path.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = BuildStructArray(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
case 4: {
// Label 4: state[0] is the argument list after the struct redim form.
result = MatchStructTypeArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 3: {
// Label 3 is FilterStruct's multi-valued case, keeping the frame for each non-FALSE IsAStruct
// value.
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
}
case 2: {
// Label 2 is the struct chain's preserved branch, with TRUE replacing the preserve form.
result = MatchStructRedimBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 1: {
// Label 1 binds the trailing struct modifiers.
result = BindStructModifsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 0: {
// Label 0 binds the struct inner-type operands.
result = BindStructInnerTypeOptSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
}
return result;
}


/// <summary>
/// Selects which rule apply runs: 0, 1, 2 or 3. It is set by the constructor and copied by getcopy.
/// </summary>
public int closureid = 0;
/// <summary>
/// Passes env to ClosureAtom. globals is accepted but not stored, so getcopy can pass null.
/// </summary>
public CharOpFlow(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}


/// <summary>
/// Runs the rule picked by closureid on args. When exp is Callxoperator, every solution is wanted,
/// so the build step is flatmapped over all frames through labels 14, 12 or 5. Any other exp builds
/// from the first frame only, via datum.getHead(). Rule 1 builds directly from its single frame in
/// either case.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable datum = null;
switch (closureid) {
case 1: {
// MatchIndexArg returns a bare frame, and getHead yields that frame for adjoining.
datum = MatchIndexArg(args, env, globals);
if (datum != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
returnvalue = IncrementIndex(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)datum.getHead()), globals);
}
break;
}
case 3: {
datum = MatchResizeCallArgs(args, env, globals);
if (datum != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Outside Callxoperator, only the first match is used, even if the redim matcher produced several
// frames.
if (exp != SymbolAtoms.Callxoperator) {
returnvalue = BuildResizeCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)datum.getHead()), globals);
} else {
returnvalue = datum.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{globals}));
}
}
break;
}
case 2: {
datum = MatchInconsistentRedimArgs(args, env, globals);
if (datum != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolAtoms.Callxoperator) {
returnvalue = BuildInconsistentArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)datum.getHead()), globals);
} else {
returnvalue = datum.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals}));
}
}
break;
}
case 0: {
datum = MatchStructRedimArgs(args, env, globals);
if (datum != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolAtoms.Callxoperator) {
returnvalue = BuildStructArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)datum.getHead()), globals);
} else {
returnvalue = datum.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
}
}
break;
}
}
// No match: under Callxoperator the empty stream reports failure, a symbol is returned unchanged,
// and any other expression raises OutOfTheLanguageException. Example: closureid 3 on (x) with exp
// a symbol s returns s, because x is not an empty SegmentAtom.
if (datum == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp == SymbolAtoms.Callxoperator) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
returnvalue = exp;
} else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
return returnvalue;
}

/// <summary>
/// Creates an instance running the same rule, bound to the given environment.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new CharOpFlow(closureid,env, null);
}

}


}
