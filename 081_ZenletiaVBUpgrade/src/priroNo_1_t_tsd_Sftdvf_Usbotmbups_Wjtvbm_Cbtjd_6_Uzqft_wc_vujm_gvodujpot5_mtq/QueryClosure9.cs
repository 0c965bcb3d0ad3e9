/*
 * Holds four procedures in one closure class, and apply picks one by closureid. Each procedure
 * first matches its argument list against a fixed shape, building a frame of symbol bindings, then
 * evaluates a body by looking up procedures in the environment extended with that frame. Matching
 * is a chain of small methods that each return either a frame or theEmptyStream. The methods are
 * linked by flatmap continuations whose numeric labels come back into call, together with the
 * state array each one captured. Guard steps apply a looked-up predicate and keep the frame only
 * when the answer is not FALSE. The exp argument of apply sets the result: EndMarker maps over
 * every match, while any other value uses only the first match and, when nothing matches, is
 * returned if it is a symbol.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
/// <summary>
/// A single class serves four procedures, told apart only by closureid. The env that call and apply
/// read is the member inherited from ClosureAtom, set through base(env) in the constructor, not a
/// parameter.
/// </summary>
[System.Serializable]
public class QueryClosure9 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Matcher for closureid 3. It succeeds only on a one-element argument list: (x) binds z150533 to
/// x, while nil or (x y) give theEmptyStream and leave the outcome to the fallback at the end of
/// apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Matching starts from the empty PairFrame.nil, so the frame holds only the bindings made during
// this call.
Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Read the double negation as "exp is not nil and exp.cdr is nil", meaning exactly one element.
// The same test recurs throughout this class wherever a single item is required.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
// BindCurrent builds the candidate frame first, and ContinueMatch then decides whether it survives
// the z150271 predicate.
return this.ContinueMatch(this.BindCurrent(exp.car, newenv, env, globals), env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Guard step. It evaluates the z150271 predicate in env with the candidate frame adjoined, and
/// passes matchresult on unchanged when the answer is not FALSE. It handles three shapes of answer:
/// an empty stream, a single value, or a stream of several values.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
// A failed earlier step stops here, before matchresult is cast to Frame below.
if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
returnvalue = null;
// The cast holds because BindCurrent returns a Frame typed as Flowable. adjoin layers that frame
// over the closure's env, so the predicate sees the value bound to z150533.
returnvalue = this.ApplyEmptyMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
// An empty answer from the predicate means no frame survives.
if ((returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
else {
// For a single value, anything but FALSE keeps the frame and FALSE rejects it. For example, TRUE
// gives back matchresult and FALSE gives theEmptyStream.
if ((returnvalue.isSingletonStream() == true)) {
if ((returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = matchresult;
} 
else {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
else {
// For several values, label 16 in call maps each value to either the stored frame or
// theEmptyStream, so the frame appears once for each value that is not FALSE.
returnvalue = returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {matchresult}));
}
} 
return returnvalue;
} 
/// <summary>
/// Applies the procedure bound to z150271 to a one-item argument list holding the value of z150533.
/// crossCons builds that list onto Compound.nil, and null is passed as the second argument of
/// apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150271).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150533).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
} 
/// <summary>
/// Adds the single binding from z150533 to exp and returns the frame that addBinding yields. That
/// returned frame is the match result the caller goes on to use.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150533, exp));
return cframe;
} 
/// <summary>
/// First half of the closureid 3 body. The inner call applies z150407 to the values of z150533 and
/// m56170, and z150187 receives that result as its only argument. The outcome is inverted: a head
/// that is not FALSE becomes FALSE, and a FALSE head becomes TRUE. Only getHead of the outer result
/// is checked, so any later values in that stream are ignored.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
// The argument lists are built from the inside out, and each inner result becomes the sole
// argument of the next call outward.
if ((env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150187).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150407).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150533).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m56170).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
else returnvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
// The inverted flag is handed to label 15, with env and globals carried in the state array so that
// ReduceCondition can evaluate a second test in the same environment.
return returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {env, globals}));
} 
/// <summary>
/// Second half of the closureid 3 body. A TRUE flag, meaning the first test's head was FALSE, is
/// returned as it is. A FALSE flag starts a second inverted test, whose result goes through
/// ReduceConstantCondition. Worked cases: first head FALSE gives TRUE; first head not FALSE and
/// second head not FALSE gives FALSE; first head not FALSE and second head FALSE gives TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A symbolic flag cannot be decided here, so evaluation stops with UnknownErrorException.
if ((arg.symbolicP() == true)) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
} 
if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
// The innermost call applies z150441 to the value of z150533 and the keyword z156169. Its result
// is paired with the value of m50408 for z150407, and z150187 receives that single result. The
// head is then inverted exactly as in TestCondition.
if ((env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150187).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150407).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150441).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150533).crossCons(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z156169.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50408).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
else returnvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
// Label 14 passes the second inverted flag to ReduceConstantCondition, together with env and
// globals.
return returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {env, globals}));
} 
else {
// Any flag that is neither symbolic nor FALSE is the final answer. In the path from TestCondition,
// that flag is TRUE.
return arg;
}
} 
/// <summary>
/// Last check on the second flag. Symbolic values raise UnknownErrorException, FALSE stays FALSE,
/// and anything else is returned unchanged. With the TRUE or FALSE that ReduceCondition produces,
/// the flag therefore passes straight through as the procedure's result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((arg.symbolicP() == true)) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
} 
if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
else {
return arg;
}
} 
/// <summary>
/// Matcher for closureid 2. It accepts exactly one argument and binds it to m49676. Any other
/// number of arguments yields theEmptyStream, which leaves the result to the fallback in apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
// A fresh frame with one binding is returned, typed as Flowable, so that apply can cast getHead
// back to Frame.
newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676, exp.car));
return newenv;
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Body for closureid 2. It reads none of the bindings and yields Globals.FALSE for every call that
/// passed the one-argument check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} 
/// <summary>
/// Matcher for closureid 1, first argument. That argument must be a segment whose head element is a
/// two-argument term with the m50148 functor. Each frame built from it is then matched against the
/// second argument through label 12. An empty argument list fails at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// The argument tail exp.cdr goes into the state array, so that label 12 can check it holds exactly
// one more argument and match that argument on top of the frame from the first.
return this.ProcessSegmentExpression(exp.car, newenv, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Requires the remaining arguments to be exactly one item. For example, arguments (s1 s2) leave
/// (s2) here and s2 is passed on, while (s2 s3) or nil fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return this.ProcessSegment(exp.car, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Only a SegmentAtom is accepted. Its segmentValue list is what InterleaveSegments searches for a
/// matching element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
return this.ProcessSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// The search starts with both the cursor and the segment start at the head of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.InterleaveSegments(exp, exp, cframe, env, globals);
} 
/// <summary>
/// Searches the list for an element with the ExpandFunctor shape, binding z156043 to a SegmentAtom
/// that starts at iseg and ends at the current cursor. The cursor moves past every position where
/// ProcessFirstSegment fails, and setEnd moves the atom's end with it. ProcessFirstSegment accepts
/// only a one-element tail, so for (a b c) the cursor steps (a b c), (b c), (c): only c is tested,
/// and the atom's end sits at (c).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// localvars keeps the frame as it was before the z156043 binding, so that the resumed search in
// label 11 binds a new segment atom instead of reusing this one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame localvars = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable patternmatch = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom variable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// The binding is added before the loop because the later setEnd calls change this same atom
// object. The frame therefore sees each new end without being rebound.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156043, variable));
while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// The assignment inside the test keeps the successful stream for the interleave below.
if ((patternmatch = this.ProcessFirstSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// The results are interleaved with a search resumed lazily from exp.cdr through label 11. A match
// happens only on a one-element tail, so exp.cdr is nil there. The resumed call skips the loop,
// and ProcessFirstSegment on nil returns theEmptyStream.
return patternmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] {exp, iseg, localvars, env, globals}));
} 
else {
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
// The segment atom's end follows the cursor, so z156043 grows by one element on each failed step.
variable.setEnd(exp);
} 
} 
// This line is reached with exp nil when no position matched, so it yields theEmptyStream. The
// same happens for an empty segment list, which never enters the loop.
return this.ProcessFirstSegment(exp, cframe, env, globals);
} 
/// <summary>
/// Same exactly-one-element test as elsewhere in this class. The sole element goes to
/// ProcessExpression, and any longer or empty tail fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return this.ProcessExpression(exp.car, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Matches exp and, on success, label 10 binds m56124 to the whole matched element. exp is captured
/// in the state array from this method's own parameter. The reassignment inside ExpandFunctor does
/// not reach here, so label 10 receives the original term, head included.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
matchresult = this.ExpandFunctor(exp, cframe, env, globals);
return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp, env, globals}));
} 
/// <summary>
/// Records the whole matched element under m56124, for use by BuildJoinQuery.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m56124, exp));
return cframe;
} 
/// <summary>
/// wfeFunctorCheckExpression with m50148 returns a non-null term when exp has the required functor,
/// and null otherwise. The cdr of that term, its argument list without the head, goes to BindPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) != null) {
return this.BindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Needs exactly two arguments: the first is bound to z156075, and the second to m54900 through
/// BindValue, before FilterMatches runs. For example, (p q) binds z156075 to p and m54900 to q. ()
/// fails in the first branch, and (p) or (p q r) fail in the second.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156075, exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// After the first argument is consumed, the remaining list must hold exactly one item.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return this.FilterMatches(this.BindValue(exp.car, cframe, env, globals), env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Same guard as ContinueMatch, here with ApplyPairMatch. The multi-value branch uses label 9.
/// m49948 was bound while matching the first argument, so this predicate relates a value from the
/// first segment to one from the second.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatches(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
returnvalue = null;
// The candidate frame is adjoined so that both m49948, from the first argument, and m54900, bound
// just above, are visible to the predicate.
returnvalue = this.ApplyPairMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
if ((returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
else {
// Single answer: the frame is kept unless the answer is FALSE.
if ((returnvalue.isSingletonStream() == true)) {
if ((returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = matchresult;
} 
else {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
else {
// Several answers: label 9 keeps the frame once for each answer that is not FALSE.
returnvalue = returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {matchresult}));
}
} 
return returnvalue;
} 
/// <summary>
/// Applies the procedure bound to z151365 to the values of m49948 and m54900, in that order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151365).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49948).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54900).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} 
/// <summary>
/// Adds the second argument under m54900 and returns the extended frame for FilterMatches.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54900, exp));
return cframe;
} 
/// <summary>
/// The first argument must be a SegmentAtom. Any other value fails, leaving the result to the
/// fallback in apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
return this.ProcessExpressionList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Matches the head of the list with ProcessFunctor, then label 8 binds the rest. Unlike
/// InterleaveSegments, only the head position is tried here. A nil list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// exp.cdr is captured so that label 8 can bind everything after the matched head.
return this.ProcessFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Passes the list as both cursor and start, matching the shape of the segment-search methods.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.BindSegmentList(exp, exp, cframe, env, globals);
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Binds SegmentKey to a SegmentAtom over the rest of the list with end nil, so it covers every
// remaining element. For example, for (h a b) it covers (a b). The assignment expression returns
// the new frame.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.SegmentKey, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} 
/// <summary>
/// On a match, label 7 binds z156041 to the whole head element. exp is captured before
/// ExpandFunctorCall reassigns its own copy.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
matchresult = this.ExpandFunctorCall(exp, cframe, env, globals);
return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp, env, globals}));
} 
/// <summary>
/// Records the whole matched head under z156041, which BuildJoinQuery later reads.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156041, exp));
return cframe;
} 
/// <summary>
/// Same functor check with m50148 as ExpandFunctor. On success, only the term's argument list
/// reaches BindTwoArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) != null) {
return this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Needs Length exactly 2: the first argument is bound to m52276 and the second to m49948. No
/// predicate runs on the first argument, so any two-argument term with the m50148 functor is
/// accepted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp.Length() == 2)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52276, exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49948, exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
return cframe;
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Body for closureid 1. It calls m56016 with two arguments: the SegmentKey segment, and the result
/// of z149699. z149699 receives a single list made by crossAppend from the z156043 value, followed
/// by the values of m56124 and z156041.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m56016).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.SegmentKey).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156043).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m56124).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156041).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} 
/// <summary>
/// Matcher for closureid 0. The first argument goes through the same shape checks as in
/// ProcessList, but through labels 0 and 1. Label 5 then matches the second argument at its head
/// element, not at its last.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// The argument tail is carried to label 5 so that exactly one further argument can be required.
return this.ProcessMatchSegment(exp.car, newenv, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Requires exactly one remaining argument and passes it to ProcessBindingSegment. Zero or two or
/// more remaining arguments fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return this.ProcessBindingSegment(exp.car, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// The second argument must also be a SegmentAtom. Its list is matched head first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
return this.ProcessBindingExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Matches the head of the second segment, then label 4 binds the rest to z156043. Here z156043
/// covers the elements after the match, whereas in closureid 1 it covers those before it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
return this.ProcessBindingHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Cursor and start are the same list, and that list becomes the whole z156043 segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.BindBindingsSegment(exp, exp, cframe, env, globals);
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Binds z156043 to a SegmentAtom over every element after the matched head, ending at nil.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156043, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} 
/// <summary>
/// On a match, label 3 binds z156095 to the whole matched element, using exp captured before
/// ExpandBinding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
matchresult = this.ExpandBinding(exp, cframe, env, globals);
return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp, env, globals}));
} 
/// <summary>
/// Records the matched element of the second argument under z156095, for BuildFinalQuery.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156095, exp));
return cframe;
} 
/// <summary>
/// Same m50148 functor check, applied to the head of the second segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) != null) {
return this.BindBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Two arguments: the first is bound to z156063, and the second to m52074 through BindMatchValue,
/// before FilterBindingMatches runs. Empty, one-argument or longer lists fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156063, exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return this.FilterBindingMatches(this.BindMatchValue(exp.car, cframe, env, globals), env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Same guard as FilterMatches, with the procedure bound to z151363. The multi-value branch uses
/// label 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterBindingMatches(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
returnvalue = null;
// The candidate frame is adjoined so that both m49948 and m52074 resolve.
returnvalue = this.ApplyBindingMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
if ((returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
else {
if ((returnvalue.isSingletonStream() == true)) {
if ((returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = matchresult;
} 
else {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
else {
// Several answers: label 2 keeps the frame once for each answer that is not FALSE.
returnvalue = returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {matchresult}));
}
} 
return returnvalue;
} 
/// <summary>
/// Applies the procedure bound to z151363 to the values of m49948 and m52074, in that order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBindingMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151363).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49948).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52074).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} 
/// <summary>
/// Adds the second argument of the matched term under m52074.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52074, exp));
return cframe;
} 
/// <summary>
/// The first argument for closureid 0 must be a SegmentAtom, just as in closureid 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
return this.ProcessMatchList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Matches the head of the first segment, then label 1 binds the remainder to SegmentKey. A nil
/// list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
return this.ProcessMatchHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.BindMatchSegment(exp, exp, cframe, env, globals);
} 
/// <summary>
/// SegmentKey covers every element after the matched head, ending at nil, just as in
/// BindSegmentList.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.SegmentKey, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} 
/// <summary>
/// On a match, label 0 binds z156041 to the whole head element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
matchresult = this.ExpandMatch(exp, cframe, env, globals);
return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
} 
/// <summary>
/// Uses the same z156041 symbol as BindArgument, so BuildFinalQuery reads it in the same way that
/// BuildJoinQuery does.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156041, exp));
return cframe;
} 
/// <summary>
/// Same functor check as ExpandFunctorCall, applied to the head of the first segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) != null) {
return this.BindMatchPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Same rule as BindTwoArguments: exactly two arguments, bound to m52276 and m49948, with no
/// predicate at this stage.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp.Length() == 2)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52276, exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49948, exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
return cframe;
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} 
/// <summary>
/// Body for closureid 0. It calls m56016 with the SegmentKey segment and with the result of
/// z149699, which receives one list. That list starts with the values of z156041 and z156095 and
/// then takes the z156043 value through crossAppend. The matched elements come first here, whereas
/// BuildJoinQuery places them last.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFinalQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m56016).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.SegmentKey).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156041).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156095).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z156043).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} 
/// <summary>
/// Chooses which of the four cases apply runs, from 0 to 3. getcopy carries this value over to the
/// copy.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored. Only env reaches the base class, so the null that getcopy passes for
/// globals has no effect here.
/// </summary>
public QueryClosure9(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
this.closureid = cid;
} 
/// <summary>
/// Continuation dispatcher. Each label given to GenericInternalFunction or GenericPromise in this
/// class is handled here with the captured state array and the current item as arg. Steps that
/// extend a match cast arg to Frame, and guard steps compare arg with FALSE.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
switch (label) {case 17:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
// state holds only globals, captured in apply.
returnvalue = this.TestCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
// Labels 16, 9 and 2 are guard results. state[0] holds the candidate frame, and arg is one answer
// from the predicate.
case 16:
if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
} 
else {
// Returning early here has the same effect as setting returnvalue and breaking.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 15:
// state holds env and globals from TestCondition. arg is the inverted flag.
returnvalue = this.ReduceCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
break;
case 14:
// state holds env and globals from ReduceCondition. arg is the second inverted flag.
returnvalue = this.ReduceConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
break;
case 13:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
// Runs the closureid 1 body once for each match when apply was given EndMarker.
returnvalue = this.BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case 12:
// state holds the argument tail, env and globals from ProcessList. arg is the frame built from the
// first argument.
returnvalue = this.ProcessFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 11:
// Resumes the segment search from the tail after the matched cursor, with the frame saved before
// the z156043 binding. arg is not read.
returnvalue = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
break;
case 10:
// state[0] is the matched element of the second argument, and arg is the frame that BindPair
// returned.
returnvalue = this.BindSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 9:
if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 8:
// state[0] is the rest of the first segment after its matched head.
returnvalue = this.ProcessSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 7:
// state[0] is the head element of the first segment.
returnvalue = this.BindArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 6:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
// Runs the closureid 0 body once for each match when apply was given EndMarker.
returnvalue = this.BuildFinalQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case 5:
// state[0] is the argument tail, which must be exactly one item.
returnvalue = this.ProcessFirstBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 4:
// state[0] is the rest of the second segment after its matched head.
returnvalue = this.ProcessBindingList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 3:
// state[0] is the matched head of the second segment.
returnvalue = this.BindBindingValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 2:
if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
returnvalue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
} 
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 1:
// state[0] is the rest of the first segment for closureid 0.
returnvalue = this.ProcessMatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 0:
// state[0] is the head element of the first segment for closureid 0.
returnvalue = this.BindMatchArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;}
return returnvalue;
} 
/// <summary>
/// Entry point: args is the argument list and exp is a fallback value. With a match, any exp other
/// than EndMarker evaluates the body for only the first frame, through getHead. EndMarker instead
/// maps the body over every frame with flatmap.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
switch (this.closureid) {case 3:
matchresult = this.EvaluateSequence(args, env, globals);
if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Without EndMarker, only the first surviving frame is tested.
if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker)) {
returnvalue = this.TestCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
} 
else {
// With EndMarker, label 17 runs TestCondition for every surviving frame.
returnvalue = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {globals}));
}
} 
break;
case 2:
// Closureid 2: one argument. Once the arity check passes, exp does not change the result.
matchresult = this.BindFirstArgument(args, env, globals);
if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
returnvalue = this.ReturnFalse(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
} 
break;
case 1:
// Closureid 1: two segment arguments, with the match taken at the head of the first segment and at
// the last element of the second.
matchresult = this.ProcessList(args, env, globals);
if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker)) {
// Without EndMarker, only the first match is turned into a result.
returnvalue = this.BuildJoinQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
} 
else {
// With EndMarker, label 13 builds the result for every match.
returnvalue = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {globals}));
}
} 
break;
case 0:
// Closureid 0: two segment arguments, both matched at their head elements.
matchresult = this.ProcessBindings(args, env, globals);
if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker)) {
// Without EndMarker, only the first match is turned into a result.
returnvalue = this.BuildFinalQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
} 
else {
// With EndMarker, label 6 builds the result for every match.
returnvalue = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {globals}));
}
} 
break;}
// No match: EndMarker yields theEmptyStream, a SymbolAtom exp is returned as it is, and any other
// exp raises OutOfTheLanguageException. For example, closureid 3 applied to (x y) with a symbol
// exp returns that symbol. For a closureid outside 0 to 3, no case runs, matchresult stays null,
// this test is false and null is returned.
if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
if ((exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker)) {
returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} 
else {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) == true) {
returnvalue = exp;
} 
else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
} 
return returnvalue;
} 
/// <summary>
/// Makes a copy bound to another environment with the same closureid. Passing null for globals is
/// harmless because the constructor ignores that argument.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.QueryClosure9(this.closureid, env, null);
} 
}
}
