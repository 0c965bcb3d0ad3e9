/*
 * Defines two closure classes for an interpreter runtime. Each takes a single argument, binds it
 * to a well-known value symbol in a new frame, and calls a handler found through the resulting
 * environment. The closureid picks one of four bind-and-apply method pairs. Each pair builds a
 * one-element argument list from a static UpgradeMarker field on first use and stores it back in
 * its own static slot, so every instance with the same id shares that list. When the argument list
 * does not have exactly one element, apply falls back on its exp parameter: the no-match symbol
 * gives the empty stream, any other symbol is returned as is, and anything else raises
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures14{
/// <summary>
/// Closure whose behavior is chosen by closureid 0 to 3. Its four method pairs differ only in which
/// static UpgradeMarker fields they read and write.
/// </summary>
[Serializable]
public class ListBindingClosure:ClosureAtom
{
/// <summary>
/// Returns a one-binding frame on success and the empty stream on failure, so apply can tell the
/// two apart by comparing the result against KStream.theEmptyStream.
/// </summary>
public Flowable BindArgumentFrame3(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
// Succeeds only for a list of exactly one element. For (x) the frame binds the value symbol to x,
// while nil and (a b) both give the empty stream. An element that is not a Flowable fails the cast
// below with InvalidCastException.
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Looks up the handler in the environment that apply built by adjoining the argument frame. It
/// then calls the handler with a cached list, not with the bound argument itself.
/// </summary>
public Flowable ApplyCachedArguments3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// The first call wraps ShortcutShiftF9 in a one-element list. Writing it back means later calls
// reuse that same list object, so once the slot is set, later changes to ShortcutShiftF9 no longer
// reach the handler.
Compound arguments = UpgradeMarker.PendingCompound169!=null?(Compound) UpgradeMarker.PendingCompound169:new Compound((Sexp) UpgradeMarker.ShortcutShiftF9, Compound.nil);
UpgradeMarker.PendingCompound169 = arguments;
// Passes null as exp and returns the handler's result to apply unchanged.
return handler.apply(arguments, null, globals);
}

public Flowable BindArgumentFrame2(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Works like the id-3 pair, but caches in PendingCompound170 and seeds from ShortcutShiftF8.
Compound arguments = UpgradeMarker.PendingCompound170!=null?(Compound) UpgradeMarker.PendingCompound170:new Compound((Sexp) UpgradeMarker.ShortcutShiftF8, Compound.nil);
UpgradeMarker.PendingCompound170 = arguments;
return handler.apply(arguments, null, globals);
}

public Flowable BindArgumentFrame1(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Caches in PendingCompound171, seeded once from ShortcutShiftF7.
Compound arguments = UpgradeMarker.PendingCompound171!=null?(Compound) UpgradeMarker.PendingCompound171:new Compound((Sexp) UpgradeMarker.ShortcutShiftF7, Compound.nil);
UpgradeMarker.PendingCompound171 = arguments;
return handler.apply(arguments, null, globals);
}

public Flowable BindArgumentFrame0(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Caches in PendingCompound172, seeded once from ShortcutShiftF6.
Compound arguments = UpgradeMarker.PendingCompound172!=null?(Compound) UpgradeMarker.PendingCompound172:new Compound((Sexp) UpgradeMarker.ShortcutShiftF6, Compound.nil);
UpgradeMarker.PendingCompound172 = arguments;
return handler.apply(arguments, null, globals);
}

/// <summary>
/// Selects the method pair in apply. It is public and mutable, and ids outside 0 to 3 match no
/// case.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored; only the environment reaches the base class.
/// </summary>
public ListBindingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp,Globals globals)
{
Flowable t = null;
Flowable tp = null;
bool cond=false;
// An id outside 0 to 3 leaves tp null. Since null is not the empty stream, the fallback below is
// skipped and apply returns null.
switch(closureid)
{
case 3:
tp = BindArgumentFrame3(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
// The frame returned by binding is read back through getHead and adjoined to the captured env
// before the handler lookup.
t = ApplyCachedArguments3(env.adjoin((Frame)tp.getHead()),globals);
}
break;
case 2:
tp = BindArgumentFrame2(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments2(env.adjoin((Frame)tp.getHead()),globals);
}
break;
case 1:
tp = BindArgumentFrame1(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments1(env.adjoin((Frame)tp.getHead()),globals);
}
break;
case 0:
tp = BindArgumentFrame0(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments0(env.adjoin((Frame)tp.getHead()),globals);
}
break;
}
// Recomputed after the switch so the fallback runs only when binding actually returned the empty
// stream.
cond = tp != KStream.theEmptyStream;
if(!cond)
{
// exp supplies the result when the arguments do not bind, and the no-match symbol turns into the
// empty stream.
cond = exp != WellKnownSymbols.NoMatchSymbol;
if(!cond)
{
t = KStream.theEmptyStream;
}
else
{
// Any other symbol is returned as the result. A non-symbol exp, including null, is thrown as
// OutOfTheLanguageException.
cond = !(exp is SymbolAtom);
if(!cond)
{
t = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return t;
}

 /// <summary>
 /// Keeps closureid but uses the new environment. Passing null globals has no effect because the
 /// constructor ignores that argument.
 /// </summary>
 public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
 {
 return new ListBindingClosure(this.closureid,env,null);
 }}

/// <summary>
/// Has the same dispatch and fallback as ListBindingClosure, but its four pairs use the separate
/// static slots PendingCompound173 to 176, so the two classes never share cached argument lists.
/// </summary>
[Serializable]
public class ListBindingCopyClosure:ClosureAtom
{
public Flowable BindArgumentFrame3(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Caches in PendingCompound173, seeded once from ShortcutShiftF5.
Compound arguments = UpgradeMarker.PendingCompound173!=null?(Compound) UpgradeMarker.PendingCompound173:new Compound((Sexp) UpgradeMarker.ShortcutShiftF5, Compound.nil);
UpgradeMarker.PendingCompound173 = arguments;
return handler.apply(arguments, null, globals);
}

public Flowable BindArgumentFrame2(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Caches in PendingCompound174, seeded once from ShortcutShiftF4.
Compound arguments = UpgradeMarker.PendingCompound174!=null?(Compound) UpgradeMarker.PendingCompound174:new Compound((Sexp) UpgradeMarker.ShortcutShiftF4, Compound.nil);
UpgradeMarker.PendingCompound174 = arguments;
return handler.apply(arguments, null, globals);
}

public Flowable BindArgumentFrame1(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Caches in PendingCompound175, seeded once from ShortcutShiftF3.
Compound arguments = UpgradeMarker.PendingCompound175!=null?(Compound) UpgradeMarker.PendingCompound175:new Compound((Sexp) UpgradeMarker.ShortcutShiftF3, Compound.nil);
UpgradeMarker.PendingCompound175 = arguments;
return handler.apply(arguments, null, globals);
}

public Flowable BindArgumentFrame0(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame new_frame = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
new_frame = new_frame.addBinding(new Binding(WellKnownSymbols.ValueSymbol, (Flowable)exp.car));
return new_frame;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCachedArguments0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Flowable handler = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
// Caches in PendingCompound176, seeded once from ShortcutShiftF12.
Compound arguments = UpgradeMarker.PendingCompound176!=null?(Compound) UpgradeMarker.PendingCompound176:new Compound((Sexp) UpgradeMarker.ShortcutShiftF12, Compound.nil);
UpgradeMarker.PendingCompound176 = arguments;
return handler.apply(arguments, null, globals);
}

public int closureid = 0;
public ListBindingCopyClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp,Globals globals)
{
Flowable t = null;
Flowable tp = null;
bool cond=false;
switch(closureid)
{
case 3:
// Binding and handler lookup run against this instance's captured env, so copies made by getcopy
// find the handler in their own environment.
tp = BindArgumentFrame3(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments3(env.adjoin((Frame)tp.getHead()),globals);
}
break;
case 2:
tp = BindArgumentFrame2(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments2(env.adjoin((Frame)tp.getHead()),globals);
}
break;
case 1:
tp = BindArgumentFrame1(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments1(env.adjoin((Frame)tp.getHead()),globals);
}
break;
case 0:
tp = BindArgumentFrame0(args,env,globals);
cond = tp != KStream.theEmptyStream;
if(cond)
{
t = ApplyCachedArguments0(env.adjoin((Frame)tp.getHead()),globals);
}
break;
}
// As in ListBindingClosure, an unmatched id leaves tp null and apply returns null without
// consulting exp.
cond = tp != KStream.theEmptyStream;
if(!cond)
{
cond = exp != WellKnownSymbols.NoMatchSymbol;
if(!cond)
{
t = KStream.theEmptyStream;
}
else
{
cond = !(exp is SymbolAtom);
if(!cond)
{
t = exp;
}
else
{
// Reached for any exp that is neither the no-match symbol nor a SymbolAtom.
throw new OutOfTheLanguageException(exp);
}
}
}
return t;
}

 public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
 {
 // Copies share the static cached lists with the original, because only the environment differs.
 return new ListBindingCopyClosure(this.closureid,env,null);
 }}
}
