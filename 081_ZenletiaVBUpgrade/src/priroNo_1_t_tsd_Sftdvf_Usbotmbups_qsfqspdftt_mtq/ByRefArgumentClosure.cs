/*
 * Implements a closure for a pattern-matching evaluator whose apply uses closureid to pick one of
 * four argument patterns, matches the call's argument list into a frame of bindings, and runs the
 * paired body in the closure environment extended by that frame. The bodies mostly work by side
 * effect: they look up functions bound to SymbolTable2 symbols, call them, force every solution
 * and return Globals.TRUE. Three nested matcher classes, ByRefParameterMatcher, DependencyMatcher
 * and ArgumentListMatcher, check the fifth argument for patterns 2, 1 and 0. Deferred steps are
 * resumed through call, where the integer label given to GenericInternalFunction or GenericPromise
 * selects the case and the state array carries its inputs.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
/// <summary>
/// Closure whose behaviour is fixed by closureid: apply uses it to pick one MatchArgsN/BodyN pair,
/// and call resumes the same pairs through labels 3 to 6. apply reads env from the ClosureAtom
/// base, which the constructor fills through base(env).
/// </summary>
[Serializable]
public class ByRefArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Selects the pattern: 0, 1, 2 and 3 pick MatchArgs0/Body0 through MatchArgs3/Body3. Any other
/// value matches none of the switch cases in apply, so matchresult stays null and apply returns
/// null without running a body or the fallback.
/// </summary>
public int closureid = 0;
/// <summary>
/// Passes env to the ClosureAtom base and keeps only cid; the globals argument is not stored.
/// Globals reach the bodies later through apply's own parameter or through the state array of call.
/// </summary>
public ByRefArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
:base(env)
{
closureid = cid;
}

/// <summary>
/// Matches args against the pattern chosen by closureid and, on success, evaluates the paired body
/// in env extended by the matched frame. The exp argument steers two things: whether only the first
/// match or every match is evaluated, and what happens when nothing matches. Failure is tested by
/// reference against the shared KStream.theEmptyStream instance, so a failure only counts when a
/// MatchArgs method returns that very instance.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
switch(closureid)
{
case 3:
matchresult = MatchArgs3(args,env,globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// When exp is anything other than SymbolTable2.z1241809, only the first frame of the match stream
// (taken by getHead) is adjoined and Body3 runs once; any further matches are not evaluated.
if (exp != SymbolTable2.z1241809)
{
returnresult = Body3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())),globals);
}
else
{
// With exp equal to SymbolTable2.z1241809 every matched frame is evaluated: flatmap hands each
// frame to call with label 6, which adjoins it to env and runs Body3 with the globals stored as
// state[0].
returnresult = matchresult.flatmap(new GenericInternalFunction(this, 6, globals));
}
}
break;
case 2:
matchresult = MatchArgs2(args,env,globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Same choice for pattern 2. MatchArgs2 may yield several frames, because the fifth argument goes
// through ByRefParameterMatcher with its interleaved alternatives and segment search, yet on this
// branch only the first frame reaches Body2.
if (exp != SymbolTable2.z1241809)
{
returnresult = Body2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())),globals);
}
else
{
// Label 5 routes each frame to Body2 in call; the labels used here must stay in step with the
// cases of call below: 3 for Body0, 4 for Body1, 5 for Body2, 6 for Body3.
returnresult = matchresult.flatmap(new GenericInternalFunction(this, 5, globals));
}
}
break;
case 1:
matchresult = MatchArgs1(args,env,globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != SymbolTable2.z1241809)
{
returnresult = Body1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())),globals);
}
else
{
returnresult = matchresult.flatmap(new GenericInternalFunction(this, 4, globals));
}
}
break;
case 0:
matchresult = MatchArgs0(args,env,globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != SymbolTable2.z1241809)
{
returnresult = Body0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())),globals);
}
else
{
returnresult = matchresult.flatmap(new GenericInternalFunction(this, 3, globals));
}
}
break;
}
// Fallback when the chosen pattern failed. With exp equal to SymbolTable2.z1241809 the result is
// the empty stream, so the application has no solutions; a SymbolAtom exp is returned unchanged as
// the result; any other exp raises OutOfTheLanguageException carrying exp. Example: calling
// pattern 2 with only four arguments fails in MatchArgs2, and a SymbolAtom exp comes back as the
// value.
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp == SymbolTable2.z1241809)
{
returnresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
returnresult = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return returnresult;
}

/// <summary>
/// Produces a closure over the given environment with the same closureid, so the copy uses the same
/// pattern. Passing null for globals changes nothing, as the constructor does not store that
/// argument.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new ByRefArgumentClosure(closureid,env,null);
}

/// <summary>
/// Pattern 3 needs at least one argument: the first is bound to SymbolTable2.m242340 and everything
/// after it goes to BindRestSegment3. An empty argument list returns the empty stream at once,
/// which sends apply to its fallback. Example: args (a b c) yield one frame with m242340 = a and
/// SymbolTable2.m241796 = the segment (b c); args (a) give m241796 a segment starting at
/// Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242340,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	// exp is passed both as the segment start and as the current list; BindRestSegment3 builds its
	// segment from the first of these.
	return BindRestSegment3(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds SymbolTable2.m241796 to a SegmentAtom running from exp to Compound.nil, that is all
/// remaining arguments, and returns the extended frame itself as the one-solution result; apply
/// later casts matchresult.getHead() to a Frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241796,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Returns the value bound to SymbolTable2.m242340, the first argument taken by MatchArgs3, looked
/// up in the environment apply built by adjoining the match frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return env.lookupVariable(SymbolTable2.m242340);
}
/// <summary>
/// Pattern 2 takes exactly five arguments: the first four are bound in order to
/// SymbolTable2.m242154, z1242155, m242156 and z1242157, and the fifth must satisfy
/// ByRefParameterMatcher. Running out of arguments at any of the first four steps returns the empty
/// stream. MatchArgs1 and MatchArgs0 repeat the same four bindings and differ only in the matcher
/// used on the fifth argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	bool eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242154,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242155,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242156,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242157,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	// The fifth argument must be the last: exp must be non-empty and its cdr Compound.nil.
	// Example: (a b c d e) passes with e as the candidate; (a b c d) fails here on the empty list,
	// and (a b c d e f) fails because e is followed by f.
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		// MatchSchArgs applies a one-element SchMatcherFuncList holding a ByRefParameterMatcher to
		// the fifth argument, starting from the frame with the four bindings; each resulting frame
		// then passes through a SchMatcherInternalFunction built with SymbolTable2.z1242185, an
		// equal matcher list and the same fifth argument. ByRefParameterMatcher.MatchNameAndRest
		// looks SymbolTable2.m242154, the first symbol bound here, up in its frame.
		return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ByRefParameterMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolTable2.z1242185, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ByRefParameterMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Runs purely for effect: applies the function bound to SymbolTable2.m242180 to the list
/// (UpgradeConstants.ForceArgumentToByRefName, value of z1242155), forces every solution so the
/// call completes before returning, then returns Globals.TRUE. Body0 makes the same call on its
/// non-FALSE branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	env.lookupVariable(SymbolTable2.m242180).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.ForceArgumentToByRefName).crossCons(env.lookupVariable(SymbolTable2.z1242155).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
/// <summary>
/// Pattern 1: the same four leading bindings and five-argument shape as MatchArgs2, but the fifth
/// argument is checked by DependencyMatcher, whose TestCondition calls the function bound to
/// SymbolTable2.m242148 with the four bound values.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	bool eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242154,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242155,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242156,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242157,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		// Same chaining as MatchArgs2 apart from the matcher; two separate DependencyMatcher
		// instances are created, one for the immediate match and one inside the
		// SchMatcherInternalFunction, each given env.
		return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DependencyMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolTable2.z1242185, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DependencyMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolTable2.m242148);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = env.lookupVariable(SymbolTable2.m242154);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable second = env.lookupVariable(SymbolTable2.z1242155);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable third = env.lookupVariable(SymbolTable2.m242156);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourth = env.lookupVariable(SymbolTable2.z1242157);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapper = env.lookupVariable(SymbolTable2.m242184);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapperArg = env.lookupVariable(SymbolTable2.z1242185);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = env.lookupVariable(SymbolTable2.z1242259);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyArgs;
	// dummyArgs is a one-element list holding UpgradeConstants.ByRefDummyName, built on first use
	// and stored in the shared UpgradeConstants.EmptyCompound, so later calls here and in
	// DefineArgumentsAndRegister reuse the same Compound; whatever EmptyCompound holds when it is
	// non-null is used as is.
	if (UpgradeConstants.EmptyCompound != null)
	{
		dummyArgs = UpgradeConstants.EmptyCompound;
	}
	else
	{
		dummyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.ByRefDummyName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		UpgradeConstants.EmptyCompound = dummyArgs;
	}
	target.apply(first.crossCons(second.crossCons(third.crossCons(fourth.crossCons(wrapper.apply(wrapperArg.crossCons(inner.apply(dummyArgs,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).forceAllSolutions();
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
/// <summary>
/// Pattern 0: the same four leading bindings, with the fifth argument matched by
/// ArgumentListMatcher. That matcher binds SymbolTable2.z1242165 and m242162; Body0,
/// CheckConditionOrFallback and AddDependencyForArgument look up z1242165, and
/// DefineArgumentsAndRegister looks up m242162.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	bool eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242154,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242155,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242156,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242157,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		// As in MatchArgs2, a failing fifth argument surfaces as an empty result from MatchSchArgs
		// or its flatmap, which apply treats as no match only when it is the
		// KStream.theEmptyStream instance.
		return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ArgumentListMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolTable2.z1242185, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ArgumentListMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Chooses between two effects. It first evaluates a condition built from two tests on the value of
/// SymbolTable2.z1242165; when that condition's head is FALSE it defines argument data and
/// registers a dependency through DefineArgumentsAndRegister, otherwise it makes the same
/// SymbolTable2.m242180 call as Body2. The chosen stream is forced at the end and Globals.TRUE is
/// returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstTest;
	// Inverts the first test: if the function bound to SymbolTable2.m242194 returns anything but
	// FALSE for the value of z1242165, firstTest is FALSE, and a FALSE answer makes firstTest
	// TRUE. Only the head of that function's result is inspected.
	if (env.lookupVariable(SymbolTable2.m242194).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	{
		firstTest = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	else
	{
		firstTest = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	}
	// firstTest goes through call label 2 (CheckConditionOrFallback) with env and globals as
	// state. Example: m242194 answers FALSE, so firstTest is TRUE and comes back unchanged;
	// m242194 answers non-FALSE, so firstTest is FALSE and the fallback test through
	// SymbolTable2.z1242193 supplies the value.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = firstTest.flatmap(new GenericInternalFunction(this, 2, env, globals));
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
	// Only the head of the condition is checked. A FALSE element can only come from the fallback
	// path: firstTest was FALSE and CheckCondition passed on a FALSE fallback value.
	if (condition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	{
		// This branch yields FALSE only when the head of Globals.TRUE is Globals.FALSE; in every
		// other case DefineArgumentsAndRegister runs and its unforced stream becomes result.
		if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			result = DefineArgumentsAndRegister(env, globals);
		}
	}
	else
	{
		// Non-FALSE condition: the same call as Body2, applying SymbolTable2.m242180 to
		// (UpgradeConstants.ForceArgumentToByRefName, value of z1242155).
		result = env.lookupVariable(SymbolTable2.m242180).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.ForceArgumentToByRefName).crossCons(env.lookupVariable(SymbolTable2.z1242155).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
	// Forcing after the branch makes whichever alternative was chosen run to completion before
	// Body0 returns Globals.TRUE; DefineArgumentsAndRegister returns its final call unforced and
	// relies on this line to run it.
	result.forceAllSolutions();
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
/// <summary>
/// Label 2 step of Body0's condition. A symbolic value cannot be decided and raises
/// UnknownErrorException. A FALSE value triggers the fallback: the function bound to
/// SymbolTable2.z1242193 is applied to the result of executing z1242001 against the value of
/// m242002 on z1242165's value, and each fallback solution goes through CheckCondition at label 1.
/// Any other value is returned as is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionOrFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (arg.symbolicP())
	{
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
	}
	if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fallback = env.lookupVariable(SymbolTable2.z1242193).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242001,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		return fallback.flatmap(new GenericInternalFunction(this, 1, env, globals));
	}
	return arg;
}
/// <summary>
/// Label 1 step applied to each fallback solution: a symbolic value raises UnknownErrorException,
/// and every other value, FALSE included, is returned, so the fallback's answer becomes the
/// condition Body0 inspects.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (arg.symbolicP())
	{
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
	}
	if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	{
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	return arg;
}
/// <summary>
/// Runs when Body0's condition is FALSE. It first defines SymbolTable2.z1242161 in env as the
/// function bound to z1241895 applied to the value of m242162, the argument segment
/// ArgumentListMatcher binds, and forces that; then it forces AddDependencyForArgument. The order
/// matters because AddDependencyForArgument, TestArgumentCount and DefineDependencyName all read
/// z1242161. It ends by building the same outer T call as Body1 and returns it unforced.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineArgumentsAndRegister(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTable2.z1242161, env.lookupVariable(SymbolTable2.z1241895).apply(env.lookupVariable(SymbolTable2.m242162).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
	// Forced for effect only; its result, either the dependency registration or the call to
	// SymbolTable2.m242182, is discarded.
	AddDependencyForArgument(env, globals).forceAllSolutions();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolTable2.m242148);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = env.lookupVariable(SymbolTable2.m242154);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable second = env.lookupVariable(SymbolTable2.z1242155);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable third = env.lookupVariable(SymbolTable2.m242156);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourth = env.lookupVariable(SymbolTable2.z1242157);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapper = env.lookupVariable(SymbolTable2.m242184);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapperArg = env.lookupVariable(SymbolTable2.z1242185);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolTable2.m242186);
	// Unlike Body1, the innermost function comes from SymbolTable2.m241938 rather than z1242259,
	// and an extra layer, the function bound to m242186, sits between it and the wrapper.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = env.lookupVariable(SymbolTable2.m241938);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyArgs;
	// Shares the UpgradeConstants.EmptyCompound cache with Body1, so whichever of the two runs
	// first creates the dummy list.
	if (UpgradeConstants.EmptyCompound != null)
	{
		dummyArgs = UpgradeConstants.EmptyCompound;
	}
	else
	{
		dummyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.ByRefDummyName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		UpgradeConstants.EmptyCompound = dummyArgs;
	}
	return target.apply(first.crossCons(second.crossCons(third.crossCons(fourth.crossCons(wrapper.apply(wrapperArg.crossCons(call.apply(inner.apply(dummyArgs,null,globals).crossCons(env.lookupVariable(SymbolTable2.z1242189).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
}
/// <summary>
/// Inspects the expression obtained by executing SymbolTable2.m242030 against m242002 on the value
/// of z1242165. If MatchFunctorPattern accepts it, the matched frame, holding z1242171 and m242018,
/// is adjoined and DefineDependencyName registers a dependency. Otherwise the function bound to
/// SymbolTable2.m242182 is called with UpgradeConstants.DependencyArgCountMessage and details of
/// the argument, and that stream is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDependencyForArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	// Only the head of the execution result is matched, so from a multi-solution result only the
	// first solution is examined.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argumentExpression = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.m242030,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// Only the first frame of the match, taken by getHead, is adjoined; later frames from the
	// filter are not used.
	if ((matchresult = MatchFunctorPattern(argumentExpression, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
		return DefineDependencyName(env, globals);
	}
	else
	{
		// On no match the frame adjoined is PairFrame.nil, read through getHead like the success
		// path, so no pattern variables are added before the message call.
		matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
		// The arguments are, in order: UpgradeConstants.DependencyArgCountMessage, the value of
		// SymbolTable2.z1242155, the result of executing z1242177 on z1242165's value, the value
		// of z1242161 defined by DefineArgumentsAndRegister, and the result of executing m242030
		// on z1242165's value, the same expression that failed to match.
		return env.lookupVariable(SymbolTable2.m242182).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.DependencyArgCountMessage).crossCons(env.lookupVariable(SymbolTable2.z1242155).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242177,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolTable2.z1242161).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.m242030,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
	}
}
/// <summary>
/// Defines SymbolTable2.m242176 as the function bound to m241816 applied to three parts: the result
/// of executing z1242177 on z1242165's value, UpgradeConstants.DotText, and MUtils.the_sexecuting
/// of m242154 with the value of z1242179 applied to (z1242161, m242018); m242018 comes from the
/// frame MatchFunctorArgs built. The definition is forced first because the next line looks m242176
/// up.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineDependencyName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTable2.m242176, env.lookupVariable(SymbolTable2.m241816).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242177,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.DotText).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.m242154,env.lookupVariable(SymbolTable2.z1242179).apply(env.lookupVariable(SymbolTable2.z1242161).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
	// Registers by applying SymbolTable2.m242180 to (UpgradeConstants.AddDependencyName, value of
	// z1242155, the m242176 just defined); the stream goes back to AddDependencyForArgument, whose
	// caller forces it.
	return env.lookupVariable(SymbolTable2.m242180).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.AddDependencyName).crossCons(env.lookupVariable(SymbolTable2.z1242155).crossCons(env.lookupVariable(SymbolTable2.m242176).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
}
/// <summary>
/// First step of AddDependencyForArgument's pattern: exp must pass
/// WfeHelper.wfeFunctorCheckExpression for SymbolTable2.m242174, which hands back the expression to
/// cast to Compound; its cdr, the elements after the first, is then matched by MatchFunctorArgs. A
/// null from the check gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m242174)) != null)
	{
		return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Requires exactly two elements after the head: the first is bound to SymbolTable2.z1242171, the
/// second to m242018 by BindArgumentValue, and the frame is then filtered by FilterByArgumentCount.
/// Example: a cdr (x y) binds z1242171 = x and m242018 = y; a cdr (x) or (x y z) gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	bool eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242171,exp.car));
		exp = exp.cdr;
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	if (eqframe)
	{
		return FilterByArgumentCount(BindArgumentValue(exp.car,cframe,env,globals),env,globals);
	}
	else
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Keeps a candidate frame only if TestArgumentCount, run in env adjoined with that frame, is not
/// FALSE. matchresult is the single frame BindArgumentValue returned, hence the cast. A singleton
/// test result decides at once: non-FALSE returns the frame, FALSE the empty stream. A test stream
/// with several solutions is mapped through call label 0, which yields the frame for each non-FALSE
/// solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByArgumentCount(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
	checklengthtest = TestArgumentCount(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
	// An empty test result stays empty, so the frame is dropped.
	if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
		checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	else if (checklengthtest.isSingletonStream())
	{
		if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			checklengthtest = matchresult;
		}
		else
		{
			checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	else
	{
		checklengthtest = checklengthtest.flatmap(new GenericInternalFunction(this, 0, matchresult));
	}
	return checklengthtest;
}
/// <summary>
/// Applies SymbolTable2.m242166 to (z1241895 applied to the value of m242018, value of z1242161).
/// z1242161 must already be defined in env, which DefineArgumentsAndRegister does before it calls
/// AddDependencyForArgument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestArgumentCount(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return env.lookupVariable(SymbolTable2.m242166).apply(env.lookupVariable(SymbolTable2.z1241895).apply(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolTable2.z1242161).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
/// <summary>
/// Adds the m242018 binding to the frame and returns that frame as the one-solution result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242018,exp));
	return cframe;
}

/// <summary>
/// Resumes steps deferred through GenericInternalFunction: label is the number given when that
/// function was built, state holds the values given after the label in the same order, and arg is
/// the stream element being mapped. Labels 3 to 6 come from apply with state[0] = globals and arg a
/// match frame; labels 1 and 2 come from Body0's condition with state (env, globals); label 0 comes
/// from FilterByArgumentCount with state[0] the candidate frame. Unlisted labels return null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
	switch(label)
	{
		case 6:
			// Each body case writes the adjoined environment to the static field
			// InternalFunction.addjoinresult and passes the same value to the body, so the field
			// holds the environment of the most recent body call from any of these cases.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			returnresult = Body3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 5:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			returnresult = Body2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 4:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			returnresult = Body1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 3:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			returnresult = Body0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 2:
			returnresult = CheckConditionOrFallback(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
		case 1:
			returnresult = CheckCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
		// Filter step for FilterByArgumentCount: a non-FALSE test solution yields the stored
		// frame, a FALSE one yields the empty stream.
		case 0:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				returnresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
	}
	return returnresult;
}

/// <summary>
/// Matcher for the fifth argument of pattern 2. It accepts either of two shapes, combined lazily by
/// interleave: a form checked for SymbolTable2.z1242313 whose elements contain an item accepted by
/// MatchItemFunctor followed later by the value bound to m242154, kept only when m242156 is FALSE;
/// or a three-element compound whose first element is one of two keywords and whose second passes
/// TestCondition. call resumes the deferred steps by label.
/// </summary>
[Serializable]
public class ByRefParameterMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
{
	private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	public ByRefParameterMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
	{
		this.env = e;
	}
	/// <summary>
	/// Entry point used by match. The first shape is tried now and each frame it yields goes
	/// through call label 4, the TestNotFlagged filter; the second shape is wrapped in a
	/// GenericPromise with label 9, so it is only computed when interleave needs more solutions.
	/// startFrame is the entry frame, handed to that alternative unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		returnresult = MatchFunctorStart(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 4, env, globals));
		return returnresult.interleave(new GenericPromise(this, 9, exp, startFrame, env, globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchCompound(exp,cframe,env,globals);
	}
	/// <summary>
	/// Second shape: WfeHelper.wfeCheckExpression must accept exp and return it for use as a
	/// Compound, otherwise the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return MatchFirstElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first element must pass MatchKeyword; each resulting frame continues at call label 8
	/// (MatchSecondElement) with the rest of the list. An empty list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the second element to SymbolTable2.m242208, keeps the frame only if TestCondition is
	/// not FALSE, then continues at label 7 (MatchEnd) with what follows.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return FilterByCondition(BindElement(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly one element left and binds nothing for it. Example: for (K v w) the keyword
	/// check takes K, MatchSecondElement binds v, and MatchEnd sees (w); (K v) or (K v w x) fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same keep-or-drop rule as FilterByArgumentCount in the closure: the frame survives when
	/// TestCondition in env plus that frame is not FALSE, and multi-solution tests go through call
	/// label 6.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
		checklengthtest = TestCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
		if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else if (checklengthtest.isSingletonStream())
		{
			if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				checklengthtest = matchresult;
			}
			else
			{
				checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		else
		{
			checklengthtest = checklengthtest.flatmap(new GenericInternalFunction(this, 6, matchresult));
		}
		return checklengthtest;
	}
	/// <summary>
	/// Applies SymbolTable2.m242210 to the values of (m242154, m242156, z1242157, m242208): three
	/// of the symbols MatchArgs2 binds plus the element BindElement has just bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolTable2.m242210).apply(env.lookupVariable(SymbolTable2.m242154).crossCons(env.lookupVariable(SymbolTable2.m242156).crossCons(env.lookupVariable(SymbolTable2.z1242157).crossCons(env.lookupVariable(SymbolTable2.m242208).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242208,exp));
		return cframe;
	}
	/// <summary>
	/// Tries MatchFirstKeyword now and MatchSecondKeyword through a label 5 promise from the same
	/// start frame; either keyword lets the match go on, and neither binds anything, so the frame
	/// comes back unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		returnresult = MatchFirstKeyword(exp,cframe,env,globals);
		return returnresult.interleave(new GenericPromise(this, 5, exp, startFrame, env, globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts exp when it equals SymbolTable2.m242320 under equalp, or when it is a typed
		// expression whose inner expression equals it; MatchFirstKeyword applies the same rule to
		// z1242319.
		if (!(exp.equalp(SymbolTable2.m242320) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.m242320)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp(SymbolTable2.z1242319) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.z1242319)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Post-filter for the first shape: returns FALSE, rejecting the frame, when the head of
	/// SymbolTable2.m242156's value is not FALSE, and TRUE when it is FALSE. So the first shape can
	/// only succeed when that value is FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNotFlagged(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (env.lookupVariable(SymbolTable2.m242156).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			return result;
		}
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// First shape: exp must pass WfeHelper.wfeFunctorCheckExpression for SymbolTable2.z1242313;
	/// its cdr is then scanned by MatchSegment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242313)) != null)
		{
			return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Splits the list into a prefix segment bound to SymbolTable2.m242310 and an element accepted
	/// by MatchSegmentElement, trying split points from the left. The SegmentAtom starts at iseg
	/// and ends at exp; after each failed position exp advances and setEnd moves the end with it.
	/// The first success is returned interleaved with a label 2 promise that restarts one cell
	/// further on from startFrame, so later split points are explored on demand. Example: for (q X
	/// s p t) where only X passes, q fails, the prefix grows to (q), and X succeeds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242310,segresult));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((returnresult = MatchSegmentElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return returnresult.interleave(new GenericPromise(this, 2, exp, iseg, startFrame, env, globals));
			}
			exp = exp.cdr;
			segresult.setEnd(exp);
		}
		// Reached when no position succeeded; with exp at Compound.nil MatchSegmentElement returns
		// the empty stream.
		return MatchSegmentElement(exp,cframe,env,globals);
	}
	/// <summary>
	/// Checks the element at the current position with MatchItemFunctor and continues each frame at
	/// call label 1 (MatchInnerSegmentStart) with the elements after it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchItemFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchInnerSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Second scan over what follows the item, mirroring MatchSegment: binds the skipped prefix to
	/// SymbolTable2.m242300 and looks for the first position where MatchNameAndRest succeeds, with
	/// a label 0 promise for later positions. Example: with m242154 holding p and (s p t) left, s
	/// fails, the prefix becomes (s), p matches and BindRest binds (t) to m242290.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242300,segresult));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((returnresult = MatchNameAndRest(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return returnresult.interleave(new GenericPromise(this, 0, exp, iseg, startFrame, env, globals));
			}
			exp = exp.cdr;
			segresult.setEnd(exp);
		}
		return MatchNameAndRest(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds when the current element equals, under equalp, the first value of the
	/// SymbolTable2.m242154 binding in cframe; the elements after it go to BindRest. The binding is
	/// read from the frame rather than from env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolTable2.m242154).firstValue().equalp(exp.car))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds all remaining elements, from exp to the end, as a segment under SymbolTable2.m242290
	/// and returns the frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242290,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// The item must pass WfeHelper.wfeFunctorCheckExpression for SymbolTable2.z1242287; its cdr is
	/// checked by MatchSingleItem.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242287)) != null)
		{
			return MatchSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly one element after the head and binds nothing. Example: a cdr (r) passes; an
	/// empty cdr or (r s) gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

/// <summary>
/// Label dispatch for this matcher's deferred steps. Promise labels 9, 5, 2 and 0 take every input
/// from state, frame included; mapping labels 8, 7, 4 and 1 take the frame from arg; labels 6 and 3
/// are filter steps returning the stored frame for a non-FALSE solution and the empty stream for
/// FALSE. Labels 2 and 0 resume a segment scan one cell further on, at state[0].cdr.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
	switch(label)
	{
		case 9:
			return MatchAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
		case 8:
			return MatchSecondElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 7:
			return MatchEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 6:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				return matched;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		case 5:
			return MatchSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
		// Applies TestNotFlagged in the stored env plus the candidate frame: a singleton non-FALSE
		// result keeps arg, a FALSE or empty result drops it, and a multi-solution result is
		// mapped through label 3.
		case 4:
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
			checklengthtest = TestNotFlagged(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				returnresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (checklengthtest.isSingletonStream())
			{
				if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return arg;
				}
				else
				{
					returnresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return checklengthtest.flatmap(new GenericInternalFunction(this, 3, arg));
			}
			break;
		}
		case 3:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				return matched;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		case 2:
			return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		case 1:
			return MatchInnerSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 0:
			return MatchInnerSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
	}
	return returnresult;
}

/// <summary>
/// SchMatcherFunc entry point; delegates to MatchPattern with the same arguments.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return MatchPattern(exp, cframe, env, globals);
}
}
/// <summary>
/// Matcher for the fifth argument of pattern 1. It accepts a form passing
/// WfeHelper.wfeFunctorCheckExpression for SymbolTable2.z1242259, binds its elements after the head
/// as one segment to z1242265, binds the whole form to m242268, and keeps the frame only when the
/// function bound to m242148 accepts the four prefix values together with a value derived from
/// m242268.
/// </summary>
[Serializable]
public class DependencyMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
{
	private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	public DependencyMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
	{
		this.env = e;
	}
	/// <summary>
	/// The functor match yields a single frame or the empty stream; a frame goes to call label 1
	/// (BindAndFilter) together with the original, unstripped exp, so m242268 holds the whole form
	/// rather than only its arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		returnresult = MatchFunctor(exp,cframe,env,globals);
		return returnresult.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndFilter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return FilterByCondition(BindExpression(exp,cframe,env,globals),env,globals);
	}
	/// <summary>
	/// Same rule as the other filters: keep the frame if TestCondition in env plus frame is not
	/// FALSE; a multi-solution test goes through call label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
		checklengthtest = TestCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
		if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else if (checklengthtest.isSingletonStream())
		{
			if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				checklengthtest = matchresult;
			}
			else
			{
				checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		else
		{
			checklengthtest = checklengthtest.flatmap(new GenericInternalFunction(this, 0, matchresult));
		}
		return checklengthtest;
	}
	/// <summary>
	/// Applies SymbolTable2.m242148 to (m242154, z1242155, m242156, z1242157, X), where X is
	/// MUtils.the_sexecuting of SymbolTable2.z1242269 with the value of m242268. Body1 and
	/// DefineArgumentsAndRegister call the same m242148 function with the same four leading values.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolTable2.m242148).apply(env.lookupVariable(SymbolTable2.m242154).crossCons(env.lookupVariable(SymbolTable2.z1242155).crossCons(env.lookupVariable(SymbolTable2.m242156).crossCons(env.lookupVariable(SymbolTable2.z1242157).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242269,env.lookupVariable(SymbolTable2.m242268)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242268,exp));
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242259)) != null)
		{
			return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindArgsSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds every element after the head, as a segment from exp to the end, to
	/// SymbolTable2.z1242265 and returns the frame; no length or content checks are made here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242265,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

/// <summary>
/// Label 1 comes from MatchPattern with state (exp, env, globals) and arg the functor frame; label
/// 0 is the filter step from FilterByCondition. Other labels return null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
	switch(label)
	{
		case 1:
			returnresult = BindAndFilter((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 0:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				return matched;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
	}
	return returnresult;
}

/// <summary>
/// Delegates to MatchPattern.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return MatchPattern(exp, cframe, env, globals);
}
}
/// <summary>
/// Matcher for the fifth argument of pattern 0, with two shapes combined by interleave. The first,
/// checked for SymbolTable2.m242186, binds its first element to z1242165 after a test on it, then
/// requires a z1242189 form whose elements are scanned for an argument passing TestCallArgument,
/// and binds what follows. The second, checked for z1242253, does the same without testing the
/// first element. Body0 reads the z1242165 binding and DefineArgumentsAndRegister reads m242162.
/// </summary>
[Serializable]
public class ArgumentListMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
{
	private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	public ArgumentListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
	{
		this.env = e;
	}
	/// <summary>
	/// The SymbolTable2.m242186 shape is tried first; the z1242253 shape is deferred behind a label
	/// 10 promise with the entry frame and computed only when interleave asks for more solutions.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		returnresult = MatchCallFunctor(exp,cframe,env,globals);
		return returnresult.interleave(new GenericPromise(this, 10, exp, startFrame, env, globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchAlternativeFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Alternative shape: exp must pass WfeHelper.wfeFunctorCheckExpression for
	/// SymbolTable2.z1242253, and its cdr goes to MatchAlternativeArgs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242253)) != null)
		{
			return MatchAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first element to SymbolTable2.z1242165 with no test, requires a second element
	/// accepted by MatchArgumentListFunctor, and continues each frame at label 9, which binds
	/// everything after the second element to m241796. Example: for a cdr (f L a b), z1242165 = f,
	/// L is scanned as the argument list and m241796 = (a b). An empty cdr or a one-element cdr
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		bool eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (eqframe)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242165,exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		eqframe = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (eqframe)
		{
			return MatchArgumentListFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeRestStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindAlternativeRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds the remaining elements to SymbolTable2.m241796 as a segment running to the end;
	/// BindRestSegment3 in the closure and BindCallRest use the same symbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241796,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// The argument list must pass WfeHelper.wfeFunctorCheckExpression for SymbolTable2.z1242189,
	/// the same symbol DefineArgumentsAndRegister looks up and applies to the empty list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242189)) != null)
		{
			return MatchArgumentListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchArgumentSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans the argument list for the first element accepted by MatchArgumentElement, binding the
	/// elements before it as a segment to SymbolTable2.m242162; on success a label 8 promise
	/// resumes one cell further on from the entry frame. Example: for (a b c) where only b passes,
	/// a fails, the prefix grows to (a), b binds m242208 and (c) goes to m242216. TestArgument
	/// reads m242162 through z1241895, so its test sees the prefix before the candidate.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242162,segresult));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((returnresult = MatchArgumentElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return returnresult.interleave(new GenericPromise(this, 8, exp, iseg, startFrame, env, globals));
			}
			exp = exp.cdr;
			segresult.setEnd(exp);
		}
		return MatchArgumentElement(exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds the current element to SymbolTable2.m242208, keeps the frame if TestArgument is not
	/// FALSE, then label 7 binds the elements after it to m242216.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return FilterArgument(BindArgument(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentRestStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindArgumentRest(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242216,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Same keep-or-drop rule as the other filters, with call label 6 for multi-solution tests.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterArgument(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
		checklengthtest = TestArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
		if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else if (checklengthtest.isSingletonStream())
		{
			if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				checklengthtest = matchresult;
			}
			else
			{
				checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		else
		{
			checklengthtest = checklengthtest.flatmap(new GenericInternalFunction(this, 6, matchresult));
		}
		return checklengthtest;
	}
	/// <summary>
	/// Two tests in sequence. The first applies SymbolTable2.m242210 to (m242154, m242156,
	/// z1242157, m242208); FALSE there rejects the candidate. If it passes, the function obtained
	/// by executing z1242209 against m242002 is applied to (value of z1242165, z1241895 applied to
	/// m242162's value); a non-FALSE answer rejects, a FALSE answer accepts. Only heads are
	/// inspected, so an argument is accepted when the m242210 test holds and the z1242209 test does
	/// not.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (env.lookupVariable(SymbolTable2.m242210).apply(env.lookupVariable(SymbolTable2.m242154).crossCons(env.lookupVariable(SymbolTable2.m242156).crossCons(env.lookupVariable(SymbolTable2.z1242157).crossCons(env.lookupVariable(SymbolTable2.m242208).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242209,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(env.lookupVariable(SymbolTable2.z1241895).apply(env.lookupVariable(SymbolTable2.m242162).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242208,exp));
		return cframe;
	}
	/// <summary>
	/// Call shape: exp must pass WfeHelper.wfeFunctorCheckExpression for SymbolTable2.m242186, the
	/// symbol whose value DefineArgumentsAndRegister applies; its cdr goes to MatchCallArgs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m242186)) != null)
		{
			return MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first element to SymbolTable2.z1242165, keeps the frame only if TestCallTarget
	/// accepts it, then continues at label 5 with the rest. This target test is what separates the
	/// call shape from the alternative shape, which binds z1242165 unchecked.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return FilterCallTarget(BindCallTarget(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The second element must be a SymbolTable2.z1242189 form scanned by MatchCallArgumentSegment;
	/// each resulting frame continues at label 4, which binds all later elements to m241796. An
	/// empty rest fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchCallArgumentListFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRestStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindCallRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds the elements after the argument list as a segment to SymbolTable2.m241796.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241796,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgumentListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242189)) != null)
		{
			return MatchCallArgumentListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgumentListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchCallArgumentSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same left-to-right split search as MatchArgumentSegment, binding the prefix to
	/// SymbolTable2.m242162 and deferring later split points behind a label 3 promise that resumes
	/// one cell further on with the entry frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242162,segresult));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((returnresult = MatchCallArgumentElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return returnresult.interleave(new GenericPromise(this, 3, exp, iseg, startFrame, env, globals));
			}
			exp = exp.cdr;
			segresult.setEnd(exp);
		}
		return MatchCallArgumentElement(exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds the candidate to SymbolTable2.m242208, filters it with TestCallArgument, then label 2
	/// binds what follows to m242216.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgumentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return FilterCallArgument(BindCallArgument(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgumentRestStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindCallArgumentRest(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242216,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Keep-or-drop rule for call arguments, using call label 1 for multi-solution tests.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCallArgument(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
		checklengthtest = TestCallArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
		if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else if (checklengthtest.isSingletonStream())
		{
			if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				checklengthtest = matchresult;
			}
			else
			{
				checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		else
		{
			checklengthtest = checklengthtest.flatmap(new GenericInternalFunction(this, 1, matchresult));
		}
		return checklengthtest;
	}
	/// <summary>
	/// Same two tests and outcome as TestArgument: accepted when the m242210 test holds and the
	/// z1242209 test answers FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCallArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (env.lookupVariable(SymbolTable2.m242210).apply(env.lookupVariable(SymbolTable2.m242154).crossCons(env.lookupVariable(SymbolTable2.m242156).crossCons(env.lookupVariable(SymbolTable2.z1242157).crossCons(env.lookupVariable(SymbolTable2.m242208).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242209,env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(env.lookupVariable(SymbolTable2.z1241895).apply(env.lookupVariable(SymbolTable2.m242162).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242208,exp));
		return cframe;
	}
	/// <summary>
	/// Keep-or-drop rule for the call target; multi-solution tests go through call label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCallTarget(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable checklengthtest = null;
		checklengthtest = TestCallTarget(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
		if (checklengthtest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else if (checklengthtest.isSingletonStream())
		{
			if (checklengthtest != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				checklengthtest = matchresult;
			}
			else
			{
				checklengthtest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		else
		{
			checklengthtest = checklengthtest.flatmap(new GenericInternalFunction(this, 0, matchresult));
		}
		return checklengthtest;
	}
	/// <summary>
	/// Applies the function bound to SymbolTable2.m242200 to the candidate target bound to
	/// z1242165; a FALSE answer drops the call shape for this exp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCallTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolTable2.m242200).apply(env.lookupVariable(SymbolTable2.z1242165).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
	}
	/// <summary>
	/// Adds the z1242165 binding before the target test so TestCallTarget can look it up in the
	/// adjoined env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242165,exp));
		return cframe;
	}

/// <summary>
/// Dispatch for deferred steps: 10 is the alternative-shape promise; 8 and 3 resume argument scans
/// one cell further on; 9, 7, 5, 4 and 2 continue with the frame in arg and the remaining list in
/// state[0]; 6, 1 and 0 are filter steps returning the stored frame for a non-FALSE solution and
/// the empty stream for FALSE. Labels not listed return null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnresult = null;
	switch(label)
	{
		case 10:
			return MatchAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
		case 9:
			return MatchAlternativeRestStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 8:
			return MatchArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		case 7:
			return MatchArgumentRestStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 6:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				return matched;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		case 5:
			return MatchCallArgumentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 4:
			return MatchCallRestStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 3:
			return MatchCallArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		case 2:
			return MatchCallArgumentRestStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		case 1:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				return matched;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		case 0:
			if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				return matched;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
	}
	return returnresult;
}

/// <summary>
/// SchMatcherFunc entry point; delegates to MatchPattern with the same arguments.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	return MatchPattern(exp, cframe, env, globals);
}
}
}
}
