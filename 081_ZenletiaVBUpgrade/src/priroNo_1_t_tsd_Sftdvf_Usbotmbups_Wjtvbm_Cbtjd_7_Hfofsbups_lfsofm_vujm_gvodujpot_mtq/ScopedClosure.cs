/*
 * Implements six pattern-matching closures for the Kablok runtime in one class, with closureid
 * choosing among them. Each apply call first matches its argument list against a fixed shape,
 * binding parts into a fresh frame, then runs a body in the closure's environment extended with
 * that frame. The ids build on one another: id 3 hands ids 4 and 5 to TryCatch, id 4 swaps the
 * current sub name and statement around an application, id 5 reads those values, and id 1 passes
 * id 2 to MapSegment before evaluating an operand. Deferred steps go through
 * GenericInternalFunction labels that route back into call. When no shape matches, apply returns
 * the empty stream or the passed symbol, or it throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq {
using System;
using Kablok = Zenletia.Kablok;
[Serializable()]
public class ScopedClosure: Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Matches an argument list of at least one element by binding X to the first and handing the rest
/// to BindRestParameter. So (a b c) yields X=a and Params=(b c), and (a) yields Params over an
/// empty segment. An empty list yields the empty stream, which apply treats as no match.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindParameters( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.evaluator.environments.Frame @result= null;
result= Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)!=(exp))){
result= (result).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.XSymbol, exp.car));
(exp)= exp.cdr;
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
return BindRestParameter((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, result, env, globals);
}

/// <summary>
/// Binds Params to a SegmentAtom over the remaining list, ending at nil, and returns the extended
/// frame, which apply reads back through getHead.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindRestParameter( Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env,  Kablok.Runtime.evaluator.Globals globals) {
return cframe= cframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.Params, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Body of id 3 and of call label 2. It calls the TryCatch variable with a two-element list of
/// fresh closures, id 4 then id 5. Both capture env, so they see the X and Params that
/// BindParameters bound.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable ApplyCombined( Kablok.Runtime.evaluator.environments.Environment env,  Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable( WellKnownSymbols.TryCatch).apply( new ScopedClosure( 4, env, globals).crossCons( new ScopedClosure( 5, env, globals).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}

/// <summary>
/// Matches exactly two arguments through Length()==2, binding Message to the first and StackTrace
/// to the second. For (m s) the frame holds Message=m and StackTrace=s; any other count yields the
/// empty stream.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindPair( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.evaluator.environments.Frame @result= null;
result= Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ((exp).Length()==2)){
result= (result).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.Message, exp.car));
(exp)= exp.cdr;
result= (result).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.StackTrace, exp.car));
(exp)= exp.cdr;
return result;
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
}

/// <summary>
/// Body of id 5, read inside out. LogAndGetEwi is applied to (LogUntranslatedStatement,
/// CurrentSubName), and ResArrow is applied to a one-element list of that result. PercentDashSlash
/// is applied to (CurrentStatement), and PercentSeq is applied to the two resulting values in that
/// order. CurrentSubName and CurrentStatement are looked up at call time.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable ComputeNested( Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
return env.lookupVariable( WellKnownSymbols.PercentSeq).apply( env.lookupVariable( WellKnownSymbols.ResArrow).apply( env.lookupVariable( WellKnownSymbols.LogAndGetEwi).apply( env.lookupVariable( WellKnownSymbols.LogUntranslatedStatement).crossCons( env.lookupVariable( WellKnownSymbols.CurrentSubName).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( env.lookupVariable( WellKnownSymbols.PercentDashSlash).apply( env.lookupVariable( WellKnownSymbols.CurrentStatement).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}

/// <summary>
/// Body of id 4, which takes no arguments. It saves CurrentSubName and CurrentStatement into the
/// Old variables and installs the RulesApplyingStr value and X as the current ones. It then applies
/// the the_sexecuting(ResTo, X) result to Params and restores both names from the saved copies. X
/// and Params come from the environment that ApplyCombined captured when it built this closure.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable SwapAndEvaluate( Kablok.Runtime.evaluator.environments.Environment env,  Kablok.Runtime.evaluator.Globals globals) {
((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( WellKnownSymbols.OldCurrentSubName, env.lookupVariable( WellKnownSymbols.CurrentSubName))).forceAllSolutions();
((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( WellKnownSymbols.OldCurrentStatement, env.lookupVariable( WellKnownSymbols.CurrentStatement))).forceAllSolutions();
env.setVariable( WellKnownSymbols.CurrentSubName, env.lookupVariable( WellKnownSymbols.RulesApplyingStr)).forceAllSolutions();
env.setVariable( WellKnownSymbols.CurrentStatement, env.lookupVariable( WellKnownSymbols.XSymbol)).forceAllSolutions();
((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( WellKnownSymbols.Result, Kablok.Runtime.matcher.MUtils.the_sexecuting( WellKnownSymbols.ResTo, env.lookupVariable( WellKnownSymbols.XSymbol)).apply( env.lookupVariable( WellKnownSymbols.Params).crossAppend((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
// If the application above throws, these restoring steps are skipped, and the swapped values stay
// in place.
env.setVariable( WellKnownSymbols.CurrentSubName, env.lookupVariable( WellKnownSymbols.OldCurrentSubName)).forceAllSolutions();
env.setVariable( WellKnownSymbols.CurrentStatement, env.lookupVariable( WellKnownSymbols.OldCurrentStatement)).forceAllSolutions();
// Returns the value read back from Result, not the stream that defineVariable produced.
return env.lookupVariable( WellKnownSymbols.Result);
}

/// <summary>
/// Matches exactly one argument: the test passes only when exp is non-empty and its tail is nil. So
/// (f) matches, while () and (f g) give the empty stream. The single operand then goes to
/// FlatMapOperand.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.evaluator.environments.Frame @result= null;
result= Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ((((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)==(exp))||((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)!=(exp.cdr)))==false)){
return FlatMapOperand( exp.car, result, env, globals);
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
}

/// <summary>
/// Runs CheckOperand, then flatmaps each frame it produces through call label 0, which adds
/// OriginalStructure. The state array holds exp, env and globals in the order that call reads them
/// by index.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable FlatMapOperand( Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env,  Kablok.Runtime.evaluator.Globals globals) {
Kablok.Runtime.evaluator.streams.Flowable @operandResult= null;
operandResult = CheckOperand(exp, cframe, env, globals);
return operandResult.flatmap( new Kablok.Runtime.utils.GenericInternalFunction( this, 0,  new Object[]{ exp, env, globals}));
}

/// <summary>
/// Label 0 continuation: records the operand as it was before wfeCheckExpression, binding it to
/// OriginalStructure.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable AddOperandBinding( Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env,  Kablok.Runtime.evaluator.Globals globals) {
cframe= (cframe).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.OriginalStructure, exp));
return cframe;
}

/// <summary>
/// Passes the operand through wfeCheckExpression; a null result yields the empty stream. Any other
/// result is cast to Compound and split into head and rest.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable CheckOperand( Kablok.Runtime.parser.sexpressions.Sexp @exp,  Kablok.Runtime.evaluator.environments.Frame @cframe,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.parser.sexpressions.Sexp @checkedExp = null;
(checkedExp)= Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
// dispatch becomes 1 exactly when the check returned a value.
int @dispatch=0;
if((checkedExp)!=null) {
dispatch = 1;
}
if( dispatch==1){
return BindHeadOperand((Kablok.Runtime.parser.sexpressions.compounds.Compound)checkedExp, cframe, env, globals);
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds Functor to the list's first element and passes the tail on, so (f a b) gives Functor=f
/// and, through BindOperandSegment, Rest=(a b). An empty list yields the empty stream.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.evaluator.environments.Frame @cframe,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
if( ((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)!=(exp))){
cframe= (cframe).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.Functor, exp.car));
(exp)= exp.cdr;
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
return BindOperandSegment( exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Rest to a SegmentAtom over the tail and returns the extended frame.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg,  Kablok.Runtime.evaluator.environments.Frame @cframe,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
return cframe= cframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.Rest, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Body of id 1 and of call label 1. It applies MapSegment to a fresh id 2 closure and Rest and
/// stores the value in NewRest; id 2 applies EvalDepthFirst to one element. Eval is then applied to
/// Functor and the optimized environment, and its result is applied to NewRest crossAppended onto
/// nil. That value is stored in Result and returned.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable DefineAppliedResult( Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( WellKnownSymbols.NewRest, env.lookupVariable( WellKnownSymbols.MapSegment).apply( new ScopedClosure( 2, env, globals).crossCons( env.lookupVariable( WellKnownSymbols.Rest).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( WellKnownSymbols.Result, env.lookupVariable( WellKnownSymbols.Eval).apply( env.lookupVariable( WellKnownSymbols.Functor).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply( env.lookupVariable( WellKnownSymbols.NewRest).crossAppend((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
return env.lookupVariable( WellKnownSymbols.Result);
}

/// <summary>
/// Matcher for id 2: binds one argument to X, using the same non-empty, nil-tail test as
/// BindSingleOperand.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.evaluator.environments.Frame @result= null;
result= Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ((((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)==(exp))||((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)!=(exp.cdr)))==false)){
result= (result).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.XSymbol, exp.car));
return result;
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
}

/// <summary>
/// Body of id 2: applies EvalDepthFirst to a one-element list holding X.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable ApplyFirstOperand( Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
return env.lookupVariable( WellKnownSymbols.EvalDepthFirst).apply( env.lookupVariable( WellKnownSymbols.XSymbol).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

/// <summary>
/// Matcher for id 0, the same shape as BindFirstOperand: one argument is bound to X, and any other
/// count gives the empty stream.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindOnlyOperand( Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,  Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.evaluator.environments.Frame @result= null;
result= Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ((((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)==(exp))||((Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)!=(exp.cdr)))==false)){
result= (result).addBinding( new Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.XSymbol, exp.car));
return result;
} else {
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
}

/// <summary>
/// Body of id 0: applies Eval to X and the optimized environment, stores the value in Result and
/// returns it.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedResult( Kablok.Runtime.evaluator.environments.Environment @env,  Kablok.Runtime.evaluator.Globals @globals) {
((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( WellKnownSymbols.Result, env.lookupVariable( WellKnownSymbols.Eval).apply( env.lookupVariable( WellKnownSymbols.XSymbol).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
return env.lookupVariable( WellKnownSymbols.Result);
}

/// <summary>
/// Continuation dispatcher for GenericInternalFunction: label is the number passed at construction,
/// and state is the object array given there. Labels 1 and 2 adjoin the frame at arg's head to this
/// closure's env and take globals from state[0]. Label 0 treats arg itself as the frame and reads
/// operand, environment and globals from state[0], state[1] and state[2].
/// </summary>
public override Kablok.Runtime.evaluator.streams.Flowable call(int label,Object[] state,Kablok.Runtime.parser.sexpressions.Sexp arg) {
Kablok.Runtime.evaluator.streams.Flowable functionResult=null;
// addjoinresult is a static field on InternalFunction; it is written here and read at once on the
// next line.
switch(label) {case 2 : Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return functionResult = ApplyCombined(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
case 1 : Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return functionResult = DefineAppliedResult(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
case 0 : return functionResult = AddOperandBinding(
((Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						(Kablok.Runtime.evaluator.environments.Frame)arg,
						(Kablok.Runtime.evaluator.environments.Environment)state[1],
						(Kablok.Runtime.evaluator.Globals)state[2]);
			}
// Any other label returns null.
return functionResult;
}
/// <summary>
/// Only cid and env are kept; globals is not stored, so the null that getcopy passes has no effect
/// here.
/// </summary>
public ScopedClosure( int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Selects which matcher and body apply runs; apply handles ids 0 to 5.
/// </summary>
public int closureid=0;
/// <summary>
/// Each case runs its matcher on args; when the matcher yields a frame, the case runs its body in
/// env adjoined with that frame's head. exp is compared with CallXOperator to choose a mode. An id
/// outside 0 to 5 leaves matchResult null and returns null.
/// </summary>
public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Kablok.Runtime.evaluator.streams.Flowable @exp,  Kablok.Runtime.evaluator.Globals @globals) {
Kablok.Runtime.evaluator.streams.Flowable @result= null;
Kablok.Runtime.evaluator.streams.Flowable @matchResult = null;
switch(closureid) {
case 5: (matchResult)= BindPair( args, env, globals);
if(!(((matchResult)==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
return (result)= ComputeNested( env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
}
 break;
// Id 4 matches only an empty argument list, and its body runs with the empty PairFrame adjoined.
case 4: if(!(((args)!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
Kablok.Runtime.evaluator.environments.Frame @emptyFrame= null;
emptyFrame= Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (result)= SwapAndEvaluate( env.adjoin((Kablok.Runtime.evaluator.environments.Frame)emptyFrame.getHead()), globals);
} else {
(matchResult)= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 break;
case 2: (matchResult)= BindFirstOperand( args, env, globals);
if(!(((matchResult)==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
return (result)= ApplyFirstOperand( env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
}
 break;
case 3: (matchResult)= BindParameters( args, env, globals);
if(!(((matchResult)==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
// Unless exp is CallXOperator, the body runs directly on the matched frame. With CallXOperator,
// the match result is flatmapped through call label 2 instead.
if(((WellKnownSymbols.CallXOperator)!=(exp))){
return (result)= ApplyCombined( env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
} else {
return result= matchResult.flatmap( new Kablok.Runtime.utils.GenericInternalFunction( this, 2,  new Object[]{ globals}));
}
}
 break;
case 1: (matchResult)= BindSingleOperand( args, env, globals);
if(!(((matchResult)==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
// Same split as id 3, but the CallXOperator path continues through call label 1.
if(((WellKnownSymbols.CallXOperator)!=(exp))){
return (result)= DefineAppliedResult( env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
} else {
return result= matchResult.flatmap( new Kablok.Runtime.utils.GenericInternalFunction( this, 1,  new Object[]{ globals}));
}
}
 break;
case 0: (matchResult)= BindOnlyOperand( args, env, globals);
if(!(((matchResult)==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
return (result)= DefineOptimizedResult( env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
}
 break;
}
// On no match with CallXOperator, the empty stream is returned. Otherwise a SymbolAtom exp is
// returned unchanged, and any other value raises OutOfTheLanguageException.
if(((matchResult)==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
if(((WellKnownSymbols.CallXOperator)==(exp))){
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
if((exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)){
return exp;
} else {
throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return result;
}
/// <summary>
/// Copies keep the same id but use the given environment, so the copy's bodies look up variables
/// there.
/// </summary>
public override  Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Kablok.Runtime.evaluator.environments.Environment env) {
return new ScopedClosure( closureid, (Kablok.Runtime.evaluator.environments.Environment)env, (Kablok.Runtime.evaluator.Globals)null);
}
}
}
