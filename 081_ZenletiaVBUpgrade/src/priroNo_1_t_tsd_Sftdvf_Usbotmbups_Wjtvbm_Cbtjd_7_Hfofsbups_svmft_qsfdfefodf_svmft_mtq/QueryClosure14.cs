/*
 * Defines a closure that finds, in a list of conjuncts, one element whose head is a cast marker,
 * then builds a comparison call from the pieces around it. Each of the four variants runs the same
 * chain: SolveConjunction walks the list, SolveClauses and SolveElements split the chosen element,
 * SolveHead and SolveAlternatives test its head, and Bind* methods add S1, Func2, S3 and S2 to a
 * frame. The variants differ only in the operator ApplyQuery looks up and in the continuation
 * labels they use. Deferred steps are packed as label numbers plus state arrays into
 * GenericInternalFunction and GenericPromise objects and resumed through call. apply chooses the
 * variant from closureid, then uses either the first solution or every solution depending on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq { 
	using Zenletia.Kablok.Runtime.evaluator; 
	using Zenletia.Kablok.Runtime.evaluator.environments; 
	using Zenletia.Kablok.Runtime.evaluator.streams; 
	using Zenletia.Kablok.Runtime.exceptions; 
	using Zenletia.Kablok.Runtime.matcher; 
	using Zenletia.Kablok.Runtime.parser.sexpressions; 
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
	using Zenletia.Kablok.Runtime.utils; 


/// <summary>
/// Serializable closure whose behaviour depends on closureid and on the env inherited from
/// ClosureAtom; all search state travels in frames and continuation state arrays, not in fields.
/// </summary>
[System.Serializable]
public class QueryClosure14: ClosureAtom
 {
/// <summary>
/// Starts a search from the empty PairFrame.nil, using the whole list as both the start of the S1
/// prefix and the first candidate position.
/// </summary>
public Flowable SolveConjunctionFirst (Compound  exp,Environment  env,Globals  globals) {
Frame cframe=PairFrame.nil;
return SolveConjunctionFromFirst(exp, exp, cframe, env, globals);
}
/// <summary>
/// Tries each position of the list in turn as the marked element; iseg stays the list start, so S1
/// always covers iseg up to the current exp. Example with (a b c) where only b matches: a yields
/// the empty stream, exp moves to (b c) and S1 now covers a; b succeeds and the promise later
/// resumes from (c).
/// </summary>
public Flowable SolveConjunctionFromFirst (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
// The frame before S1 is bound is kept so a retry from a later position can bind a fresh S1
// instead of stacking a second one.
Frame acframe=cframe;
Flowable res=null;
SegmentAtom seg= new SegmentAtom(iseg,exp);
// seg is created with an empty range (iseg to exp) and widened in the loop below.
cframe=cframe.addBinding(new Binding(Symbols.S1,seg)) as Frame;
while(exp!=Compound.nil) {
// Only the shared theEmptyStream instance counts as failure here; any other stream is returned at
// once, even if it later yields nothing.
if ((res=(SolveClausesFirst(exp,cframe,env,globals)))==KStream.theEmptyStream) {
exp=exp.cdr as Compound;
// setEnd is applied to the same seg object that was passed to the S1 binding, growing the prefix
// to cover the skipped element.
seg.setEnd(exp);
continue;
} else {
// Label 22 resumes at exp.cdr with the original frame and iseg, so solutions at later positions
// are interleaved lazily after the ones found here.
return res.interleave(new GenericPromise(this,22,exp,iseg,acframe,env,globals));
}
}
// Reached only once exp is Compound.nil, where SolveClausesFirst returns the empty stream.
return SolveClausesFirst(exp,cframe,env,globals);
}
/// <summary>
/// Solves the current element and, for each resulting frame, binds S2 to everything after it; an
/// empty list yields the empty stream.
/// </summary>
public Flowable SolveClausesFirst (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveElementFirst(exp.car,cframe,env,globals);
// Label 21 receives each frame as arg and calls BindSegmentFirst with exp.cdr, the tail following
// the matched element.
return r.flatmap(new GenericInternalFunction(this,21,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindSegmentFirst (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindSegmentFromFirst(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds S2 to the segment from exp to the end of the list; iseg is not used. The extended frame
/// itself is returned as the result.
/// </summary>
public Flowable BindSegmentFromFirst (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S2,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveElementFirst (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
// The element is first passed through WfeHelper.wfeCheckExpression; a null result makes the
// element fail with the empty stream, otherwise the checked value is treated as a compound.
if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
return SolveElementsFirst(exp as Compound, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Splits the element into its head and its remaining items; an empty compound cannot match.
/// </summary>
public Flowable SolveElementsFirst (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveHeadFirst(exp.car,cframe,env,globals);
// Label 20 binds S3 to exp.cdr, the items after the head, for every frame the head test produced.
return r.flatmap(new GenericInternalFunction(this,20,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindRestSegmentFirst (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindRestSegmentFromFirst(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds S3 to the segment running from exp to the end of the element; iseg is unused, as in
/// BindSegmentFromFirst.
/// </summary>
public Flowable BindRestSegmentFromFirst (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S3,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
/// <summary>
/// Runs the head alternatives and, on each success, binds Func2 to the head through label 19.
/// </summary>
public Flowable SolveHeadFirst (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Flowable rezisel=null;
rezisel=SolveAlternativesFirst(exp,cframe,env,globals);
Flowable r=rezisel;
return r.flatmap(new GenericInternalFunction(this,19,exp,env,globals));
}
public Flowable BindAtomFirst (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
// Func2 holds the head expression itself, cast to Flowable, so ApplyQueryFirst can later apply it.
return cframe=cframe.addBinding(new Binding(Symbols.Func2,exp as Flowable)) as Frame;
}
/// <summary>
/// Combines two head tests: MatchMarkerFirst now, and MatchNilMarkerFirst deferred through label 18
/// with the unmodified frame.
/// </summary>
public Flowable SolveAlternativesFirst (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable rezisel=null;
rezisel=MatchMarkerFirst(exp,cframe,env,globals);
Flowable r=rezisel;
return r.interleave(new GenericPromise(this,18,exp,acframe,env,globals));
}
/// <summary>
/// Succeeds, returning the frame unchanged, when exp equals CastAsOperator or is a typed expression
/// wrapping it; otherwise returns the empty stream.
/// </summary>
public Flowable MatchNilMarkerFirst (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
/// <summary>
/// Same test as MatchNilMarkerFirst but against CastOperator.
/// </summary>
public Flowable MatchMarkerFirst (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
/// <summary>
/// Runs in an environment holding S1, Func2, S3 and S2; looks up LessOrEqualOperator and applies it
/// to S1 crossAppended with the crossCons of ParenOperator applied to (Func2 applied to S3) and the
/// S2 segment. No expression argument is passed to the apply calls.
/// </summary>
public Flowable ApplyQueryFirst (Environment  env,Globals  globals) {
return env.lookupVariable(Symbols.LessOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil as Flowable),null,globals).crossCons(Compound.nil as Flowable),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil as Flowable))),null,globals);
}
/// <summary>
/// Second variant: same search as the first, using labels 12 to 17 and ending in ApplyQuerySecond.
/// </summary>
public Flowable SolveConjunctionSecond (Compound  exp,Environment  env,Globals  globals) {
Frame cframe=PairFrame.nil;
return SolveConjunctionFromSecond(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same position walk as SolveConjunctionFromFirst; label 16 resumes at the next position with the
/// saved frame.
/// </summary>
public Flowable SolveConjunctionFromSecond (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable res=null;
SegmentAtom seg= new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.S1,seg)) as Frame;
while(exp!=Compound.nil) {
if ((res=(SolveClausesSecond(exp,cframe,env,globals)))==KStream.theEmptyStream) {
exp=exp.cdr as Compound;
seg.setEnd(exp);
continue;
} else {
return res.interleave(new GenericPromise(this,16,exp,iseg,acframe,env,globals));
}
}
return SolveClausesSecond(exp,cframe,env,globals);
}
public Flowable SolveClausesSecond (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveElementSecond(exp.car,cframe,env,globals);
return r.flatmap(new GenericInternalFunction(this,15,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindSegmentSecond (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindSegmentFromSecond(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentFromSecond (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S2,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveElementSecond (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
return SolveElementsSecond(exp as Compound, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable SolveElementsSecond (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveHeadSecond(exp.car,cframe,env,globals);
return r.flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindRestSegmentSecond (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindRestSegmentFromSecond(exp, exp, cframe, env, globals);
}
public Flowable BindRestSegmentFromSecond (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S3,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveHeadSecond (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Flowable rezisel=null;
rezisel=SolveAlternativesSecond(exp,cframe,env,globals);
Flowable r=rezisel;
return r.flatmap(new GenericInternalFunction(this,13,exp,env,globals));
}
public Flowable BindAtomSecond (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.Func2,exp as Flowable)) as Frame;
}
public Flowable SolveAlternativesSecond (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable rezisel=null;
rezisel=MatchMarkerSecond(exp,cframe,env,globals);
Flowable r=rezisel;
return r.interleave(new GenericPromise(this,12,exp,acframe,env,globals));
}
public Flowable MatchNilMarkerSecond (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
public Flowable MatchMarkerSecond (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
/// <summary>
/// Identical construction to ApplyQueryFirst except that GreaterOperator is applied.
/// </summary>
public Flowable ApplyQuerySecond (Environment  env,Globals  globals) {
return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil as Flowable),null,globals).crossCons(Compound.nil as Flowable),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil as Flowable))),null,globals);
}
/// <summary>
/// Third variant, using labels 6 to 11 and ending in ApplyQueryThird.
/// </summary>
public Flowable SolveConjunctionThird (Compound  exp,Environment  env,Globals  globals) {
Frame cframe=PairFrame.nil;
return SolveConjunctionFromThird(exp, exp, cframe, env, globals);
}
public Flowable SolveConjunctionFromThird (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable res=null;
SegmentAtom seg= new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.S1,seg)) as Frame;
while(exp!=Compound.nil) {
if ((res=(SolveClausesThird(exp,cframe,env,globals)))==KStream.theEmptyStream) {
exp=exp.cdr as Compound;
seg.setEnd(exp);
continue;
} else {
return res.interleave(new GenericPromise(this,10,exp,iseg,acframe,env,globals));
}
}
return SolveClausesThird(exp,cframe,env,globals);
}
public Flowable SolveClausesThird (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveElementThird(exp.car,cframe,env,globals);
return r.flatmap(new GenericInternalFunction(this,9,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindSegmentThird (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindSegmentFromThird(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentFromThird (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S2,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveElementThird (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
return SolveElementsThird(exp as Compound, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable SolveElementsThird (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveHeadThird(exp.car,cframe,env,globals);
return r.flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindRestSegmentThird (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindRestSegmentFromThird(exp, exp, cframe, env, globals);
}
public Flowable BindRestSegmentFromThird (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S3,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveHeadThird (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Flowable rezisel=null;
rezisel=SolveAlternativesThird(exp,cframe,env,globals);
Flowable r=rezisel;
return r.flatmap(new GenericInternalFunction(this,7,exp,env,globals));
}
public Flowable BindAtomThird (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.Func2,exp as Flowable)) as Frame;
}
public Flowable SolveAlternativesThird (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable rezisel=null;
rezisel=MatchMarkerThird(exp,cframe,env,globals);
Flowable r=rezisel;
return r.interleave(new GenericPromise(this,6,exp,acframe,env,globals));
}
public Flowable MatchNilMarkerThird (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
public Flowable MatchMarkerThird (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
/// <summary>
/// Identical construction to ApplyQueryFirst except that LessOperator is applied.
/// </summary>
public Flowable ApplyQueryThird (Environment  env,Globals  globals) {
return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil as Flowable),null,globals).crossCons(Compound.nil as Flowable),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil as Flowable))),null,globals);
}
/// <summary>
/// Fourth variant, using labels 0 to 5 and ending in ApplyQueryFourth.
/// </summary>
public Flowable SolveConjunctionFourth (Compound  exp,Environment  env,Globals  globals) {
Frame cframe=PairFrame.nil;
return SolveConjunctionFromFourth(exp, exp, cframe, env, globals);
}
public Flowable SolveConjunctionFromFourth (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable res=null;
SegmentAtom seg= new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Symbols.S1,seg)) as Frame;
while(exp!=Compound.nil) {
if ((res=(SolveClausesFourth(exp,cframe,env,globals)))==KStream.theEmptyStream) {
exp=exp.cdr as Compound;
seg.setEnd(exp);
continue;
} else {
return res.interleave(new GenericPromise(this,4,exp,iseg,acframe,env,globals));
}
}
return SolveClausesFourth(exp,cframe,env,globals);
}
public Flowable SolveClausesFourth (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveElementFourth(exp.car,cframe,env,globals);
return r.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindSegmentFourth (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindSegmentFromFourth(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentFromFourth (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S2,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveElementFourth (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
return SolveElementsFourth(exp as Compound, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable SolveElementsFourth (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
if (exp!=Compound.nil) {
Flowable r=SolveHeadFourth(exp.car,cframe,env,globals);
return r.flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindRestSegmentFourth (Compound  exp,Frame  cframe,Environment  env,Globals  globals) {
return BindRestSegmentFromFourth(exp, exp, cframe, env, globals);
}
public Flowable BindRestSegmentFromFourth (Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.S3,(new SegmentAtom(exp,Compound.nil)) as Flowable)) as Frame;
}
public Flowable SolveHeadFourth (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Flowable rezisel=null;
rezisel=SolveAlternativesFourth(exp,cframe,env,globals);
Flowable r=rezisel;
return r.flatmap(new GenericInternalFunction(this,1,exp,env,globals));
}
public Flowable BindAtomFourth (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
return cframe=cframe.addBinding(new Binding(Symbols.Func2,exp as Flowable)) as Frame;
}
public Flowable SolveAlternativesFourth (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
Frame acframe=cframe;
Flowable rezisel=null;
rezisel=MatchMarkerFourth(exp,cframe,env,globals);
Flowable r=rezisel;
return r.interleave(new GenericPromise(this,0,exp,acframe,env,globals));
}
public Flowable MatchNilMarkerFourth (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
public Flowable MatchMarkerFourth (Sexp  exp,Frame  cframe,Environment  env,Globals  globals) {
if (!(exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
public Flowable ApplyQueryFourth (Environment  env,Globals  globals) {
// Identical construction to ApplyQueryFirst except that NotEqualsOperator is applied.
return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil as Flowable),null,globals).crossCons(Compound.nil as Flowable),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil as Flowable))),null,globals);
}
/// <summary>
/// Resumes a deferred step: label selects the method, state holds the values captured when the
/// continuation was built, and arg is the frame from the stream being mapped. Labels come in blocks
/// of six per variant, so a new continuation needs a matching case here; an unknown label returns
/// null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable r=null;
switch(label) {
// Used when every solution is wanted: the frame at the head of arg is adjoined to this closure's
// env, and the result is kept in the static InternalFunction.addjoinresult before the query is
// built.
case 23:
InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
r=ApplyQueryFirst(InternalFunction.addjoinresult,state[0] as Globals);
break;
// State holds the conjunct that just succeeded, iseg, the frame saved before S1, env and globals,
// in that order; the search restarts at the conjunct's cdr.
case 22:
r=SolveConjunctionFromFirst((state[0] as Compound).cdr,state[1] as Compound,state[2] as Frame,state[3] as Environment,state[4] as Globals);
break;
// State holds the tail after the matched element, then env and globals; arg is the frame produced
// for that element.
case 21:
r=BindSegmentFirst(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 20:
r=BindRestSegmentFirst(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 19:
r=BindAtomFirst(state[0] as Sexp,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
// Ignores arg; the head expression and frame captured in SolveAlternativesFirst are tested against
// CastAsOperator.
case 18:
r=MatchNilMarkerFirst(state[0] as Sexp,state[1] as Frame,state[2] as Environment,state[3] as Globals);
break;
// Cases 17, 11 and 5 repeat case 23 for the second, third and fourth variants.
case 17:
InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
r=ApplyQuerySecond(InternalFunction.addjoinresult,state[0] as Globals);
break;
case 16:
r=SolveConjunctionFromSecond((state[0] as Compound).cdr,state[1] as Compound,state[2] as Frame,state[3] as Environment,state[4] as Globals);
break;
case 15:
r=BindSegmentSecond(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 14:
r=BindRestSegmentSecond(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 13:
r=BindAtomSecond(state[0] as Sexp,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 12:
r=MatchNilMarkerSecond(state[0] as Sexp,state[1] as Frame,state[2] as Environment,state[3] as Globals);
break;
case 11:
InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
r=ApplyQueryThird(InternalFunction.addjoinresult,state[0] as Globals);
break;
case 10:
r=SolveConjunctionFromThird((state[0] as Compound).cdr,state[1] as Compound,state[2] as Frame,state[3] as Environment,state[4] as Globals);
break;
case 9:
r=BindSegmentThird(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 8:
r=BindRestSegmentThird(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 7:
r=BindAtomThird(state[0] as Sexp,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 6:
r=MatchNilMarkerThird(state[0] as Sexp,state[1] as Frame,state[2] as Environment,state[3] as Globals);
break;
case 5:
InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
r=ApplyQueryFourth(InternalFunction.addjoinresult,state[0] as Globals);
break;
case 4:
r=SolveConjunctionFromFourth((state[0] as Compound).cdr,state[1] as Compound,state[2] as Frame,state[3] as Environment,state[4] as Globals);
break;
case 3:
r=BindSegmentFourth(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 2:
r=BindRestSegmentFourth(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 1:
r=BindAtomFourth(state[0] as Sexp,arg as Frame,state[1] as Environment,state[2] as Globals);
break;
case 0:
r=MatchNilMarkerFourth(state[0] as Sexp,state[1] as Frame,state[2] as Environment,state[3] as Globals);
break;
}
return r;
}
/// <summary>
/// Selects the variant in apply: 3 is First, 2 Second, 1 Third, 0 Fourth.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only the id and the environment passed to the base class are
/// kept.
/// </summary>
public QueryClosure14(int cid,Environment env,Globals globals):base(env) {
closureid = cid;
}
/// <summary>
/// Solves args with the chosen variant, then builds the query from the solutions. When the search
/// yields nothing, the result depends on exp: CallXOperator gives the empty stream, a symbol is
/// returned as is, and anything else throws.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable r=null;
Flowable firstresult=null;
bool resultnotnull;
// Every case follows the same pattern and differs only in the variant called and the label of its
// all-solutions continuation.
switch(closureid) { 
 case 3:
firstresult=SolveConjunctionFirst(args,env,globals);
resultnotnull=(firstresult!=KStream.theEmptyStream);

if (resultnotnull) {
// Any exp other than CallXOperator takes only the first solution, so later frames in the stream
// are never forced.
resultnotnull=(exp!=Symbols.CallXOperator);

if (resultnotnull) {
r=ApplyQueryFirst(env.adjoin(firstresult.getHead() as Frame),globals);
} else {
Flowable cpt=firstresult;

// With CallXOperator each solution frame is mapped through label 23, producing a query per match.
r=cpt.flatmap(new GenericInternalFunction(this,23,globals));
}
}
break;
case 2:
firstresult=SolveConjunctionSecond(args,env,globals);
resultnotnull=(firstresult!=KStream.theEmptyStream);

if (resultnotnull) {
resultnotnull=(exp!=Symbols.CallXOperator);

if (resultnotnull) {
r=ApplyQuerySecond(env.adjoin(firstresult.getHead() as Frame),globals);
} else {
Flowable cpt=firstresult;

r=cpt.flatmap(new GenericInternalFunction(this,17,globals));
}
}
break;
case 1:
firstresult=SolveConjunctionThird(args,env,globals);
resultnotnull=(firstresult!=KStream.theEmptyStream);

if (resultnotnull) {
resultnotnull=(exp!=Symbols.CallXOperator);

if (resultnotnull) {
r=ApplyQueryThird(env.adjoin(firstresult.getHead() as Frame),globals);
} else {
Flowable cpt=firstresult;

r=cpt.flatmap(new GenericInternalFunction(this,11,globals));
}
}
break;
case 0:
firstresult=SolveConjunctionFourth(args,env,globals);
resultnotnull=(firstresult!=KStream.theEmptyStream);

if (resultnotnull) {
resultnotnull=(exp!=Symbols.CallXOperator);

if (resultnotnull) {
r=ApplyQueryFourth(env.adjoin(firstresult.getHead() as Frame),globals);
} else {
Flowable cpt=firstresult;

r=cpt.flatmap(new GenericInternalFunction(this,5,globals));
}
}
break;
}
// Recomputed after the switch so the failure handling below applies to all four variants.
resultnotnull= ! (firstresult==KStream.theEmptyStream);

if (!resultnotnull) {
resultnotnull=(exp==Symbols.CallXOperator);

if (resultnotnull) {
r=KStream.theEmptyStream;
} else {
// With no match and no CallXOperator, a symbol in exp is handed back unchanged instead of raising
// an error.
resultnotnull=(exp is SymbolAtom);

if (resultnotnull) {
r=exp;
} else {
// Any other non-matching exp is rejected with OutOfTheLanguageException, carrying exp.
throw new OutOfTheLanguageException(exp);
}
}
}
return r;
}
/// <summary>
/// The copy keeps closureid but binds to the given environment; the null globals has no effect
/// because the constructor does not store it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new QueryClosure14(closureid,env,null);
}
}
}
