/*
 * Implements a rule-based procedure over parsed expressions. apply picks one of four
 * matcher/result pairs by closureid, matches the argument list into a binding frame, and evaluates
 * a result in the closure's environment extended by that frame. Matchers return theEmptyStream for
 * no match or a Frame otherwise. Multi-way matching is chained through flatmap and interleave with
 * GenericInternalFunction and GenericPromise objects, whose integer labels and captured state
 * arrays are dispatched back into call. When nothing matches, apply returns theEmptyStream for
 * CallXOperator, returns a SymbolAtom expression as is, and throws OutOfTheLanguageException
 * otherwise.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
    
/// <summary>
/// Closure whose behaviour is fixed by closureid; copies made by getcopy keep that id and take a
/// new environment.
/// </summary>
[Serializable]
public class SequenceProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Entry matcher for closureid 3. It succeeds only when args holds exactly one element (a non-nil
  /// list whose cdr is nil) and matches that element against a fresh empty PairFrame. For args (s)
  /// it continues with s; for () or (s t) it returns theEmptyStream.
  /// </summary>
  public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCallArgs ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
     Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) )) ){
return MatchSegmentArgument(  exp.car,  cframe,  env,  globals)  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Accepts only a SegmentAtom and matches the list of its elements; any other expression yields
/// theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ) ){
return MatchSegmentHead(  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue() ,  cframe,  env,  globals) ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Requires at least one element. The head must match a CaseMarker form, and for each frame that
/// produces, label 6 in call continues with the tail via MatchRestOfSegment, so the tail is handled
/// once per head match.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) ){
return MatchCaseMarkerForm(  exp.car,  cframe,  env,  globals).flatmap(  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(  this  ,  6  ,  new object[]{ exp.cdr, env, globals })  )  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Forwards to BindRestSegment with the tail passed both as the remaining list and as iseg; iseg is
/// not read there.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return BindRestSegment(  exp,  exp,  cframe,  env,  globals)  ;
}
/// <summary>
/// Binds RestSymbol to a SegmentAtom running from exp to the end marker Compound.nil, so the whole
/// tail is captured, even an empty one, and this step always succeeds.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
}
/// <summary>
/// A non-null result from wfeFunctorCheckExpression with CaseMarker is taken as the form itself,
/// cast to Compound, and its cdr (the form's arguments) is matched next. exp is reassigned first,
/// so the cast applies to the checked value.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseMarkerForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  VbSymbolAtoms.CaseMarker))  != null )) ){
return MatchCaseMarkerHead(  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals)  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// The CaseMarker form needs at least one argument. The first is matched as a case alternative, and
/// every frame produced continues through label 5 to MatchCaseMarkerRest with the remaining
/// arguments.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseMarkerHead ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) ){
return MatchCaseAlternatives(  exp.car,  cframe,  env,  globals).flatmap(  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(  this  ,  5  ,  new object[]{ exp.cdr, env, globals })  )  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Starts the leading-cases split with an empty prefix: exp and iseg both point at the first
/// remaining argument.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseMarkerRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return MatchLeadingCases(  exp,  exp,  cframe,  env,  globals)  ;
}
/// <summary>
/// Splits a list into a prefix bound to RestCases and a last element bound to Stat. The prefix is a
/// SegmentAtom from iseg up to, but not including, exp, and the loop moves exp forward until
/// MatchSingleStat accepts it, which happens only when one element is left. Example: for (a b c)
/// the checks at (a b c) and (b c) fail, the segment grows to cover a and then a b, and at (c) Stat
/// is bound to c. An empty list gives theEmptyStream, so at least one argument must follow the
/// alternative.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingCases ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
// nx_cframe keeps the frame reference as passed in, before RestCases is added, so the retry under
// label 4 starts from a frame without that binding.
Zenletia.Kablok.Runtime.evaluator.environments.Frame nx_cframe = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
// The segment is created empty, with start and end both iseg, and bound before the loop; later
// setEnd calls change this same object, so the binding in cframe sees the grown prefix.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  iseg,  exp); cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestCases, seg));
// On the first match, the result is interleaved with a promise for label 4, which reruns this
// method from exp.cdr to look for a longer prefix. Since MatchSingleStat matched a one-element
// list, exp.cdr is nil there and the retry adds no frames.
while ( ! (( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) ) { if ( ! (( ( matchresult = MatchSingleStat(  exp,  cframe,  env,  globals) )  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) )
return matchresult.interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise(  this  ,  4  ,  new object[]{ exp, iseg, nx_cframe, env, globals })  )  ;
// Advancing exp before setEnd keeps the segment's end equal to the current position, so the
// segment covers every element skipped so far.
exp = exp.cdr; seg.setEnd( exp);}
// Reached only when exp is nil, where MatchSingleStat fails, so a list with no match gives
// theEmptyStream.
return MatchSingleStat(  exp,  cframe,  env,  globals)  ;
}
/// <summary>
/// Succeeds only for a one-element list, binding Stat to that element: (x) gives Stat = x, while
/// nil or (x y) give theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleStat ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) )) ){
return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Stat, exp.car));
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Tries the three alternatives in order: a CaseIs form directly, then, through a GenericPromise
/// with label 3, the IsString value test, which in turn chains label 2 for the DefaultMarker form.
/// Their frames are combined with interleave, so every alternative that matches contributes.
/// nx_cframe holds the frame before any alternative adds bindings, and the promise uses it.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseAlternatives ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame nx_cframe = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
matchresult = MatchCaseIsForm(  exp,  cframe,  env,  globals); return matchresult.interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise(  this  ,  3  ,  new object[]{ exp, nx_cframe, env, globals })  );
}
/// <summary>
/// The default alternative accepts only a DefaultMarker form with an empty argument list.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultAlternative ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return MatchDefaultMarkerForm(  exp,  cframe,  env,  globals)  ;
}
/// <summary>
/// Binds Val to the whole expression first, then keeps the frame only if the IsString test on Val
/// does not give FALSE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValAlternative ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return FilterByValTest(  BindVal(  exp,  cframe,  env,  globals),  env,  globals)  ;
}
/// <summary>
/// Same check as MatchCaseMarkerForm but for DefaultMarker; the form's arguments must then be
/// empty.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultMarkerForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  VbSymbolAtoms.DefaultMarker))  != null )) ){
return MatchNoArguments(  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals)  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Returns the frame unchanged when the list is empty, so a DefaultMarker form adds no bindings;
/// any arguments give theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) ){
return  cframe;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Keeps matchresult only when the IsString test, evaluated with the frame adjoined to env, passes.
/// An empty test result or an empty matchresult rejects the match. A single result rejects only
/// when it is Globals.FALSE. A result with several values is flatmapped through label 1, giving
/// matchresult once for each value other than FALSE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByValTest ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
// The Frame cast relies on matchresult coming from BindVal, which returns the frame produced by
// addBinding.
if ( ((bool)( (retval = TestVal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),  globals))  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ){
if ( ((bool)( retval.isSingletonStream() )) ){
if ( ((bool)( retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ){
return matchresult;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
} else return  retval.flatmap(  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(  this  ,  1  ,  new object[]{ matchresult })  )  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Applies the value of IsString to a one-element argument list holding the value of Val, both
/// looked up in env, so env must already contain the Val binding.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestVal ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return env.lookupVariable(  VbSymbolAtoms.IsString).apply( env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.Val)).crossCons(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals)  ;
}
/// <summary>
/// Always succeeds; binds Val to exp in a frame derived from cframe.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVal ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Val, exp));
}
/// <summary>
/// Matches a form whose functor is CaseIsMarker and passes its argument list on.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseIsForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  VbSymbolAtoms.CaseIsMarker))  != null )) ){
return MatchCaseIsArguments(  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals)  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Requires exactly two arguments, the first equal by equalp to VisualBasicTokens.AmpEqualAtom; the
/// second is bound to CaseIsVal and must pass the IsString test. Example: (AmpEqualAtom v) binds
/// CaseIsVal = v, while (v) or (AmpEqualAtom v w) give theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseIsArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
// Consumes the leading token, so exp then points at the list after it.
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.car.equalp( VisualBasicTokens.AmpEqualAtom) )) ) ) )) exp = exp.cdr; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) )) ){
return FilterByCaseIsValTest(BindCaseIsVal(exp.car,  cframe,  env,  globals),  env,  globals)  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Mirrors FilterByValTest for the CaseIsVal binding, with label 0 as the per-value filter when the
/// test yields several values.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCaseIsValTest ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
if ( ((bool)( matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
if ( ((bool)( (retval = TestCaseIsVal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),  globals))  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ){
if ( ((bool)( retval.isSingletonStream() )) ){
if ( ((bool)( retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ){
return matchresult;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
} else return  retval.flatmap(  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(  this  ,  0  ,  new object[]{ matchresult })  )  ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Same as TestVal but reads CaseIsVal.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCaseIsVal ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return env.lookupVariable(  VbSymbolAtoms.IsString).apply( env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.CaseIsVal)).crossCons(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals)  ;
}
/// <summary>
/// Always succeeds; binds CaseIsVal to exp.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaseIsVal ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CaseIsVal, exp));
}
/// <summary>
/// Builds the segment result in three nested applications. First, the value of CaseMarker is
/// applied to the RestCases elements followed by Stat. Next, the value of SegmentSymbol is applied
/// to that result followed by the RestSymbol elements. Finally, the value of ValidTypenameCases is
/// applied to a one-element list holding that. The matched alternative is not passed on. Example:
/// segment ((CaseMarker alt s1 s2) r) gives RestCases = s1, Stat = s2, RestSymbol = r, and the
/// CaseMarker call receives (s1 s2).
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return env.lookupVariable(  VbSymbolAtoms.ValidTypenameCases).apply( env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.SegmentSymbol)).apply( env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.CaseMarker)).apply( env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.RestCases)).crossAppend(env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.Stat)).crossCons(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null,  globals).crossCons(env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.RestSymbol)).crossAppend(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null,  globals).crossCons(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals)  ;
}
/// <summary>
/// Matcher for closureid 2: accepts one argument that is an empty SegmentAtom and returns the empty
/// frame; a non-segment or non-empty segment yields theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptySegmentArg ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) )) ){
// The || short-circuits, so the cast in the second test runs only when exp.car is a SegmentAtom.
if ( ((bool)( ! ( exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) || ! ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty() ) )) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
else return cframe;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// A match on an empty segment makes this pattern return Globals.TRUE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptySegmentResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
/// <summary>
/// Matcher for closureid 1: any single argument matches and is bound to XSymbol, a binding
/// SingleArgumentResult does not read.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) )) ){
return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, exp.car));
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// The result for closureid 1 is always Globals.FALSE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SingleArgumentResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
/// <summary>
/// Matcher for closureid 0: accepts one argument for which AMHelper.isType with VbScalarType holds,
/// binding it to SwitchType.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScalarTypeArg ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( ((bool)( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) )) ){
if ( ((bool)( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(  VbSymbolAtoms.VbScalarType,  exp.car,  env,  globals)) )) return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.SwitchType, exp.car)); 
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>
/// Returns the matched argument itself, read back from the SwitchType binding in the adjoined
/// environment.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScalarTypeResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
return env.lookupVariable(  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(object)VbSymbolAtoms.SwitchType));
}
   /// <summary>
   /// Continuation dispatcher: GenericInternalFunction and GenericPromise objects created in this
   /// class carry a label and a state array, and call back here. Labels 5 to 7 receive a frame in
   /// arg, labels 0 and 1 a test value, and labels 2 to 4 do not read arg at all. The state layout
   /// read at each label must match the array built where that label is created.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
     Zenletia.Kablok.Runtime.evaluator.streams.Flowable listresult = null;
     switch(label){
       case 7:
       // Label 7, from apply with CallXOperator: adjoins the head of arg to the closure's env
       // field and builds the segment result; state[0] is globals. The adjoined environment passes
       // through the field InternalFunction.addjoinresult before use.
       Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
       listresult = BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
       break;
       // Label 6: state is {segment tail, env, globals}, and arg is the frame from the CaseMarker
       // match.
       case 6:
       
       listresult = MatchRestOfSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
       break;
       // Label 5: state is {remaining CaseMarker arguments, env, globals}, and arg is the frame
       // after the alternative matched.
       case 5:
       
       listresult = MatchCaseMarkerRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
       break;
       // Label 4: retries the leading-cases split one element further on; state is {exp, iseg,
       // nx_cframe, env, globals}, and exp.cdr is taken here.
       case 4:
       
       listresult = MatchLeadingCases((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
       break;
       // Label 3: tries the Val alternative and interleaves it with a promise for label 2, the
       // default alternative, reusing the same four-element state {exp, frame, env, globals}.
       case 3:
       
       Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchValAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); listresult = matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{ ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
       break;
       // Label 2: the last alternative, the DefaultMarker form.
       case 2:
       
       listresult = MatchDefaultAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
       break;
       // Labels 1 and 0 filter test values: for a value other than FALSE, the saved match in
       // state[0] passes through; FALSE maps to theEmptyStream.
       case 1:
        if ( ((bool)( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ){
       listresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
       } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
       break;
       case 0:
        if ( ((bool)( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ){
       listresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
       } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
       break;
       }
       return listresult;
   }

   /// <summary>
   /// Selects which matcher/result pair apply uses, from 0 to 3; set by the constructor and carried
   /// over by getcopy.
   /// </summary>
   public int closureid = 0;
   
   
   /// <summary>
   /// The globals argument is not stored.
   /// </summary>
   public SequenceProcedure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
        closureid=cid;
        
   }
   /// <summary>
   /// Runs the matcher chosen by closureid on args. Apart from CallXOperator in case 3, only the
   /// first frame of the match (getHead) is adjoined to the closure's env to evaluate the result.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       Zenletia.Kablok.Runtime.evaluator.streams.Flowable listresult = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
       switch(closureid){
           case 3:
           
           if ( ((bool)( (retval = MatchSegmentCallArgs(args, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ){
              // For CallXOperator, the result is built for every frame of the match through label
              // 7 and returned directly; other expressions use only the head frame.
              if ( ((bool)( exp != VbSymbolAtoms.CallXOperator)) ){
              listresult = BuildSegmentResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
              } else return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{ globals })) ;
           }
           break;   
           case 2:
           
           if ( ((bool)( (retval = MatchEmptySegmentArg(args, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) )
           listresult = EmptySegmentResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
           break;   
           case 1:
           
           if ( ((bool)( (retval = MatchSingleArgument(args, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) )
           listresult = SingleArgumentResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
           break;   
           case 0:
           
           if ( ((bool)( (retval = MatchScalarTypeArg(args, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) )
           listresult = ScalarTypeResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead()), globals);
           break;   
       }
       // Fallback when the selected matcher failed: CallXOperator gets theEmptyStream, a
       // SymbolAtom expression is returned as is, and any other expression raises
       // OutOfTheLanguageException.
       if ( ((bool)( retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) ){
       if ( ((bool)( exp == VbSymbolAtoms.CallXOperator)) ){
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }else if ( ((bool)( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )) ) return exp;
       else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
       }
       return listresult;
   }
/// <summary>
/// Makes a closure with the same closureid bound to another environment; null is passed for
/// globals, which the constructor ignores.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
       return new SequenceProcedure(closureid, env,null);
}
}
}
