/*
 * Runs a batch of typer setup steps through one closure class whose closureid selects the
 * behaviour when apply is called, so one type serves as several callbacks for segment and flatmap
 * primitives. Id 1 turns a hash into the SegPrimitives segment and maps id 2 over it, which
 * appends one entry per element to PrimitivesToLoad. It then evaluates AddPrimitives on the first
 * entry and hands id 3, which evaluates AddPrimitives on its argument in TyperEnv, to IterSegment
 * over PrimitivesToLoad. Id 0 copies its argument into CurrentModuleNames, and id 4 builds a
 * result file path under the temp directory and passes it to what SolvedTypesSave evaluates to.
 * The steps share state only through environment variables, so ids 2 and 3 depend on the
 * SegPrimitives, PrimitivesToLoad and SymbType that id 1 defines first.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	/// <summary>
	/// Closure object for the interpreter: apply dispatches on closureid, and call routes
	/// GenericInternalFunction labels back into the two reducers; RunIterationStep builds a new
	/// instance over its current env for each callback it hands out.
	/// </summary>
	[Serializable]
	public class ConditionalClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
/// <summary>
/// Body for closureid 4. LocalTypingMode is flatmapped through label 1, which keeps a non-false
/// value and replaces FALSE with GenerateAsp's value, so the test acts like an or of the two. If
/// both are FALSE the path is temp path plus TyperResultFileName; otherwise ModuleNameGlobal's
/// value in TyperEnv is placed between them. Either way Eval of SolvedTypesSave in TyperEnv yields
/// a procedure applied to that single path string.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateRecursiveBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{return (((( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(SymbolCatalog.LocalTypingMode)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{env, globals}))
).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.Eval)
.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.SolvedTypesSave).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.apply(env.lookupVariable(SymbolCatalog.StringAppend)
.apply(env.lookupVariable(SymbolCatalog.GetTempPath)
.apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TyperConstants.TyperResultFileName).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
:env.lookupVariable(SymbolCatalog.Eval)
.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.SolvedTypesSave).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.apply(env.lookupVariable(SymbolCatalog.StringAppend)
.apply(env.lookupVariable(SymbolCatalog.GetTempPath)
.apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.Eval)
.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ModuleNameGlobal).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TyperConstants.TyperResultFileName).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals));}
/// <summary>
/// Label 1 step, run on each value of LocalTypingMode. FALSE is not returned directly: GenerateAsp
/// is looked up and flatmapped through label 0, so LocalTypingMode FALSE with GenerateAsp TRUE
/// yields TRUE, and both FALSE yields FALSE. Any other value is returned as is.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceNonFalse( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
// A value that is still symbolic cannot be compared with FALSE, so evaluation stops with an
// exception instead of counting it as true.
if(arg.symbolicP()){throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
return env.lookupVariable(SymbolCatalog.GenerateAsp)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{env, globals}));
}
else
{
return arg;
};
}
/// <summary>
/// Label 0 step, applied to each value of GenerateAsp. Both branches return the argument unchanged;
/// the effect of this step is the symbolic check, which rejects an unresolved condition just as
/// ReduceNonFalse does.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceToFalseOrValue( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
if(arg.symbolicP()){throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
else
{
return arg;
};
}
/// <summary>
/// Matcher for closureid 1. The test accepts only a one-element list: for (h) it binds Hash to h in
/// a new frame; for () or (h x) it returns theEmptyStream, and apply then treats the call as a
/// mismatch.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindFirstOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Hash, exp.car));
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}
/// <summary>
/// Body for closureid 1. SegPrimitives, an empty PrimitivesToLoad segment and a nil SymbType are
/// defined in this environment, which is what lets the id 2 and id 3 closures built in
/// RunIterationStep read and set them. forceAllSolutions is called on each definition so it is
/// carried out before the next line reads it.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateDispatch( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SegPrimitives,env.lookupVariable(SymbolCatalog.HashtableToSegment)
.apply(env.lookupVariable(SymbolCatalog.Hash)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.PrimitivesToLoad,env.lookupVariable(SymbolCatalog.Segment)
.apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SymbType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
// Trace of the nested conditional: if IsEmptySegment(SegPrimitives) is non-false, the inner choice
// gives FALSE, the outer test sees FALSE and returns TRUE, so an empty hash yields TRUE without
// iterating. A non-empty one makes the inner choice TRUE, and RunIterationStep runs.
return (( env.lookupVariable(SymbolCatalog.IsEmptySegment)
.apply(env.lookupVariable(SymbolCatalog.SegPrimitives)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : RunIterationStep( env, globals);
}
/// <summary>
/// Runs only after EvaluateDispatch has defined the shared variables. PrimitivesToLoad stays empty
/// until the id 2 mapping has filled it, so reading Elem and the IterSegment pass must come after
/// that mapping. The method returns what IterSegment returns.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunIterationStep( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 // The mapping over SegPrimitives with id 2 is run only for its side effect.
 // ExecuteSetupSequence appends to PrimitivesToLoad while this mapping runs.
 env.lookupVariable(SymbolCatalog.MapSegment)
.apply(new ConditionalClosure2(2,env,globals)
.crossCons(env.lookupVariable(SymbolCatalog.SegPrimitives)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Elem,env.lookupVariable(SymbolCatalog.SegmentFirst)
.apply(env.lookupVariable(SymbolCatalog.PrimitivesToLoad)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
)).forceAllSolutions();
 // AddPrimitives is applied to Elem, the first entry of PrimitivesToLoad, and the result is
 // evaluated in TyperEnv; forceAllSolutions makes this happen before IterSegment is called.
 env.lookupVariable(SymbolCatalog.Eval)
.apply(env.lookupVariable(SymbolCatalog.AddPrimitives)
.apply(env.lookupVariable(SymbolCatalog.Elem)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.TyperEnv)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).forceAllSolutions();
// IterSegment receives an id 3 closure over this env; each argument it applies that closure to is
// bound to SymbolE and handled by ApplyAfterSecondOperand.
return env.lookupVariable(SymbolCatalog.IterSegment)
.apply(new ConditionalClosure2(3,env,globals)
.crossCons(env.lookupVariable(SymbolCatalog.PrimitivesToLoad)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);
}
/// <summary>
/// Matcher for closureid 3, with the same one-element rule as BindFirstOperand; the single argument
/// is bound to SymbolE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSecondOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.SymbolE, exp.car));
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}
/// <summary>
/// Body for closureid 3: AddPrimitives is applied to the value bound to SymbolE and the result is
/// evaluated in TyperEnv, the same step RunIterationStep performs on Elem.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ApplyAfterSecondOperand( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{return env.lookupVariable(SymbolCatalog.Eval)
.apply(env.lookupVariable(SymbolCatalog.AddPrimitives)
.apply(env.lookupVariable(SymbolCatalog.SymbolE)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.TyperEnv)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);}
/// <summary>
/// Matcher for closureid 2: a one-element argument list binds Pair to the element MapSegment
/// supplies; any other shape gives theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindThirdOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Pair, exp.car));
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}
/// <summary>
/// Body for closureid 2, run for each element of SegPrimitives. SymbType must be set first because
/// the append below reads it twice, as an argument of RestKeyword and of GetInitial; in the other
/// order the entry would be built from nil or from the previous element's SymbType.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExecuteSetupSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 env.setVariable(SymbolCatalog.SymbType,env.lookupVariable(SymbolCatalog.ConvertType)
.apply(ResolveFrameBinding( env, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
).forceAllSolutions();
 // PrimitivesToLoad becomes AppendSegment(PrimitivesToLoad, Segment(ListStar(Car(Pair),
 // Entry(RestKeyword(SymbType, Eval(GetInitial(SymbType), TyperEnv)), Prefix())))). Each call
 // therefore appends a segment built from the pair's car and the converted type, and returns what
 // setVariable returns.
 return env.setVariable(SymbolCatalog.PrimitivesToLoad,env.lookupVariable(SymbolCatalog.AppendSegment)
.apply(env.lookupVariable(SymbolCatalog.PrimitivesToLoad)
.crossCons(env.lookupVariable(SymbolCatalog.Segment)
.apply(env.lookupVariable(SymbolCatalog.ListStar)
.apply(env.lookupVariable(SymbolCatalog.Car)
.apply(env.lookupVariable(SymbolCatalog.Pair)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.Entry)
.apply(env.lookupVariable(SymbolCatalog.RestKeyword)
.apply(env.lookupVariable(SymbolCatalog.SymbType)
.crossCons(env.lookupVariable(SymbolCatalog.Eval)
.apply(env.lookupVariable(SymbolCatalog.GetInitial)
.apply(env.lookupVariable(SymbolCatalog.SymbType)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.TyperEnv)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.Prefix)
.apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals));
}
/// <summary>
/// Computes the value handed to ConvertType. It takes SegmentFirst of Cdr(Pair) and tries to match
/// it as an Epair form with two operands. On a match the second operand, bound as TypeSym, is
/// returned; otherwise VariantType applied to no arguments is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ResolveFrameBinding( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.SegmentFirst)
.apply(env.lookupVariable(SymbolCatalog.Cdr)
.apply(env.lookupVariable(SymbolCatalog.Pair)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals)
.getHead();
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
 Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The assignment and the test share one expression: cframe keeps the frame from
// CheckFunctorExpression, and only a non-empty frame is adjoined, so TypeSym can be looked up in
// it.
if(!((cframe = CheckFunctorExpression( head, initial, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
return env.lookupVariable(SymbolCatalog.TypeSym);
}
else
{
// The no-match branch adjoins an empty frame, so VariantType is found in the outer environment.
cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
return env.lookupVariable(SymbolCatalog.VariantType)
.apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);
};
}
/// <summary>
/// A null result from wfeFunctorCheckExpression counts as no match and gives theEmptyStream. A
/// non-null result is cast to Compound, and its cdr is matched by BindTwoOperands into cframe.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckFunctorExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null))
{
return BindTwoOperands( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};}
/// <summary>
/// Exactly two operands are required: for (m t) it binds ModuleCompleteName to m and TypeSym to t
/// in cframe and returns the frame; any other length yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTwoOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{if(exp.Length() == 2)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.ModuleCompleteName, exp.car));
exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.TypeSym, exp.car));
exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};}
/// <summary>
/// Matcher for closureid 0: binds SymbolS to the single argument and answers an empty or longer
/// list with theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.SymbolS, exp.car));
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}
/// <summary>
/// Body for closureid 0: sets CurrentModuleNames to the value bound to SymbolS and returns what
/// setVariable returns.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  StoreOperandValue( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
{return env.setVariable(SymbolCatalog.CurrentModuleNames,env.lookupVariable(SymbolCatalog.SymbolS));}
/// <summary>
/// Entry point for the GenericInternalFunction objects built in EvaluateRecursiveBody and
/// ReduceNonFalse; state[0] and state[1] are the env and globals they captured. Label 1 is the
/// LocalTypingMode step and label 0 the GenerateAsp step; any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch(label)
{case 1: result = ReduceNonFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);break;
case 0: result = ReduceToFalseOrValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);break;
};
return result;
}
/// <summary>
/// Each case first matches args into a frame. A match adjoins that frame to the closure's env and
/// runs the case's body. theEmptyStream marks a mismatch, and exp is read only in that case, by the
/// checks at the end.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
switch(closureid)
{case 3: cframe = BindSecondOperand( args, env, globals);
if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
{
 result = ApplyAfterSecondOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
};break;
case 2: cframe = BindThirdOperand( args, env, globals);
if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
{
 result = ExecuteSetupSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
};break;
// Closureid 4 takes no arguments: only an empty args list runs the body, with an empty frame
// adjoined; any other args list is set up as a mismatch.
case 4:if(!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 result = EvaluateRecursiveBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
}
else
{
cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};break;
case 1: cframe = BindFirstOperand( args, env, globals);
if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
{
 result = EvaluateDispatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
};break;
case 0: cframe = BindSingleOperand( args, env, globals);
if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
{
 result = StoreOperandValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
};break;
};
// A case that produced a frame returns its result here, so the checks below see only mismatches.
if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )){return result;}
// On a mismatch, an exp equal to CallXOperator gives an empty stream rather than an error.
if (exp == SymbolCatalog.CallXOperator){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// Any other symbol is returned unchanged; every remaining exp raises OutOfTheLanguageException.
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){return exp;}
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
/// <summary>
/// Builds a closure with the same closureid over the given environment; globals is passed as null
/// and the constructor does not keep it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
return new ConditionalClosure2( closureid, env, null);
}public int closureid = 0;
/// <summary>
/// Only cid is stored here; env goes to the base class and globals is dropped, so each body uses
/// the globals passed to apply or call instead.
/// </summary>
public ConditionalClosure2(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {closureid = cid;}
}
}
