/*
 * Matches query expressions by their functor and argument count, turns each argument list into a
 * frame of symbol bindings, and drives the lazy evaluation that follows through numbered
 * continuations. The Match methods check the functor against SymbolCatalog.m50608 and hand the
 * argument list to a Bind method. The Bind method returns either the extended frame or
 * KStream.theEmptyStream, which means no match. apply picks its matcher by closureid, adjoins a
 * resulting frame to the closure's environment and continues from there, while call resumes a
 * suspended step by label, unpacking the values saved in its state array. Label numbers written
 * into promises and internal functions must stay in step with the cases of call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq{
public partial class AlternativeQueryAtom : ClosureAtom
{
/// <summary>
/// Binds exactly five arguments in order to five catalog symbols, passing the frame through each
/// addBinding and stepping exp to its cdr. For example, (a b c d e) gives m52286=a, z152811=b,
/// m52276=c, z152255=d and m52870=e. Any other length yields the empty stream, meaning no match.
/// </summary>
public Flowable BindFiveArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The length is checked before any binding, so a list of the wrong length adds no bindings at all
// and a partial frame is never returned.
if (exp.Length()==5)
{
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.m52286,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.z152811,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.m52276,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.z152255,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.m52870,(Flowable)exp.car));
exp=exp.cdr;}
// The returned frame carries all five new bindings and reaches the caller as a Flowable, the same
// type through which a failed match returns the empty stream.
return cframe;}
else
return KStream.theEmptyStream;}
/// <summary>
/// Accepts only an expression whose functor check against m50608 succeeds. The checked expression
/// replaces exp, and its cdr, the argument list, goes to BindSixArguments; a failed check gives the
/// empty stream.
/// </summary>
public Flowable MatchSixArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null)
{
return BindSixArguments((Compound)(((Compound)exp).cdr), cframe, env, globals);
}
else return KStream.theEmptyStream;}
/// <summary>
/// Uses the same binding order as BindFiveArguments for the first five positions, plus z152871 for
/// the sixth, so a six-argument call shares its first five variable names with the five-argument
/// form.
/// </summary>
public Flowable BindSixArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==6)
{
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.m52286,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.z152811,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.m52276,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.z152255,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.m52870,(Flowable)exp.car));
exp=exp.cdr;}
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.z152871,(Flowable)exp.car));
exp=exp.cdr;}
// Reached only when all six elements were bound; a list of five or seven elements falls through to
// the empty stream.
return cframe;}
else
return KStream.theEmptyStream;}
/// <summary>
/// Like MatchSixArgumentCall, but the only length requirement is at least one element: the first
/// argument is bound on its own and the rest is collected as a segment.
/// </summary>
public Flowable MatchHeadAndRestCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null)
{
return BindHeadAndRest((Compound)(((Compound)exp).cdr), cframe, env, globals);
}
else return KStream.theEmptyStream;}
/// <summary>
/// An empty argument list fails with the empty stream. Otherwise z152475 takes the first element,
/// so (x y z) binds x, and the remaining (y z) is passed on as the rest.
/// </summary>
public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
{if(!(exp==Compound.nil))
{cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.z152475,(Flowable)exp.car));
exp=exp.cdr;}
else return KStream.theEmptyStream;
// exp has already been advanced past the head here, so both arguments are the tail. For a
// one-element call the tail is Compound.nil and the segment covers nothing.
return BindRestSegment(exp, exp, cframe, env, globals);}
/// <summary>
/// Wraps exp in a SegmentAtom ending at Compound.nil and binds it under SymbolCatalog.SegmentKey,
/// so the rest of the list is held as one value rather than bound element by element. No length
/// check is made, so this step never returns the empty stream.
/// </summary>
public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

// The assignment to cframe and the return share one expression, so the value returned is the
// extended frame.
return
cframe= cframe.addBinding(new Binding((SymbolAtom)SymbolCatalog.SegmentKey,(Flowable)new SegmentAtom(exp, Compound.nil)));}
/// <summary>
/// Matches the same functor, but the argument list must be empty.
/// </summary>
public Flowable MatchEmptyCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null)
{
return BindNoArguments((Compound)(((Compound)exp).cdr), cframe, env, globals);
}
else return KStream.theEmptyStream;}
public Flowable BindNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Reference equality with Compound.nil decides emptiness. The frame comes back unchanged because a
// call with no arguments has nothing to bind.
if (exp==Compound.nil)
{
return cframe;
}
else return KStream.theEmptyStream;}
/// <summary>
/// Resumes a suspended step: label picks the case, and state holds the values captured when the
/// continuation was built, in a fixed order per label. The casts below must therefore match the
/// arrays written wherever each label is created. arg is the value fed to the continuation and is
/// used as a frame, an expression or a holder of a frame at its head, depending on the case.
/// </summary>
public override Flowable call(int label, object[] state,
      Sexp arg)
{
Flowable f = null;
switch(label){
case 49:
  // Label 49 comes from apply's closureid 6 branch. The head of arg is cast to a frame and
  // adjoined to the closure's environment before continuing with z153479. The result passes
  // through InternalFunction.addjoinresult, which is reached through the type name rather than
  // this instance.
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  f=                                      z153479(InternalFunction.addjoinresult,(Globals)state[0]);
  break;
case 48:
  // Labels 48 to 43 continue a match with the frame in arg and the expression, environment and
  // globals saved in state.
  f=                  m53546((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 47:
  f=                 z153505((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 46:
  f=                 m53510((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 45:
  f=                 m53486((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 44:
  f=                 z153497((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 43:
  f=                 z153487((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 42:
  // Labels 42 to 10, apart from 15, take the expression in arg with only the environment and
  // globals saved.
  f=                                          ReduceConditionWithFallback((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 41:
  f=                                          ReduceConditionToFalse((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 40:
  f=                                          ReduceTo39Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 39:
  f=                                          ReduceTo38Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 38:
  f=                                          ReduceTo37Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 37:
  f=                                          ReduceTo36Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 36:
  f=                                          ReduceTo35Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 35:
  f=                                          ReduceTo34Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 34:
  f=                                          ReduceTo33Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 33:
  f=                                          ReduceTo32Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 32:
  f=                                          ReduceTo31Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 31:
  f=                                          ReduceTo30Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 30:
  f=                                          ReduceTo29Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 29:
  f=                                          ReduceTo28Call((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 28:
  f=                                          ReduceFirstOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 27:
  f=                                          ReduceSecondOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 26:
  f=                                          ReduceThirdOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 25:
  f=                                          ReduceFourthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 24:
  f=                                          ReduceFifthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 23:
  f=                                          ReduceSixthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 22:
  f=                                          ReduceSeventhOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 21:
  f=                                          ReduceEighthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 20:
  f=                                          ReduceNinthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 19:
  f=                                          ReduceTenthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 18:
  f=                                          ReduceEleventhOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 17:
  f=                                          ReduceTwelfthOperator((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 16:
  f=                                          m53416((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 15:
  // Label 15, like labels 8 and 5, steps past the first element of the saved list by taking its
  // cdr. The second list and the frame are also taken from state rather than from arg.
  f=             BindSegment2(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
  break;
case 14:
  f=                                          z153417((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 13:
  f=                                          m53418((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 12:
  f=                                          z153419((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 11:
  f=                                          m53388((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 10:
  f=                                          z153389((Sexp)arg,(Environment)state[0],(Globals)state[1]);
  break;
case 9:
  // Label 9 is the continuation apply builds for closureid 5 when exp is the end marker, so it
  // runs once for each frame the flatmap yields.
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  f=                                      z153363(InternalFunction.addjoinresult,(Globals)state[0]);
  break;
case 8:
  f=            m53366(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
  break;
case 7:
  f=                 z153367((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 6:
  // Label 6 plays the same part for closureid 4.
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  f=                                      z153341(InternalFunction.addjoinresult,(Globals)state[0]);
  break;
case 5:
  f=            m53344(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
  break;
case 4:
  f=                 z153345((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 3:
  f=                 MakeSegmentFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 2:
  f=                 BindSingleVariable((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
  break;
case 1:
  // Label 1 runs the forward query at once and interleaves its results with a promise for label 0.
  // That promise starts the expansion later from the same four saved values, so results of both
  // alternatives appear in one stream.
  Flowable f_tmp6 = ForwardQuery((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
  AlternativeQueryAtom thisObj5=this;
  int labelObj5=0;
  // A fresh array carries the four values to label 0 in the same order, because case 0 reads them
  // by those positions.
  object[] stateObj5 = new object[4];
  stateObj5[0]=(Sexp)state[0];
  stateObj5[1]=(Frame)state[1];
  stateObj5[2]=(Environment)state[2];
  stateObj5[3]=(Globals)state[3];
  f=f_tmp6.interleave(new GenericPromise(thisObj5,labelObj5,stateObj5));
  break;
case 0:
  f=                                          StartExpansion((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
  break;
}
// f stays null for a label that has no case.
return f;
}
/// <summary>
/// Selects which matcher and continuation apply runs; getcopy carries it over to the copy.
/// </summary>
public int closureid=0;

/// <summary>
/// globals is accepted but not stored, so only the environment passed to the base and the closure
/// id define the instance.
/// </summary>
public AlternativeQueryAtom(int cid, Environment env,Globals globals) : base(env)
{closureid = cid;}


/// <summary>
/// Runs the closure selected by closureid against args. A non-empty match value usually commits to
/// its first frame, adjoined to env. For closureids 4, 5 and 6, when exp is
/// SymbolCatalog.EndMarker, it instead maps over every frame with a continuation label. An empty
/// value is handled after the switch.
/// </summary>
public override Flowable apply(Compound args, Flowable exp,Globals globals)
{
Flowable result = null;
Flowable value = null;
bool tempbool;
switch(closureid){
case 5:
{
value =            z153365(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
// When exp is anything other than the end marker, only the head frame of value is used. The else
// branch instead flatmaps a label-9 continuation, so each frame is adjoined and continued in turn.
tempbool = !(exp == SymbolCatalog.EndMarker);
if(tempbool)
{
result =                                      z153363(env.adjoin((Frame)value.getHead()), globals);
}
else
{
// Only globals is saved, matching case 9 of call, which reads state[0] as Globals.
Flowable f_tmp3 = value;
AlternativeQueryAtom thisObj3=this;
int labelObj3=9;
object[] stateObj3 = new object[1];
stateObj3[0]=globals;
result=f_tmp3.flatmap(new GenericInternalFunction(thisObj3,labelObj3,stateObj3));
}
}
}
break;
case 4:
{
value =            z153343(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
tempbool = !(exp == SymbolCatalog.EndMarker);
if(tempbool)
{
result =                                      z153341(env.adjoin((Frame)value.getHead()), globals);
}
else
{
Flowable f_tmp2 = value;
AlternativeQueryAtom thisObj2=this;
int labelObj2=6;
object[] stateObj2 = new object[1];
stateObj2[0]=globals;
result=f_tmp2.flatmap(new GenericInternalFunction(thisObj2,labelObj2,stateObj2));
}
}
}
break;
// Closure ids 3, 2, 1 and 0 take just the first frame, whatever exp is.
case 3:
{
value =            m53340(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
result =                  m53338(env.adjoin((Frame)value.getHead()), globals);
}
}
break;
case 6:
{
value =            m53540(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
tempbool = !(exp == SymbolCatalog.EndMarker);
if(tempbool)
{
result =                                      z153479(env.adjoin((Frame)value.getHead()), globals);
}
else
{
Flowable f_tmp5 = value;
AlternativeQueryAtom thisObj5=this;
int labelObj5=49;
object[] stateObj5 = new object[1];
stateObj5[0]=globals;
result=f_tmp5.flatmap(new GenericInternalFunction(thisObj5,labelObj5,stateObj5));
}
}
}
break;
case 2:
{
value =            z153475(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
result =                  m53336(env.adjoin((Frame)value.getHead()), globals);
}
}
break;
case 1:
{
value =            m53334(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
result =                 z153303(env.adjoin((Frame)value.getHead()), globals);
}
}
break;
case 0:
{
// CreatePairFrame supplies the frame for closureid 0, which then drives EvaluateRules in the
// extended environment.
value =                                  CreatePairFrame(args, env, globals);
tempbool = !(value == KStream.theEmptyStream);
if(tempbool)
{
result =                                 EvaluateRules(env.adjoin((Frame)value.getHead()), globals);
}
}
break;
}
// value is tested again so every branch shares one failure path. When matching failed and exp is
// not the end marker, the result is the empty stream.
tempbool = !(value == KStream.theEmptyStream);
if(!tempbool)
{
tempbool = !(exp == SymbolCatalog.EndMarker);
if(tempbool)
{
result = KStream.theEmptyStream;
}
else 
{
// With no match and exp equal to the end marker, exp itself is returned unless it is a SymbolAtom.
// In that case OutOfTheLanguageException is raised carrying exp.
tempbool = !(exp is SymbolAtom);
if(tempbool)
{
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}
/// <summary>
/// The copy keeps closureid but binds to the given environment. Passing null globals loses nothing,
/// because the constructor does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new AlternativeQueryAtom(closureid, env, null);
}
}}
