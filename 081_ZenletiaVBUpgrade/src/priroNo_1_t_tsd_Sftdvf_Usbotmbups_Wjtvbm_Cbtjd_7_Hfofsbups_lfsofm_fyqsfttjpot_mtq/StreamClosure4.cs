/*
 * Implements four pattern-driven closures, chosen by closureid. Each one matches an argument list
 * against a fixed shape and gathers the matched parts as bindings in a stream of frames. It then
 * runs a body, looked up in the environment extended by a chosen frame. Matchers build frames with
 * addBinding and report failure as KStream.theEmptyStream. A search over where a segment ends
 * continues lazily through interleave with a GenericPromise, and two-step matches continue through
 * flatmap with a GenericInternalFunction. Both continuations re-enter this object through call,
 * whose label picks the step to resume, with its arguments packed into a state array in a fixed
 * order.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq{
[Serializable]public class StreamClosure4:ClosureAtom
{
/// <summary>
/// Selects the pattern: 3 uses the VariantTargetSymbol functor, 2 uses ObjectTargetSymbol and 0
/// uses AnyTargetSymbol. Value 1 matches a ParenTargetSymbol form followed by exactly two more
/// arguments.
/// </summary>
public int closureid = 0;

/// <summary>
/// The globals argument is not stored, which is why getcopy can pass null for it.
/// </summary>
public StreamClosure4( int cid, Environment env, Globals globals):base(env)
{
this.closureid = cid;
}
/// <summary>
/// When exp is CallXOperatorSymbol, every matching frame is run and the results are flatmapped into
/// one stream. Otherwise only the first frame of the match is used. With no match, CallX yields the
/// empty stream, a symbol exp is returned unchanged, and any other exp raises
/// OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable lparam = null;
switch(this.closureid)
{
case 3:

lparam = EvaluateFirstArgument( args, this.env, globals);
if( lparam != KStream.theEmptyStream) {
if( exp != Symbols.CallXOperatorSymbol) {
// Adjoining the head frame makes its bound symbols visible to the body's lookups.
result = ApplyCollectedArgsFrame( this.env.adjoin(
( Frame)lparam.getHead()
)
, globals);}
else {
// Label 7 in call adjoins each frame in turn and runs the same body as the branch above.
return lparam.flatmap(
new GenericInternalFunction(
 this, 7, new object[]{globals}
));}
}
break;
case 2:

lparam = EvaluateFirstOfPair( args, this.env, globals);
if( lparam != KStream.theEmptyStream) {
if( exp != Symbols.CallXOperatorSymbol) {
result = ApplyCollectedPairFrame( this.env.adjoin(
( Frame)lparam.getHead()
)
, globals);}
else {
// Label 5 pairs with ApplyCollectedPairFrame, as label 7 does for the case above.
return lparam.flatmap(
new GenericInternalFunction(
 this, 5, new object[]{globals}
));}
}
break;
case 1:

lparam = EvaluateFirstOfDouble( args, this.env, globals);
if( lparam != KStream.theEmptyStream) {
if( exp != Symbols.CallXOperatorSymbol) {
result = ApplyBoundTwoArguments( this.env.adjoin(
( Frame)lparam.getHead()
)
, globals);}
else {
// Label 3 pairs with ApplyBoundTwoArguments.
return lparam.flatmap(
new GenericInternalFunction(
 this, 3, new object[]{globals}
));}
}
break;
case 0:

lparam = EvaluateFirstOfTriple( args, this.env, globals);
if( lparam != KStream.theEmptyStream) {
if( exp != Symbols.CallXOperatorSymbol) {
result = ApplyCollectedTripleFrame( this.env.adjoin(
( Frame)lparam.getHead()
)
, globals);}
else {
// Label 1 pairs with ApplyCollectedTripleFrame.
return lparam.flatmap(
new GenericInternalFunction(
 this, 1, new object[]{globals}
));}
}
break;
}
// Reached both after a failed match and after a non-CallX match has set result; only the failure
// case changes result here.
if( lparam == KStream.theEmptyStream) {
if( exp == Symbols.CallXOperatorSymbol) {
result = KStream.theEmptyStream;}
else {
if( exp is SymbolAtom) {
result = exp;}
else {
throw new OutOfTheLanguageException(exp);}
}
}
return result;} //apply
/// <summary>
/// Labels 7, 5, 3 and 1 receive one frame in arg and run the matching body. Labels 6, 4 and 0
/// resume a segment search one element past the position saved in state[0]. Label 2 continues the
/// two-step match of closureid 1.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) { 
Flowable result = null;
switch(label)
{
case 7:

// The extended environment goes into the static field InternalFunction.addjoinresult, shared by
// every instance, before the body runs.
InternalFunction.addjoinresult = env.adjoin(( Frame)arg.getHead());
return ApplyCollectedArgsFrame( InternalFunction.addjoinresult, (Globals)state[0]);
case 6:

// state holds {exp, iseg, param, env, globals}, packed by InterleaveRemainingArgs. Taking cdr
// skips the end position that already produced a frame.
return InterleaveRemainingArgs(
((Compound)state[0]).cdr,
(Compound)state[1],
(Frame)state[2],
(Environment)state[3],
(Globals)state[4]);
case 5:

InternalFunction.addjoinresult = env.adjoin(( Frame)arg.getHead());
return ApplyCollectedPairFrame( InternalFunction.addjoinresult, (Globals)state[0]);
case 4:

return InterleaveRemainingPair(
((Compound)state[0]).cdr,
(Compound)state[1],
(Frame)state[2],
(Environment)state[3],
(Globals)state[4]);
case 3:

InternalFunction.addjoinresult = env.adjoin(( Frame)arg.getHead());
return ApplyBoundTwoArguments( InternalFunction.addjoinresult, (Globals)state[0]);
case 2:

// state is {remaining args, env, globals} from EvaluateFirstOfDouble. arg is a frame emitted by
// EvaluateFunctorLeading, which is extended here with Type1 and Type2.
return BindTwoArguments(
(Compound)state[0],
(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
case 1:

InternalFunction.addjoinresult = env.adjoin(( Frame)arg.getHead());
return ApplyCollectedTripleFrame( InternalFunction.addjoinresult, (Globals)state[0]);
case 0:

return InterleaveRemainingTriple(
((Compound)state[0]).cdr,
(Compound)state[1],
(Frame)state[2],
(Environment)state[3],
(Globals)state[4]);}
return result;} //call
/// <summary>
/// Rebinds the same pattern to a new environment; the constructor ignores globals, so null is
/// passed.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new StreamClosure4( this.closureid, env, null);}
 /// <summary>
 /// Binds ExprSymbol to the first argument and searches the rest. An empty argument list fails at
 /// once with the empty stream.
 /// </summary>
 public Flowable EvaluateFirstArgument( Compound exp, Environment env, Globals globals) { 
Frame cframe = PairFrame.nil;
if( exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(
Symbols.ExprSymbol, ( Flowable)exp.car));
exp = exp.cdr;}
else {
return KStream.theEmptyStream;}
// The rest is passed as both the search position and the segment start, so the segment begins
// empty.
return InterleaveRemainingArgs( exp, exp, cframe, env, globals);} //apply
 /// <summary>
 /// Tries each suffix as the place where the TypeSymbol segment ends, growing the segment by one
 /// element per step. Example: rest is (a b t), where t is a form headed by VariantTargetSymbol.
 /// The suffixes (a b t) and (b t) fail because they hold more than one element. Then (t) matches
 /// and yields a frame whose Type spans a b. The promise resumes from nil and adds nothing.
 /// </summary>
 public Flowable InterleaveRemainingArgs( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
// param keeps the frame without the Type binding, so a resumed search can bind a fresh segment.
Frame param = cframe;
Flowable pemit = null;
// A new SegmentAtom per call matters because setEnd mutates it. The loop returns right after
// emitting, so the segment held by an emitted frame stops moving.
SegmentAtom segment = new SegmentAtom( iseg, exp);
cframe = cframe.addBinding(new Binding(
Symbols.TypeSymbol, ( Flowable)segment));
while( exp != Compound.nil) {
if( ( pemit = EvaluateSingleArgument( exp, cframe, env, globals)) != KStream.theEmptyStream) {
return pemit.interleave(
new GenericPromise(
 this, 6, new object[]{exp, iseg, param, env, globals}
));}
exp = exp.cdr;
segment.setEnd( exp);}
// After the loop, exp is nil, so this returns the empty stream.
return EvaluateSingleArgument( exp, cframe, env, globals);} //evalThen
 public Flowable EvaluateSingleArgument( Compound exp, Frame cframe, Environment env, Globals globals) { 
// Only a one-element suffix can match, so a frame is produced only when the segment ends just
// before the last argument.
if( exp != Compound.nil && exp.cdr == Compound.nil) {
return EvaluateFunctorExpression( exp.car, cframe, env, globals);}
return KStream.theEmptyStream;} //eval
 public Flowable EvaluateFunctorExpression( Sexp exp, Frame cframe, Environment env, Globals globals) { 
Sexp matchResult = null;
// A null result means exp is not a form with this functor. Otherwise the result's cdr is passed on
// and must be nil.
if( ( matchResult = WfeHelper.wfeFunctorCheckExpression(
exp: exp,
functor: Symbols.VariantTargetSymbol)) != null) {
return EmptyArgsFrame((( Compound)matchResult).cdr, cframe, env, globals);}
return KStream.theEmptyStream;} //matchPatterns
 /// <summary>
 /// The frame itself is returned as the Flowable result only when nothing follows the matched
 /// functor.
 /// </summary>
 public Flowable EmptyArgsFrame( Compound exp, Frame cframe, Environment env, Globals globals) { 
if( exp==Compound.nil) {
return cframe;}
return KStream.theEmptyStream;} //evaluate
 /// <summary>
 /// Applies the body bound to ResArrowSymbol to a one-element list holding the Expr binding, with
 /// null as the call expression.
 /// </summary>
 public Flowable ApplyCollectedArgsFrame( Environment env, Globals globals) { 
return env.lookupVariable(
Symbols.ResArrowSymbol).apply(env.lookupVariable(
Symbols.ExprSymbol).crossCons( ( Flowable)Compound.nil), null, globals);} //execute
 /// <summary>
 /// Same search as EvaluateFirstArgument, except that the last element must be headed by
 /// ObjectTargetSymbol and resumption uses label 4.
 /// </summary>
 public Flowable EvaluateFirstOfPair( Compound exp, Environment env, Globals globals) { 
Frame cframe = PairFrame.nil;
if( exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(
Symbols.ExprSymbol, ( Flowable)exp.car));
exp = exp.cdr;}
else {
return KStream.theEmptyStream;}
return InterleaveRemainingPair( exp, exp, cframe, env, globals);} //apply
 public Flowable InterleaveRemainingPair( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
Frame param = cframe;
Flowable pemit = null;
SegmentAtom segment = new SegmentAtom( iseg, exp);
cframe = cframe.addBinding(new Binding(
Symbols.TypeSymbol, ( Flowable)segment));
while( exp != Compound.nil) {
if( ( pemit = EvaluateSinglePair( exp, cframe, env, globals)) != KStream.theEmptyStream) {
return pemit.interleave(
new GenericPromise(
 this, 4, new object[]{exp, iseg, param, env, globals}
));}
exp = exp.cdr;
segment.setEnd( exp);}
return EvaluateSinglePair( exp, cframe, env, globals);} //evalThen
 public Flowable EvaluateSinglePair( Compound exp, Frame cframe, Environment env, Globals globals) { 
if( exp != Compound.nil && exp.cdr == Compound.nil) {
return EvaluateFunctorPair( exp.car, cframe, env, globals);}
return KStream.theEmptyStream;} //eval
 public Flowable EvaluateFunctorPair( Sexp exp, Frame cframe, Environment env, Globals globals) { 
Sexp matchResult = null;
if( ( matchResult = WfeHelper.wfeFunctorCheckExpression(
exp: exp,
functor: Symbols.ObjectTargetSymbol)) != null) {
return EmptyPairFrame((( Compound)matchResult).cdr, cframe, env, globals);}
return KStream.theEmptyStream;} //matchPatterns
 public Flowable EmptyPairFrame( Compound exp, Frame cframe, Environment env, Globals globals) { 
if( exp==Compound.nil) {
return cframe;}
return KStream.theEmptyStream;} //evaluate
 /// <summary>
 /// Same body call as ApplyCollectedArgsFrame.
 /// </summary>
 public Flowable ApplyCollectedPairFrame( Environment env, Globals globals) { 
return env.lookupVariable(
Symbols.ResArrowSymbol).apply(env.lookupVariable(
Symbols.ExprSymbol).crossCons( ( Flowable)Compound.nil), null, globals);} //execute
 /// <summary>
 /// Matches the first argument as a ParenTargetSymbol form with exactly one argument, then requires
 /// exactly two remaining arguments through label 2. Example: ((ParenTarget x) t1 t2) binds Exp=x,
 /// Type1=t1 and Type2=t2, while ((ParenTarget x) t1) fails at the length check.
 /// </summary>
 public Flowable EvaluateFirstOfDouble( Compound exp, Environment env, Globals globals) { 
Frame cframe = PairFrame.nil;
if( exp != Compound.nil) {
return  EvaluateFunctorLeading( exp.car, cframe, env, globals
).flatmap(
new GenericInternalFunction(
 this, 2, new object[]{exp.cdr, env, globals}
));}
return KStream.theEmptyStream;} //parse
 public Flowable BindTwoArguments( Compound exp, Frame cframe, Environment env, Globals globals) { 
// Length counts the arguments left after the first, so one extra argument fails here, and so do
// three.
if( exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(
Symbols.Type1Symbol, ( Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(
Symbols.Type2Symbol, ( Flowable)exp.car));
exp = exp.cdr;
return cframe;}
return KStream.theEmptyStream;} //eval
 public Flowable EvaluateFunctorLeading( Sexp exp, Frame cframe, Environment env, Globals globals) { 
Sexp matchResult = null;
if( ( matchResult = WfeHelper.wfeFunctorCheckExpression(
exp: exp,
functor: Symbols.ParenTargetSymbol)) != null) {
return BindSingleArgument((( Compound)matchResult).cdr, cframe, env, globals);}
return KStream.theEmptyStream;} //matchPatterns
 public Flowable BindSingleArgument( Compound exp, Frame cframe, Environment env, Globals globals) { 
if( exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(
Symbols.ExpSymbol, ( Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;} //evaluate
 /// <summary>
 /// Applies the value of CastTargetSymbol to the list (Exp Type1 Type2), which is built right to
 /// left with crossCons.
 /// </summary>
 public Flowable ApplyBoundTwoArguments( Environment env, Globals globals) { 
return env.lookupVariable(
Symbols.CastTargetSymbol).apply(env.lookupVariable(
Symbols.ExpSymbol).crossCons(env.lookupVariable(
Symbols.Type1Symbol).crossCons(env.lookupVariable(
Symbols.Type2Symbol).crossCons( ( Flowable)Compound.nil))), null, globals);} //execute
 /// <summary>
 /// Same search as EvaluateFirstArgument, with AnyTargetSymbol as the required functor and label 0
 /// for resumption.
 /// </summary>
 public Flowable EvaluateFirstOfTriple( Compound exp, Environment env, Globals globals) { 
Frame cframe = PairFrame.nil;
if( exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(
Symbols.ExprSymbol, ( Flowable)exp.car));
exp = exp.cdr;}
else {
return KStream.theEmptyStream;}
return InterleaveRemainingTriple( exp, exp, cframe, env, globals);} //apply
 public Flowable InterleaveRemainingTriple( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
Frame param = cframe;
Flowable pemit = null;
SegmentAtom segment = new SegmentAtom( iseg, exp);
cframe = cframe.addBinding(new Binding(
Symbols.TypeSymbol, ( Flowable)segment));
while( exp != Compound.nil) {
if( ( pemit = EvaluateSingleTriple( exp, cframe, env, globals)) != KStream.theEmptyStream) {
return pemit.interleave(
new GenericPromise(
 this, 0, new object[]{exp, iseg, param, env, globals}
));}
exp = exp.cdr;
segment.setEnd( exp);}
return EvaluateSingleTriple( exp, cframe, env, globals);} //evalThen
 public Flowable EvaluateSingleTriple( Compound exp, Frame cframe, Environment env, Globals globals) { 
if( exp != Compound.nil && exp.cdr == Compound.nil) {
return EvaluateFunctorTriple( exp.car, cframe, env, globals);}
return KStream.theEmptyStream;} //eval
 public Flowable EvaluateFunctorTriple( Sexp exp, Frame cframe, Environment env, Globals globals) { 
Sexp matchResult = null;
if( ( matchResult = WfeHelper.wfeFunctorCheckExpression(
exp: exp,
functor: Symbols.AnyTargetSymbol)) != null) {
return EmptyTripleFrame((( Compound)matchResult).cdr, cframe, env, globals);}
return KStream.theEmptyStream;} //matchPatterns
 public Flowable EmptyTripleFrame( Compound exp, Frame cframe, Environment env, Globals globals) { 
if( exp==Compound.nil) {
return cframe;}
return KStream.theEmptyStream;} //evaluate
 /// <summary>
 /// Same body call as ApplyCollectedArgsFrame; the Type segment is bound in the frame but is not
 /// passed to the body.
 /// </summary>
 public Flowable ApplyCollectedTripleFrame( Environment env, Globals globals) { 
return env.lookupVariable(
Symbols.ResArrowSymbol).apply(env.lookupVariable(
Symbols.ExprSymbol).crossCons( ( Flowable)Compound.nil), null, globals);} //execute
}}
