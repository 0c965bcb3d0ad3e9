/*
 * Implements a statement type registered under ForMarker. Create binds it under a functor, and
 * execbody installs its method closures once per environment while rebinding NextStmt, StrCharId
 * and StrId on every run. match splits a statement list into Counter, Start and End, and requires
 * a fourth element headed by SeqMarker whose arguments become StatementName. The remaining
 * elements then go to MatchBody through a label-1 GenericInternalFunction continuation, which call
 * dispatches. MatchNextSegment accepts the leading run of IdMarker forms that share one name,
 * binding that run as Next and the tail as RestSymbol; an empty stream means no match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
[Serializable()]
public class ErrorProcedure : TypeConstructor
{
/// <summary>
/// Binds functor in env to a new instance; the constructor also binds PredefinedStatement in the
/// same env to that instance.
/// </summary>
public static Flowable Create(SymbolAtom functor,Environment env,Globals globals)
{
return env.defineVariable(functor, new ErrorProcedure(env,globals));
}
public override void execbody(Environment env,Globals globals)
{
// Closures are installed only on the environment's first run; the three variable definitions after
// this block run on every call.
if (!env.IsInitialized())
{
// Several symbols get more than one closure (GetRedims twice, AnalizeExpr from two closure
// classes, FixCharRef four times); each closure's numeric id picks the branch it runs when
// applied.
env.defineMethod(VbSymbolAtoms.GetStr, new MatchClosure3(0,env,globals));
env.defineMethod(VbSymbolAtoms.GetRedims, new MatchClosure3(1,env,globals));
env.defineMethod(VbSymbolAtoms.GetRedims, new MatchClosure3(2,env,globals));
env.defineMethod(VbSymbolAtoms.AnalizeExpr, new MatchClosure3(3,env,globals));
env.defineMethod(VbSymbolAtoms.AnalizeExpr, new RelationClosure2(0,env,globals));
env.defineMethod(VbSymbolAtoms.InnerFor, new RelationClosure2(2,env,globals));
env.defineMethod(VbSymbolAtoms.InnerFor, new RelationClosure2(3,env,globals));
env.defineMethod(VbSymbolAtoms.CounterNotUsed, new m88694(0,env,globals));
env.defineMethod(VbSymbolAtoms.CounterNotUsed, new m88694(1,env,globals));
env.defineMethod(VbSymbolAtoms.ArrayUsedAsExp, new m88694(2,env,globals));
env.defineMethod(VbSymbolAtoms.ArrayUsedAsExp, new m88694(3,env,globals));
env.defineMethod(VbSymbolAtoms.UsedOnlyMid, new m88730(0,env,globals));
env.defineMethod(VbSymbolAtoms.UsedOnlyMid, new m88730(1,env,globals));
env.defineMethod(VbSymbolAtoms.RemoveMidUses, new m88730(2,env,globals));
env.defineMethod(VbSymbolAtoms.RemoveMidUses, new m88730(3,env,globals));
env.defineMethod(VbSymbolAtoms.FixCharRef, new MatchClosure(0,env,globals));
env.defineMethod(VbSymbolAtoms.FixCharRef, new MatchClosure(1,env,globals));
env.defineMethod(VbSymbolAtoms.FixCharRef, new MatchClosure(2,env,globals));
env.defineMethod(VbSymbolAtoms.FixCharRef, new MatchClosure(3,env,globals));
env.defineMethod(VbSymbolAtoms.ReplaceWithEmptySeq, new z188849(0,env,globals));
env.defineMethod(VbSymbolAtoms.ReplaceWithEmptySeq, new z188849(1,env,globals));
env.defineMethod(VbSymbolAtoms.ToRes, new z188849(2,env,globals));
}// end if

// Builds the list (Next RestSymbol) from their current values, applies SegmentSymbol to it, wraps
// the result in a one-element list, applies SegmentReverse and stores that as NextStmt; all five
// names must resolve to Flowable values.
env.defineVariable(VbSymbolAtoms.NextStmt, ((Flowable)env.lookupVariable(VbSymbolAtoms.SegmentReverse)).apply(((Flowable)env.lookupVariable(VbSymbolAtoms.SegmentSymbol)).apply(((Flowable)env.lookupVariable(VbSymbolAtoms.Next)).crossAppend(((Flowable)env.lookupVariable(VbSymbolAtoms.RestSymbol)).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
env.defineVariable(VbSymbolAtoms.StrCharId, Compound.nil);
env.defineVariable(VbSymbolAtoms.StrId, Compound.nil);
}//end void
public override Flowable match(Compound exp,Environment env,Globals globals)
{
// Each of the first three elements is bound by position, and a missing one ends the match with the
// empty stream.
Frame bfstore = PairFrame.nil;
if (exp != Compound.nil)
{
bfstore = bfstore.addBinding(new Binding(VbSymbolAtoms.Counter,exp.car));
exp = exp.cdr;
}
else 
return KStream.theEmptyStream;
if (exp != Compound.nil)
{
bfstore = bfstore.addBinding(new Binding(VbSymbolAtoms.Start,exp.car));
exp = exp.cdr;
}
else 
return KStream.theEmptyStream;
if (exp != Compound.nil)
{
bfstore = bfstore.addBinding(new Binding(VbSymbolAtoms.End,exp.car));
exp = exp.cdr;
}
else 
return KStream.theEmptyStream;
// The fourth element must be a SeqMarker form; for each frame it yields, continuation label 1 runs
// MatchBody on the elements after it. Example: (i 1 10 S B1 B2), where S is a SeqMarker form with
// arguments (s), binds Counter=i, Start=1, End=10, StatementName to the segment (s), then matches
// the body (B1 B2).
if (exp != Compound.nil)
return MatchSeqPattern(exp.car, bfstore, env, globals).flatmap((GenericInternalFunction)new GenericInternalFunction(this,1,exp.cdr,env,globals));
else 
return KStream.theEmptyStream;
}//end match
public Flowable MatchBody(Compound exp, Frame cframe, Environment env,Globals globals)
{
return MatchNextSegment(exp, exp, cframe, env,globals);
}//end MatchBody

/// <summary>
/// Takes the longest leading run of elements that match as Id forms; Next becomes the segment from
/// iseg to the first unmatched element, and RestSymbol everything from there on. Example: for ((Id
/// x) (Id x) (Y)), Next covers both Id forms, NextName is x and RestSymbol is ((Y)); for ((Id x)
/// (Id z)), z fails the name check, so Next covers one element and RestSymbol is ((Id z)).
/// </summary>
public Flowable MatchNextSegment(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
{
Flowable temp = null;
// Element matches extend beforecframe, which never holds Next; Next is added only when handing off
// to MatchRest, so frames passed to element matching and to continuations carry no Next binding.
Frame beforecframe = cframe;
// The segment starts empty, with start and end at the first unprocessed element, and its end moves
// forward after each accepted element.
SegmentAtom tempseg45 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Next, tempseg45));
while (exp != Compound.nil)
{
if ((temp = MatchNextElement(exp.car, beforecframe, env, globals)) != KStream.theEmptyStream)
{
exp = exp.cdr;
// One resulting frame is threaded on inside the loop; several frames fork the search, each
// resuming through label 0 with the advanced list and the original start iseg, from which the
// segment is rebuilt.
if (temp.isSingletonStream())
beforecframe =(Frame)temp.getHead();
else
return temp.flatmap((GenericInternalFunction)new GenericInternalFunction(this,0,exp,iseg,env,globals));
}
else
{
// The first element that fails ends the run; it and everything after it become the rest.
return MatchRest(exp, beforecframe.addBinding(new Binding(VbSymbolAtoms.Next, tempseg45)), env,globals);
}
tempseg45.setEnd(exp);
}//end while
// All the segment is matched, continue with the other elements
return MatchRest(exp, beforecframe.addBinding(new Binding(VbSymbolAtoms.Next, tempseg45)), env,globals);
}//end MatchNextSegment

public Flowable MatchNextElement(Sexp exp, Frame cframe, Environment env,Globals globals)
{
return MatchIdPattern(exp, cframe, env,globals);
}//end MatchNextElement

public Flowable MatchRest(Compound exp, Frame cframe, Environment env,Globals globals)
{
return BindRest(exp, exp, cframe, env,globals);
}//end MatchRest

public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
{
// The rest segment runs from exp to the end of the list; an empty exp gives an empty segment.
return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
}//end BindRest


public Flowable MatchIdPattern(Sexp exp, Frame cframe, Environment env,Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null)
return MatchIdArgs(((Compound)exp).cdr, cframe, env,globals);
else 
return KStream.theEmptyStream;
}//end MatchIdPattern
public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env,Globals globals)
{
// Only an Id form with exactly one argument matches; no argument, or two or more, gives the empty
// stream.
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
// The first Id form in a run fixes NextName; each later one must carry an equalp name or that
// element fails.
if (cframe.getValue(VbSymbolAtoms.NextName) != null)
{
if (!(cframe.getBinding(VbSymbolAtoms.NextName)).firstValue().equalp(exp.car))
return KStream.theEmptyStream;
else exp = exp.cdr;
}else
{
cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NextName, exp.car));
exp = exp.cdr;
}//end if
// The extended frame is returned as the single result.
return cframe;
}
else 
return KStream.theEmptyStream;
}//end MatchIdArgs
public Flowable MatchSeqPattern(Sexp exp, Frame cframe, Environment env,Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqMarker)) != null)
return MatchSeqArgs(((Compound)exp).cdr, cframe, env,globals);
else 
return KStream.theEmptyStream;
}//end MatchSeqPattern
public Flowable MatchSeqArgs(Compound exp, Frame cframe, Environment env,Globals globals)
{
return BindStatementName(exp, exp, cframe, env,globals);
}//end MatchSeqArgs

public Flowable BindStatementName(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
{
// StatementName covers all arguments of the Seq form as one segment, with no per-argument
// matching.
return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, new SegmentAtom(exp, Compound.nil)));
}//end BindStatementName


public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable temp = null;
// Labels come from the GenericInternalFunction continuations: 1 (from match) carries body, env and
// globals; 0 (from MatchNextSegment) carries rest, segment start, env and globals. arg is the
// frame from the previous step, and any other label returns null.
switch(label)
{
case 1:
temp = MatchBody(((Compound)state[0]),(Frame)arg, ((Environment)state[1]), ((Globals)state[2])); 
break;
case 0:
temp = MatchNextSegment(((Compound)state[0]),((Compound)state[1]),(Frame)arg, ((Environment)state[2]), ((Globals)state[3])); 
break;
}//end switch
return temp;
}
/// <summary>
/// Registers under ForMarker with type PredefinedStatement, and binds PredefinedStatement in e to
/// this instance.
/// </summary>
public ErrorProcedure(Environment e, Globals g):base(VbSymbolAtoms.ForMarker) 
{
	env = e;
	globals = g;
	type = VbSymbolAtoms.PredefinedStatement;
	e.defineVariable(VbSymbolAtoms.PredefinedStatement,this);
}
}
}
