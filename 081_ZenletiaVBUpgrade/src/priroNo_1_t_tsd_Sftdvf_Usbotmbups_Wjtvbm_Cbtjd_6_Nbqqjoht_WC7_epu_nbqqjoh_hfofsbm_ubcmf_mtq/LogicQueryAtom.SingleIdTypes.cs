/*
 * Pattern matchers and one rewrite builder used by a rule-driven code transformer. Each Match
 * method first checks the expression's functor through WfeHelper.wfeFunctorCheckExpression and
 * then passes the argument list to a binder that adds a Binding for a catalog symbol to the Frame.
 * Every method returns a Flowable: the shared theEmptyStream means the match failed, and a
 * returned Frame is itself a one-result stream. Argument lists with several elements are matched
 * head first, then flatmapped into numbered GenericInternalFunction continuations that carry the
 * remaining list, env and globals. RewriteByDirection reads the bindings back out of an
 * Environment to build the output expression.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
        public partial class LogicQueryAtom :  ClosureAtom {
/// <summary>
/// Succeeds only when the argument list has exactly one element. That element is bound to SymbolZ.
/// An empty list, or one with two or more elements, yields theEmptyStream.
/// </summary>
public Flowable BindSingleZ(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (((exp == Compound.nil) || ((!((exp.cdr == Compound.nil)))))) {
													return theEmptyStream;
												}
												else {
													cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
													return cframe;
												}
											}
/// <summary>
/// For an IdType form with exactly one argument, BindSingleW binds that argument to SymbolW. A
/// different functor gives theEmptyStream.
/// </summary>
public Flowable MatchIdTypeW2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
													return BindSingleW(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
public Flowable BindSingleW(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (((exp == Compound.nil) || ((!((exp.cdr == Compound.nil)))))) {
													return theEmptyStream;
												}
												else {
													cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolW, (Flowable)exp.car));
													return cframe;
												}
											}
/// <summary>
/// Matches a ByValMarker form that has no arguments at all. The frame comes back unchanged, since
/// nothing is bound.
/// </summary>
public Flowable MatchByValMarker3(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByValMarker)) != null) {
													return MatchEmptyArgs2(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
/// <summary>
/// Succeeds only on the empty list, so (ByValMarker) matches but (ByValMarker x) does not.
/// </summary>
public Flowable MatchEmptyArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (exp == Compound.nil) {
													return cframe;
												}
												else {
													return theEmptyStream;
												}
											}
public Flowable MatchDotType2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
													return BindDotPair(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
/// <summary>
/// Requires exactly two arguments. The first is bound to SymbolX and the second to SymbolY, in that
/// order, so (a b) gives X=a and Y=b. Any other length fails.
/// </summary>
public Flowable BindDotPair(Compound exp, Frame cframe, Environment env, Globals globals) {
												if ((exp.Length() == 2)) {
													cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
													exp = exp.cdr;
													cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
													exp = exp.cdr;
													return cframe;
												}
												else {
													return theEmptyStream;
												}
											}
/// <summary>
/// Builds the result expression from bindings that are already in env. SymbolA holds the direction.
/// When it equals After or Before, the result is Segment(DotMarker(ArrowRes(X), IdMarker(AfterUpper
/// or BeforeUpper)), ArrowRes(B)). Otherwise it is Segment(ArrowRes(B)), and X is never looked up.
/// </summary>
public Flowable RewriteByDirection(Environment env, Globals globals) {
												Sexp direction = env.lookupVariable(SymbolCatalog.SymbolA).getHead();
												Flowable test = null;
												// IsAfter and IsBefore return the frame they are
												// given, here PairFrame.nil, on a match. So test is
												// non-empty exactly when the direction matches.
												test = IsAfter(direction, PairFrame.nil, env, globals);
												if ((!((test ==theEmptyStream)))) {
													env = env.adjoin((Frame)test.getHead());
													// The one-element (AfterUpper) compound is created
													// on the first call only and cached in
													// PendingCompound102, so later calls reuse the same
													// instance. Each apply gets its argument list built
													// with crossCons onto Compound.nil.
													return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound102 ?? (VbRuntimeNames.PendingCompound102 = new Compound((Sexp)VbRuntimeNames.AfterUpper, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
												}
												else {
													test = IsBefore(direction, PairFrame.nil, env, globals);
													if ((!((test ==theEmptyStream)))) {
														env = env.adjoin((Frame)test.getHead());
														// Same shape as the After branch, but the marker
														// compound holds BeforeUpper and is cached in
														// PendingCompound101.
														return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound101 ?? (VbRuntimeNames.PendingCompound101 = new Compound((Sexp)VbRuntimeNames.BeforeUpper, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
													}
													else {
														// The fallback keeps the same adjoin step as the
														// other two branches, using the head of
														// PairFrame.nil, before it builds the shorter form.
														test = PairFrame.nil;
														env = env.adjoin((Frame)test.getHead());
														return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
													}
												}
											}
/// <summary>
/// A pure equality test on the expression. On a match it returns cframe unchanged, and on a
/// mismatch it returns theEmptyStream. It adds no bindings.
/// </summary>
public Flowable IsBefore(Sexp expr, Frame cframe, Environment env, Globals globals) {
												if ((!expr.equalp(VbRuntimeNames.Before))) {
													return theEmptyStream;
												}
												return cframe;
											}
public Flowable IsAfter(Sexp expr, Frame cframe, Environment env, Globals globals) {
												if ((!expr.equalp(VbRuntimeNames.After))) {
													return theEmptyStream;
												}
												return cframe;
											}
public Flowable MatchCallType2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
													return MatchCallArgs2(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
/// <summary>
/// An empty argument list fails. Otherwise MatchCallHead matches the first element. Each frame it
/// produces is passed with the remaining elements to continuation 39 through flatmap, so several
/// head matches can each lead to further results.
/// </summary>
public Flowable MatchCallArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
												if ((!((exp == Compound.nil)))) {
													return MatchCallHead(exp.car, cframe, env, globals).flatmap(
														new GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
												}
												else {
													return theEmptyStream;
												}
											}
/// <summary>
/// Same pattern as MatchCallArgs, using MatchParamListType2 for the head and continuation 38 for the
/// rest.
/// </summary>
public Flowable MatchParamListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
												if ((!((exp == Compound.nil)))) {
													return MatchParamListType2(exp.car, cframe, env, globals).flatmap(
														new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
												}
												else {
													return theEmptyStream;
												}
											}
/// <summary>
/// Accepts only a list with exactly one element that is equal to Globals.TRUE. The frame is
/// returned unchanged.
/// </summary>
public Flowable MatchTrueOnly(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (((exp == Compound.nil) || ((!((exp.cdr == Compound.nil))) || (!exp.car.equalp(Globals.TRUE))))) {
													return theEmptyStream;
												}
												else {
													return cframe;
												}
											}
public Flowable MatchParamListType2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
													return MatchParamListArgs2(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
/// <summary>
/// The first argument must match as an OptParamMarker segment. The remaining arguments go to
/// continuation 37 for each resulting frame.
/// </summary>
public Flowable MatchParamListArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
												if ((!((exp == Compound.nil)))) {
													return MatchOptParamSegment2(exp.car, cframe, env, globals).flatmap(
														new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
												}
												else {
													return theEmptyStream;
												}
											}
/// <summary>
/// Exactly one element, which must itself be an OptParamMarker form. Lists with zero or two or more
/// elements fail before any functor check happens.
/// </summary>
public Flowable MatchSingleOptParam2(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (((exp == Compound.nil) || ((!((exp.cdr == Compound.nil)))))) {
													return theEmptyStream;
												}
												else {
													return MatchOptParamMarker2(exp.car, cframe, env, globals);
												}
											}
public Flowable MatchOptParamMarker2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptParamMarker)) != null) {
													return MatchOptParamArgs2(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
/// <summary>
/// The first argument must be an IdType form whose single argument is bound to SymbolA.
/// Continuation 36 then handles the rest of the list.
/// </summary>
public Flowable MatchOptParamArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
												if ((!((exp == Compound.nil)))) {
													return MatchIdTypeA2(exp.car, cframe, env, globals).flatmap(
														new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
												}
												else {
													return theEmptyStream;
												}
											}
/// <summary>
/// Same one-element rule as the other binders, with the element bound to SymbolB.
/// </summary>
public Flowable BindSingleB(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (((exp == Compound.nil) || ((!((exp.cdr == Compound.nil)))))) {
													return theEmptyStream;
												}
												else {
													cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolB, (Flowable)exp.car));
													return cframe;
												}
											}
public Flowable MatchIdTypeA2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
													return BindSingleA(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
public Flowable BindSingleA(Compound exp, Frame cframe, Environment env, Globals globals) {
												if (((exp == Compound.nil) || ((!((exp.cdr == Compound.nil)))))) {
													return theEmptyStream;
												}
												else {
													cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolA, (Flowable)exp.car));
													return cframe;
												}
											}
/// <summary>
/// Uses the same functor as MatchOptParamMarker2, but here the arguments are matched as a segment
/// through MatchSegmentStart instead of element by element.
/// </summary>
public Flowable MatchOptParamSegment2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptParamMarker)) != null) {
													return MatchSegmentStart(((Compound)(exp)).cdr, cframe, env, globals);
												}
												return theEmptyStream;
											}
/// <summary>
/// iseg and exp both start at the same list cell. iseg stays fixed as the segment start while the
/// loop moves exp forward.
/// </summary>
public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
												return MatchSegmentLoop(exp, exp, cframe, env, globals);
											}
/// <summary>
/// Greedy segment match. Elements are consumed while MatchSegmentElement2 succeeds, and the first
/// failure stops the loop, with no retry on a shorter segment. The SegmentAtom is bound under
/// IsByVal before the loop starts, so each setEnd call changes the value that is already bound.
/// Example: for (p q r) where p and q match and r fails, the end moves to (q r) and then to (r), so
/// the segment holds p and q and MatchSegmentRest receives (r).
/// </summary>
public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
												Flowable tmp_output = null;
												// Element matches build up in loopenv only.
												// MatchSegmentRest is handed cframe, which holds the
												// IsByVal binding but none of the bindings made by
												// the element matches.
												Frame loopenv = cframe;
												SegmentAtom handler = new SegmentAtom(iseg, exp);
												cframe = cframe.addBinding(new Binding(SymbolCatalog.IsByVal, (Flowable)handler));
												while ((!((exp == Compound.nil)))) {
													if ((tmp_output = MatchSegmentElement2(exp.car, loopenv, env, globals)) != theEmptyStream) {
														exp = exp.cdr;
														if (tmp_output.isSingletonStream()) {
															loopenv = (Frame)tmp_output.getHead();
														}
														else {
															// When an element yields several frames, each one
															// goes to continuation 35 with exp already advanced
															// past that element. setEnd has not yet been called
															// for that element.
															return tmp_output.flatmap(
																new GenericInternalFunction(this, 35, new object[] { exp, iseg, env, globals }));
														}
													}
													else {
														// If the very first element fails, the end is still
														// iseg, so the segment is empty and the whole list
														// is passed on as the rest.
														return MatchSegmentRest(exp, cframe, env, globals);
													}
													// exp has already been advanced here, so the end
													// always points to the first cell that has not been
													// consumed.
													handler.setEnd(exp);
												}
												// Reached when every element matched. The rest is
												// then Compound.nil and the segment spans the whole
												// list.
												return MatchSegmentRest(exp, cframe, env, globals);
											}
public Flowable MatchSegmentElement2(Sexp exp, Frame cframe, Environment env, Globals globals) {
												return MatchSegmentItem(exp, cframe, env, globals);
											}
        }
}
