/*
 * Runs one of four closure bodies picked by closureid. apply checks the argument list's shape for
 * that id, binds the arguments in a frame on the closure's environment, and runs the matching
 * body. Body 0 defines m51750 and passes closures 1 and 2, which share its environment, to m51250.
 * When the arguments don't fit, exp decides the outcome.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;

/// <summary>
/// The body is fixed by closureid at construction; getcopy keeps the id and rebinds the closure to
/// another environment.
/// </summary>
[Serializable()]
public class RuleClosure : ClosureAtom
{
public Flowable BuildUnaryFrame(Compound exp, Environment env, Globals globals)
{
Frame newFrame = PairFrame.nil;
// Accepts only a one-element list. Nil, or a list whose cdr is not nil, gives the empty stream:
// (a) binds z151661 to a, while (a b) fails.
if (!(((object)exp == (object)Compound.nil) || ((object)((Compound)exp).cdr != (object)Compound.nil)))
{
newFrame = newFrame.addBinding(new Binding(SymbolCatalog.z151661, (Flowable)((Compound)exp).car));
return newFrame;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateNegation(Environment env, Globals globals)
{
((Sexp)(env.defineVariable(SymbolCatalog.z151767, (Flowable)Compound.nil))).forceAllSolutions();
((env.lookupVariable(SymbolCatalog.z151503)).apply((env.lookupVariable(SymbolCatalog.z150441)).apply((env.lookupVariable(SymbolCatalog.z151661)).crossCons((((Sexp)Keywords.m51768)).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.z151767, (env.lookupVariable(SymbolCatalog.m51660)).apply((env.lookupVariable(SymbolCatalog.z150441)).apply((env.lookupVariable(SymbolCatalog.z151661)).crossCons((((Sexp)Keywords.m51768)).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
// z151767 starts as nil and is set to the m51660 result only when the z151503 test is not FALSE.
// negated becomes TRUE only if z150187 returns FALSE for it.
Flowable negated = ((env.lookupVariable(SymbolCatalog.z150187)).apply((env.lookupVariable(SymbolCatalog.z151767)).crossCons((Flowable)Compound.nil), null, globals).getHead() != (object)Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
// Any z150187 result other than FALSE ends with TRUE; only a FALSE result goes on to
// EvaluateRemainingGoals.
return ((negated).getHead() == (object)Globals.FALSE) ? Globals.TRUE : EvaluateRemainingGoals(env, globals);
}
public Flowable EvaluateRemainingGoals(Environment env, Globals globals)
{
(env.lookupVariable(SymbolCatalog.m51664)).apply((env.lookupVariable(SymbolCatalog.z151767)).crossCons((env.lookupVariable(SymbolCatalog.m51644)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
// The m51664 call above is forced first; the z151665 result is returned without being forced here.
return (env.lookupVariable(SymbolCatalog.z151665)).apply((env.lookupVariable(SymbolCatalog.z151767)).crossCons((Flowable)Compound.nil), null, globals);
}
public Flowable BuildRuleBody(Environment env, Globals globals)
{
((Sexp)(env.defineVariable(SymbolCatalog.m51750, (env.lookupVariable(SymbolCatalog.z150441)).apply((env.lookupVariable(SymbolCatalog.z151751)).crossCons((((Sexp)Keywords.m51752)).crossCons((env.lookupVariable(SymbolCatalog.z151745)).crossCons((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
// Closures 1 and 2 are built on env, so both see the m51750 defined by the statement above.
return (env.lookupVariable(SymbolCatalog.m51250)).apply(new RuleClosure(1,env,globals).crossCons(new RuleClosure(2,env,globals).crossCons((Flowable)Compound.nil)), null, globals);
}
public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
{
Frame newFrame = PairFrame.nil;
// Needs exactly two arguments, bound in order to m51258 and z151259; any other length yields the
// empty stream.
if (((Compound)exp).Length() == 2)
{
newFrame = newFrame.addBinding(new Binding(SymbolCatalog.m51258, (Flowable)((Compound)exp).car));
exp = ((Compound)exp).cdr;
newFrame = newFrame.addBinding(new Binding(SymbolCatalog.z151259, (Flowable)((Compound)exp).car));
exp = ((Compound)exp).cdr;
return newFrame;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable AssertFact(Environment env, Globals globals)
{
(env.lookupVariable(SymbolCatalog.z151637)).apply((env.lookupVariable(SymbolCatalog.m51638)).crossCons((env.lookupVariable(SymbolCatalog.m51750)).crossCons((((Sexp)Keywords.z151759)).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
// The z151637 result is forced and discarded, so the caller always gets the empty list.
return Compound.nil;
}
public Flowable QueryIfAbsent(Environment env, Globals globals)
{
// If z151503 on m51750 returns FALSE, the answer is TRUE and ProveConjunction is skipped.
return (env.lookupVariable(SymbolCatalog.z151503)).apply((env.lookupVariable(SymbolCatalog.m51750)).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : ProveConjunction(env, globals);
}
public Flowable ProveConjunction(Environment env, Globals globals)
{
(env.lookupVariable(SymbolCatalog.z151637)).apply((env.lookupVariable(SymbolCatalog.z151659)).crossCons((env.lookupVariable(SymbolCatalog.m51750)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
// z151689 is consed onto the m51756 result for m51750 to form the argument list for z151755.
return (env.lookupVariable(SymbolCatalog.z151755)).apply((env.lookupVariable(SymbolCatalog.z151689)).crossCons((env.lookupVariable(SymbolCatalog.m51756)).apply((env.lookupVariable(SymbolCatalog.m51750)).crossCons((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals);
}
/// <summary>
/// Chooses the body in apply; ids 0 through 3 are handled.
/// </summary>
public int closureid = 0;
public RuleClosure(int cid, Environment evaluation_environment, Globals globals) : base(evaluation_environment)
{
closureid = cid;
}
/// <summary>
/// Cases 0 and 1 take no arguments and run against env extended by an empty frame; cases 2 and 3
/// use the frame built from args.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable out_value = null;
Flowable frames = null;
switch(closureid) {
case 0:
if (((object)args == (object)Compound.nil)) {
frames = PairFrame.nil;
out_value = BuildRuleBody(env.adjoin((Frame)frames.getHead()), globals);
} else {
frames = KStream.theEmptyStream;
}
break;
case 1:
if (((object)args == (object)Compound.nil)) {
frames = PairFrame.nil;
out_value = QueryIfAbsent(env.adjoin((Frame)frames.getHead()),globals);
} else {
frames = KStream.theEmptyStream;
}
break;
case 2:
frames = BindTwoArguments(args, env, globals);
if (!(((object)frames == (object)KStream.theEmptyStream))) {
out_value = AssertFact(env.adjoin((Frame)frames.getHead()), globals);
}
break;
case 3:
frames = BuildUnaryFrame(args, env, globals);
if (!(((object)frames == (object)KStream.theEmptyStream))) {
out_value = EvaluateNegation(env.adjoin((Frame)frames.getHead()), globals);
}
break;
}
// On a shape mismatch, an EndMarker exp yields the empty stream, any other symbol is returned
// unchanged, and anything else throws.
if (((object)frames == (object)KStream.theEmptyStream))
{
if (((object)exp == (object)SymbolCatalog.EndMarker))
{
out_value = KStream.theEmptyStream;
}
else if ((exp is SymbolAtom))
{
out_value = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return out_value;
}


public override ClosureAtom getcopy(Environment env)
{
// The constructor does not store globals, so passing null drops nothing.
return new RuleClosure(closureid, env, null);
}
}
}
