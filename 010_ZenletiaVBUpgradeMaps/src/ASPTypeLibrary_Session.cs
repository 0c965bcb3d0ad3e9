/*
 * Six runtime closures, each called with exactly one argument. apply first calls bindArguments,
 * which returns a one-binding frame when the argument list has exactly one element and
 * KStream.theEmptyStream otherwise. On the empty stream apply throws; otherwise it adds the frame
 * to the environment captured at construction. In that extended environment it looks up functions
 * and applies them to constant lists, some built once and cached in static fields of xxxxx. The
 * last five classes share one shape: a looked-up function is applied to a constant list, and its
 * result is applied to a list holding the bound argument.
 */
namespace Zenletia.VBUpgrade.Maps {
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

[System.Serializable]
public class ASPTypeLibrary_Session : ClosureAtom {
/// <summary>
/// The environment given here becomes this.env, which apply extends with the argument frame on
/// every call.
/// </summary>
public ASPTypeLibrary_Session(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
// bindArguments does the arity check; its return is either a Frame or the empty-stream sentinel,
// so the sentinel test below must come before the cast.
Flowable aux = bindArguments(args, env, globals);
if(aux == KStream.theEmptyStream)
{
// Reached for zero arguments or for two or more; no partial binding is kept.
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)aux.getHead());
// Builds a four-element list with crossCons, where each element is the result of z14249 applied to
// one list: (m4250 z14251); (m178 m4484); z14255 followed by m4256 applied to (z14257); and z1181
// followed by m4378 applied to (m4484). It then passes the whole list to m4248. Each `??` builds
// its Compound only on the first call and reuses it afterwards, so these constant lists must not
// be mutated.
return env.lookupVariable(xxxx.m4248).apply(env.lookupVariable(xxxx.z14249).apply((((((xxxxx.m4252) ?? (xxxxx.m4252 = (new Compound((Sexp)xxxxx.m4250, new Compound((Sexp)xxxxx.z14251, (Compound)Compound.nil)))))))), (Flowable)null, globals).crossCons(env.lookupVariable(xxxx.z14249).apply((((((xxxxx.z14485) ?? (xxxxx.z14485 = (new Compound((Sexp)xxxxx.m178, new Compound((Sexp)xxxxx.m4484, (Compound)Compound.nil)))))))), (Flowable)null, globals).crossCons(env.lookupVariable(xxxx.z14249).apply(((xxxxx.z14255).crossCons(env.lookupVariable(xxxx.m4256).apply((((((xxxxx.m4258) ?? (xxxxx.m4258 = (new Compound((Sexp)xxxxx.z14257, (Compound)Compound.nil))))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(xxxx.z14249).apply(((xxxxx.z1181).crossCons(env.lookupVariable(xxxx.m4378).apply((((((xxxxx.m4486) ?? (xxxxx.m4486 = (new Compound((Sexp)xxxxx.m4484, (Compound)Compound.nil))))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
}
public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// The test passes only for a list of exactly one element: for (a), car is a and cdr is nil, so it
// binds; () fails the first check and (a b) the second.
if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
// Starting from PairFrame.nil leaves this the frame's only binding; exp.car is bound as given, and
// no further evaluation happens here.
frame = frame.addBinding(new Binding(xxxx.z14247, (Flowable)exp.car));
return frame;
}
// apply compares against this sentinel by reference, so the failure case must return this exact
// instance.
return KStream.theEmptyStream;
}} // ASPTypeLibrary.Session

[System.Serializable]
public class ASPTypeLibrary_Session_Abandon : ClosureAtom {
public ASPTypeLibrary_Session_Abandon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
Flowable aux = bindArguments(args, env, globals);
if(aux == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)aux.getHead());
// This is a curried call: z14243 applied to the cached one-element list (m5334) is crossAppended
// with nil and passed to z14477. The function that returns is then applied to a one-element list
// holding the value bound to m4370, which is the caller's single argument.
return env.lookupVariable(xxxx.z14477).apply((env.lookupVariable(xxxx.z14243).apply((((((xxxxx.z15335) ?? (xxxxx.z15335 = (new Compound((Sexp)xxxxx.m5334, (Compound)Compound.nil))))))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
// apply reads the binding back through m4370, so this name and the lookup at the end of apply must
// stay the same.
frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable)exp.car));
return frame;
}
return KStream.theEmptyStream;
}} // ASPTypeLibrary.Session.Abandon

[System.Serializable]
public class ASPTypeLibrary_Session_CodePage : ClosureAtom {
public ASPTypeLibrary_Session_CodePage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
Flowable aux = bindArguments(args, env, globals);
if(aux == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)aux.getHead());
// Same two-step call as Abandon, but through z14371, with the constant list (z15339) cached in
// m5340.
return env.lookupVariable(xxxx.z14371).apply((env.lookupVariable(xxxx.z14243).apply((((((xxxxx.m5340) ?? (xxxxx.m5340 = (new Compound((Sexp)xxxxx.z15339, (Compound)Compound.nil))))))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
// Binds the single argument under m4370, the name apply's final lookup reads.
frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable)exp.car));
return frame;
}
return KStream.theEmptyStream;
}} // ASPTypeLibrary.Session.CodePage

[System.Serializable]
public class ASPTypeLibrary_Session_LCID : ClosureAtom {
public ASPTypeLibrary_Session_LCID(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
Flowable aux = bindArguments(args, env, globals);
if(aux == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)aux.getHead());
// Same shape as CodePage: z14371 is applied to the list built from z14243 and (m5344), which is
// cached in z15345, and the result is then applied to the bound argument.
return env.lookupVariable(xxxx.z14371).apply((env.lookupVariable(xxxx.z14243).apply((((((xxxxx.z15345) ?? (xxxxx.z15345 = (new Compound((Sexp)xxxxx.m5344, (Compound)Compound.nil))))))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
// The name must match the m4370 lookup in apply.
frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable)exp.car));
return frame;
}
return KStream.theEmptyStream;
}} // ASPTypeLibrary.Session.LCID

[System.Serializable]
public class ASPTypeLibrary_Session_SessionID : ClosureAtom {
public ASPTypeLibrary_Session_SessionID(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
Flowable aux = bindArguments(args, env, globals);
if(aux == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)aux.getHead());
// Same shape as CodePage; only the constant differs: (z15349), cached in m5350.
return env.lookupVariable(xxxx.z14371).apply((env.lookupVariable(xxxx.z14243).apply((((((xxxxx.m5350) ?? (xxxxx.m5350 = (new Compound((Sexp)xxxxx.z15349, (Compound)Compound.nil))))))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
// A call with anything but one argument returns the empty stream, and apply then throws.
frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable)exp.car));
return frame;
}
return KStream.theEmptyStream;
}} // ASPTypeLibrary.Session.SessionID

[System.Serializable]
public class ASPTypeLibrary_Session_Timeout : ClosureAtom {
public ASPTypeLibrary_Session_Timeout(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
Flowable aux = bindArguments(args, env, globals);
if(aux == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)aux.getHead());
// Same shape as CodePage; the constant list is (m5354), cached in z15355 after the first call.
return env.lookupVariable(xxxx.z14371).apply((env.lookupVariable(xxxx.z14243).apply((((((xxxxx.z15355) ?? (xxxxx.z15355 = (new Compound((Sexp)xxxxx.m5354, (Compound)Compound.nil))))))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
// The single argument, bound under m4370, is what the final application in apply receives.
frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable)exp.car));
return frame;
}
return KStream.theEmptyStream;
}} // ASPTypeLibrary.Session.Timeout
} // namespace Zenletia.VBUpgrade.Maps
