/*
 * Matches Kablok s-expressions against fixed structural patterns and runs the rule they select.
 * Each matcher takes an expression and a frame, checks a functor or a list shape, and returns
 * either the frame extended with pattern-variable bindings or the empty stream, which means no
 * match. Longer patterns are split into a head matcher and a continuation: flatmap hands each
 * frame the head yields to a GenericInternalFunction numbered 13 to 17, together with the
 * remaining list, env and globals. Run takes the head of the Expression variable, tries three
 * pattern families in a fixed order, and evaluates the first one that matches with its bindings
 * adjoined to the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
public partial class QueryClosureAtom : ClosureAtom
{
 public Flowable EvaluateSegment(Compound exp, Frame cframe,Environment env,Globals globals)
{
  // The whole expression is passed as both arguments, so the segment starts at the first element.
  return BindSegmentArgs(exp,exp, cframe,env,globals);
}

public Flowable BindSegmentArgs(Compound exp,Compound iseg, Frame cframe,Environment env,Globals globals)
{
// This step never fails. SplitRest is bound to a segment wrapping all of exp with a nil tail, and
// the extended frame is itself returned as the single result.
cframe = cframe.addBinding(new Binding(SymbolCatalog.SplitRest,new SegmentAtom(exp, Compound.nil)));

return cframe;
}

public Flowable EvaluateSexpTail(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
{return BindTwoArgs((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable BindTwoArgs(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX1,(exp.car)));
exp= exp.cdr;

cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1,(exp.car)));
exp= exp.cdr;

return cframe;
}
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateTailSexp(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
{return EvaluateSequence((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateSequence(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil)
return EvaluateHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,17, new object[] { exp.cdr,env,globals }));
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateSingleArg(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&exp.cdr == Compound.nil)
return EvaluateTailArg((exp.car),cframe,env,globals);
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateTailArg(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
{return ValidateEmptyTail((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable ValidateEmptyTail(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&
exp.cdr == Compound.nil&&
exp.car.equalp(VbRuntimeNames.CharSet))
return cframe;
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateHead(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
{return EvaluateSequenceTail((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateSequenceTail(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil)
return EvaluateDefinedHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,16, new object[] { exp.cdr,env,globals }));
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateSingleHead(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&exp.cdr == Compound.nil)
return EvaluateCdrHead((exp.car),cframe,env,globals);
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateCdrHead(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
{return BindSingleMatch((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable BindSingleMatch(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.FontString,(exp.car)));

return cframe;
}
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateDefinedHead(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
{return ChainDispatch((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable ChainDispatch(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil)
return EvaluateFirstHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,15, new object[] { exp.cdr,env,globals }));
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateUnaryForm(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&exp.cdr == Compound.nil)
return EvaluateUnaryHead((exp.car),cframe,env,globals);
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateUnaryHead(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
{return BindUnaryBinding((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable BindUnaryBinding(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.ColumnIndex,(exp.car)));

return cframe;
}
else
{return KStream.theEmptyStream;}
}

public Flowable EvaluateFirstHead(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
{return ChainFlatmapTail((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable ChainFlatmapTail(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil)
return ApplyMatchResult( BindHeadValue(exp.car,cframe,env,globals), env,globals).flatmap(new GenericInternalFunction(this,14, new object[] { exp.cdr,env,globals }));
else
{return KStream.theEmptyStream;}
}

public Flowable BindSingleFrame(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp != Compound.nil&&exp.cdr == Compound.nil)
{
// Same one-element rule as BindSingleFrame's siblings, binding SymbolY.
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY,(exp.car)));

return cframe;
}
else
{return KStream.theEmptyStream;}
}

public Flowable ApplyMatchResult(Flowable matchresult, Environment env,Globals globals)
{if(matchresult != KStream.theEmptyStream)
{
Flowable singleStream= null;

 // The predicate runs in env extended by the candidate frame, so it sees the SymbolX binding just
 // made.
 singleStream= LookupMatchProcedure(env.adjoin((Frame)matchresult), globals);

if(singleStream == KStream.theEmptyStream) return KStream.theEmptyStream;

// A single result acts as a boolean. Any value other than Globals.FALSE keeps the original
// matchresult frame, while FALSE drops it; the predicate's own value is never returned.
if(singleStream.isSingletonStream())
{
if(singleStream != Globals.FALSE)
singleStream = matchresult;
else
{singleStream = KStream.theEmptyStream;}
}
else
{

// For several results, continuation 13 gets matchresult so that it can pair each result with the
// frame under test.
singleStream = singleStream.flatmap(new GenericInternalFunction(this,13, new object[] { matchresult }));
}

return singleStream;
}else
{return KStream.theEmptyStream;}
}

public Flowable LookupMatchProcedure(Environment env, Globals globals)
{

// Calls the procedure bound to IsExpressionTruedbgridToComponentOne with a one-element argument
// list, built by crossCons onto nil, that holds the current value of SymbolX.
return env.lookupVariable(SymbolCatalog.IsExpressionTruedbgridToComponentOne).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil),null,globals);
 
}

public Flowable BindHeadValue(Sexp exp, Frame cframe,Environment env,Globals globals)
{
// Unconditional binding; the filtering is left to the caller.
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX,(exp)));

return cframe;
}

public Flowable EvaluateDoubleHead(Sexp exp, Frame cframe,Environment env,Globals globals)
{if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
{return BindPairOfValues((((Compound)exp).cdr), cframe,env,globals);}
else
{return KStream.theEmptyStream;}
}

public Flowable BindPairOfValues(Compound exp, Frame cframe,Environment env,Globals globals)
{if(exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX,(exp.car)));
exp= exp.cdr;

cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY,(exp.car)));
exp= exp.cdr;

return cframe;
}
else
{return KStream.theEmptyStream;}
}

public Flowable BindEmptyFrame(Compound exp, Environment env,Globals globals)
{Frame theframe = PairFrame.nil;

if(exp != Compound.nil&&
exp.cdr ==Compound.nil)
{
theframe = theframe.addBinding(new Binding(SymbolCatalog.Expression,(exp.car)));

return theframe;
}
else
{return KStream.theEmptyStream;}
}

public Flowable Run(Environment env,Globals globals)
{
return RunPipeline(env,globals);
}

public Flowable RunPipeline(Environment env,Globals globals)
{
// Only the first value of the Expression variable is examined.
Sexp thehead = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable theframe = null;
Frame EMPTYFRAME = PairFrame.nil;

// The three matchers are tried in order and the first non-empty result wins, so a shape that fits
// an earlier pattern never reaches a later one.
if((theframe= CheckFunctorHead( thehead, EMPTYFRAME,env,globals)) != KStream.theEmptyStream)
{
	// Only the first frame the matcher produced is adjoined; other frames are ignored.
	env = env.adjoin((Frame)theframe.getHead());

	// The one-element list (Bold) is built lazily on first use and cached in a static field for
	// later calls.
	if(VbRuntimeNames.PendingCompound66 == null)
	VbRuntimeNames.PendingCompound66 = new Compound(VbRuntimeNames.Bold,Compound.nil);

	// Evaluates DotMarker applied to two arguments: ArrowRes applied to the bound SymbolX, and
	// IdMarker applied to the cached (Bold) list.
	return env.lookupVariable( SymbolCatalog.DotMarker).apply( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null,globals)

	.crossCons( env.lookupVariable(SymbolCatalog.IdMarker).apply( VbRuntimeNames.PendingCompound66,null,globals)

	.crossCons(Compound.nil) ),null,globals);
}
else
if( (theframe= MatchBodySequenceForm(thehead, EMPTYFRAME,env,globals)) != KStream.theEmptyStream)
{
	env = env.adjoin((Frame)theframe.getHead());

	return ExecuteClauseSequence(env,globals);
}
else

if((theframe= MatchSequenceForm(thehead, EMPTYFRAME,env,globals)) != KStream.theEmptyStream)
{
	env = env.adjoin((Frame)theframe.getHead());

	return EvaluateConditional(env,globals);
}
else
{
	theframe = PairFrame.nil;

	// When no pattern matches, nil is returned as the result instead of the empty stream.
	return Compound.nil;
}
 
 }
}
}
