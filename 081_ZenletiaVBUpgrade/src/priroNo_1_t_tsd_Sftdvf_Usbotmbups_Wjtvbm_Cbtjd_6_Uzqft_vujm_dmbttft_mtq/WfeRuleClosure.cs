/*
 * Implements a rule closure for the Kablok runtime whose behaviour is chosen by closureid. Id 1
 * binds its single argument and picks a result through a chain of checks on it. Id 0 binds its
 * single argument and returns Compound.nil. The helper matchers share one convention: they return
 * a Frame on success and KStream.theEmptyStream on failure, and callers adjoin the returned frame
 * to the environment before reading the bound variable. Keyword tests deferred by InterleaveSearch
 * are resumed through call, using GenericPromise labels.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{

	/// <summary>
	/// The closureid fixed at construction decides which arity check and body apply runs, and
	/// getcopy keeps that id when it rebinds the closure to another environment.
	/// </summary>
	[System.Serializable()]
public class WfeRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	
	/// <summary>
	/// Arity check for closure id 1: it needs exactly one argument and binds it under m65640 in a
	/// fresh frame, so no existing frame is changed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// For example, (x) binds m65640 to x, while () or (x y) fails with the empty stream.
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65640, exp.car));
		}
		return frame;
	}
	
	/// <summary>
	/// Body of closure id 1; it expects the m65640 binding made by BindSingleArgument to be visible
	/// in env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBodyAfterBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Both helper results are computed and bound before the conditional below, even on paths
		// that never read them, and forceAllSolutions is called on what defineVariable returns.
		env.defineVariable(Symbols.z166347, ParseFunctorArguments(env, globals)).forceAllSolutions();
		// ResolveSpecialForm reads the m65640 argument, so it depends on the frame adjoined in
		// apply.
		env.defineVariable(Symbols.m66356, ResolveSpecialForm(env, globals)).forceAllSolutions();
		// A four-way choice tested in order. First, if z165901 of the parsed value (z166347) is
		// false and z165439 of the parsed and resolved values is not false, the parsed value is
		// returned; z165439 is not called when the first test fails. Otherwise, if m66384 of the
		// argument is not false, z166383 of the argument is returned. Otherwise, if m66382 is not
		// false and HasSolution succeeds, m65436 is applied to the argument and z166371. Otherwise
		// the argument itself is returned, because the TRUE head never equals FALSE.
		return (((((env.lookupVariable(Symbols.z165901).apply(env.lookupVariable(Symbols.z166347).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.z165439).apply(env.lookupVariable(Symbols.z166347).crossCons(env.lookupVariable(Symbols.m66356).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(Symbols.m66384).apply(env.lookupVariable(Symbols.m65640).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env.lookupVariable(Symbols.m66382).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : HasSolution(env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.m65640)) : env.lookupVariable(Symbols.m65436).apply(env.lookupVariable(Symbols.m65640).crossCons(ConstantSymbols.z166371.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.z166383).apply(env.lookupVariable(Symbols.m65640).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)) : env.lookupVariable(Symbols.z166347));
	}
	
	/// <summary>
	/// Runs the keyword tests of InterleaveSearch on the head of the argument, starting from
	/// PairFrame.nil so that nothing is bound. Only whether the result is theEmptyStream, compared
	/// by reference, matters, and it yields the Globals TRUE or FALSE atom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.m65640).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedResult = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((repeatedResult = InterleaveSearch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Runs the start-keyword test now and defers the rest: the promise with label 1 later calls
	/// back into call, which tests the close keyword and in turn defers the open keyword under
	/// label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSearch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Each deferred test gets the same starting frame as the first, packed in the order exp,
		// frame, env, globals that call unpacks.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame patternBound = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedResult = null;
		repeatedResult = MatchStartKeyword(exp, cframe, env, globals);
		return repeatedResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, patternBound, env, globals}));
	}
	
	/// <summary>
	/// Succeeds with the unchanged frame when exp is equalp to the m66376 constant.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(ConstantSymbols.m66376))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	/// <summary>
	/// Succeeds with the unchanged frame when exp is equalp to the z166375 constant.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCloseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(ConstantSymbols.z166375))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	/// <summary>
	/// Succeeds with the unchanged frame when exp is equalp to the m66374 constant; none of the
	/// three keyword tests adds a binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(ConstantSymbols.m66374))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	/// <summary>
	/// Yields Compound.nil when z166359 of the argument is nil. Otherwise it binds that result
	/// under z166361 and continues in ExtendAndRun, which applies it as a function.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the head of the stream returned by z166359 is examined.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.z166359).apply(env.lookupVariable(Symbols.m65640).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedResult = null;
		// The nil test has to come first, because BindExpression has no failing branch of its own
		// and would accept nil as well.
		if ((repeatedResult = RequireEmptyExpression(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else if ((repeatedResult = BindExpression(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// Adjoining makes z166361 visible to ExtendAndRun; the reassigned env is local to this
			// call.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) repeatedResult.getHead());
			return ExtendAndRun(env, globals);
		}
		else
		{
			// Reached only if BindExpression returns the empty stream.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ConstantSymbols.z165427);
		}
	}
	
	/// <summary>
	/// Applies the value bound under z166361 to a one-element list holding m66196 of the argument,
	/// stores the answer as m66364, and hands over to ReturnIfMatched, which reads that variable.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendAndRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.defineVariable(Symbols.m66364, env.lookupVariable(Symbols.z166361).apply(env.lookupVariable(Symbols.m66196).apply(env.lookupVariable(Symbols.m65640).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		return ReturnIfMatched(env, globals);
	}
	
	/// <summary>
	/// Returns the sole argument of the head of m66364 when it has the m66370 functor, and
	/// Compound.nil for any other shape.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.m66364).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedResult = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((repeatedResult = MatchWrappedExpression(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) repeatedResult.getHead());
			// z166367 was bound by BindSingleElement in the frame just adjoined.
			return env.lookupVariable(Symbols.z166367);
		}
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	
	/// <summary>
	/// Fails unless exp has the m66370 functor; the single-argument check is left to
	/// BindSingleElement.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A non-null result of wfeFunctorCheckExpression is cast to Compound, and its cdr is
		// passed on as the argument list.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66370)) != null)
		{
			return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Same exactly-one-element rule as BindSingleArgument, but it extends the caller's frame under
	/// z166367 instead of starting a fresh one.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z166367, exp.car));
		}
		return cframe;
	}
	
	/// <summary>
	/// Has no condition: whatever expr is, it is bound under z166361 in the given frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z166361, expr));
		return cframe;
	}
	
	/// <summary>
	/// Succeeds, binding nothing, only for the object Compound.nil compared by reference.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	/// <summary>
	/// Applies m66350 to the argument and then applies that result to a shared constant list. It
	/// returns the single argument of the answer when the answer has the z166355 functor; any other
	/// shape gives Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_expression = env.lookupVariable(Symbols.m66350).apply(env.lookupVariable(Symbols.m65640).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp_parameter;
		// The constant list is built once from two Compound.nil values and cached in the static
		// ConstantSymbols.z166351, so every later call, from any closure instance, passes the same
		// object.
		if (ConstantSymbols.z166351 != null)
			temp_parameter = ConstantSymbols.z166351;
		else
		{
			temp_parameter = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ConstantSymbols.z166351 = temp_parameter;
		};
		// Only the head of the returned stream is examined; further solutions are ignored.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = temp_expression.apply(temp_parameter, null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedResult = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// On success the frame holding m66352 is adjoined, so the lookup below finds it.
		if ((repeatedResult = MatchFunctorHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) repeatedResult.getHead());
			return env.lookupVariable(Symbols.m66352);
		}
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	
	/// <summary>
	/// Fails unless exp has the z166355 functor; the arguments in the cdr go to BindFunctorName.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z166355)) != null)
		{
			return BindFunctorName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Needs exactly one element and binds it under m66352 in the caller's frame; an empty list or
	/// one with two or more elements fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m66352, exp.car));
		}
		return cframe;
	}
	
	/// <summary>
	/// Arity check for closure id 0: exactly one argument, bound under z165525 in a fresh frame;
	/// anything else fails with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165525, exp.car));
		}
		return frame;
	}
	
	/// <summary>
	/// Body of closure id 0; it does not read z165525, so a call with the right arity yields
	/// Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	/// <summary>
	/// Resumes deferred work from GenericPromise objects created in this class; state holds exp,
	/// frame, env and globals in that order, and arg is not read.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_return = null;
		// Labels other than 0 and 1 fall through and return null.
		switch (label)
		{
			case 1: 
				// Label 1 tests the close keyword and chains a further promise, label 0, so the
				// open-keyword test is deferred again.
				temp_return = MatchCloseKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {state[0], state[1], state[2], state[3]}));
				break;
			
			case 0: 
				// Label 0 ends the chain and creates no further promise.
				temp_return = MatchOpenKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			
		}
		return temp_return;
	}
	
	/// <summary>
	/// Selects the behaviour in apply: 1 for the argument-analysing body, 0 for the body that
	/// returns nil.
	/// </summary>
	public int closureid = (int) 0;
	/// <summary>
	/// The globals parameter is not stored; only env is passed to the base class.
	/// </summary>
	public WfeRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Checks arity for the selected id, runs the body in the closure's environment extended with
	/// the argument frame, and falls back on the exp parameter when the arity does not match.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_streamexp = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable termExpression = null;
		// For a closureid other than 0 or 1, neither case runs, termExpression stays null rather
		// than the empty stream, and null is returned.
		switch (closureid)
		{
			
			case 1: 
				termExpression = BindSingleArgument(args, env, globals);
				if ((termExpression != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The argument frame is adjoined to the captured environment, so the body sees
					// m65640 along with the closure's existing bindings.
					temp_streamexp = RunBodyAfterBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) termExpression.getHead()), globals);
				}
				break;
			
			case 0: 
				termExpression = BindOneParameter(args, env, globals);
				if ((termExpression != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					temp_streamexp = ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) termExpression.getHead()), globals);
				}
				break;
			
		}
		// Arity-mismatch handling: exp identical to z165195 gives the empty stream, any other
		// SymbolAtom is returned unchanged, and any other value raises OutOfTheLanguageException
		// carrying exp.
		if ((termExpression == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			if ((exp == Symbols.z165195))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
			{
				return exp;
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return temp_streamexp;
	}
	
	/// <summary>
	/// Makes a closure with the same closureid over the given environment; globals is passed as
	/// null, which the constructor does not use.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq.WfeRuleClosure(closureid, env, null);
	}
}
}
