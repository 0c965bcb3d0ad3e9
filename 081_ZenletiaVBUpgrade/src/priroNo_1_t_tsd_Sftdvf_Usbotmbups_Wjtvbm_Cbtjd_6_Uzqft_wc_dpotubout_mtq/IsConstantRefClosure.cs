/*
 * Provides three runtime atoms for a rule evaluator. IsConstantRefClosure tests a single Vb6Ref
 * argument against several name tables. EvalClosure evaluates one argument, depth-first evaluates
 * one argument, evaluates a whole call, or just answers FALSE. VbBooleanProperty is a pattern
 * property that matches a value only when IsBoolean of it is not FALSE. Each closure's apply picks
 * a body by closureid, matches the argument list into a frame, and then runs the body in env
 * adjoined with that frame. Continuations go through GenericInternalFunction back into call, with
 * a numeric label and captured state, and steps share values only through VbSymbols names defined
 * in or looked up from the environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq {
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// The only body is id 0. It accepts one Vb6Ref argument and answers either FALSE or the final
/// IsNull test in EvalIsConstantRef.
/// </summary>
[Serializable]
public class IsConstantRefClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

/// <summary>
/// Returns a frame binding Ref to the sole argument. It returns the empty stream when the list is
/// empty, when it has more than one element, or when the element fails the Vb6Ref check by
/// AMHelper.isType.
/// </summary>
public Flowable MatchTypedRef(Compound exp, Environment env, Globals globals)
{
Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (((((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object)((Compound) exp).cdr) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
{
return KStream.theEmptyStream;
}
else if (AMHelper.isType(VbSymbols.Vb6Ref, ((Compound) exp).car, env, globals))
{
new_frame = new_frame.addBinding(new Binding(VbSymbols.Ref, ((Flowable)((Compound) exp).car)));
}
else
{
return KStream.theEmptyStream;
}

return new_frame;
}

public Flowable EvalIsConstantRef(Environment env, Globals globals)
{
{
Sexp __dummpy__,__res__;
__res__ = Sexp.nil;
// Defines CompleteName as GetCompleteName, run against the current SymbolTableVar and applied to
// Ref. forceAllSolutions drives the whole stream now and its value is discarded, so CompleteName
// is defined before the lookups below read it.
__dummpy__ = (Sexp)((env.defineVariable(VbSymbols.CompleteName,(MUtils.the_sexecuting(VbSymbols.GetCompleteName, env.lookupVariable(VbSymbols.SymbolTableVar))).apply(env.lookupVariable(VbSymbols.Ref).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
} 

Flowable condition;
// condition becomes TRUE only when IsNull of GetHash(CompleteName, LocalConstValues) gives a FALSE
// head; any other head makes condition FALSE.
if ((env.lookupVariable(VbSymbols.IsNull)).apply((env.lookupVariable(VbSymbols.GetHash)).apply((env.lookupVariable(VbSymbols.CompleteName)).crossCons((env.lookupVariable(VbSymbols.LocalConstValues).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).getHead() != ((object)Globals.FALSE))
{
Flowable falseFlowable = Globals.FALSE;
condition = falseFlowable;
}
else
{
condition = Globals.TRUE;
}

// Label 1 sends each solution of condition to CheckConstantProperty, so the test passes on a TRUE
// condition or, failing that, on the PropertiesTable query. Only the head of the combined stream
// is compared with FALSE.
if (((Flowable) condition.flatmap(new GenericInternalFunction(this, 1, env, globals))).getHead() == ((object)Globals.FALSE))
{
return Globals.FALSE;
}
else
{
// Once the test passes, the answer is whatever IsNull gives for GetHash(CompleteName,
// ConstantsToReadonly), returned unchanged.
return (env.lookupVariable(VbSymbols.IsNull)).apply((env.lookupVariable(VbSymbols.GetHash)).apply((env.lookupVariable(VbSymbols.CompleteName)).crossCons((env.lookupVariable(VbSymbols.ConstantsToReadonly).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
}
} 

/// <summary>
/// Handles label 1. A non-FALSE condition passes straight through. FALSE falls back to
/// HashMultiElemIncludes of IsConstant, CompleteName and PropertiesTable, whose solutions go on to
/// label 0. A symbolic value raises UnknownErrorException.
/// </summary>
public Flowable CheckConstantProperty(Sexp arg, Environment env, Globals globals)
{
if (arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if (((object)((Sexp) arg)) != ((object)Globals.FALSE))
{
return arg;
}
else
{
return (env.lookupVariable(VbSymbols.HashMultiElemIncludes)).apply((env.lookupVariable(VbSymbols.IsConstant).crossCons((env.lookupVariable(VbSymbols.CompleteName).crossCons((env.lookupVariable(VbSymbols.PropertiesTable).crossCons(((Flowable)Compound.nil))))))), null, globals).flatmap(new GenericInternalFunction(this, 0, env, globals));
}
}

/// <summary>
/// Handles label 0. It passes any non-FALSE value through and gives FALSE otherwise, with the same
/// symbolic check as CheckConstantProperty.
/// </summary>
public Flowable CheckPropertyResult(Sexp arg, Environment env, Globals globals)
{
if (arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if (((object)((Sexp) arg)) != ((object)Globals.FALSE))
{
return arg;
}
else
{
return Globals.FALSE;
}
}

/// <summary>
/// state holds the Environment and Globals given to GenericInternalFunction after the label, in
/// that order; any label other than 0 or 1 yields null.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label)
{
case 1:
result = CheckConstantProperty(arg, (Environment) state[0], (Globals) state[1]);
break;
case 0:
result = CheckPropertyResult(arg, (Environment) state[0], (Globals) state[1]);
break;
}

return result;
}

/// <summary>
/// Selects which body apply runs; getcopy carries it into the copy.
/// </summary>
public int closureid = 0;
public IsConstantRefClosure(int cid, Environment env, Globals globals) : base(env)
{
        closureid = cid;
}


/// <summary>
/// On a match, the body is evaluated only for the first frame, taken with getHead.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable result = null;
Flowable cut_flag = null;

switch(this.closureid)
{
case 0:
{
cut_flag = this.MatchTypedRef(args, env, globals);
if (((object)cut_flag) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = (this.EvalIsConstantRef(env.adjoin((Frame)cut_flag.getHead()), globals));
}
}
break;
}

// On no match, a CallXOperator caller gets the empty stream and a symbol exp is returned
// unchanged. Any other exp throws OutOfTheLanguageException.
if (((object)cut_flag) == ((object)KStream.theEmptyStream))
{if (((object)exp) == ((object)VbSymbols.CallXOperator))
{
return KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}


return result;
}

/// <summary>
/// The copy is bound to the new env. globals is passed as null because the constructor does not
/// keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new IsConstantRefClosure(this.closureid, env, null);
}
}

    /// <summary>
    /// Ids select bodies: 0 evaluates its argument with Eval, 1 evaluates a call expression, 2
    /// hands its argument to EvalDepthFirst, and 3 ignores its argument and gives FALSE. Every id
    /// requires exactly one argument.
    /// </summary>
    [Serializable]
public class EvalClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

/// <summary>
/// Accepts any one-element list and binds nothing.
/// </summary>
public Flowable MatchIgnoredArg(Compound exp, Environment env, Globals globals)
{
Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)((Compound) exp).cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
} 

public Flowable ReturnFalse(Environment env, Globals globals)
{
return Globals.FALSE;
} 

/// <summary>
/// A one-element list has its element matched as a call; any other length gives the empty stream.
/// </summary>
public Flowable MatchCallArg(Compound exp, Environment env, Globals globals)
{
Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)((Compound) exp).cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
return MatchCallStructure(exp.car, new_frame, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Each frame from MatchWellFormedCall goes to label 0, which adds OriginalStructure bound to exp
/// as received here. That is the value before wfeCheckExpression may replace it inside
/// MatchWellFormedCall.
/// </summary>
public Flowable MatchCallStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable reduced_exp = null;

reduced_exp = MatchWellFormedCall(exp, cframe, env, globals);
return ((Flowable) reduced_exp).flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
}

public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(VbSymbols.OriginalStructure, ((Flowable)exp)));
return cframe;
}

/// <summary>
/// wfeCheckExpression rejects exp by returning null; a non-null result is cast to Compound and
/// split into functor and rest.
/// </summary>
public Flowable MatchWellFormedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
{
return MatchFunctor(((Compound)exp),cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Binds Functor to the head and hands on the tail. For (f a b), Functor is f and Rest becomes a
/// segment over (a b). An empty list has no functor and does not match.
/// </summary>
public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Binding(VbSymbols.Functor, ((Flowable)exp.car)));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

return BindRest(exp, exp, cframe, env, globals);
}

/// <summary>
/// Rest is wrapped in a SegmentAtom ending at nil, so the bound value stands for the argument
/// elements as a segment.
/// </summary>
public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(VbSymbols.Rest, ((Flowable)new SegmentAtom(exp, Compound.nil))));
return cframe;
} 

/// <summary>
/// Maps each Rest element through a new id-2 closure with MapSegment to form NewRest. It then
/// evaluates Functor with Eval in env.optimize() and applies the resulting value to NewRest. The
/// two definitions are forced in this order, so NewRest exists before the Result step looks it up.
/// </summary>
public Flowable EvalCall(Environment env, Globals globals)
{
{
Sexp __dummpy__,__res__;
__res__ = Sexp.nil;
__dummpy__ = (Sexp)((env.defineVariable(VbSymbols.NewRest,(env.lookupVariable(VbSymbols.MapSegment)).apply(new EvalClosure(2, env, globals).crossCons(((Flowable)(env.lookupVariable(VbSymbols.Rest).crossCons(((Flowable)Compound.nil))))), null, globals)))).forceAllSolutions();
} 
{
Sexp __dummpy__,__res__;
__res__ = Sexp.nil;
__dummpy__ = (Sexp)((env.defineVariable(VbSymbols.Result,(env.lookupVariable(VbSymbols.Eval)).apply((env.lookupVariable(VbSymbols.Functor).crossCons((((Sexp)env.optimize()).crossCons(((Flowable)Compound.nil))))), null, globals).apply((env.lookupVariable(VbSymbols.NewRest).crossAppend(((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
} 
return env.lookupVariable(VbSymbols.Result);
} 

/// <summary>
/// Binds XVariable to the only argument; this is the id-2 body that EvalCall maps over each call
/// argument.
/// </summary>
public Flowable MatchDepthFirstArg(Compound exp, Environment env, Globals globals)
{
Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)((Compound) exp).cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
new_frame = new_frame.addBinding(new Binding(VbSymbols.XVariable, ((Flowable)exp.car)));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
} 

public Flowable EvalDepthFirstArg(Environment env, Globals globals)
{
return (env.lookupVariable(VbSymbols.EvalDepthFirst)).apply((env.lookupVariable(VbSymbols.XVariable)).crossCons(((Flowable)Compound.nil)), null, globals);
} 

/// <summary>
/// Binds XVariable to the only argument, for the id-0 body that evaluates it with Eval.
/// </summary>
public Flowable MatchEvalArg(Compound exp, Environment env, Globals globals)
{
Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)((Compound) exp).cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
new_frame = new_frame.addBinding(new Binding(VbSymbols.XVariable, ((Flowable)exp.car)));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
} 

public Flowable EvalArg(Environment env, Globals globals)
{
{
Sexp __dummpy__,__res__;
__res__ = Sexp.nil;
__dummpy__ = (Sexp)((env.defineVariable(VbSymbols.Result,(env.lookupVariable(VbSymbols.Eval)).apply((env.lookupVariable(VbSymbols.XVariable).crossCons((((Sexp)env.optimize()).crossCons(((Flowable)Compound.nil))))), null, globals)))).forceAllSolutions();
} 
return env.lookupVariable(VbSymbols.Result);
}

/// <summary>
/// Label 1 stores the adjoined environment in the static InternalFunction.addjoinresult and then
/// evaluates the call with it. Label 0 adds OriginalStructure; its state is ordered exp, env,
/// globals, matching the GenericInternalFunction built in MatchCallStructure.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label)
{
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = EvalCall(InternalFunction.addjoinresult,(Globals) state[0]);
break;
case 0:
result = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
break;
}

return result;
}

public int closureid = 0;
public EvalClosure(int cid, Environment env, Globals globals) : base(env)
{
        closureid = cid;
}


public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable result = null;
Flowable cut_flag = null;

switch(this.closureid)
{
case 2:
{
cut_flag = this.MatchDepthFirstArg(args, env, globals);
if (((object)cut_flag) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = (this.EvalDepthFirstArg(env.adjoin((Frame)cut_flag.getHead()), globals));
}
}
break;
case 3:
{
cut_flag = this.MatchIgnoredArg(args, env, globals);
if (((object)cut_flag) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = (this.ReturnFalse(env.adjoin((Frame)cut_flag.getHead()), globals));
}
}
break;
case 1:
{
cut_flag = this.MatchCallArg(args, env, globals);
if (((object)cut_flag) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// Any caller other than CallXOperator gets only the first frame evaluated. A CallXOperator caller
// gets EvalCall run for every matching frame through label 1.
if (((object)exp) != ((object)VbSymbols.CallXOperator))
{
result = (this.EvalCall(env.adjoin((Frame)cut_flag.getHead()), globals));
}
else
{
result = (cut_flag.flatmap(new GenericInternalFunction(this, 1, globals)));
}
}
}
break;
case 0:
{
cut_flag = this.MatchEvalArg(args, env, globals);
if (((object)cut_flag) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = (this.EvalArg(env.adjoin((Frame)cut_flag.getHead()), globals));
}
}
break;
}

if (((object)cut_flag) == ((object)KStream.theEmptyStream))
{if (((object)exp) == ((object)VbSymbols.CallXOperator))
{
return KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}


return result;
}

public override ClosureAtom getcopy(Environment env)
{
return new EvalClosure(this.closureid, env, null);
}
}

/// <summary>
/// Pattern property for VbBoolean. smatch succeeds with a frame binding XVariable to the value when
/// IsBoolean of that value is not FALSE.
/// </summary>
[Serializable]
public class VbBooleanProperty: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{

/// <summary>
/// Constructing the property also registers it in the environment under VbBoolean, so a second
/// construction adds to that name.
/// </summary>
public VbBooleanProperty(Environment e, Globals g)
{this.env = e; this.globals=g;
this.type = VbSymbols.VbBoolean;
env.defineVariable(VbSymbols.VbBoolean, this);}

/// <summary>
/// Keeps matchresult as the match when IsBoolean is non-FALSE. A single-solution result is compared
/// directly with FALSE. A multi-solution result is filtered by label 0, which yields matchresult
/// for each non-FALSE solution and the empty stream for each FALSE one. For example, TRUE for x
/// returns the frame binding XVariable to x, and FALSE returns the empty stream.
/// </summary>
public Flowable FilterBooleanMatch(Flowable matchresult, Environment env, Globals globals)
{
if (((object)matchresult) == ((object)KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
else
{
Flowable result = null;
// matchresult is cast to a Frame here; smatch always passes the frame built by BindXVariable.
result = (EvalIsBoolean(env.adjoin((Frame)matchresult), globals));
if (((object)result) == ((object)KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
else
{
if (result.isSingletonStream())
{
if (((object)result) != ((object)Globals.FALSE))
{
return matchresult;
}
else
{
return KStream.theEmptyStream;
}
}
else
{
return ((Flowable)result).flatmap(new GenericInternalFunction(this, 0, matchresult));
}
}
}
} 

public Flowable EvalIsBoolean(Environment env, Globals globals)
{
return (env.lookupVariable(VbSymbols.IsBoolean)).apply((env.lookupVariable(VbSymbols.XVariable)).crossCons(((Flowable)Compound.nil)), null, globals);
} 

public Flowable BindXVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(VbSymbols.XVariable, ((Flowable)exp)));
return cframe;
}


/// <summary>
/// state[0] is the frame that FilterBooleanMatch captured in GenericInternalFunction.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label)
{
case 0:
if (((object)arg) != ((object)Globals.FALSE))
{
result = ((Flowable)state[0]);
}
else
{
return KStream.theEmptyStream;
}

break;
}

return result;
}



/// <summary>
/// Starts from an empty frame on each call, so the IsBoolean test sees only the XVariable binding
/// on top of env.
/// </summary>
public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{Flowable result = null;
Frame boundframe = PairFrame.nil;
result = this.FilterBooleanMatch(this.BindXVariable(exp, boundframe, env, globals), env, globals);
return result;
}

}
}
