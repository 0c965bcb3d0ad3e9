/*
 * Registers a pattern-matching type constructor and matches list expressions against a fixed
 * shape. The shape is four leading elements, a SeqMarker form, and then a run of IdMarker forms
 * that all carry the same single argument. Results are streams of binding frames. When a step
 * yields several frames, matching continues through flatmap, which calls back into call with a
 * numeric label and a saved state array. The labels used at each flatmap site must agree with the
 * cases handled in call.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq{
[System.Serializable]
public class ListTypeConstructor:TypeConstructor
{
/// <summary>
/// Binds functor in env to a new instance, and returns whatever defineVariable returns.
/// </summary>
public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor,new ListTypeConstructor(env,globals));
}
public override  void  execbody(Environment env, Globals globals)
{
// The method registrations run only on an uninitialized env; NextStmt below is redefined on every
// call.
if (!env.IsInitialized())
{
env.defineMethod(VbSymbolAtoms.GetStr,new MatchClosure2(0,env,globals));
env.defineMethod(VbSymbolAtoms.GetRedims,new MatchClosure2(1,env,globals));
env.defineMethod(VbSymbolAtoms.GetRedims,new MatchClosure2(2,env,globals));
env.defineMethod(VbSymbolAtoms.AnalizeExpr,new MatchClosure2(3,env,globals));
env.defineMethod(VbSymbolAtoms.AnalizeExpr,new QueryClosure(0,env,globals));
env.defineMethod(VbSymbolAtoms.InnerFor,new QueryClosure(2,env,globals));
env.defineMethod(VbSymbolAtoms.InnerFor,new QueryClosure(3,env,globals));
env.defineMethod(VbSymbolAtoms.ToRes,new ConditionalClosure(0,env,globals));
}
// Builds NextStmt by cross-appending Next, RestSymbol and nil, applying SegmentSymbol to that,
// consing the result onto nil, and applying SegmentReverse to it.
env.defineVariable(VbSymbolAtoms.NextStmt,env.lookupVariable(VbSymbolAtoms.SegmentReverse).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Next).crossAppend(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals));
return ;
}
/// <summary>
/// The first four elements are bound positionally to Counter, Start, End and Step. A list with
/// fewer than five elements yields the empty stream.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
 Frame cframe;
cframe = PairFrame.nil;
if (!object.ReferenceEquals(exp,Compound.nil))
{
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Counter,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!object.ReferenceEquals(exp,Compound.nil))
{
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Start,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!object.ReferenceEquals(exp,Compound.nil))
{
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.End,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!object.ReferenceEquals(exp,Compound.nil))
{
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Step,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!object.ReferenceEquals(exp,Compound.nil))
{
// The fifth element must be a SeqMarker form. Each frame it produces continues, via label 1, into
// MatchSequence over the elements after it.
return MatchFirstArgFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchSegmentTail(exp,exp,cframe,env,globals);
}
/// <summary>
/// Collects the longest leading run of matching elements into one SegmentAtom bound as Next, and
/// binds everything after the run as RestSymbol. For example, with (IdMarker i) (IdMarker i)
/// (IdMarker j) x, Next covers the two i forms and Rest starts at the j form, because j is not
/// equalp to the i already bound.
/// </summary>
public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
 Flowable stream;
 Frame nextframe;
stream = null;
nextframe = cframe;
 SegmentAtom iseg1;
iseg1 = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Next,iseg1));
while (!object.ReferenceEquals(exp,Compound.nil))
{
if (!object.ReferenceEquals((stream = MatchElement(exp.car,nextframe,env,globals)),KStream.theEmptyStream))
{
exp = exp.cdr;
// With more than one frame, each frame resumes this method (label 0) from the advanced position,
// using the same segment start iseg.
if (!stream.isSingletonStream())
{
return stream.flatmap(new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
}
{
nextframe = (Frame) stream.getHead();
}
}
else
{
return MatchTail(exp,nextframe.addBinding(new Binding(VbSymbolAtoms.Next,iseg1)),env,globals);
}
// Extends the segment to cover the element just matched.
iseg1.setEnd(exp);
}
return MatchTail(exp,nextframe.addBinding(new Binding(VbSymbolAtoms.Next,iseg1)),env,globals);
}
public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchFunctorArgs(exp,cframe,env,globals);
}
public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindRemaining(exp,exp,cframe,env,globals);
}
public Flowable BindRemaining(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The frame is returned directly as the result, so Frame serves as a Flowable here.
return cframe=cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol,new SegmentAtom(exp,Compound.nil)));
}
public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Only a form whose functor is IdMarker is accepted; its argument list goes to MatchSingleArg.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.IdMarker))!=null)
{
return MatchSingleArg(((Compound) exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly one argument. The first match binds it as NextName, and later matches must be
// equalp to that bound value.
if (!object.ReferenceEquals(exp,Compound.nil)&&object.ReferenceEquals(exp.cdr,Compound.nil))
{
if (cframe.getValue(VbSymbolAtoms.NextName)!=null)
{
if (!cframe.getBinding(VbSymbolAtoms.NextName).firstValue().equalp(exp.car))
{
return KStream.theEmptyStream;
}
exp = exp.cdr;
}
else
{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.NextName,exp.car));
exp = exp.cdr;
}return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchFirstArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// A form whose functor is SeqMarker passes its argument list to BindSegment, which binds all of it
// as StatementName.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SeqMarker))!=null)
{
return MatchArgs(((Compound) exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindSegment(exp,exp,cframe,env,globals);
}
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe=cframe.addBinding(new Binding(VbSymbolAtoms.StatementName,new SegmentAtom(exp,Compound.nil)));
}
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result;
result=null;
// Labels 1 and 0 match the flatmap calls in match and MatchSegmentTail. The state arrays are
// unpacked in the same order they were built there. Any other label returns null.
switch(label)
{
case 1:
result=MatchSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 0:
result=MatchSegmentTail((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
break;
}
return result;
}
/// <summary>
/// The constructor also binds PredefinedStatement in e to this instance, and sets type to that same
/// symbol.
/// </summary>
public ListTypeConstructor(Environment e, Globals g):base(VbSymbolAtoms.ForMarker)
{
env=e;
globals=g;
type=VbSymbolAtoms.PredefinedStatement;
e.defineVariable(VbSymbolAtoms.PredefinedStatement,this);
}
}
}
