/*
 * Decides how a box is drawn and, on the alternate path, builds the expression that creates a
 * filling instrument. It does this by matching rule-engine s-expressions against cached keywords
 * and storing the results in the environment. Matchers return either a frame of bindings or the
 * empty stream, so callers compare with KStream.theEmptyStream to tell a miss from a hit. The
 * optional-argument chain walks a list left to right, binding Color, Box and DrawStyle with
 * matching Is flags and putting whatever remains in Rest. At each slot it offers both the take and
 * the skip choice as interleaved solutions, and several matchers pass their remaining work to
 * numbered delayed-call entries of this closure through flatmap.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
	
	
	public partial class StreamClosure:ClosureAtom
	{public Flowable SelectDrawMethod(Environment env, Globals globals)
	{Sexp box = env.lookupVariable(LispSymbols.Box).getHead();
// Matching starts from an empty frame, so a hit yields a frame with no bindings rather than the
// empty stream.
Frame cframe = PairFrame.nil;
Flowable testMatch;
// The first clause wins: if Box holds an IdAmp form whose sole argument equals the first-clause
// keyword, the default draw method is set and the second clause is never tried.
if((((testMatch = MatchFirstClause(box, cframe, env, globals)) != KStream.theEmptyStream)?true:false))
{
// The matched frame is joined into the environment first, so setVariable acts on the extended
// environment.
env = env.adjoin((Frame)testMatch.getHead());
return env.setVariable(LispSymbols.DrawMethod, (Flowable)CachedLists.DefaultDrawMethod);
}
if((((testMatch = MatchSecondClause(box, cframe, env, globals)) != KStream.theEmptyStream)?true:false))
{
env = env.adjoin((Frame)testMatch.getHead());
return BuildFillingInstrument(env, globals);
}
// Neither clause matched, and nil tells the caller that no draw method was chosen.
return Compound.nil;}
public Flowable BuildFillingInstrument(Environment env, Globals globals)
{env.setVariable(LispSymbols.DrawMethod, (Flowable)CachedLists.AlternateDrawMethod).forceAllSolutions();
Flowable newKeyword = env.lookupVariable(LispSymbols.NewKeyword);
// The one-element argument list is built on first use and cached in CachedLists, and later calls
// reuse that same list.
Flowable constructorCall = env.lookupVariable(LispSymbols.ConstructorKeyword).apply(CachedLists.ConstructorArgumentList ?? (CachedLists.ConstructorArgumentList = new Compound((Sexp)CachedLists.ConstructorArgument, (Compound)(Compound.nil))), (Flowable)null, globals);
Flowable paramKeyword = env.lookupVariable(LispSymbols.ParamKeyword);
Flowable drawArgument;
// IsColor is set by MatchOptionalColor: TRUE when a color was taken from the argument list, FALSE
// when that slot was skipped.
if(env.lookupVariable(LispSymbols.IsColor).getHead() != Globals.FALSE)
{
// With a color, ForceType is applied to two arguments: the TypeAmp form of the cached type
// argument and the bound Color value.
drawArgument = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAmp).apply(CachedLists.TypeArgumentList ?? (CachedLists.TypeArgumentList = new Compound((Sexp)CachedLists.TypeArgument, (Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.Color).crossCons((Flowable)(Compound.nil))), (Flowable)null, globals);
}
else
{
drawArgument = env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.IdArgumentList ?? (CachedLists.IdArgumentList = new Compound((Sexp)CachedLists.IdArgument, (Compound)(Compound.nil))), (Flowable)null, globals);
}
// Stores New(constructorCall, Param(drawArgument)) as FillingInstrument and returns the stream
// produced by setVariable.
return env.setVariable(LispSymbols.FillingInstrument, newKeyword.apply(constructorCall.crossCons(paramKeyword.apply(drawArgument.crossCons((Flowable)(Compound.nil)), (Flowable)null, globals).crossCons((Flowable)(Compound.nil))), (Flowable)null, globals));}
public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
{
return MatchSecondClauseArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
public Flowable MatchSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((((exp==(Compound.nil))?true:(((exp.cdr)!=(Compound.nil))?true:(!(((exp.car).equalp((Sexp)(CachedLists.SecondClauseKeyword)))))))?false:true)))
{
return cframe;
}
return KStream.theEmptyStream;}
public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
{
return MatchFirstClauseArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
/// <summary>
/// Same one-element test as MatchSecondClauseArgs, but against the first-clause keyword.
/// </summary>
public Flowable MatchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((((exp==(Compound.nil))?true:(((exp.cdr)!=(Compound.nil))?true:(!(((exp.car).equalp((Sexp)(CachedLists.FirstClauseKeyword)))))))?false:true)))
{
return cframe;
}
return KStream.theEmptyStream;}
public Flowable ReduceEqualityCondition(Sexp arg, Environment env, Globals globals)
{if(arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
// FALSE is not final here: IsEqual compares the cached operand with DrawStyleValue, and
// delayed-call entry 9 continues from that result with env and globals captured. Any other
// constant is returned unchanged.
if(arg == Globals.FALSE)
{
Flowable comparison = env.lookupVariable(LispSymbols.IsEqual).apply(((Sexp)CachedLists.EqualityOperand).crossCons(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons((Flowable)(Compound.nil))), (Flowable)null, globals);
return comparison.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { env, globals }));
}
return arg;}
public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
{if(arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
// Any non-symbolic argument comes back as it was, FALSE included; only symbolic input changes the
// outcome, by throwing.
if(arg == Globals.FALSE)
{
return Globals.FALSE;
}
return arg;}
public Flowable MatchCall2(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
{
return MatchCallArgs2(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
public Flowable MatchCallArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp!=(Compound.nil))?true:false))
{
// Evaluates the first argument of the CallAmp form as a pair form, and each resulting frame goes
// to delayed-call entry 8 along with the remaining arguments. An empty argument list fails.
return EvalPairForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;}
public Flowable MatchParamListHead(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp!=(Compound.nil))?true:false))
{
// Each frame produced by matching the head as a ParamListAmp form continues in delayed-call entry
// 7 with the tail of the list.
return MatchParamList2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;}
public Flowable BindFlags(Compound exp, Frame cframe, Environment env, Globals globals)
{return BindFlagsSegment(exp, exp, cframe, env, globals);}
public Flowable BindFlagsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(LispSymbols.Flags, (Flowable)(new SegmentAtom((Compound)(exp), (Compound)(Compound.nil)))));}
public Flowable MatchParamList2(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
{
return MatchParamListArgs2(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
public Flowable MatchParamListArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp!=(Compound.nil))?true:false))
{
// The first argument is evaluated as an expression, and delayed-call entry 6 receives each
// resulting frame together with the remaining arguments.
return EvalExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;}
public Flowable MatchOptionalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{return MatchOptionalColor(exp, cframe, env, globals);}
public Flowable MatchOptionalColor(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp!=(Compound.nil))?true:false))
{
Flowable testMatch;
if((((testMatch = BindColor(exp.car, cframe, env, globals)) != KStream.theEmptyStream)?true:false))
{
// Interleaves two solution streams. The first takes exp.car as Color, sets IsColor TRUE and
// continues on exp.cdr; the second leaves exp intact with IsColor FALSE, so a later slot can claim
// that element.
return BindIsColor(new Compound((Sexp)Globals.TRUE, exp.cdr), (Frame)testMatch, env, globals).interleave((Forzable)BindIsColor(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
}
}
// With an empty list only the skip branch exists, so IsColor is FALSE and matching still
// continues.
return BindIsColor(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);}
public Flowable BindColor(Sexp exp, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(LispSymbols.Color, (Flowable)exp));}
public Flowable BindIsColor(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp==(Compound.nil))?true:false))
{
return KStream.theEmptyStream;
}
// The flag is the head of the pair built by the caller, and the tail is the part of the list still
// to be matched.
cframe = cframe.addBinding(new Binding(LispSymbols.IsColor, (Flowable)exp.car));
return MatchOptionalBox(exp.cdr, cframe, env, globals);}
public Flowable MatchOptionalBox(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp!=(Compound.nil))?true:false))
{
Flowable testMatch;
if((((testMatch = BindBox(exp.car, cframe, env, globals)) != KStream.theEmptyStream)?true:false))
{
// Same take-or-skip split as for Color, applied to the Box slot.
return BindIsBox(new Compound((Sexp)Globals.TRUE, exp.cdr), (Frame)testMatch, env, globals).interleave((Forzable)BindIsBox(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
}
}
return BindIsBox(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);}
public Flowable BindBox(Sexp exp, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(LispSymbols.Box, (Flowable)exp));}
public Flowable BindIsBox(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp==(Compound.nil))?true:false))
{
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(LispSymbols.IsBox, (Flowable)exp.car));
return MatchOptionalDrawStyle(exp.cdr, cframe, env, globals);}
public Flowable MatchOptionalDrawStyle(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp!=(Compound.nil))?true:false))
{
Flowable testMatch;
if((((testMatch = BindDrawStyle(exp.car, cframe, env, globals)) != KStream.theEmptyStream)?true:false))
{
// Same split for DrawStyle, the last optional slot.
return BindIsDrawStyle(new Compound((Sexp)Globals.TRUE, exp.cdr), (Frame)testMatch, env, globals).interleave((Forzable)BindIsDrawStyle(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
}
}
return BindIsDrawStyle(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);}
public Flowable BindDrawStyle(Sexp exp, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(LispSymbols.DrawStyle, (Flowable)exp));}
public Flowable BindIsDrawStyle(Compound exp, Frame cframe, Environment env, Globals globals)
{if(((exp==(Compound.nil))?true:false))
{
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(LispSymbols.IsDrawStyle, (Flowable)exp.car));
// Whatever no slot consumed becomes Rest. For (c b x), the branch taking all three slots leaves
// Rest empty, and the branch skipping all three leaves Rest as (c b x).
return BindRest(exp.cdr, exp.cdr, cframe, env, globals);}
public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)(new SegmentAtom((Compound)(exp), (Compound)(Compound.nil)))));}
}
}
