/*
 * Implements four rewrite rules in one closure type. apply picks a rule by closureid, matches the
 * argument list into a frame of bindings, and evaluates a template in the closure environment
 * extended with that frame. Each matcher returns either KStream.theEmptyStream for failure or a
 * stream of frames; a frame is itself returned as the result, and flatmap or interleave chains the
 * next matcher onto every frame produced. Later steps are packed into GenericInternalFunction or
 * GenericPromise objects that hold this closure, a numeric label and a state array, and call
 * switches on that label to resume the right method. Segment variables are matched shortest first,
 * with a promise that retries one element longer, so alternative matches are produced lazily.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {

	/// <summary>
	/// Besides closureid, the class keeps no match state: every partial match travels through
	/// method parameters or through the state arrays that call receives back.
	/// </summary>
	[Serializable()]
	public class PatternMatchClosure:ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3. The argument list must hold exactly one expression, which is matched
		/// as a MethodKeyword form starting from the empty PairFrame; an empty list or two or more
		/// arguments give the empty stream.
		/// </summary>
		public Flowable  MatchSingleSequence ( Compound exp, Environment env, Globals globals )
		{Zenletia.Kablok.Runtime.evaluator.environments.Frame args = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {return MatchFunctorBody(exp.car,args,env,globals);}return KStream.theEmptyStream;}
		/// <summary>
		/// A null from WfeHelper.wfeFunctorCheckExpression means the form was rejected; otherwise
		/// only its cdr, the arguments after the head, is matched, and the head gets no binding.
		/// </summary>
		public Flowable  MatchFunctorBody ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.MethodKeyword)) != null) {return MatchSequenceRest(((Compound)exp).cdr,cframe,env,globals);}return KStream.theEmptyStream;}
		public Flowable  MatchSequenceRest ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return MatchSegmentLoop(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Binds Modifiers to a segment that starts at iseg, then tries the remainder at each split
		/// point. For a remainder (p q r s), Modifiers=() with Name=p is tried first, then
		/// Modifiers=(p) with Name=q, and so on. MatchHeadAndRest fails on nil, so the segment
		/// never takes every element.
		/// </summary>
		public Flowable  MatchSegmentLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Frame           OriginalCFrame =  cframe;
Flowable        flow =  null;
// seg is mutable: setEnd moves its end after each failed split, so the Modifiers binding already
// in cframe follows the current split without being re-added.
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Modifiers, seg));
while (exp != Compound.nil) { 
// On the first split that does not fail, its results are returned at once, interleaved with a
// label 36 promise that reruns this loop from the next element with the unbound OriginalCFrame.
// Later splits are therefore built only on demand, each with a fresh SegmentAtom, and seg is never
// changed after this return.
if ((flow =   MatchHeadAndRest(exp,cframe,env,globals)) != KStream.theEmptyStream) 
			    {return flow
			    .interleave(new GenericPromise(this, 36, new object[] { exp, iseg, OriginalCFrame, env, globals }));}
exp=exp.cdr;
seg.setEnd(exp);}return  MatchHeadAndRest(exp,cframe,env,globals);}
		/// <summary>
		/// Binds Name to the head element, filters that frame through EvaluateGuard, and continues
		/// each surviving frame with the tail via label 35. An empty list fails, which ends the
		/// Modifiers search.
		/// </summary>
		public Flowable  MatchHeadAndRest ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  ApplyMatchResult(  BindSexp(exp.car,cframe,env,globals) , env, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		/// <summary>
		/// The element after Name must be a VoidKeyword form with no arguments. It adds no binding,
		/// and the tail goes to the Attrs1 segment search via label 34.
		/// </summary>
		public Flowable  MatchFirstAndRest ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		public Flowable  MatchSegmentTail ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return MatchSegmentTailLoop(exp,exp,cframe,env,globals);}
		/// <summary>
		/// The same shortest-first segment search as MatchSegmentLoop, here binding Attrs1 to the
		/// elements before the sequence form; label 33 resumes at the next split.
		/// </summary>
		public Flowable  MatchSegmentTailLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Frame           OriginalCFrame =  cframe;
Flowable        flow =  null;
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Attrs1, seg));
while (exp != Compound.nil) { 
if ((flow =   MatchTailSequence(exp,cframe,env,globals)) != KStream.theEmptyStream) 
			    {return flow
			    .interleave(new GenericPromise(this, 33, new object[] { exp, iseg, OriginalCFrame, env, globals }));}
exp=exp.cdr;
seg.setEnd(exp);}return  MatchTailSequence(exp,cframe,env,globals);}
		/// <summary>
		/// Once the element after Attrs1 matches as a sequence form, everything after it is bound
		/// whole to Attrs2 via label 32, with no further search.
		/// </summary>
		public Flowable  MatchTailSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  MatchExpressionHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		public Flowable  MatchAllSegment ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return  BindSegmentRest(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Attrs2 covers exp through the end of the list, and iseg is not used. Assigning cframe
		/// only changes the parameter; the extended frame is the result.
		/// </summary>
		public Flowable  BindSegmentRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{return cframe=cframe.addBinding(new Binding(ParserSymbols.Attrs2, new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// The inner sequence pattern is matched first, and OldSeq is bound to the whole form only
		/// afterwards via label 31, so OldSeq exists only in frames where the inner match
		/// succeeded.
		/// </summary>
		public Flowable  MatchExpressionHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{return  MatchFunctorExpression(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 31, new object[] { exp, env, globals }));}
		public Flowable  BindExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{return cframe=cframe.addBinding(new Binding(ParserSymbols.OldSeq, exp));}
		/// <summary>
		/// A SeqKeyword form is accepted only when its arguments are leading comment statements,
		/// one statement, and trailing comment statements.
		/// </summary>
		public Flowable  MatchFunctorExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null) {return MatchFunctorArguments(((Compound)exp).cdr,cframe,env,globals);}return KStream.theEmptyStream;}
		public Flowable  MatchFunctorArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return MatchArgumentsLoop(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Greedily consumes leading elements that AMHelper.isType reports as
		/// DotnetCommentStatement, binding Comments1 to that run, then passes the first other
		/// element to MatchSequenceBody. Unlike the Modifiers search, there is no backing off: the
		/// run is always as long as possible.
		/// </summary>
		public Flowable  MatchArgumentsLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Flowable flow = null;
// The type test runs against frameSeq, while cframe carries the Comments1 binding;
// MatchSequenceBody gets cframe.
Frame frameSeq =  cframe;
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Comments1, seg));
while (exp != Compound.nil) { 
if ((flow =   MatchTypedHead(exp.car,frameSeq,env,globals)) != KStream.theEmptyStream) 
			    {exp=exp.cdr;
			    // With a single result frame the loop goes on in place. With several frames, each
			    // restarts this loop through label 30, with exp already past the matched comment
			    // and iseg kept as the segment start.
			    if (flow.isSingletonStream()) {
			    frameSeq = (Frame) flow.getHead();
			    }else {
			    return flow.flatmap(new GenericInternalFunction(this, 30, new object[] { exp, iseg, env, globals }));}}else {return MatchSequenceBody(exp,cframe,env,globals);}
// A list of only comments still reaches MatchSequenceBody with nil, which fails, so at least one
// statement is required.
seg.setEnd(exp);}return  MatchSequenceBody(exp,cframe,env,globals);}
		/// <summary>
		/// Returns the frame unchanged when exp has the DotnetCommentStatement type; adds no
		/// binding.
		/// </summary>
		public Flowable  MatchTypedHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!AMHelper.isType(ParserSymbols.DotnetCommentStatement,exp, env, globals)) {return KStream.theEmptyStream;}else {return cframe;}}
		/// <summary>
		/// Binds Statement to the first element after the leading comments. The elements after it
		/// go on to the Comments2 loop.
		/// </summary>
		public Flowable  MatchSequenceBody ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if(exp != Compound.nil) {cframe=cframe.addBinding(new Binding(ParserSymbols.Statement,exp.car));
// This is a negative test. If MatchWfeExpression returns anything other than the empty-stream
// sentinel, the whole match is rejected. An empty remainder also fails.
if(MatchWfeExpression(exp.car,cframe,env,globals) != KStream.theEmptyStream){return KStream.theEmptyStream;}else {exp = exp.cdr;}}else{return KStream.theEmptyStream;}return  MatchSequenceLoop(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Uses the same greedy comment skip as MatchArgumentsLoop, binding Comments2. Afterward,
		/// MatchEndOfSequence requires that nothing is left. Label 29 restarts this loop when the
		/// type test returns several frames.
		/// </summary>
		public Flowable  MatchSequenceLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Flowable flow = null;
Frame frameSeq =  cframe;
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Comments2, seg));
while (exp != Compound.nil) { 
if ((flow =   MatchTypedTail(exp.car,frameSeq,env,globals)) != KStream.theEmptyStream) 
			    {exp=exp.cdr;
			    if (flow.isSingletonStream()) {
			    frameSeq = (Frame) flow.getHead();
			    }else {
			    return flow.flatmap(new GenericInternalFunction(this, 29, new object[] { exp, iseg, env, globals }));}}else {return MatchEndOfSequence(exp,cframe,env,globals);}
// When only comments remain up to the end, Comments2 covers all of them and MatchEndOfSequence
// succeeds.
seg.setEnd(exp);}return  MatchEndOfSequence(exp,cframe,env,globals);}
		public Flowable  MatchTypedTail ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!AMHelper.isType(ParserSymbols.DotnetCommentStatement,exp, env, globals)) {return KStream.theEmptyStream;}else {return cframe;}}
		/// <summary>
		/// Succeeds only at the end of the list, returning the frame as is.
		/// </summary>
		public Flowable  MatchEndOfSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if(exp == Compound.nil){return cframe;}else {return KStream.theEmptyStream;}}
		/// <summary>
		/// Used only from MatchSequenceBody. A compound whose head matches any of the sixteen
		/// symbols tested by MatchKeyword1 to MatchKeyword16 counts as a match, with the rest bound
		/// to Stats via label 28.
		/// </summary>
		public Flowable  MatchWfeExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {return MatchExpressionList((Compound)exp,cframe,env,globals);}return KStream.theEmptyStream;}
		public Flowable  MatchExpressionList ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  MatchInterleaved(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		public Flowable  MatchAllSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return  BindSequenceSegment(exp,exp,cframe,env,globals);}
		/// <summary>
		/// The frame with Stats is never expanded; MatchSequenceBody only checks whether the test
		/// failed.
		/// </summary>
		public Flowable  BindSequenceSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{return cframe=cframe.addBinding(new Binding(ParserSymbols.Stats, new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// Tries MatchKeyword16 and interleaves a label 27 promise, which tries MatchKeyword15 and
		/// chains on through labels 26 to 13 down to MatchKeyword1. The saved frame makes every
		/// alternative start from the same bindings.
		/// </summary>
		public Flowable  MatchInterleaved ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{Frame           frame =  cframe;
Flowable matchresult =  null;
matchresult =  MatchKeyword16(exp,cframe,env,globals);
return matchresult
    .interleave(new GenericPromise(this, 27, new object[] { exp, frame, env, globals }));}
		/// <summary>
		/// Each MatchKeywordN accepts exp when it equals its ParserSymbols value, or when exp is a
		/// typed expression whose inner expression equals it. It returns the frame unchanged, or
		/// the empty stream otherwise.
		/// </summary>
		public Flowable  MatchKeyword1 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.UpgradeTodo) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.UpgradeTodo))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword2 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.LineComment) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.LineComment))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword3 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.BlankLine) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.BlankLine))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword4 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.BlockCommentStart) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.BlockCommentStart))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword5 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.TryKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.TryKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword6 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.DoKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.DoKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword7 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.WhileKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.WhileKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword8 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.ForEachKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.ForEachKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword9 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.ForKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.ForKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword10 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.Switch) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.Switch))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword11 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.SelectCase) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.SelectCase))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword12 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.VariableKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.VariableKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword13 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.VariableList) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.VariableList))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword14 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.LineIf) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.LineIf))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword15 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.IfKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.IfKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		/// <summary>
		/// This test is the first one MatchInterleaved tries. The lower-numbered tests run lazily
		/// only as its interleave demands them.
		/// </summary>
		public Flowable  MatchKeyword16 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.Using) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.Using))) {return KStream.theEmptyStream;}else {return cframe;}}
		/// <summary>
		/// Accepts a VoidKeyword form only if nothing follows its head; any argument makes it fail.
		/// </summary>
		public Flowable  MatchFunctorHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VoidKeyword)) != null) {return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);}return KStream.theEmptyStream;}
		public Flowable  MatchEmptyTail ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp == Compound.nil){return cframe;}else {return KStream.theEmptyStream;}}
		/// <summary>
		/// Filters one candidate frame through EvaluateGuard, evaluated in env extended with the
		/// frame's bindings. An empty input or an empty guard result drops the frame.
		/// </summary>
		public Flowable  ApplyMatchResult ( Flowable matchresult, Environment env, Globals globals )
		{if (matchresult == KStream.theEmptyStream){return KStream.theEmptyStream;}Flowable flow = null;
// The cast needs matchresult to be a single Frame. BindSexp supplies one.
flow = EvaluateGuard(env.adjoin((Frame) matchresult),globals);
    if (flow == KStream.theEmptyStream) {flow = KStream.theEmptyStream;}else { 
// A single guard value keeps the frame unless the value is Globals.FALSE. A guard that yields a
// stream keeps one copy of the frame for each non-FALSE value, through label 12.
if (flow.isSingletonStream()) {
 if (flow != Globals.FALSE) {flow = matchresult;}
else {flow = KStream.theEmptyStream;}
}else {return flow.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));}}return flow;}
		/// <summary>
		/// The nested conditionals form an and-chain, and each lookup or call runs only if the
		/// tests before it passed. IsString applied to Name must be non-FALSE, and IsFeatureOn on
		/// the SwitchableFeatureManager must report ExpressionBodiedMembersFeature.
		/// IsSetAndLetImplemented must be FALSE, GenerateCSharp must be non-FALSE, and Asp() must
		/// be FALSE. If all hold, a second IsString(Name) result is returned as is, possibly as a
		/// stream; otherwise the result is Globals.FALSE.
		/// </summary>
		public Flowable  EvaluateGuard ( Environment env, Globals globals )
		{return  ((env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.Name).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE) ? (MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.ExpressionBodiedMembersFeature).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE ? ((env.lookupVariable(ParserSymbols.IsSetAndLetImplemented).getHead() != Globals.FALSE) ? Globals.FALSE  : Globals.TRUE).getHead() != Globals.FALSE ? ((env.lookupVariable(ParserSymbols.GenerateCSharp).getHead() != Globals.FALSE) ? (env.lookupVariable(ParserSymbols.Asp).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE ? Globals.FALSE : (env.lookupVariable( ParserSymbols.IsString)).apply(env.lookupVariable(ParserSymbols.Name).crossCons(Compound.nil), null, globals) : Globals.FALSE) : Globals.FALSE : Globals.FALSE : Globals.FALSE;}
		public Flowable  BindSexp ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{return cframe=cframe.addBinding(new Binding(ParserSymbols.Name, exp));}
		/// <summary>
		/// Applies the MethodKeyword value to Modifiers ++ (Name, VoidKeyword(), Attrs1 ++
		/// (CreateNewSeq(OldSeq), Attrs2...)). crossAppend splices a segment and crossCons adds one
		/// element. With Modifiers=(m), Name=n, Attrs1=(), OldSeq=s and Attrs2=(x), the call
		/// receives (m n VoidKeyword() CreateNewSeq(s) x).
		/// </summary>
		public Flowable  ExpandTemplate ( Environment env, Globals globals )
		{return  env.lookupVariable(ParserSymbols.MethodKeyword).apply(env.lookupVariable(ParserSymbols.Modifiers).crossAppend(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Attrs1).crossAppend(env.lookupVariable(ParserSymbols.CreateNewSeq).apply(env.lookupVariable(ParserSymbols.OldSeq).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Attrs2).crossAppend(Compound.nil)))))), null, globals);}
		/// <summary>
		/// Entry for rule 2. The argument list must hold exactly one MethodKeyword form, whose
		/// arguments are searched for a sequence form whose statement is a Return form.
		/// </summary>
		public Flowable  MatchFirstForm ( Compound exp, Environment env, Globals globals )
		{Frame args = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {return MatchOneSexp(exp.car,args,env,globals);}else { return KStream.theEmptyStream;}}
		public Flowable  MatchOneSexp ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.MethodKeyword)) != null) {return MatchFunctorRest(((Compound)exp).cdr,cframe,env,globals);}return KStream.theEmptyStream;}
		public Flowable  MatchFunctorRest ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return MatchListLoop(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Runs the shortest-first Attrs1 search as in MatchSegmentLoop, and label 10 resumes at
		/// the next split. There is no Name or Void prefix here, so the sequence form may sit at
		/// any position.
		/// </summary>
		public Flowable  MatchListLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Frame           OriginalCFrame =  cframe;
Flowable        flow =  null;
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Attrs1, seg));
while (exp != Compound.nil) { 
if ((flow =   MatchPairSequence(exp,cframe,env,globals)) != KStream.theEmptyStream) 
			    {return flow
			    .interleave(new GenericPromise(this, 10, new object[] { exp, iseg, OriginalCFrame, env, globals }));}
exp=exp.cdr;
seg.setEnd(exp);}return  MatchPairSequence(exp,cframe,env,globals);}
		/// <summary>
		/// For the candidate element, this binds OldSeq and matches its inside, then runs
		/// GuardCheck on each resulting frame via label 8, and binds the rest to Attrs2 via label
		/// 9. Here the guard runs after the inner match, whereas in rule 3 it runs right after Name
		/// is bound.
		/// </summary>
		public Flowable  MatchPairSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  MatchFirstPart(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		public Flowable  MatchPairRest ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return  BindAllSegment(exp,exp,cframe,env,globals);}
		public Flowable  BindAllSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{return cframe=cframe.addBinding(new Binding(ParserSymbols.Attrs2, new SegmentAtom(exp,Compound.nil)));}
		/// <summary>
		/// Returns TRUE only when the feature manager reports ExpressionBodiedMembersFeature,
		/// GenerateCSharp is non-FALSE and Asp() is FALSE. It reads none of the bindings this rule
		/// adds.
		/// </summary>
		public Flowable  GuardCheck ( Environment env, Globals globals )
		{return  (MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.ExpressionBodiedMembersFeature).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE ? (env.lookupVariable(ParserSymbols.GenerateCSharp)).getHead() != Globals.FALSE ? (env.lookupVariable(ParserSymbols.Asp).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE : Globals.FALSE : Globals.FALSE;}
		public Flowable  MatchFirstPart ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{return  BindAndMatch(exp,cframe,env,globals);}
		/// <summary>
		/// Binds OldSeq before the inside of the element is matched via label 6, the reverse of
		/// rule 3's order.
		/// </summary>
		public Flowable  BindAndMatch ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{Flowable matchresult =  null;
cframe=cframe.addBinding(new Binding(ParserSymbols.OldSeq, exp));
matchresult =  cframe;
return matchresult
    .flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));}
		public Flowable  MatchSexpEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{return  MatchWfeSexp(exp,cframe,env,globals);}
		/// <summary>
		/// The element must be a compound whose head is SeqKeyword or SeqSimple. Its arguments go
		/// to the Comments1 loop via label 5.
		/// </summary>
		public Flowable  MatchWfeSexp ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {return MatchListItems((Compound)exp,cframe,env,globals);}return KStream.theEmptyStream;}
		public Flowable  MatchListItems ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  MatchSymbolMatch(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		public Flowable  MatchPairLoop ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return  MatchListSegmentLoop(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Greedily skips leading comment statements into Comments1, then hands over to
		/// MatchListTail. Label 4 restarts this loop when the type test returns several frames.
		/// </summary>
		public Flowable  MatchListSegmentLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Flowable flow = null;
Frame frameSeq =  cframe;
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Comments1, seg));
while (exp != Compound.nil) { 
if ((flow =   MatchTypedHeadTwo(exp.car,frameSeq,env,globals)) != KStream.theEmptyStream) 
			    {exp=exp.cdr;
			    if (flow.isSingletonStream()) {
			    frameSeq = (Frame) flow.getHead();
			    }else {
			    return flow.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));}}else {return MatchListTail(exp,cframe,env,globals);}
// A run of only comments ends in MatchListTail on nil, which fails, so a Return form is required.
seg.setEnd(exp);}return  MatchListTail(exp,cframe,env,globals);}
		public Flowable  MatchTypedHeadTwo ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!AMHelper.isType(ParserSymbols.DotnetCommentStatement,exp, env, globals)) {return KStream.theEmptyStream;}else {return cframe;}}
		/// <summary>
		/// After the leading comments, the next element must be a Return form. The elements after
		/// it go to the Comments2 loop via label 3.
		/// </summary>
		public Flowable  MatchListTail ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp != Compound.nil) {return  MatchFunctorSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));}else { return KStream.theEmptyStream;}}
		public Flowable  MatchSegmentListEntry ( Compound exp, Frame cframe, Environment env, Globals globals )
		{return  MatchSegmentList(exp,exp,cframe,env,globals);}
		/// <summary>
		/// Greedy trailing-comment skip into Comments2, followed by MatchEndOfList. The inside must
		/// therefore be comments, one Return form, and comments; label 2 restarts the loop for
		/// multi-frame results.
		/// </summary>
		public Flowable  MatchSegmentList ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{Flowable flow = null;
Frame frameSeq =  cframe;
SegmentAtom     seg =  new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ParserSymbols.Comments2, seg));
while (exp != Compound.nil) { 
if ((flow =   MatchTypedSegment(exp.car,frameSeq,env,globals)) != KStream.theEmptyStream) 
			    {exp=exp.cdr;
			    if (flow.isSingletonStream()) {
			    frameSeq = (Frame) flow.getHead();
			    }else {
			    return flow.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));}}else {return MatchEndOfList(exp,cframe,env,globals);}
seg.setEnd(exp);}return  MatchEndOfList(exp,cframe,env,globals);}
		public Flowable  MatchTypedSegment ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!AMHelper.isType(ParserSymbols.DotnetCommentStatement,exp, env, globals)) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchEndOfList ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if(exp == Compound.nil){return cframe;}else {return KStream.theEmptyStream;}}
		public Flowable  MatchFunctorSexp ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Return)) != null) {return MatchFinalBinding(((Compound)exp).cdr,cframe,env,globals);}return KStream.theEmptyStream;}
		/// <summary>
		/// The Return form must carry exactly one expression, which is bound to Statement. Zero
		/// expressions, or two or more, fail.
		/// </summary>
		public Flowable  MatchFinalBinding ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if(exp != Compound.nil && exp.cdr == Compound.nil) {cframe=cframe.addBinding(new Binding(ParserSymbols.Statement,exp.car));
return cframe;}else { return KStream.theEmptyStream;}}
		/// <summary>
		/// SeqKeyword is tried first and SeqSimple through label 1. Both start from the saved
		/// frame.
		/// </summary>
		public Flowable  MatchSymbolMatch ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{Frame           frame =  cframe;
Flowable matchresult =  null;
matchresult =  MatchKeyword17(exp,cframe,env,globals);
return matchresult
    .interleave(new GenericPromise(this, 1, new object[] { exp, frame, env, globals }));}
		public Flowable  MatchSymbolEquality ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.SeqSimple) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.SeqSimple))) {return KStream.theEmptyStream;}else {return cframe;}}
		public Flowable  MatchKeyword17 ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if (!exp.equalp(ParserSymbols.SeqKeyword) &&
              !(exp.typedExpressionp() &&
                exp.getExpression().equalp(ParserSymbols.SeqKeyword))) {return KStream.theEmptyStream;}else {return cframe;}}
		/// <summary>
		/// Applies the MethodKeyword value to Attrs1 ++ (CreateNewSeq(OldSeq), Attrs2...). For
		/// arguments (a s b) with s as the sequence form, the call receives (a CreateNewSeq(s) b).
		/// </summary>
		public Flowable  ExpandAllSegments ( Environment env, Globals globals )
		{return  env.lookupVariable(ParserSymbols.MethodKeyword).apply(env.lookupVariable(ParserSymbols.Attrs1).crossAppend(env.lookupVariable(ParserSymbols.CreateNewSeq).apply(env.lookupVariable(ParserSymbols.OldSeq).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Attrs2).crossAppend(Compound.nil))), null, globals);}
		/// <summary>
		/// Rule 1 binds Method to the sole argument, and LookupSingle returns it, so the rule
		/// returns that argument. Any other count fails.
		/// </summary>
		public Flowable  MatchSingleKeyword ( Compound exp, Environment env, Globals globals )
		{Frame args = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {args=args.addBinding(new Binding(ParserSymbols.Method,exp.car));
return args;}else { return KStream.theEmptyStream;}}
		public Flowable  LookupSingle ( Environment env, Globals globals )
		{return  env.lookupVariable(ParserSymbols.Method);}
		/// <summary>
		/// Entry for rule 0. The argument list must hold exactly one Epair form.
		/// </summary>
		public Flowable  MatchTwoFields ( Compound exp, Environment env, Globals globals )
		{Frame args = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {return MatchTwoFieldsFunctor(exp.car,args,env,globals);}else { return KStream.theEmptyStream;}}
		public Flowable  MatchTwoFieldsFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Epair)) != null) {return BindTwoFields(((Compound)exp).cdr,cframe,env,globals);}return KStream.theEmptyStream;}
		/// <summary>
		/// The arguments must number exactly 2. For (Epair u v), Unit1=u and Unit2=v; one or three
		/// arguments fail.
		/// </summary>
		public Flowable  BindTwoFields ( Compound exp, Frame cframe, Environment env, Globals globals )
		{if (exp.Length() == 2) {cframe=cframe.addBinding(new Binding(ParserSymbols.Unit1,exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(ParserSymbols.Unit2,exp.car));
exp = exp.cdr;
return cframe;
}else { return KStream.theEmptyStream;}}
		/// <summary>
		/// Applies the Epair value to ExtractGlobalUsings(Unit1) and ExtractGlobalUsings(Unit2), in
		/// that order.
		/// </summary>
		public Flowable  BuildTemplate ( Environment env, Globals globals )
		{return  env.lookupVariable(ParserSymbols.Epair).apply(env.lookupVariable(ParserSymbols.ExtractGlobalUsings).apply(env.lookupVariable(ParserSymbols.Unit1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ExtractGlobalUsings).apply(env.lookupVariable(ParserSymbols.Unit2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);}
		/// <summary>
		/// Resumes a deferred step. arg is the frame, or the guard value, produced so far, and the
		/// layout of state differs per label and must match what the creating site packed. For
		/// example, label 36 expects exp, iseg, OriginalCFrame, env and globals, and it advances
		/// exp by one.
		/// </summary>
		public override Flowable call(int  label, object[] state, Sexp  arg){ Flowable result=null;
Flowable flow=null;
switch(label){
// Labels 37, 11 and 0 expand the templates of rules 3, 2 and 0 for each matched frame in
// CallXOperator mode. They use the closure's own env and store the extended environment in
// InternalFunction.addjoinresult before passing it on.
case 37: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result=(ExpandTemplate(InternalFunction.addjoinresult, (Globals)state[0]));
// Labels 36, 33 and 10 resume a segment search one element further, starting from the frame
// without that segment binding.
break;case 36: result=(MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
// Labels that cast arg to Frame continue a match from the frame the previous step produced. The
// remaining list, env and globals come from state.
break;case 35: result=(MatchFirstAndRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
break;case 34: result=(MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
break;case 33: result=(MatchSegmentTailLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
break;case 32: result=(MatchAllSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
break;case 31: result=(BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
break;case 30: result=(MatchArgumentsLoop(((Compound)state[0]), ((Compound)state[1]), (Frame)arg, (Environment)state[2], (Globals)state[3]));
break;case 29: result=(MatchSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]));
break;case 28: result=(MatchAllSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
// Labels 27 down to 14 each try one keyword test and interleave a promise for the next lower
// label. Label 13 ends the chain with MatchKeyword1 alone.
break;case 27: result=(MatchKeyword15((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 26, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 26: result=(MatchKeyword14((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 25, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 25: result=(MatchKeyword13((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 24, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 24: result=(MatchKeyword12((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 23, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 23: result=(MatchKeyword11((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 22, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 22: result=(MatchKeyword10((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 21, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 21: result=(MatchKeyword9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 20: result=(MatchKeyword8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 19: result=(MatchKeyword7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 18: result=(MatchKeyword6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 17, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 17: result=(MatchKeyword5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 16, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 16: result=(MatchKeyword4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 15, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 15: result=(MatchKeyword3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 14, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 14: result=(MatchKeyword2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] })));
break;case 13: result=(MatchKeyword1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
// Labels 12 and 7 receive one guard value and return the saved frame unless the value is
// Globals.FALSE; otherwise they return the empty stream.
break;case 12: if (arg != (Globals.FALSE)) { result=((Flowable)state[0]);
 } else {return KStream.theEmptyStream;}break;case 11: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result=(ExpandAllSegments(InternalFunction.addjoinresult, (Globals)state[0]));
break;case 10: result=(MatchListLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
break;case 9: result=(MatchPairRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
// Label 8 runs GuardCheck in the state env extended with the frame in arg. Every branch returns
// directly, so control never falls into case 7.
break;case 8: flow = null;
flow = GuardCheck((((Environment)state[0]).adjoin(((Frame)arg))), (Globals)state[1]);
    if (flow == KStream.theEmptyStream) {return KStream.theEmptyStream;}else { 
if (flow.isSingletonStream()) {
 if (flow != Globals.FALSE) {return arg;}
else {return KStream.theEmptyStream;}
}else {return flow.flatmap(new GenericInternalFunction(this, 7, new object[] { arg }));}}case 7: if (arg != (Globals.FALSE)) { result=((Flowable)state[0]);
 } else {return KStream.theEmptyStream;}break;case 6: result=(MatchSexpEntry((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
// Label 5 passes the arguments after the sequence head into the leading-comment loop. Label 6
// matches the inside of the element after OldSeq was bound.
break;case 5: result=(MatchPairLoop((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
break;case 4: result=(MatchListSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]));
break;case 3: result=(MatchSegmentListEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
break;case 2: result=(MatchSegmentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]));
break;case 1: result=(MatchSymbolEquality((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
// Rule 0 in CallXOperator mode builds the Epair template for each matched frame.
break;case 0: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result=(BuildTemplate(InternalFunction.addjoinresult, (Globals)state[0]));
break;}return result;}
    
      /// <summary>
      /// Selects the rule that apply uses: 3 and 2 rewrite MethodKeyword forms, 1 returns its
      /// argument, and 0 rewrites an Epair form.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// globals is not stored; only env is passed to the base class.
      /// </summary>
      public PatternMatchClosure( int cid,Environment env, Globals globals) : base(env) {closureid = cid;}
		/// <summary>
		/// exp acts as a call-mode marker. When it is ParserSymbols.CallXOperator, every match is
		/// expanded lazily through flatmap; otherwise only the first matched frame is expanded.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{Flowable f=null;
Flowable flow = null;
switch(closureid){
case 3: flow = MatchSingleSequence(args, env, globals);
    if (flow != KStream.theEmptyStream) { 
// Outside CallXOperator mode, the template uses flow.getHead(), so later alternatives such as
// longer Modifiers segments are never tried.
if (exp != ParserSymbols.CallXOperator) {f=ExpandTemplate(env.adjoin((Frame) flow.getHead()),globals);}
else {return flow.flatmap(new GenericInternalFunction(this, 37, new object[] { globals }));}}break;case 2: flow = MatchFirstForm(args, env, globals);
    if (flow != KStream.theEmptyStream) { 
if (exp != ParserSymbols.CallXOperator) {f=ExpandAllSegments(env.adjoin((Frame) flow.getHead()),globals);}
else {return flow.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));}}break;case 1: flow = MatchSingleKeyword(args, env, globals);
    if (flow != KStream.theEmptyStream) { 
// Rule 1 has no CallXOperator branch: the head frame is used in both modes.
f=LookupSingle(env.adjoin((Frame) flow.getHead()),globals);}break;case 0: flow = MatchTwoFields(args, env, globals);
    if (flow != KStream.theEmptyStream) { 
if (exp != ParserSymbols.CallXOperator) {f=BuildTemplate(env.adjoin((Frame) flow.getHead()),globals);}
else {return flow.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));}}break;}if (flow == KStream.theEmptyStream) {
// When the rule fails, CallXOperator mode yields the empty stream, a SymbolAtom marker is returned
// as the result, and any other marker raises OutOfTheLanguageException.
if (exp == ParserSymbols.CallXOperator) {f=KStream.theEmptyStream;}
else
    if (exp is SymbolAtom) {return exp;}
    else {throw new OutOfTheLanguageException(exp);}}return f;}
		/// <summary>
		/// The copy keeps closureid and takes the new environment. It passes null for globals,
		/// which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment  env) {return new PatternMatchClosure(closureid, env, null);}
		}
}
