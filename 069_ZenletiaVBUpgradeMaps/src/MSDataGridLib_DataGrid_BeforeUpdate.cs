/*
 * Each class here is a closure that rewrites one data-grid event form into a call of the function
 * bound to xxxx.z1607. apply binds the incoming arguments under xxxx.z1601 with MUtils.mmpat, and
 * Translate reads that binding back. Translate tests it against two patterns in order and builds
 * the argument list for the call. The first pattern, functor xxxx.m606 with no arguments, yields a
 * five-element list naming the event, the sender type "object" and an event-args type. The second,
 * functor xxxx.m612 with no arguments, yields a one-element list, and any other input gives
 * Compound.nil. The three classes differ only in their strings and in the last element of the
 * first list.
 */
using Zenletia.Kablok.Runtime.matcher ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
namespace Zenletia.VBUpgrade.Maps {
[System.Serializable]
public class MSDataGridLib_DataGrid_BeforeUpdate : ClosureAtom {
/// <summary>
/// The environment passed here is what apply hands to MUtils.mmpat as the base for binding the
/// arguments.
/// </summary>
public MSDataGridLib_DataGrid_BeforeUpdate (Environment env ) : base (env) {}
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment env2 = null;
env2 = MUtils.mmpat(xxxx.z1601, args, this.env) ;
return Translate(env2,globals);
}
public Flowable Translate (Environment env, Globals globals ) {
// Only the head of the bound value is matched, so anything after its first element plays no part
// in the translation.
Sexp e = env.lookupVariable(xxxx.z1601).getHead();
Flowable f = null;
Frame g = PairFrame.nil;
// The first pattern is tried before the second, and both start from the empty frame g. A result
// equal to KStream.theEmptyStream means no match.
if ((f = MatchFirstPattern(e,g,env,globals))!=KStream.theEmptyStream) {
// The head of the match result is adjoined before xxxx.z1607 is looked up, so that lookup runs in
// an environment that includes the match frame.
env = env.adjoin(((Frame)(f.getHead())));
// crossCons nests right to left and ends in Compound.nil, so the list passed is (m608,
// "BeforeUpdate", "object", "C1.Win.C1TrueDBGrid.CancelEventArgs", m650), with each element
// wrapped in a QuotedAtom.
return env.lookupVariable(xxxx.z1607).apply(((Sexp)new QuotedAtom(((Sexp)xxxx.m608))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("BeforeUpdate")))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("object")))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("C1.Win.C1TrueDBGrid.CancelEventArgs")))).crossCons(((Sexp)new QuotedAtom(((Sexp)xxxx.m650))).crossCons(((Flowable)Compound.nil)))))),null,globals);
}else if ((f = MatchSecondPattern(e,g,env,globals))!=KStream.theEmptyStream) {
env = env.adjoin(((Frame)(f.getHead())));
// The second form maps to a list with the single quoted element xxxx.z1613 and carries no event
// name or types.
return env.lookupVariable(xxxx.z1607).apply(((Sexp)new QuotedAtom(((Sexp)xxxx.z1613))).crossCons(((Flowable)Compound.nil)),null,globals);
}else {
f = PairFrame.nil;
// An unmatched expression yields the empty compound rather than an exception.
return Compound.nil;
}
}
public Flowable MatchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals ) {
// wfeFunctorCheckExpression returns null when the functor is not xxxx.m612. Otherwise its result
// is cast to Compound, and its cdr, the argument list, is checked next.
if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)exp),((Sexp)xxxx.m612))) != null) {
return MatchSecondPatternArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchSecondPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals ) {
// Only an empty argument list matches, and the incoming frame is returned unchanged, so a match
// adds no bindings.
if (exp==Compound.nil) {
return cframe;
} else  return KStream.theEmptyStream;
}
/// <summary>
/// Same shape as MatchSecondPattern but tests functor xxxx.m606, and Translate tries this one
/// first.
/// </summary>
public Flowable MatchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals ) {
if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)exp),((Sexp)xxxx.m606))) != null) {
return MatchFirstPatternArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
/// <summary>
/// Like MatchSecondPatternArgs, this accepts only a form with no arguments.
/// </summary>
public Flowable MatchFirstPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals ) {
if (exp==Compound.nil) {
return cframe;
} else  return KStream.theEmptyStream;
}
}}
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Same flow as the BeforeUpdate class, and only the output of the first pattern differs.
/// </summary>
[System.Serializable]
public class MSDataGridLib_DataGrid_ButtonClick : ClosureAtom {
public MSDataGridLib_DataGrid_ButtonClick (Environment env ) : base (env) {}
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment env2 = null;
env2 = MUtils.mmpat(xxxx.z1601, args, this.env) ;
return Translate(env2,globals);
}
public Flowable Translate (Environment env, Globals globals ) {
Sexp e = env.lookupVariable(xxxx.z1601).getHead();
Flowable f = null;
Frame g = PairFrame.nil;
if ((f = MatchFirstPattern(e,g,env,globals))!=KStream.theEmptyStream) {
env = env.adjoin(((Frame)(f.getHead())));
// Yields (m608, "ButtonClick", "object", "C1.Win.C1TrueDBGrid.ColEventArgs", z1609), where
// ColEventArgs and xxxx.z1609 replace the CancelEventArgs and xxxx.m650 used for BeforeUpdate.
return env.lookupVariable(xxxx.z1607).apply(((Sexp)new QuotedAtom(((Sexp)xxxx.m608))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("ButtonClick")))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("object")))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("C1.Win.C1TrueDBGrid.ColEventArgs")))).crossCons(((Sexp)new QuotedAtom(((Sexp)xxxx.z1609))).crossCons(((Flowable)Compound.nil)))))),null,globals);
}else if ((f = MatchSecondPattern(e,g,env,globals))!=KStream.theEmptyStream) {
env = env.adjoin(((Frame)(f.getHead())));
// The second pattern gives the same single-element list as in the other classes.
return env.lookupVariable(xxxx.z1607).apply(((Sexp)new QuotedAtom(((Sexp)xxxx.z1613))).crossCons(((Flowable)Compound.nil)),null,globals);
}else {
f = PairFrame.nil;
return Compound.nil;
}
}
public Flowable MatchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals ) {
if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)exp),((Sexp)xxxx.m612))) != null) {
return MatchSecondPatternArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchSecondPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals ) {
if (exp==Compound.nil) {
return cframe;
} else  return KStream.theEmptyStream;
}
public Flowable MatchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals ) {
if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)exp),((Sexp)xxxx.m606))) != null) {
return MatchFirstPatternArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchFirstPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals ) {
if (exp==Compound.nil) {
return cframe;
} else  return KStream.theEmptyStream;
}
}}
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Same flow again, and it differs from the ButtonClick class only in the event name string.
/// </summary>
[System.Serializable]
public class MSDataGridLib_DataGrid_ColEdit : ClosureAtom {
public MSDataGridLib_DataGrid_ColEdit (Environment env ) : base (env) {}
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment env2 = null;
env2 = MUtils.mmpat(xxxx.z1601, args, this.env) ;
return Translate(env2,globals);
}
public Flowable Translate (Environment env, Globals globals ) {
Sexp e = env.lookupVariable(xxxx.z1601).getHead();
Flowable f = null;
Frame g = PairFrame.nil;
if ((f = MatchFirstPattern(e,g,env,globals))!=KStream.theEmptyStream) {
env = env.adjoin(((Frame)(f.getHead())));
// Produces (m608, "ColEdit", "object", "C1.Win.C1TrueDBGrid.ColEventArgs", z1609).
return env.lookupVariable(xxxx.z1607).apply(((Sexp)new QuotedAtom(((Sexp)xxxx.m608))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("ColEdit")))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("object")))).crossCons(((Sexp)new QuotedAtom(((Sexp)new StringAtom("C1.Win.C1TrueDBGrid.ColEventArgs")))).crossCons(((Sexp)new QuotedAtom(((Sexp)xxxx.z1609))).crossCons(((Flowable)Compound.nil)))))),null,globals);
}else if ((f = MatchSecondPattern(e,g,env,globals))!=KStream.theEmptyStream) {
env = env.adjoin(((Frame)(f.getHead())));
return env.lookupVariable(xxxx.z1607).apply(((Sexp)new QuotedAtom(((Sexp)xxxx.z1613))).crossCons(((Flowable)Compound.nil)),null,globals);
}else {
f = PairFrame.nil;
// As in the other classes, a form matching neither pattern returns Compound.nil.
return Compound.nil;
}
}
public Flowable MatchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals ) {
if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)exp),((Sexp)xxxx.m612))) != null) {
return MatchSecondPatternArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchSecondPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals ) {
if (exp==Compound.nil) {
return cframe;
} else  return KStream.theEmptyStream;
}
public Flowable MatchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals ) {
if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)exp),((Sexp)xxxx.m606))) != null) {
return MatchFirstPatternArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchFirstPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals ) {
if (exp==Compound.nil) {
return cframe;
} else  return KStream.theEmptyStream;
}
}}
