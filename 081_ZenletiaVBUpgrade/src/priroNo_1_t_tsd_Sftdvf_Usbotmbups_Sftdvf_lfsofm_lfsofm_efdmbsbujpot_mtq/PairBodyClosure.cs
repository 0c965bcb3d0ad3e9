/*
 * Defines pattern-matching type constructors for range-like expressions and the closures they
 * install as methods. Each constructor's match checks an expression's shape and binds its parts in
 * a frame, returning the empty stream on a mismatch. Each constructor also registers itself in its
 * environment under a category symbol, and its execbody installs closures only while that
 * environment is uninitialized. A closure's apply, given no arguments, looks up an arrow function
 * and applies it to a list built from the bound parts. Other input falls back to the empty stream,
 * the symbol unchanged, or an exception, and getcopy rebinds a closure to another environment with
 * the same id.
 */
#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{

using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
[Serializable]
public class PairBodyClosure : ClosureAtom
{
/// <summary>
/// Applies the function bound to CaseRangeOpArrow to a two-element list holding the values of
/// Operator and Limit, the names PairTypeConstructor.match binds; both must resolve through env or
/// the lookup fails.
/// </summary>
public Flowable EvaluatePairBody(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.CaseRangeOpArrow).apply(env.lookupVariable(ParserSymbols.Operator).crossCons(env.lookupVariable(ParserSymbols.Limit).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Chooses the branch in apply; only id 0 has one, so any other id makes apply return null.
/// </summary>
public int closureid = 0;
public PairBodyClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable frame = null;
switch(closureid)
{
case 0:
// Only an empty argument list runs the body, inside an empty PairFrame adjoined to the captured
// environment; any arguments count as a failed match.
if(args == Compound.nil)
{
frame = PairFrame.nil;
result = EvaluatePairBody(env.adjoin(frame.getHead()), globals);
}
else
frame = KStream.theEmptyStream;
// On a failed match, the call operator yields the empty stream, a symbol is returned as is, and
// any other expression throws.
if(frame == KStream.theEmptyStream)
{
if(exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if(exp is SymbolAtom)
result = exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}

/// <summary>
/// Keeps the closure id but captures the new environment; globals is passed as null because the
/// constructor does not store it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.PairBodyClosure(closureid, env, null);
}



}
[Serializable]
public class PairTypeConstructor : TypeConstructor
{
/// <summary>
/// Binds functor to a new constructor, whose constructor also binds it under RCaseRange, so it ends
/// up reachable under both names.
/// </summary>
public static Flowable RegisterPairType(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor, new PairTypeConstructor(env, globals));
}

/// <summary>
/// The IsInitialized guard means ResTo is defined only on the first run for a given environment.
/// </summary>
public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.PairBodyClosure(0, env, globals));
}
}

/// <summary>
/// Accepts exactly two elements: for (x y) with y an RExpression the frame binds Operator to x and
/// Limit to y; a length of 1 or 3, or a non-RExpression y, gives the empty stream.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(exp.Length() == 2)
{
// The first element is bound without any type check, unlike the second.
frame = frame.addBinding(new Binding(ParserSymbols.Operator, exp.car));
exp = exp.cdr;
if(!AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
{
return KStream.theEmptyStream;
}
frame = frame.addBinding(new Binding(ParserSymbols.Limit, exp.car));
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Registers this instance under RCaseRange as a side effect of construction, with CaseRangeOp
/// passed to the base type.
/// </summary>
public PairTypeConstructor(Environment e, Globals g):base(ParserSymbols.CaseRangeOp)
{
env = e;
globals = g;
this.type = ParserSymbols.RCaseRange;
e.defineVariable(ParserSymbols.RCaseRange, this);
}
}
[Serializable]
public class BindingClosure : ClosureAtom
{
public Flowable InvokeStoredProcedure(Environment env, Globals globals)
{
// Builds the argument list (Init value, End value) and applies the function bound to
// CaseRangeArrow to it.
return env.lookupVariable(ParserSymbols.CaseRangeArrow).apply(env.lookupVariable(ParserSymbols.Init).crossCons(env.lookupVariable(ParserSymbols.End).crossCons(Compound.nil)), null, globals);
}

public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
{
Frame result = PairFrame.nil;
// Succeeds only for a one-element list: (a) binds TypeSymbol to a, while nil or (a b) return the
// empty stream.
if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
{
result = result.addBinding(new Binding(ParserSymbols.TypeSymbol, exp.car));
return result;
}
return KStream.theEmptyStream;
}

public Flowable AssignResult(Environment env, Globals globals)
{
// Copies the value bound to TypeSymbol, which MatchSingle supplies, into the existing SwitchType
// variable.
return env.setVariable(ParserSymbols.SwitchType, env.lookupVariable(ParserSymbols.TypeSymbol));
}
public int closureid = 0;
public BindingClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

/// <summary>
/// Unlike the sibling closures, the fallback check sits after the switch and covers both ids; an
/// unknown id leaves frame null, so apply returns null without reaching the fallback.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable frame = null;
switch(closureid)
{
case 1:
if(args == Compound.nil)
{
frame = PairFrame.nil;
result = InvokeStoredProcedure(env.adjoin(frame.getHead()), globals);
}
else
frame = KStream.theEmptyStream;
break;
case 0:
// Id 0 is installed as SetSwitchType: a matching single argument is bound in a new frame, and the
// assignment runs inside that frame.
frame = MatchSingle(args, env, globals);
if(frame != KStream.theEmptyStream)
{
result = AssignResult(env.adjoin(frame.getHead()), globals);
}
break;
}
if(frame == KStream.theEmptyStream)
{
if(exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if(exp is SymbolAtom)
result = exp;
else
throw new OutOfTheLanguageException(exp);
}
return result;
}

public override ClosureAtom getcopy(Environment env)
{
return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.BindingClosure(closureid, env, null);
}



}
[Serializable]
public class TupleTypeConstructor : TypeConstructor
{
public static Flowable RegisterTupleType(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor, new TupleTypeConstructor(env, globals));
}

public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
// Id 0 and id 1 share one class but act as two different methods, SetSwitchType and ResTo.
env.defineMethod(ParserSymbols.SetSwitchType, new BindingClosure(0, env, globals));
env.defineMethod(ParserSymbols.ResTo, new BindingClosure(1, env, globals));
}
// Runs on every execbody, even when the environment is already initialized, so any SwitchType set
// earlier is reset to nil.
env.defineVariable(ParserSymbols.SwitchType, Compound.nil);
}

/// <summary>
/// Both elements must be RExpressions: (a b) binds Init to a and End to b, and a failure on either
/// element or a length other than 2 gives the empty stream.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(exp.Length() == 2)
{
if(!AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
{
return KStream.theEmptyStream;
}
frame = frame.addBinding(new Binding(ParserSymbols.Init, exp.car));
exp = exp.cdr;
if(!AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
{
return KStream.theEmptyStream;
}
frame = frame.addBinding(new Binding(ParserSymbols.End, exp.car));
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Also binds itself under RCaseRange, the same symbol PairTypeConstructor binds, but passes
/// CaseRange to its base.
/// </summary>
public TupleTypeConstructor(Environment e, Globals g):base(ParserSymbols.CaseRange)
{
env = e;
globals = g;
this.type = ParserSymbols.RCaseRange;
e.defineVariable(ParserSymbols.RCaseRange, this);
}
}
[Serializable]
public class ThunkClosure2 : ClosureAtom
{
public Flowable EvaluateThunkBody(Environment env, Globals globals)
{
// Applies EmptyRangeArrow with an empty argument list, since this constructor binds no parts.
return env.lookupVariable(ParserSymbols.EmptyRangeArrow).apply(Compound.nil, null, globals);
}
public int closureid = 0;
public ThunkClosure2(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable frame = null;
switch(closureid)
{
case 0:
if(args == Compound.nil)
{
frame = PairFrame.nil;
result = EvaluateThunkBody(env.adjoin(frame.getHead()), globals);
}
else
frame = KStream.theEmptyStream;
if(frame == KStream.theEmptyStream)
{
if(exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if(exp is SymbolAtom)
result = exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}

public override ClosureAtom getcopy(Environment env)
{
return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ThunkClosure2(closureid, env, null);
}



}
[Serializable]
public class NilTypeConstructor3 : TypeConstructor
{
public static Flowable RegisterNilType(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor, new NilTypeConstructor3(env, globals));
}

public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.ResTo, new ThunkClosure2(0, env, globals));
}
}

/// <summary>
/// Only the empty compound matches, and it yields an empty frame; that frame is a success and
/// differs from the empty stream, which signals failure.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(exp == Compound.nil)
{
return frame;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// Registers under RRangeExpression, the same category ConsTypeConstructor uses.
/// </summary>
public NilTypeConstructor3(Environment e, Globals g):base(ParserSymbols.EmptyRange)
{
env = e;
globals = g;
this.type = ParserSymbols.RRangeExpression;
e.defineVariable(ParserSymbols.RRangeExpression, this);
}
}
[Serializable]
public class ConsBodyClosure : ClosureAtom
{
public Flowable EvaluateConsBody(Environment env, Globals globals)
{
// Passes the values of Init and End, bound by ConsTypeConstructor.match, as a two-element list to
// the function under RangeArrow.
return env.lookupVariable(ParserSymbols.RangeArrow).apply(env.lookupVariable(ParserSymbols.Init).crossCons(env.lookupVariable(ParserSymbols.End).crossCons(Compound.nil)), null, globals);
}
public int closureid = 0;
public ConsBodyClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable frame = null;
switch(closureid)
{
case 0:
if(args == Compound.nil)
{
frame = PairFrame.nil;
result = EvaluateConsBody(env.adjoin(frame.getHead()), globals);
}
else
frame = KStream.theEmptyStream;
if(frame == KStream.theEmptyStream)
{
if(exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if(exp is SymbolAtom)
result = exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}

public override ClosureAtom getcopy(Environment env)
{
return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ConsBodyClosure(closureid, env, null);
}



}
[Serializable]
public class ConsTypeConstructor : TypeConstructor
{
public static Flowable RegisterConsType(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor, new ConsTypeConstructor(env, globals));
}

public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.ResTo, new ConsBodyClosure(0, env, globals));
}
}

/// <summary>
/// Applies the same two-RExpression check and the same Init and End bindings as
/// TupleTypeConstructor.match.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(exp.Length() == 2)
{
if(!AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
{
return KStream.theEmptyStream;
}
frame = frame.addBinding(new Binding(ParserSymbols.Init, exp.car));
exp = exp.cdr;
if(!AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
{
return KStream.theEmptyStream;
}
frame = frame.addBinding(new Binding(ParserSymbols.End, exp.car));
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Registers under RRangeExpression with Range as its base symbol.
/// </summary>
public ConsTypeConstructor(Environment e, Globals g):base(ParserSymbols.Range)
{
env = e;
globals = g;
this.type = ParserSymbols.RRangeExpression;
e.defineVariable(ParserSymbols.RRangeExpression, this);
}
}
[Serializable]
public class AppendBodyClosure : ClosureAtom
{
public Flowable EvaluateAppendBody(Environment env, Globals globals)
{
// Unlike the other bodies, which build their list element by element with crossCons, this one
// passes Parametros' value through crossAppend with nil.
return env.lookupVariable(ParserSymbols.DimensionsArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
}
public int closureid = 0;
public AppendBodyClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable frame = null;
switch(closureid)
{
case 0:
// An empty argument list runs the body; any arguments go to the fallback below.
if(args == Compound.nil)
{
frame = PairFrame.nil;
result = EvaluateAppendBody(env.adjoin(frame.getHead()), globals);
}
else
frame = KStream.theEmptyStream;
if(frame == KStream.theEmptyStream)
{
if(exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if(exp is SymbolAtom)
result = exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}

/// <summary>
/// The copy has the same id and is bound to the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.AppendBodyClosure(closureid, env, null);
}



}
}
