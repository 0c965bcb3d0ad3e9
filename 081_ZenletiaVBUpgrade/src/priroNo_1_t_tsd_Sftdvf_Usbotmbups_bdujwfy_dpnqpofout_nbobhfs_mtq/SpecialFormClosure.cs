/*
 * Implements five Lisp special forms of a VB-to-.NET upgrade translator as one closure class,
 * where `closureid` picks the form. `apply` matches the argument list into a binding frame and
 * adjoins that frame to the closure's environment. It then calls a builder that assembles output
 * code by looking up and applying keyword functions from that environment. Forms 3 and 4 and the
 * attribute-option check run part of their work lazily through `flatmap`, which calls back into
 * `call` with a numeric label and a saved state array. Sentinels such as `Compound.nil`,
 * `Globals.FALSE` and `KStream.theEmptyStream` are always compared by reference.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq {

/// <summary>
/// A closure atom whose behaviour is fixed by `closureid`; the same id drives `getcopy` and the
/// lazy callbacks.
/// </summary>
[Serializable]
public class SpecialFormClosure : ClosureAtom
{
/// <summary>
/// Selects the special form in `apply`, from 0 to 4; any other value leaves both frame and result
/// null, so `apply` returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only the id is kept here; the environment goes to the base class and `globals` is not stored.
/// </summary>
public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
{
this.closureid = cid;
}

/// <summary>
/// Each case first builds a frame from `args`; the empty stream as frame means "no match" and is
/// handled after the switch.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable res = null;
Flowable frame = null;
switch(this.closureid)
{
case 4 :

// Form 4 needs exactly one argument, and that argument must be a list of at least two items.
frame = EvaluateFirstItem(args,
env, globals);
if((object)frame != (object)KStream.theEmptyStream)
{
// Outside a `CallXOperator` context only the first frame is expanded. Inside it, every frame of
// the stream is expanded lazily through `call` label 4.
if((object)exp != (object)LispSymbols.CallXOperator)
res = DefineAndExpand(env.adjoin((Frame)(object)frame.getHead()), globals);
else
res = frame.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { globals }));
}
break;
case 3 :

// Forms 3 and 2 take no arguments. Any argument at all makes the match fail.
if((object)args == (object)Compound.nil)
{
frame = PairFrame.nil;
res = EvaluateBody(env.adjoin((Frame)(object)frame.getHead()), globals);
}
else
{
frame = KStream.theEmptyStream;
}
break;
case 2 :

if((object)args == (object)Compound.nil)
{
frame = PairFrame.nil;
res = BuildListLiteral(env.adjoin((Frame)(object)frame.getHead()), globals);
}
else
{
frame = KStream.theEmptyStream;
}
break;
case 1 :

// Form 1 takes exactly one argument, which it binds as `ClassName`.
frame = MakeSingleFrame(args,
env, globals);
if((object)frame != (object)KStream.theEmptyStream)
{
res = EvaluateCondition(env.adjoin((Frame)(object)frame.getHead()), globals);
}
break;
case 0 :

// Form 0 takes exactly one argument, which it binds as `OtherInherits`.
frame = MakeDefineFrame(args,
env, globals);
if((object)frame != (object)KStream.theEmptyStream)
{
res = DefineAndReturnResult(env.adjoin((Frame)(object)frame.getHead()), globals);
}
break;
}
// On a failed match, a `CallXOperator` context gets no solutions and a bare symbol is returned
// unevaluated. Any other expression is rejected with `OutOfTheLanguageException`.
if((object)frame == (object)KStream.theEmptyStream)
{
if((object)exp == (object)LispSymbols.CallXOperator)
{
res = KStream.theEmptyStream;
}
else
{
if(exp is SymbolAtom)
{
res = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return res;
}

/// <summary>
/// Rebinds the same form to another environment. `null` globals is enough because the constructor
/// ignores them.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new SpecialFormClosure(this.closureid, env, null);
}

/// <summary>
/// Returns a frame when `exp` has exactly one element. For `nil` or two or more elements it returns
/// the empty stream.
/// </summary>
public Flowable EvaluateFirstItem(Compound exp,
Environment env, Globals globals)
{
Frame frame = (Frame)(object)(((Frame)(object)(PairFrame.nil)));

// For example, `((m a b))` passes, while `()` and `(x y)` yield the empty stream.
Flowable result = (object)exp != (object)Compound.nil && (object)(exp).cdr == (object)Compound.nil ?
EvaluateListContent((exp).car, frame, env, globals) : KStream.theEmptyStream;

return result;
}

public Flowable EvaluateBody(Environment env, Globals globals)
{
// Maps a fresh form-4 closure over the segment made from the current global variables table, so
// each entry is expanded like a form-4 call.
return env.lookupVariable(LispSymbols.MapSegment).apply(new SpecialFormClosure(4, env, globals).crossCons(
env.lookupVariable(LispSymbols.HashtableToSegment).apply(env.lookupVariable(LispSymbols.GetCurGlobalVars).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil),
(Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
}

/// <summary>
/// Non-list arguments fail the match. Lists are matched on their expanded content.
/// </summary>
public Flowable EvaluateListContent(Sexp exp, Frame cframe,
Environment env, Globals globals)
{
return (object)exp is ListAtom ? BindArguments(((ListAtom)(object)exp).getExpandedListContent(),
cframe, env, globals) : KStream.theEmptyStream;
}

/// <summary>
/// Binds the first element to `ModuleName` and the remainder to `Vars`. A list of zero or one
/// element yields the empty stream.
/// </summary>
public Flowable BindArguments(Compound exp, Frame cframe,
Environment env, Globals globals)
{
bool temppred_252060;
{
temppred_252060 = (object)exp == (object)Compound.nil;
}
if(!(temppred_252060))
{
// `addBinding` returns the extended frame, so the result is reassigned rather than mutating
// `cframe`.
cframe = ((Frame)(cframe)).addBinding(new Binding(LispSymbols.ModuleName, (exp).car));
exp = (exp).cdr;
}
else
{
return KStream.theEmptyStream;
}
{
temppred_252060 = (object)exp == (object)Compound.nil;
}
if(!(temppred_252060))
{
// For `(m a b)`, `ModuleName` is `m` and the tail `(a b)` goes through `withEndingAtomToKons`
// before being bound to `Vars`.
return BindRestArgument((Sexp)(object)exp.withEndingAtomToKons(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable BindRestArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = ((Frame)(cframe)).addBinding(new Binding(LispSymbols.Vars, exp));
return cframe;
}

/// <summary>
/// Defines `MethodKeyword` as a reference to the module method, then returns a call of the factory
/// method that passes a new constructor object built with that method as its parameter.
/// </summary>
public Flowable DefineAndExpand(Environment env, Globals globals)
{
Environment context2 = env;
SymbolAtom varName = LispSymbols.MethodKeyword;

Flowable assignvalue;
// Any `GenerateCsharp` value other than `FALSE` selects a plain `ModuleName.method` dot
// expression. Otherwise the same expression is wrapped in the `AddressofKeyword` form.
if((object)env.lookupVariable(LispSymbols.GenerateCsharp).getHead() != (object)Globals.FALSE)
{
// The argument list is built once and cached in the shared `ComponentServerConstants` field, so
// later calls reuse the same instance.
Compound methodArgs = ComponentServerConstants.ModuleMethodNameArgs ?? (ComponentServerConstants.ModuleMethodNameArgs = new Compound((Sexp)ComponentServerConstants.ModuleMethodName, Compound.nil));
assignvalue = env.lookupVariable(LispSymbols.DotKeyword).apply(
env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.ModuleName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.IdKeyword).apply(methodArgs, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
}
else
{
Flowable addressOf = env.lookupVariable(LispSymbols.AddressofKeyword);
Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
Flowable moduleId = env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.ModuleName).crossCons(Compound.nil), (Flowable)null, globals);
Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
Compound methodArgs = ComponentServerConstants.ModuleMethodNameArgs ?? (ComponentServerConstants.ModuleMethodNameArgs = new Compound((Sexp)ComponentServerConstants.ModuleMethodName, Compound.nil));
assignvalue = addressOf.apply(dot.apply(moduleId.crossCons(
id.apply(methodArgs, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
}

((Sexp)context2.defineVariable(varName, assignvalue)).forceAllSolutions();

// This runs after `MethodKeyword` has been defined in `env` and forced, so the `ParamKeyword`
// lookup below sees the new value.
Flowable callKeyword = env.lookupVariable(LispSymbols.CallKeyword);
Flowable dotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
Flowable factoryId = env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.GetFactoryName).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
Compound factoryArgs = ComponentServerConstants.FactoryMethodNameArgs ?? (ComponentServerConstants.FactoryMethodNameArgs = new Compound((Sexp)ComponentServerConstants.FactoryMethodName, Compound.nil));
Flowable factoryMethod = dotKeyword.apply(factoryId.crossCons(idKeyword.apply(factoryArgs, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
Flowable newKeyword = env.lookupVariable(LispSymbols.NewKeyword);
// The constructor builder is the result of `MUtils.the_sexecuting` on `ScConstructor` and the
// `Helpers` value.
Flowable constructorRef = MUtils.the_sexecuting(LispSymbols.ScConstructor, context2.lookupVariable(LispSymbols.Helpers));
Compound constructorArgs = ComponentServerConstants.ConstructorClassNameArgs ?? (ComponentServerConstants.ConstructorClassNameArgs = new Compound((Sexp)ComponentServerConstants.ConstructorClassName, Compound.nil));

return callKeyword.apply(factoryMethod.crossCons(
newKeyword.apply(constructorRef.apply(constructorArgs, (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.ParamKeyword).apply(env.lookupVariable(LispSymbols.MethodKeyword).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null,
globals).crossCons(Compound.nil)), (Flowable)null,
globals);
}

public Flowable BuildListLiteral(Environment env, Globals globals)
{
// Returns the result of applying `StringAppend` to the project name global and the fixed suffix.
return env.lookupVariable(LispSymbols.StringAppend)
.apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(((Sexp)ComponentServerConstants.ProjectNameSuffix).crossCons(Compound.nil)),
(Flowable)null, globals);
}

/// <summary>
/// The match fails when `exp` is `nil` or has more than one element, so exactly one argument gets
/// bound.
/// </summary>
public Flowable MakeSingleFrame(Compound exp,
Environment env, Globals globals)
{
Frame frame = (Frame)(((Frame)(PairFrame.nil)));
bool temppred_251994;
{
temppred_251994 = (object)exp == (object)Compound.nil || (object)(exp).cdr != (object)Compound.nil;
}

if(!(temppred_251994))
{
frame = ((Frame)(frame)).addBinding(new Binding(LispSymbols.ClassName, (exp).car));

return frame;

}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Projects not flagged by `IsPrjFromCompServer` get an empty `Segment` result. The others go on to
/// `AccumulateResults`.
/// </summary>
public Flowable EvaluateCondition(Environment env, Globals globals)
{
return (object)env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(Compound.nil, (Flowable)null, globals).getHead() == (object)Globals.FALSE
? env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)
: AccumulateResults(env, globals);
}

public Flowable AccumulateResults(Environment env, Globals globals)
{
// Appends the current `ClassName` to `ComponentServerClassList` and forces the update. This
// happens before the option check, so every class is recorded whatever its option.
env.setVariable(LispSymbols.ComponentServerClassList, env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.ComponentServerClassList).crossAppend(env.lookupVariable(LispSymbols.ClassName).crossCons(Compound.nil)),
(Flowable)null, globals)).forceAllSolutions();

// Starts an OR chain over the attribute type option. Singleuse is tested here, then labels 3, 2
// and 1 test GlobalSingleuse, Multiuse and GlobalMultiuse, and label 0 ends the chain.
Flowable isSingleuse = env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.Singleuse).crossCons(Compound.nil)),
(Flowable)null, globals);
// `result` is true when none of the four options matched.
bool result = (object)isSingleuse.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { env, globals })).getHead() == (object)Globals.FALSE;
// A matching option emits a sequence of a log entry and a public overriding void sub named
// `InitGlobalDelegatesSubName`, whose body is the `AddInitGlobalDelegates` output. Otherwise an
// empty segment is returned.
return result ? env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)
: env.lookupVariable(LispSymbols.SeqKeyword).apply(
env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmRegisterInitGlobalDelegates).crossCons(Compound.nil), (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.VbSubDecl).apply(
env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.PublicModifier).apply(Compound.nil, (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.OverridesModifier).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.VoidKeyword).apply(Compound.nil, (Flowable)null, globals).crossCons(
((Sexp)ComponentServerConstants.InitGlobalDelegatesSubName).crossCons(
env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals).crossCons(
env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.AddInitGlobalDelegates).apply(Compound.nil, (Flowable)null, globals).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)))))),
(Flowable)null, globals).crossCons(Compound.nil)),
(Flowable)null,
globals);
}

/// <summary>
/// Reached through label 3. A non-`FALSE` value ends the OR chain with that value, while `FALSE`
/// goes on to test `GlobalSingleuse` through label 2. A symbolic value cannot be reduced and
/// throws.
/// </summary>
public Flowable ReduceConditionTwo(Sexp arg, Environment env, Globals globals)
{
 {
if(arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if((object)arg == (object)Globals.FALSE)
return env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.GlobalSingleuse).crossCons(Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { env, globals }));
else
return arg;
}
}

/// <summary>
/// Reached through label 2. On `FALSE` it tests `Multiuse` next through label 1.
/// </summary>
public Flowable ReduceConditionOne(Sexp arg, Environment env, Globals globals)
{
 {
if(arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if((object)arg == (object)Globals.FALSE)
return env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.Multiuse).crossCons(Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { env, globals }));
else
return arg;
}
}

/// <summary>
/// Reached through label 1. On `FALSE` it tests `GlobalMultiuse` through label 0, which ends the
/// chain.
/// </summary>
public Flowable ReduceConditionZero(Sexp arg, Environment env, Globals globals)
{
 {
if(arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if((object)arg == (object)Globals.FALSE)
return env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.GlobalMultiuse).crossCons(Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { env, globals }));
else
return arg;
}
}

/// <summary>
/// Last link of the chain: a non-symbolic value, `FALSE` or not, is passed through unchanged.
/// </summary>
public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals)
{
 {
if(arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if((object)arg == (object)Globals.FALSE)
return Globals.FALSE;
else
return arg;
}
}

/// <summary>
/// Same shape as `MakeSingleFrame`, but binds the single argument as `OtherInherits`.
/// </summary>
public Flowable MakeDefineFrame(Compound exp,
Environment env, Globals globals)
{
Frame frame = (Frame)(((Frame)(PairFrame.nil)));
bool temppred_251977;
{
temppred_251977 = (object)exp == (object)Compound.nil || (object)(exp).cdr != (object)Compound.nil;
}

if(!(temppred_251977))
{
frame = ((Frame)(frame)).addBinding(new Binding(LispSymbols.OtherInherits, (exp).car));

return frame;

}
else
{
return KStream.theEmptyStream;
}
}

public Flowable DefineAndReturnResult(Environment env, Globals globals)
{
// `notEmpty` is `TRUE` exactly when `EmptySegment` returns `FALSE` for `OtherInherits`.
Flowable notEmpty = (object)env.lookupVariable(LispSymbols.EmptySegment).apply(env.lookupVariable(LispSymbols.OtherInherits).crossCons(Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE
? (Flowable)Globals.FALSE : (Flowable)Globals.TRUE;
Flowable resolutionDone = (object)notEmpty.getHead() != (object)Globals.FALSE
? (Flowable)Compound.nil : (Flowable)Globals.TRUE;
resolutionDone.forceAllSolutions();

Environment context2 = env;
SymbolAtom varName = LispSymbols.ComponentServerClass;
Flowable assignvalue;
// For projects flagged by `IsPrjFromCompServer`, the class reference is chosen by option:
// Singleuse, then GlobalSingleuse, then the default name. Unflagged projects define
// `ComponentServerClass` as an empty segment.
if((object)env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(Compound.nil, (Flowable)null, globals).getHead() != (object)Globals.FALSE)
{
if((object)env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.Singleuse).crossCons(Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE)
{
// Each branch caches its one-element argument list in `ComponentServerConstants`, as
// `DefineAndExpand` does.
Compound classRefArgs = ComponentServerConstants.SingleuseClassRefArgs ?? (ComponentServerConstants.SingleuseClassRefArgs = new Compound((Sexp)ComponentServerConstants.SingleuseClassRefName, Compound.nil));
assignvalue = MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(classRefArgs, (Flowable)null, globals);
}
else if((object)env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.GlobalSingleuse).crossCons(Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE)
{
Compound classRefArgs = ComponentServerConstants.GlobalSingleuseClassRefArgs ?? (ComponentServerConstants.GlobalSingleuseClassRefArgs = new Compound((Sexp)ComponentServerConstants.GlobalSingleuseClassRefName, Compound.nil));
assignvalue = MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(classRefArgs, (Flowable)null, globals);
}
else if((object)((Sexp)Globals.TRUE).getHead() != (object)Globals.FALSE)
{
Compound classRefArgs = ComponentServerConstants.DefaultClassRefArgs ?? (ComponentServerConstants.DefaultClassRefArgs = new Compound((Sexp)ComponentServerConstants.DefaultClassRefName, Compound.nil));
assignvalue = MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(classRefArgs, (Flowable)null, globals);
}
else
{
assignvalue = Globals.FALSE;
}
}
else
{
assignvalue = env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals);
}
((Sexp)context2.defineVariable(varName, assignvalue)).forceAllSolutions();
// Returns the chosen class reference followed by the `OtherInherits` list, joined into one
// segment. This reads back the `ComponentServerClass` value defined and forced just above.
return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.ComponentServerClass).crossAppend(env.lookupVariable(LispSymbols.OtherInherits).crossAppend(Compound.nil)), (Flowable)null, globals);
}

/// <summary>
/// Callback target of `flatmap`. The label matches the number passed to `GenericInternalFunction`,
/// and `state` holds globals for label 4 and environment plus globals for labels 3 to 0.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label)
{
case 4 :
// Stores the adjoined environment in the static `InternalFunction.addjoinresult` before expanding,
// so that field always holds the environment of the latest label-4 callback.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)(arg).getHead()); result = DefineAndExpand(InternalFunction.addjoinresult, (Globals)state[0]);break;
case 3 :
result = ReduceConditionTwo(arg
, (Environment)state[0], (Globals)state[1]);break;

case 2
:
result = ReduceConditionOne(arg, (Environment)state[0], (Globals)state[1]);break;

case 1
:
result = ReduceConditionZero(arg, (Environment)state[0], (Globals)state[1]);break;

case 0
:
result = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]);break;

// Unknown labels return null.
default :

break;
}

return result;
}

}
}
