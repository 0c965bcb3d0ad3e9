/*
 * A closure whose closureid picks one of four behaviours when it is applied: evaluate one argument
 * (0), run depth-first evaluation on one argument (2), rewrite a matched PaintPicture call into a
 * helper method call (3), or evaluate a functor form after mapping its arguments (1). Each
 * behaviour first runs a matcher that turns the argument list into frames of variable bindings,
 * returned as streams in which theEmptyStream means no match. The first frame is then adjoined to
 * the closure's environment, and a body method reads the bindings back by symbol. Matchers that
 * continue over a stream of frames use flatmap with GenericInternalFunction objects, which call
 * back into call() with a numeric label and an array of captured values. When nothing matches,
 * apply returns an empty stream, returns the operator symbol itself, or throws, depending on the
 * operator it was applied as.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
/// <summary>
/// Closure atom whose behaviour is fixed by closureid; getcopy keeps the id, so a copy bound to
/// another environment behaves the same way.
/// </summary>
[System.SerializableAttribute()]
public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Matcher for closureid 3. It accepts an argument list of exactly one element and binds that
/// element to Expression in a fresh frame; an empty list or a longer one yields theEmptyStream,
/// which apply treats as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Fails when the list is empty or its cdr is not nil, that is, unless there is exactly one
// argument.
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(((object)(exp.cdr))!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
{

}
else 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
// The frame itself is returned as the match result; apply takes its getHead() and casts that to
// Frame before adjoining it.
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Body for closureid 3, run in the environment extended with the Expression binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return RewritePaintPictureCall(env,globals);
}
/// <summary>
/// Rewrites an expression shaped like (CallType (DotType X (IdType PaintPictureName))
/// (ParamListType Pic X1 Y1 ...rest) ...tail) into a helper method call. It returns Compound.nil
/// when the expression has a different shape, so a failed rewrite still counts as a successful
/// closure application in apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewritePaintPictureCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Expression was bound by MatchQueryArgs; its head is the expression to be matched.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp b1=env.lookupVariable(ParserSymbols.Expression).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Starts the matcher with an empty frame. Any non-empty stream means the pattern matched, and only
// its first frame is used.
if(!(((object)(b=MatchCall(b1,cframe,env,globals)))==((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
{
// Adjoining the frame makes the X, Pic, X1, Y1 and Rest bindings visible to the lookups below.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b).getHead()));
// Builds the list [GetClassRef(X), PaintPictureName, ToRes(X), ToRes(Pic), ForceType(DoubleType(),
// X1), ForceType(DoubleType(), Y1)], with the result of ToRes(Rest) appended as its tail, and
// applies the MethodCall helper taken from Helpers to that list. For a source call with parameters
// (p, 10, 20), 10 and 20 are each wrapped in ForceType with the double type and Rest is an empty
// segment.
return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.MethodCall,env.lookupVariable(ParserSymbols.Helpers)).apply(env.lookupVariable(ParserSymbols.GetClassRef).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlNameTable.PaintPictureName).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Pic).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(ParserSymbols.X1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(ParserSymbols.Y1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}else
{
cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}}
/// <summary>
/// Top of the call pattern. It succeeds only when exp is a functor form headed by CallType, and
/// then matches that form's arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// A null result from the check means exp is not a CallType form, and the match fails. The
// assignment keeps the checked value for the cast below.
if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.CallType)))!=null)
{

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
/// <summary>
/// The first call argument must be the dot form. Each frame it yields is passed through flatmap
/// with label 3, which continues in MatchCallParamList with the remaining arguments. An empty
/// argument list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
{

}
else 
{
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchDot(exp.car,cframe,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(System.Int32)(3),new System.Object[]{(System.Object)exp.cdr,(System.Object)env,(System.Object)globals}));}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Second stage of the call arguments, reached from call() with a frame produced by MatchDot. The
/// next argument must be a ParamListType form, and each resulting frame continues through label 2
/// to BindTail with the arguments after it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
{

}
else 
{
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchParamList(exp.car,cframe,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(System.Int32)(2),new System.Object[]{(System.Object)exp.cdr,(System.Object)env,(System.Object)globals}));}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Binds everything after the parameter list to TSymbol, so extra call arguments are accepted
/// rather than causing a failure.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindTailSegment(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The segment runs from exp to the end of the list (nil), so an empty remainder binds an empty
// segment.
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Requires a ParamListType functor form and then matches its arguments by position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.ParamListType)))!=null)
{

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return MatchParamListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
/// <summary>
/// Binds the first three parameters in order to Pic, X1 and Y1, and the remainder to Rest. Fewer
/// than three parameters fails: for (p 10), Pic and X1 are bound, then the third nil check returns
/// theEmptyStream and the partial frame is dropped. For (p 10 20 a b), Rest becomes the segment (a
/// b).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
System.Boolean bb;
bb=((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!bb) 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Pic,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
// Advancing exp after each binding makes the next check look at the following parameter.
exp=exp.cdr;
}
else 
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
bb=((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!bb) 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.X1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
exp=exp.cdr;
}
else 
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
bb=((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!bb) 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Y1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
exp=exp.cdr;
}
else 
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// Whatever follows Y1, possibly nothing, becomes Rest.
return BindRestSegment(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Requires a DotType functor form, whose arguments are the object and the member identifier.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.DotType)))!=null)
{

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return MatchDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
/// <summary>
/// Expects exactly two arguments: the object, bound to XSymbol, and an identifier form checked by
/// MatchId. Too few or too many arguments fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
System.Boolean bb;
bb=((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!bb) 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
exp=exp.cdr;
}
else 
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// True when nothing follows the object or more than one element follows it, so only a single
// trailing identifier passes.
bb=((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(((object)(exp.cdr))!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
if (!bb) 
{
return MatchId(exp.car,cframe,env,globals);
}
else 
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Requires an IdType functor form whose argument names PaintPictureName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.IdType)))!=null)
{

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return MatchIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
/// <summary>
/// Succeeds only for a single argument that is equalp to PaintPictureName. It adds no bindings and
/// returns the incoming frame unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(((object)(exp.cdr))!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlNameTable.PaintPictureName))) 
{

}
else 
{
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Matcher for closureid 1: the single argument is matched as a general functor form, and any other
/// argument count fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Each application starts from an empty frame, so no bindings leak in from earlier matches.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(((object)(exp.cdr))!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{

}else
{
return MatchStructure(exp.car,cframe,env,globals);}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Splits exp into Functor and Rest, then, through flatmap label 0, adds to each frame an
/// OriginalStructure binding that holds exp itself.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched=null;
matched=MatchFunctorForm(exp,cframe,env,globals);
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matched).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(System.Int32)(0),new System.Object[]{(System.Object)exp,(System.Object)env,(System.Object)globals}));
}
/// <summary>
/// Continuation for label 0. It stores the whole matched expression next to its parts.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.OriginalStructure,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)));
return cframe;}
/// <summary>
/// Accepts any expression that wfeCheckExpression approves, whatever its functor, and treats it as
/// a compound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))!=null)
{

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp),cframe,env,globals);}
/// <summary>
/// Binds the first element to Functor and the rest to a Rest segment; a nil compound fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
exp=exp.cdr;}
else 
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return BindFunctorRest(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Body for closureid 1. NewRest is computed by giving MapSegment a new closure with id 2
/// (depth-first evaluation of one argument, see apply) together with Rest. Functor is then
/// evaluated by Eval in the optimized environment, and the resulting value is applied to the list
/// built from NewRest. Both definitions are forced with forceAllSolutions, and Result is read back
/// by lookup.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMappedStructure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewRest,env.lookupVariable(ParserSymbols.MapSegment).apply(new QueryClosure(2,env,globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Result,env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).apply(env.lookupVariable(ParserSymbols.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(ParserSymbols.Result);}
/// <summary>
/// Matcher for closureid 2: exactly one argument, bound to XSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthFirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(((object)(exp.cdr))!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
{

}
else 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Passes the single argument to EvalDepthFirst and returns its stream directly, without defining
/// Result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);}
/// <summary>
/// Matcher for closureid 0, with the same shape as the other single-argument matchers, binding
/// XSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((((object)exp)==((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(((object)(exp.cdr))!=((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
{

}
else 
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((exp).car)));
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Evaluates X with Eval in the optimized environment, defines the value as Result after forcing
/// all solutions, and returns the looked-up Result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Result,env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(ParserSymbols.Result);}
/// <summary>
/// Continuation dispatcher used through GenericInternalFunction. The label identifies the step,
/// state holds the values captured when the continuation was built, and arg is the element that
/// flatmap supplies. State is indexed as a 1-based position minus one, so (1)-1 is element 0. An
/// unknown label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ps=null;
switch(label)
{
// Label 3, from MatchCallArgs: state is {remaining call arguments, env, globals}, and arg is the
// frame from MatchDot.
case (3):
return MatchCallParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((System.Object[])state)[(1)-1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((System.Object[])state)[(2)-1]),((Zenletia.Kablok.Runtime.evaluator.Globals)((System.Object[])state)[(3)-1]));

// Label 2, from MatchCallParamList: state is {arguments after the parameter list, env, globals}.
case (2):
return BindTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((System.Object[])state)[(1)-1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((System.Object[])state)[(2)-1]),((Zenletia.Kablok.Runtime.evaluator.Globals)((System.Object[])state)[(3)-1]));

// Label 1, from apply for closureid 1 under CallXOperator. State holds only globals, so the
// environment is the closure's own env extended with the head of arg.
case (1):
// The adjoined environment is stored in InternalFunction.addjoinresult and then handed to
// EvalMappedStructure.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg).getHead()));
return EvalMappedStructure(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult)),((Zenletia.Kablok.Runtime.evaluator.Globals)((System.Object[])state)[(1)-1]));

// Label 0, from MatchStructure: state is {original expression, env, globals}.
case (0):
return BindOriginalStructure(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((System.Object[])state)[(1)-1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((System.Object[])state)[(2)-1]),((Zenletia.Kablok.Runtime.evaluator.Globals)((System.Object[])state)[(3)-1]));

}return ps;}
/// <summary>
/// Selects the behaviour in apply. The handled values are 0 to 3; with any other value, es stays
/// null, so apply returns null.
/// </summary>
public int closureid=0;

public QueryClosure(System.Int32 cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
closureid=cid;
}
/// <summary>
/// Runs the matcher chosen by closureid on args. If the matcher yields a frame, apply adjoins the
/// first frame to env and runs the matching body. exp is the operator the closure was applied as;
/// it decides the fallback and, for id 1, whether every frame or only the first is evaluated.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ps=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable es=null;
switch(closureid)
{
case (0):
es=MatchEvalArgs(args,env,globals);
if(!(((object)es)==((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
{
ps=EvalSymbol(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)es).getHead())),globals);
}
break;
case (2):
es=MatchDepthFirstArgs(args,env,globals);
if(!(((object)es)==((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
{
ps=EvalDepthFirstSymbol(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)es).getHead())),globals);
}
break;
case (3):
es=MatchQueryArgs(args,env,globals);
if(!(((object)es)==((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
{
ps=RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)es).getHead())),globals);
}
break;
case (1):
es=MatchMapArgs(args,env,globals);
if(!(((object)es)==((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
{
// Under CallXOperator, every frame from MatchMapArgs is evaluated through the label-1
// continuation; otherwise only the first frame is.
if((((object)exp)==((object)ParserSymbols.CallXOperator)))
{
ps=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)es).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(System.Int32)(1),new System.Object[]{(System.Object)globals}));
}
else 
{
ps=EvalMappedStructure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)es).getHead())),globals);
}}
break;
}
// When nothing matched, CallXOperator gives an empty stream; any other symbol operator is returned
// unchanged, and a non-symbol operator throws OutOfTheLanguageException.
if(((object)es)==((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if((((object)exp)==((object)ParserSymbols.CallXOperator)))
{
ps=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else 
{
if((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
ps=exp;}
else 
{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
}}
return ps;}
/// <summary>
/// Copies the closure into another environment and keeps closureid, so the copy dispatches the same
/// way.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
// Passing null for globals has no effect on the copy, because the constructor keeps only env and
// the id.
return new QueryClosure(closureid,env,null);
}
}
}
