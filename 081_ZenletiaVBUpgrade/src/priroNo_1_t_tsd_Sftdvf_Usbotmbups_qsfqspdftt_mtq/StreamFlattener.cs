/*
 * Matches an expression against a fixed pattern and yields a stream of binding frames, one for
 * each way the match succeeds. smatch starts from the empty frame and interleaves two
 * alternatives. One is a binding form whose whole argument list is bound to the segment variable.
 * The other is an operand-list form whose first operand must match a nested keyword-or-tail
 * pattern and whose remaining operands are bound to the segment variable. Deferred alternatives
 * created with GenericPromise, and flatmap continuations created with GenericInternalFunction,
 * come back through call, which picks the method by integer label and unpacks the captured state
 * array; env and globals are passed along unchanged while only the frame grows.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq {
	[Serializable]
	public class StreamFlattener:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFirst( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
	{
	// Resumed by call label 3, so the operand-list alternative runs from the same starting frame
	// that the binding form was given.
	return EvaluateOperands( exp, cframe, env, globals );
	}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// The promise captures this starting frame so the deferred alternative begins with the same
// bindings as the first one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream=null;
firstStream=EvaluateBindingForm( exp, cframe, env, globals );
// interleave draws results both from the binding-form stream and, through promise label 3, from
// the operand-list alternative; the promise state {exp, startFrame, env, globals} is read back as
// state[0] to state[3] in call.
return firstStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,exp, startFrame, env, globals) );
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// The helper gives null when exp fails the OperandListFunctor check; otherwise the returned value
// is cast to Compound and its cdr is the operand list.
if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolTable2.OperandListFunctor )) != null )
{
return FlatMapOperands( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// An empty operand list fails outright, so at least one operand is required.
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
{
// The first operand must match InterleaveHead; for each frame that yields, flatmap runs label 2
// with state {rest of operands, env, globals} and receives that frame as arg.
return InterleaveHead( exp.car, cframe, env, globals ).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr, env, globals) );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOf( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Example: for operands (a b c) where a matched the head, this receives (b c) and binds the
// segment variable over it; with one operand the rest is nil and is still bound.
return BindSegment( exp, exp, cframe, env, globals );
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Binds SegmentVariable to a SegmentAtom built from exp and nil, and returns the frame produced by
// addBinding directly as a one-result Flowable.
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.SegmentVariable,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// The head operand may match either a keyword form or a tail-list form, and both alternatives are
// tried from this same frame.
Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream=null;
firstStream=EvaluateKeywordForm( exp, cframe, env, globals );
// The tail-list alternative is deferred behind promise label 1 and interleaved with the
// keyword-form results.
return firstStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,exp, startFrame, env, globals) );
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeInterleavedTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Resumed by call label 1 with the head operand and starting frame that InterleaveHead captured.
return EvaluateTailForm( exp, cframe, env, globals );
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// The TailListFunctor check works like the other functor checks: null means no match, otherwise
// the cdr holds the list elements.
if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolTable2.TailListFunctor )) != null )
{
return FlatMapTail( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// The tail list needs at least one element; an empty list gives the empty stream.
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
{
// The first element must be an ArgumentFunctor form holding exactly VbText; each frame from that
// check goes through label 0 to EvaluateSingleArgument with the rest of the list. Example: (Arg
// VbText, Arg UserControlText) matches, while a list holding only the VbText form fails because
// its rest is nil.
return EvaluateNamedForm( exp.car, cframe, env, globals ).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp.cdr, env, globals) );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// True only when exp is non-nil and its cdr is nil, so the list must have exactly one element.
// Example: (x) passes x on, while () and (x y) give the empty stream.
if( !((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{
return EvaluateSingleForm( exp.car, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Same ArgumentFunctor check as EvaluateNamedForm, but the inner check requires UserControlText
// instead of VbText.
if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolTable2.ArgumentFunctor )) != null )
{
return CheckNullaryForm( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNullaryForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Accepts exactly one argument that is equalp to UserControlText; on success the frame is returned
// unchanged, so this check adds no bindings.
if( !((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(UpgradeConstants.UserControlText))) )
{
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolTable2.ArgumentFunctor )) != null )
{
return CheckNamedForm( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNamedForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Accepts exactly one argument that is equalp to VbText and passes the frame through without
// adding bindings.
if( !((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(UpgradeConstants.VbText))) )
{
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeywordForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Here the head operand is checked against KeywordFunctor; the tail-list alternative for the same
// operand is tried separately through the promise.
if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolTable2.KeywordFunctor )) != null )
{
return CheckKeywordForm( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeywordForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Same one-element test against UserControlText as CheckNullaryForm, applied under KeywordFunctor
// rather than ArgumentFunctor.
if( !((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(UpgradeConstants.UserControlText))) )
{
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// When the BindingFunctor check succeeds, every argument after it is bound at once, with no
// per-argument matching.
if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolTable2.BindingFunctor )) != null )
{
return BindFormArguments( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// There is no length constraint here, so even an empty argument list yields one frame, with the
// segment variable bound over nil.
return BindFormSegment( exp, exp, cframe, env, globals );
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.SegmentVariable,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
// Labels 3 and 1 come from GenericPromise and read the frame from state[1]; labels 2 and 0 come
// from flatmap continuations, take the frame from arg, and hold env and globals at state[1] and
// state[2]. Any other label returns null.
switch (label)
{
case 3:
ret = ResumeFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 2:
ret = BindSegmentOf((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
ret = ResumeInterleavedTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 0:
ret = EvaluateSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return ret;
}
public StreamFlattener(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
// Stores env and globals in the inherited fields, sets type, and defines StreamFlattenerSymbol in
// env as this instance, so constructing one registers it.
this.env=e;this.globals=g;this.type=SymbolTable2.StreamFlattenerSymbol;env.defineVariable(SymbolTable2.StreamFlattenerSymbol,this);}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
// Matching always begins with no bindings, so every binding in the resulting frames comes from
// this pattern.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
res = InterleaveWithPromise(exp, cframe, env, globals);
return res;
}
	}
}
