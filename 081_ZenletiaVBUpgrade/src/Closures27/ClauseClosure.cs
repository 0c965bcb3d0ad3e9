/*
 * Implements a rule closure whose behaviour is picked by closureid. Id 1 accepts exactly two
 * arguments and runs a multi-step body. Id 0 accepts only an empty argument list. For id 1, apply
 * builds a frame in BindArguments, adjoins it to the captured environment and hands control to
 * RunBody. RunBody defines several variables in that environment in a fixed order, then rewrites
 * the m125066 value through AdvanceSolution, MatchFunctor, MatchSegments and AddSegmentBinding. It
 * filters a test result through ReduceCondition and SimplifyCondition, reached through the call
 * dispatcher. Two one-element argument lists are cached in static fields of FormPropertyAtoms, so
 * they are built once and shared across instances.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures27
{
/// <summary>
/// Closure atom whose integer closureid selects which body apply runs. The captured environment is
/// handed to the ClosureAtom base constructor.
/// </summary>
[Serializable()]
public class ClauseClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
	/// <summary>
	/// Builds the argument frame for closureid 1. With exactly two arguments, for example (a b), it
	/// returns a frame binding m124494 to a and m124524 to b. Any other length, including nil or (a
	/// b c), returns KStream.theEmptyStream, which apply treats as a failed match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// The frame starts from the shared empty PairFrame. Each addBinding returns a new frame that
	// must be reassigned, so cframe is overwritten after every binding.
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = cframe_temp;
							    // Advancing exp with cdr between the two bindings is what makes
							    // the second binding take the second argument. The reassignment
							    // only affects this local parameter.
							    if(exp.Length()==2) {cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124494,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124524,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));exp=exp.cdr;	return cframe;}
	else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Runs the clause body in an environment extended with the argument frame. The steps depend on
	/// each other's definitions: m125034, z1125063 and m125066 must exist before the later lookups
	/// read them. Each step is forced with forceAllSolutions so its side effects on env happen
	/// before the next step. The result is z1124531 applied to the m125034 value, the chosen
	/// outcome and the z1124747 call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// newenv is the same object as env, so the definition made through it is visible to every
	// later lookup on env.
	Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = env;
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultSymbol = Symbols.m125034;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFunction = env.lookupVariable(Symbols.m124530);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFunction = env.lookupVariable(Symbols.z1124669);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable argumentValue = env.lookupVariable(Symbols.m124524);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyFunction = env.lookupVariable(Symbols.m124598);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyList_temp;
							// Lazy static cache: the first call builds the one-element list
							// (KeyName) and stores it in FormPropertyAtoms.CachedCompound1. Later
							// calls reuse that same Compound instead of allocating a new one.
							if(FormPropertyAtoms.CachedCompound1!=null)
							  keyList_temp = FormPropertyAtoms.CachedCompound1;
							else {
								keyList_temp = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.KeyName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
								FormPropertyAtoms.CachedCompound1 = keyList_temp;
							}
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyList = keyList_temp;
	// Defines m125034 as the outer function applied to two arguments. The first is the list
	// function applied to the argument value and the key lookup of KeyName. The second is m124522
	// applied to three items: the nested z1124785/m124726 call on (m124788 OneAtom),
	// UnderscoreName, and m125150. Every argument list is built right to left with crossCons
	// ending in Compound.nil.
	newenv.defineVariable(resultSymbol,outerFunction.apply(listFunction.apply(argumentValue.crossCons(keyFunction.apply(keyList,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(Symbols.m124522).apply(env.lookupVariable(Symbols.z1124785).apply(env.lookupVariable(Symbols.m124726).apply(env.lookupVariable(Symbols.m124788).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.OneAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.UnderscoreName)).crossCons(env.lookupVariable(Symbols.m125150).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).forceAllSolutions();
	// Defines z1125063. The m124524 argument passes through two the_sexecuting lookups keyed by
	// z1124493, applied innermost first, m124492 before m124518. The result is paired with
	// ExtractorInstancePath for m124522, and the whole is finally passed to m125064. The test on
	// the following lines reads this definition.
	env.defineVariable(Symbols.z1125063,env.lookupVariable(Symbols.m125064).apply(env.lookupVariable(Symbols.m124522).apply(MUtils.the_sexecuting(Symbols.m124518,env.lookupVariable(Symbols.z1124493)).apply(MUtils.the_sexecuting(Symbols.m124492,env.lookupVariable(Symbols.z1124493)).apply(env.lookupVariable(Symbols.m124524).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.ExtractorInstancePath)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).forceAllSolutions();
	// Gives m125066 its initial value from calling m124486 with no arguments. This is the value
	// the branch below may replace and AdvanceSolution later rewrites.
	env.defineVariable(Symbols.m125066,env.lookupVariable(Symbols.m124486).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).forceAllSolutions();
	// negated is the logical inverse of z1124495 applied to z1125063. It is FALSE when the test's
	// head is anything other than Globals.FALSE, and TRUE otherwise.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
							if(env.lookupVariable(Symbols.z1124495).apply(env.lookupVariable(Symbols.z1125063).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue_temp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = falseValue_temp;
								negated = falseValue;
							}
							else 
								negated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable updated;
							// Only when the z1124495 test came back FALSE is m125066 recomputed.
							// Otherwise updated is just TRUE and the value from m124486 stays.
							if(negated.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
								Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv_temp_temp = env;
								Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom solutionSymbol = Symbols.m125066;
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutionFunction = env.lookupVariable(Symbols.z1125063);
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendFunction = env.lookupVariable(Symbols.m124810);
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerListFunction = env.lookupVariable(Symbols.z1124669);
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerArgument = env.lookupVariable(Symbols.m124524);
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerKeyFunction = env.lookupVariable(Symbols.m124598);
								Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nameList_temp;
							// Same lazy static cache pattern as above, here for the one-element
							// list (ExtractorInstanceName) stored in CachedCompound2.
							if(FormPropertyAtoms.CachedCompound2!=null)
							  nameList_temp = FormPropertyAtoms.CachedCompound2;
							else {
								nameList_temp = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.ExtractorInstanceName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
								FormPropertyAtoms.CachedCompound2 = nameList_temp;
							}
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nameList = nameList_temp;
								// setVariable replaces the existing m125066 binding rather than
								// defining a new one. The new value is z1125063 applied to m124810
								// called on three items: the list-function result for the argument
								// and the ExtractorInstanceName key, the result of calling
								// z1124813 with no arguments, and TRUE.
								updated = newenv_temp_temp.setVariable(solutionSymbol,solutionFunction.apply(extendFunction.apply(innerListFunction.apply(innerArgument.crossCons(innerKeyFunction.apply(nameList,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z1124813).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals));
							}
							else 
								updated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		// Forcing here makes the setVariable above take effect before AdvanceSolution reads
		// m125066.
		updated.forceAllSolutions();
	// Rewrites m125066 in place if its head matches the m124798 functor. The returned stream is
	// forced only for that effect.
	AdvanceSolution(env,globals).forceAllSolutions();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFunction = env.lookupVariable(Symbols.z1124531);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultValue = env.lookupVariable(Symbols.m125034);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable testFunction = env.lookupVariable(Symbols.z1124495);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutionValue = env.lookupVariable(Symbols.m125066);
	// Applies z1124495 to the rewritten m125066 value.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable tested = testFunction.apply(solutionValue.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	ClauseClosure self = this;
	// Each element of the test result is passed to call with label 1, which runs ReduceCondition
	// with this env and globals. The state array order, env then globals, must match the casts in
	// call.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable reduced = tested.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,1,new object[] {env,globals}));
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome;
							// A FALSE head after reduction selects m124648 applied to the current
							// m125066. Any other head selects m125076 called with no arguments.
							if(reduced.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
								outcome = env.lookupVariable(Symbols.m124648).apply(env.lookupVariable(Symbols.m125066).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
							else 
								outcome = env.lookupVariable(Symbols.m125076).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailFunction = env.lookupVariable(Symbols.z1124747);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailHead = env.lookupVariable(Symbols.z1124833);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailFirst = env.lookupVariable(Symbols.m124762);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailSecond = env.lookupVariable(Symbols.z1125029);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailArgument = env.lookupVariable(Symbols.m124524);
	// Final result: z1124531 applied to the m125034 value, the outcome, and the z1124747 call on
	// (z1124833 m124762 z1125029 m124524). The z1124747 result is spliced into the list with
	// crossAppend rather than consed as one element.
	return resultFunction.apply(resultValue.crossCons(outcome.crossCons(tailFunction.apply(tailHead.crossCons(tailFirst.crossCons(tailSecond.crossCons(tailArgument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	}
	
	/// <summary>
	/// Label 1 step of the flatmap in RunBody. Symbolic values throw UnknownErrorException because
	/// the condition must already be a constant. A FALSE value is replaced by m124534 applied to
	/// m125066 and a fresh m124486 result, with each of those solutions passed through
	/// SimplifyCondition (label 0). Any other constant is returned unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	if(arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions_temp = env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.m125066).crossCons(env.lookupVariable(Symbols.m124486).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
							ClauseClosure self = this;
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = solutions_temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,0,new object[] {env,globals}));
		return solutions;
}
	else
		return arg;
	}
	
	
	/// <summary>
	/// Label 0 step: rejects symbolic values with the same exception. It returns FALSE for FALSE
	/// and every other constant as is, so for non-symbolic input the output equals the input.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	if(arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	else
		return arg;
	}
	
	/// <summary>
	/// Matches the head of m125066 against the m124798 functor. On a match, the frame binding
	/// m124428 to the argument segment is adjoined to env. m125066 is then set to m124798 applied
	/// to that segment appended with m125074 of z1125075(). With no match it returns Compound.nil
	/// and leaves m125066 as it was.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp foo = env.lookupVariable(Symbols.m125066).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable foobin = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame;
	emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	foobin =  MatchFunctor (foo,emptyFrame,env,globals); 
	if(foobin!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
		// The adjoined frame is what lets the m124428 lookup on the next line resolve to the
		// segment bound by AddSegmentBinding.
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foobin.getHead());
	return env.setVariable(Symbols.m125066,env.lookupVariable(Symbols.m124798).apply(env.lookupVariable(Symbols.m124428).crossAppend(env.lookupVariable(Symbols.m125074).apply(env.lookupVariable(Symbols.z1125075).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals));
			}
	else{
		foobin = PairFrame.nil;
	return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	
	/// <summary>
	/// Succeeds only when WfeHelper confirms exp has m124798 as its functor. It then passes the
	/// arguments after the functor (the cdr) to MatchSegments. Otherwise it returns theEmptyStream,
	/// which AdvanceSolution checks for.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m124798))!=null){
	return MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
	}
	else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	
	
	/// <summary>
	/// Binds the whole argument list as one segment; the list is passed as both exp and iseg.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	return AddSegmentBinding(exp,exp,cframe,env,globals);
	}
	
	/// <summary>
	/// Returns cframe extended with m124428 bound to a SegmentAtom wrapping exp with a nil tail.
	/// For arguments (x y), m124428 holds the segment (x y).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	return cframe =
		cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124428,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	
	
	/// <summary>
	/// Body for closureid 0, run only when apply receives an empty argument list. It returns
	/// FormPropertyAtoms.EmptyString regardless of env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	return FormPropertyAtoms.EmptyString;
		}
	
	
	//dispatching on stiched closures correpsonding to different parts of the conjunctive rule body....
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
	// Labels come from the GenericInternalFunction objects built in RunBody (1) and
	// ReduceCondition (0). Any other label returns null.
	Flowable result = null;
	switch(label) {
		case 1:
			result = ReduceCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
		break;
		case 0:
			result = SimplifyCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
		break;
	}
	return result;
	}

	/// <summary>
	/// Selects the branch in apply. It is copied by getcopy so a copied closure keeps the same
	/// behaviour.
	/// </summary>
	public int closureid=0;
	
	/// <summary>
	/// The globals argument is not stored; only the id and the base environment are kept.
	/// </summary>
	public ClauseClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
			}
	
	//dispatching on closures corresponding to different parts of disjunctive rule body....
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// Any closureid other than 0 or 1 leaves both result and foobin null, skips the failure
	// handling below, and returns null.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable foobin = null;
	switch(closureid) {
		case 1:
			// env here is the environment captured by the ClosureAtom base. Each call adjoins a
			// new frame to it instead of mutating the captured environment's bindings directly.
			foobin = BindArguments(args,env,globals);
			if(foobin!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = RunBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foobin.getHead()),globals);
			}
		break;
		case 0:		
		// The nil check is reference equality with Compound.nil. For closureid 0, any non-empty
		// args fall through to the failure handling.
		if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			foobin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = ReturnNilFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foobin.getHead()),globals);
		} else {
			foobin =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	break;
	}
	// On a failed argument match, the exp parameter decides the result. If it is the z1124441
	// symbol, the result is the empty stream. Any other SymbolAtom is returned itself. Anything
	// else raises OutOfTheLanguageException.
	if(foobin==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		// don't succeed the match
		if(exp == Symbols.z1124441)
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		if(exp is SymbolAtom)
			result = exp;
		else 
			throw new OutOfTheLanguageException(exp);
	}
	return result;
	}
	
	
	
	/// <summary>
	/// Makes a new closure with the same closureid over the supplied environment. Passing null
	/// globals is harmless because the constructor does not keep them.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new ClauseClosure(closureid,env,null);}
	}
}
