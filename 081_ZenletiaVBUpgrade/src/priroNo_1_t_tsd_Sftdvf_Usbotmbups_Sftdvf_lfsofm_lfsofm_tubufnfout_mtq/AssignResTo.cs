using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
/// <summary>
/// Matches a one-element form and installs a UnaryProcedure, not one of the closures in this file,
/// as its ResTo.
/// </summary>
[System.Serializable()]
public class UnsafeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
/// <summary>
/// Binds functor to a fresh instance; the constructor also defines RStatement to that same
/// instance, so one call makes two definitions in env.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.defineVariable(functor, new UnsafeConstructor(env,globals));
}

/// <summary>
/// ResTo is defined only while env reports it is not initialized; an initialized env keeps the
/// ResTo it already has.
/// </summary>
public override void execbody(Environment env, Globals globals) {
if (! env.IsInitialized()) {
env.defineMethod(ParserSymbols.ResTo, new UnaryProcedure(0, env,globals));
}
}

public override Flowable match(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// Succeeds only for exactly one element: exp must be non-empty and its cdr empty. (x) binds
// UnsafeCode to x, while () and (x y) both give the empty stream.
if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
{
frame = frame.addBinding(new Binding(ParserSymbols.UnsafeCode, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Stores e and g in the inherited fields and sets type to RStatement before defining RStatement in
/// e.
/// </summary>
public UnsafeConstructor(Environment e, Globals g) : base(ParserSymbols.Unsafe)
{
this.env = e;
this.globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);
}
}
/// <summary>
/// ResTo closure for assign; closureid picks the body in apply, and only id 0 has one.
/// </summary>
[System.Serializable()]
public class AssignResTo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Looks up Var and Value in env and passes them, in that order, as the argument list of whatever
/// AssignTarget is bound to.
/// </summary>
public Flowable Evaluate(Environment env, Globals globals) {
return env.lookupVariable(ParserSymbols.AssignTarget).apply(env.lookupVariable(ParserSymbols.Var).crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(Compound.nil)), null, globals);
}

public int closureid = 0;
public AssignResTo(int cid, Environment env, Globals globals)  : base(env){
closureid = cid;
}

/// <summary>
/// With no arguments the closure adjoins an empty frame to its captured env and evaluates there.
/// Any argument makes env the empty stream, and the outcome then depends on exp: CallXOperator
/// gives the empty stream, another symbol is returned unchanged, and anything else throws
/// OutOfTheLanguageException. A closureid other than 0 returns null.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null, env = null;
switch (closureid) {
case 0:
if (args == Compound.nil)
{
env = PairFrame.nil;
result = Evaluate(this.env.adjoin((Frame)env.getHead()), globals);
}
else
env = KStream.theEmptyStream;
// Reached only when args were non-empty, because the no-argument branch sets env to PairFrame.nil.
if (env == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if (exp is SymbolAtom)
return exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}
/// <summary>
/// Builds a closure with the same closureid over another environment; globals go in as null because
/// the constructor does not keep them.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new AssignResTo(closureid, env, null);
}
}
/// <summary>
/// Matches two-element forms whose first item is of type RIdentifier and whose second is of type
/// RExpression.
/// </summary>
[System.Serializable()]
public class AssignConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.defineVariable(functor, new AssignConstructor(env,globals));
}

public override void execbody(Environment env, Globals globals) {
if (! env.IsInitialized()) {
env.defineMethod(ParserSymbols.ResTo, new AssignResTo(0, env,globals));
}
}

public override Flowable match(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// Each type test returns the empty stream on failure. So (x 1) binds Var=x and Value=1 only when
// both tests pass, and a list of any other length fails at once.
if (exp.Length() == 2)
{
if (AMHelper.isType(ParserSymbols.RIdentifier, exp.car, env, globals))
frame = frame.addBinding(new Binding(ParserSymbols.Var, exp.car));
else
return KStream.theEmptyStream;
exp = exp.cdr;
if (AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
frame = frame.addBinding(new Binding(ParserSymbols.Value, exp.car));
else
return KStream.theEmptyStream;
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
public AssignConstructor(Environment e, Globals g) : base(ParserSymbols.Assign)
{
this.env = e;
this.globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);
}
}
/// <summary>
/// ResTo closure for seq; its apply handles arguments and closureid exactly as AssignResTo does.
/// </summary>
[System.Serializable()]
public class SeqResTo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Pipes the matched statements through three procedures in order: SimplifySegmentNop on Estatutos,
/// then SeqTarget, then ExtensibilityPostRestSimplify. Each result is stored in TempResult and
/// forced to all solutions before the next step reads it.
/// </summary>
public Flowable Evaluate(Environment env, Globals globals) {
((Sexp)env.defineVariable(ParserSymbols.TempResult, env.lookupVariable(ParserSymbols.SimplifySegmentNop).apply(env.lookupVariable(ParserSymbols.Estatutos).crossCons(Compound.nil), null, globals))).forceAllSolutions();
// TempResult is joined with crossAppend here, so its elements, not TempResult as a single item,
// form SeqTarget's argument list.
env.setVariable(ParserSymbols.TempResult, env.lookupVariable(ParserSymbols.SeqTarget).apply(env.lookupVariable(ParserSymbols.TempResult).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
// Overwrites TempResult again, so the value returned below is the post-simplified one.
env.setVariable(ParserSymbols.TempResult, env.lookupVariable(ParserSymbols.ExtensibilityPostRestSimplify).apply(env.lookupVariable(ParserSymbols.TempResult).crossCons(Compound.nil), null, globals)).forceAllSolutions();
return env.lookupVariable(ParserSymbols.TempResult);
}

public int closureid = 0;
public SeqResTo(int cid, Environment env, Globals globals)  : base(env){
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null, env = null;
switch (closureid) {
case 0:
if (args == Compound.nil)
{
env = PairFrame.nil;
result = Evaluate(this.env.adjoin((Frame)env.getHead()), globals);
}
else
env = KStream.theEmptyStream;
if (env == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if (exp is SymbolAtom)
return exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}
public override ClosureAtom getcopy(Environment env) {
return new SeqResTo(closureid, env, null);
}
}
/// <summary>
/// Matches a list whose elements are all of type RStatement and binds Estatutos to a segment over
/// them.
/// </summary>
[System.Serializable()]
public class SeqConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.defineVariable(functor, new SeqConstructor(env,globals));
}

public override void execbody(Environment env, Globals globals) {
if (! env.IsInitialized()) {
env.defineMethod(ParserSymbols.ResTo, new SeqResTo(0, env,globals));
}
}

public override Flowable match(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
return MatchStatements(exp, exp, frame, env, globals);
}
/// <summary>
/// iseg stays at the list start while exp advances, and sVar spans from iseg up to exp. Example:
/// for (a b) with both statements, the end moves to (b), then to nil, and MatchRest returns cframe
/// with Estatutos covering a and b. An empty list matches with an empty segment.
/// </summary>
public Flowable MatchStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable env_p = null;
Frame mark = cframe;
SegmentAtom sVar = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(ParserSymbols.Estatutos, sVar));
while (exp != Compound.nil)
{
// A failing statement hands the unconsumed rest to MatchRest, which fails because that rest is
// non-empty, so a single bad element rejects the whole seq.
if ((env_p = MatchStatement(exp.car, mark, env, globals)) != KStream.theEmptyStream)
{
exp = exp.cdr;
// When the statement match yields more than one frame, each frame goes to call() label 0. That
// restarts MatchStatements on the remaining exp, with that frame as cframe and the original iseg.
if (env_p.isSingletonStream())
mark = (Frame)env_p.getHead();
else
return env_p.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
}
else
{
return MatchRest(exp, cframe, env, globals);
}
sVar.setEnd(exp);
}
return MatchRest(exp, cframe, env, globals);
}
/// <summary>
/// Only tests the type; on success the frame passes through unchanged.
/// </summary>
public Flowable MatchStatement(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (! AMHelper.isType(ParserSymbols.RStatement, exp, env, globals))
return KStream.theEmptyStream;
return cframe;
}
/// <summary>
/// Succeeds only once every element has been consumed.
/// </summary>
public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp == Compound.nil)
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// Continuation for flatmap: state holds exp, iseg, env and globals in that order, and arg is the
/// frame from one branch. Unknown labels return null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable result = null;
switch (label) {
case 0:
result = MatchStatements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
break;
}
return result;
}

public SeqConstructor(Environment e, Globals g) : base(ParserSymbols.Seq)
{
this.env = e;
this.globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);
}
}
/// <summary>
/// ResTo closure for nop, with the same argument handling as the other closures.
/// </summary>
[System.Serializable()]
public class NopResTo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Applies NopTarget to an empty argument list, because a nop match binds nothing.
/// </summary>
public Flowable Evaluate(Environment env, Globals globals) {
return env.lookupVariable(ParserSymbols.NopTarget).apply(Compound.nil, null, globals);
}

public int closureid = 0;
public NopResTo(int cid, Environment env, Globals globals)  : base(env){
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null, env = null;
switch (closureid) {
case 0:
if (args == Compound.nil)
{
env = PairFrame.nil;
result = Evaluate(this.env.adjoin((Frame)env.getHead()), globals);
}
else
env = KStream.theEmptyStream;
if (env == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if (exp is SymbolAtom)
return exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}
public override ClosureAtom getcopy(Environment env) {
return new NopResTo(closureid, env, null);
}
}
[System.Serializable()]
public class NopConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.defineVariable(functor, new NopConstructor(env,globals));
}

public override void execbody(Environment env, Globals globals) {
if (! env.IsInitialized()) {
env.defineMethod(ParserSymbols.ResTo, new NopResTo(0, env,globals));
}
}

/// <summary>
/// Matches only the empty form, returning an empty frame.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp == Compound.nil)
return frame;
else
return KStream.theEmptyStream;
}
public NopConstructor(Environment e, Globals g) : base(ParserSymbols.Nop)
{
this.env = e;
this.globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);
}
}
[System.Serializable()]
public class UpgradeTodoResTo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Puts Num in front of the elements of Strings as UpgradeTodoTarget's arguments. For example,
/// Num=3 with Strings over ("a" "b") gives (3 "a" "b").
/// </summary>
public Flowable Evaluate(Environment env, Globals globals) {
return env.lookupVariable(ParserSymbols.UpgradeTodoTarget).apply(env.lookupVariable(ParserSymbols.Num).crossCons(env.lookupVariable(ParserSymbols.Strings).crossAppend(Compound.nil)), null, globals);
}

public int closureid = 0;
public UpgradeTodoResTo(int cid, Environment env, Globals globals)  : base(env){
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null, env = null;
switch (closureid) {
case 0:
if (args == Compound.nil)
{
env = PairFrame.nil;
result = Evaluate(this.env.adjoin((Frame)env.getHead()), globals);
}
else
env = KStream.theEmptyStream;
if (env == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
result = KStream.theEmptyStream;
else if (exp is SymbolAtom)
return exp;
else
throw new OutOfTheLanguageException(exp);
}
break;
}
return result;
}
public override ClosureAtom getcopy(Environment env) {
return new UpgradeTodoResTo(closureid, env, null);
}
}
[System.Serializable()]
public class UpgradeTodoConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.defineVariable(functor, new UpgradeTodoConstructor(env,globals));
}

public override void execbody(Environment env, Globals globals) {
if (! env.IsInitialized()) {
env.defineMethod(ParserSymbols.ResTo, new UpgradeTodoResTo(0, env,globals));
}
}

/// <summary>
/// Needs at least one element: the first becomes Num, and the rest, even when empty, goes to
/// MatchStrings. () fails, while (3) binds Num=3 and an empty Strings.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp != Compound.nil)
{
frame = frame.addBinding(new Binding(ParserSymbols.Num, exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;
return MatchStrings(exp, exp, frame, env, globals);
}
/// <summary>
/// Accepts any remainder: Strings becomes a segment from exp to the list end, with no check on its
/// elements.
/// </summary>
public Flowable MatchStrings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(ParserSymbols.Strings, new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Registers under RCommentStatement, unlike the other four constructors, which use RStatement.
/// </summary>
public UpgradeTodoConstructor(Environment e, Globals g) : base(ParserSymbols.UpgradeTodo)
{
this.env = e;
this.globals = g;
type = ParserSymbols.RCommentStatement;
e.defineVariable(ParserSymbols.RCommentStatement, this);
}
}
}
