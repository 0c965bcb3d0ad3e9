/*
 * Implements pattern-matching closures: apply picks one of five clause sets by closureid, matches
 * the argument list against that set's pattern, adjoins a resulting frame to the captured
 * environment and runs the set's Evaluate method. Matchers return KStream.theEmptyStream on
 * failure and a Frame or a stream of frames on success, chaining multi-solution steps through
 * flatmap and interleave with objects that re-enter call by numeric label. Clause sets 3 and 0
 * create clause-4 and clause-1 closures over their own environment and pass them to the m262212
 * binding. Those closures update the shared accumulator z1262205 with setVariable, which the outer
 * clause reads afterwards.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq
{
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// closureid selects which of the five clause sets in apply handles a call. Every Evaluate method
/// runs in the captured env extended by the match frame, so bindings made by an enclosing clause
/// stay visible to the closures it creates. For example, m262910 and m262814 from a clause-3 call
/// are read later by clause-4 code, and z1262829 from clause 0 is read by clause 1.
/// </summary>
[System.Serializable]
public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Argument pattern for clause 3. It accepts exactly three arguments and binds them, in order,
	/// to m262324, m262910 and m262814 in a fresh frame, returning that frame as the success value.
	/// Any other count yields theEmptyStream, which apply reads as a failed match. Example: (a b c)
	/// gives m262324 = a, m262910 = b, m262814 = c, while (a b) fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure3Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// Length() counts the whole list, so a list of four arguments fails here just as a list of
		// two does.
		if (exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262324, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262910, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262814, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Seeds the accumulator z1262205 with the first argument, then calls the m262212 binding with
	/// a new clause-4 closure and the second argument m262910. That closure is built over this env,
	/// so its setVariable calls on z1262205 change the variable read at the end. The clause-4 code
	/// also reads m262910 and m262814 from this frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262324))).forceAllSolutions();
		
		// Forcing all solutions runs this call now, so every clause-4 update to z1262205 is done
		// before the lookup below reads the accumulator.
		env.lookupVariable(ClauseSymbols.m262212).apply(new PatternClosure(4, env, globals).crossCons(env.lookupVariable(ClauseSymbols.m262910).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
		
		// Returns the accumulator as the clause-4 calls left it; if none of them updated it, it is
		// still the first argument.
		return env.lookupVariable(ClauseSymbols.z1262205);
	}
	/// <summary>
	/// Argument pattern for clause 4: exactly one argument, bound to m263028. An empty list or a
	/// list of two or more fails with theEmptyStream, and apply then falls back on its exp
	/// handling.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m263028, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Clause 4 has no extra work before dispatch; the whole body is the pattern choice in
	/// DispatchClosure4Query.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return DispatchClosure4Query(env, globals);
		
	}
	/// <summary>
	/// Tries two patterns in order against the head of the m263028 value and commits to the first
	/// that matches, using only the first frame it yields. The first pattern is a z1262417 term
	/// with two arguments. The second is an m262344 term whose first argument has a fixed nested
	/// shape. When neither matches it returns Compound.nil and leaves z1262205 unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClosure4Query(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The query is the head of the bound value, so only that first value is matched; later
		// values of a multi-valued argument are not looked at.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query = env.lookupVariable(ClauseSymbols.m263028).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frxs = null;
		// Matching starts from an empty frame, so a branch frame holds only the pattern variables;
		// adjoining it on top of env keeps m263028 and the enclosing clause-3 bindings visible.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame resultf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// A non-empty result is a frame or a stream of frames; getHead below takes the first, and
		// any further solutions of this pattern are dropped.
		if ((frxs = MatchClosure4FirstPattern(query, resultf, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The branch runs in env extended by the pattern frame, which is where z1262817 and
			// z1262421 come from.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead());
			return EvaluateClosure4FirstBranch(env, globals);
		}
		else
		{
			// Tried only after the first pattern returned theEmptyStream.
			if ((frxs = MatchClosure4SecondPattern(query, resultf, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This frame supplies z1262909 and m262216 for the second branch.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead());
				return EvaluateClosure4SecondBranch(env, globals);
			}
			else
			{
				{
					frxs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// No pattern matched: the accumulator keeps its value and Compound.nil is the
					// result of this call.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				
			}
		}
		
	}
	/// <summary>
	/// Builds a new term from the matched m262344 call and appends it to the accumulator, storing
	/// each intermediate in env and forcing it before the next step reads it. First z1262905
	/// combines z1262909 with m262910 from the clause-3 frame, and m262716 turns that and the
	/// constant m262246 into z1262493. Then z1262485 turns z1262493 into m262484. Then the m262344
	/// binding receives an m262282 value of (z1262397, m262484), followed by z1262909 and the
	/// spliced elements of m262216, giving m263050.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure4SecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.z1262493, env.lookupVariable(ClauseSymbols.m262716).apply(env.lookupVariable(ClauseSymbols.z1262905).apply(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.m262910).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262246).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.m262484, env.lookupVariable(ClauseSymbols.z1262485).apply(env.lookupVariable(ClauseSymbols.z1262493).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.m263050, env.lookupVariable(ClauseSymbols.m262344).apply(env.lookupVariable(ClauseSymbols.m262282).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262397).crossCons(env.lookupVariable(ClauseSymbols.m262484).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.m262216).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		
		// crossAppend of the accumulator with a one-element list adds m263050 as a single element
		// at the end. m262230 is applied to that combined list, and the setVariable result is also
		// what this branch returns.
		return env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262205).crossAppend(env.lookupVariable(ClauseSymbols.m263050).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
	}
	/// <summary>
	/// Second clause-4 pattern: an m262344 term whose first argument is an m262282 term of the
	/// constant z1262397 and a z1262261 pair of two z1262255 markers, holding m262252 then m262256.
	/// At least one more argument must follow. On success the frame binds z1262909 to the argument
	/// after the first one and m262216 to everything after that.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4SecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A non-null result is treated as a compound whose car is the functor, so the cast and cdr
		// below reach the argument list.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
		{
			return MatchClosure4SecondPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the first argument with the m262282 pattern. For each frame that yields, label 21
	/// continues with the remaining arguments through BindClosure4SecondHead, and flatmap carries
	/// every solution forward. An m262344 term with no arguments fails here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4SecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure4InnerFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires at least one argument after the m262282 term. It binds that argument to z1262909
	/// and hands the rest to BindClosure4SecondRest. Example: remaining (a b c) gives z1262909 = a
	/// and m262216 = segment (b c); remaining () fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure4SecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262909, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindClosure4SecondRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m262216 to a SegmentAtom running from exp to the end of the list, so the segment is
	/// empty when nothing follows z1262909. This step cannot fail, and it returns the frame itself
	/// as the single solution.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure4SecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262216, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Checks for the m262282 functor, then passes the argument list to
	/// MatchClosure4InnerFunctorArgs with the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4InnerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262282)) != null)
		{
			return MatchClosure4InnerFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly two arguments. The first must be equalp to the cached constant z1262397,
	/// and the second must match the z1262261 wrapper. Example: (z1262397 w) passes when w matches
	/// the wrapper; (z1262397), (z1262397 w x) or (y w) with y not equalp to the constant all fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4InnerFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The constant is checked and skipped first, so the single-element test below applies to
		// what is left after it.
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262397))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure4Wrapper(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Checks for the z1262261 functor and moves on to its arguments. None of these checks add
	/// bindings; the incoming frame is passed through untouched.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4Wrapper(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262261)) != null)
		{
			return MatchClosure4WrapperArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first argument must be the z1262255 marker holding m262252. For each frame from that
	/// test, label 20 checks the remaining arguments in MatchClosure4SecondArgument. An empty
	/// argument list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4WrapperArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure4FirstMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Continuation for label 20. Exactly one argument must remain after the first marker, and it
	/// must be the second marker; zero or two remaining arguments fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4SecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure4SecondMarker(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Uses the same z1262255 functor as the first marker, so only the argument value checked next
	/// tells the two markers apart.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4SecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262255)) != null)
		{
			return CheckClosure4SecondMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Succeeds only for exactly one argument equalp to the cached constant m262256 and returns the
	/// incoming frame unchanged as the solution.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClosure4SecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262256))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// First marker of the z1262261 pair, with the same z1262255 functor as the second;
	/// CheckClosure4FirstMarker decides by the argument value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4FirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262255)) != null)
		{
			return CheckClosure4FirstMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Succeeds only for exactly one argument equalp to the cached constant m262252. Example:
	/// z1262255 with m262256 inside fails here even though it passes the second-marker check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClosure4FirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262252))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Handles a z1262417 term whose two arguments were bound to z1262817 and z1262421. z1263033
	/// turns z1262421 into m263032, and m262716 turns m263032 and the constant m262246 into
	/// z1262493. Each step is forced before the next reads it. The head of z1262493 then picks how
	/// the accumulator grows: splice of an m262584 result or one element from the fallback.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure4FirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.m263032, env.lookupVariable(ClauseSymbols.z1263033).apply(env.lookupVariable(ClauseSymbols.z1262421).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.z1262493, env.lookupVariable(ClauseSymbols.m262716).apply(env.lookupVariable(ClauseSymbols.m263032).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262246).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		
		// The comparison is by reference with Globals.FALSE; any other head value takes the
		// fallback.
		if (env.lookupVariable(ClauseSymbols.z1262493).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			// crossAppend with Compound.nil splices the elements of the m262584 result into the
			// accumulator rather than adding it as one element. The fallback, by contrast, wraps
			// its value with crossCons so it is added as a single element.
			return env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262205).crossAppend(env.lookupVariable(ClauseSymbols.m262584).apply(env.lookupVariable(ClauseSymbols.z1262421).crossCons(env.lookupVariable(ClauseSymbols.z1262493).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
		else
		{
			return EvaluateClosure4FirstBranchFallback(env, globals);
		}
	}
	
	/// <summary>
	/// Calls z1262611 with z1262421, z1262817, z1262493 and m262814. m262814 is the third argument
	/// of the enclosing clause-3 call, reachable because this closure's environment extends that
	/// frame. The result is stored as z1263035 and forced before it is appended.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure4FirstBranchFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.z1263035, env.lookupVariable(ClauseSymbols.z1262611).apply(env.lookupVariable(ClauseSymbols.z1262421).crossCons(env.lookupVariable(ClauseSymbols.z1262817).crossCons(env.lookupVariable(ClauseSymbols.z1262493).crossCons(env.lookupVariable(ClauseSymbols.m262814).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		
		// Appends z1263035 as one element at the end of the accumulator through m262230; the
		// setVariable result is the value of the branch.
		return env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262205).crossAppend(env.lookupVariable(ClauseSymbols.z1263035).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
	}
	/// <summary>
	/// First clause-4 pattern: a z1262417 term with exactly two arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4FirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262417)) != null)
		{
			return MatchClosure4FirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first argument to z1262817 and the second to z1262421. Example: (p q) gives
	/// z1262817 = p and z1262421 = q; a term with one or three arguments fails and the dispatcher
	/// moves to the second pattern.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4FirstPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262817, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262421, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Argument pattern for clause 2: exactly two arguments, bound to z1262909 and m262910. Any
	/// other count fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262909, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262910, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Clause 2 has no setup of its own; all of its work is in DispatchClosure2Query.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return DispatchClosure2Query(env, globals);
		
	}
	/// <summary>
	/// Unlike clauses 1 and 4, the query is not an argument but the head of what the z1262417
	/// binding returns for (z1262909, m262910). Each pattern looks inside that result for an
	/// m262344 call carrying a quoted copy of its first string. On a match it returns z1262715
	/// applied to z1262847 of z1262909 with the prefix, z1262847 of z1262909 with the suffix, and
	/// m262246. Prefix and suffix are the elements around the matched call; only the first solution
	/// is used.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClosure2Query(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query = env.lookupVariable(ClauseSymbols.z1262417).apply(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.m262910).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frxs = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame resultf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The first pattern looks for the quoted call directly in the inner segment. The second,
		// tried only when the first fails, looks one call deeper, among the arguments of another
		// m262344 call.
		if ((frxs = MatchClosure2FirstPattern(query, resultf, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The adjoined frame provides the segments m262940 and m262930 read by the return
			// expression.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead());
			// m262940 and m262930 are the elements before and after the matched m262344 call
			// inside the inner z1262417 term's segment. Each is combined with the clause argument
			// z1262909 through z1262847, and the two results and m262246 go to z1262715.
			return env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.z1262847).apply(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.m262940).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262847).apply(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.m262930).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262246).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		else
		{
			if ((frxs = MatchClosure2SecondPattern(query, resultf, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead());
				// Here the segments come from the argument list of the enclosing m262344 call.
				// z1262539 holds the arguments before the nested call with the quoted string, and
				// z1262529 holds those after it.
				return env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.z1262847).apply(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.z1262539).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262847).apply(env.lookupVariable(ClauseSymbols.z1262909).crossCons(env.lookupVariable(ClauseSymbols.z1262529).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262246).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				{
					frxs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// When neither pattern matches, the cached constant m262246 is returned;
					// clauses 1 and 4 return Compound.nil in this case instead.
					return CachedTerms.m262246;
				}
				
			}
		}
		
	}
	/// <summary>
	/// Second clause-2 pattern, a z1262417 term of (string S, segment). Inside the segment there
	/// must be a z1262417 term whose own segment holds an m262344 call with at least two arguments.
	/// Among that call's later arguments there must be another m262344 call whose second argument
	/// is the delimiter z1262835, then S, then the delimiter again. Each level scans its list and
	/// records prefix and suffix segments around the matched element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// This functor check repeats the one made by the z1262417 binding's result shape; a query
		// headed by any other functor fails both patterns.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262417)) != null)
		{
			return MatchClosure2SecondPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first argument must be a string; its characters become the z1262913 segment that the
	/// later text comparison reads back. For each frame, label 19 then requires exactly one more
	/// argument, which must be a SegmentAtom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2PrefixString(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Continuation for label 19. Exactly one argument must follow the string; zero or two fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2SecondSegment(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only a SegmentAtom qualifies; segmentValue gives the list of its elements, which is then
	/// scanned for an element that matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return ScanClosure2SecondSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the scan with the segment start and the current position on the same cell, so the
	/// m262346 prefix is empty at the first position.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2SecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return ScanClosure2SecondPrefix(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Tries each position of the list in turn. m262346 is bound to a SegmentAtom from iseg up to
	/// the current position, and MatchClosure2SecondElements tests the element there. The first
	/// position that yields frames returns them interleaved with a label-18 promise that resumes at
	/// the next position. Example: scanning (a b c) where only b matches gives a solution with
	/// prefix (a), and the promise resumes at (c) with prefix (a b), where c fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2SecondPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// tmpFrame is the frame before the prefix binding; the resumed scan starts from it and
		// adds its own prefix binding with a new SegmentAtom.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frx = null;
		// The prefix binding is added once; hseg is then moved with setEnd after each failed
		// position, so the binding already in cframe covers the grown prefix on the next try.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom hseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262346, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) hseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			if ((frx = MatchClosure2SecondElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// interleave mixes these frames with those of the resumed scan. state[0] is the
				// current position, and case 18 in call steps past it with cdr so the same element
				// is not matched twice.
				return frx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, iseg, tmpFrame, env, globals }));
			}
			exp = exp.cdr;
			// Extends the prefix by the element that just failed. Example: after a fails at (a b
			// c), the prefix becomes (a) while the position moves to (b c).
			hseg.setEnd(exp);
		}
		// Reached once every position has failed; exp is nil then, so the element matcher returns
		// theEmptyStream, and an empty list fails the same way.
		return MatchClosure2SecondElements(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at the scan position with the inner z1262417 pattern. For each resulting
	/// frame, label 17 binds the elements after it to z1262425.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2SecondInnerPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the suffix binding at the element just after the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2SecondTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262425 to a SegmentAtom from exp to the end of the scanned list. This never fails,
	/// so a match at the last position gives an empty suffix.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262425, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Inner level of the second pattern: a z1262417 term checked by functor before its arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondInnerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262417)) != null)
		{
			return MatchClosure2SecondInnerPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first argument to z1262817, then requires exactly one more argument, which must be
	/// a SegmentAtom. Example: (x seg) passes on to the segment scan, while (x) and (x seg y) fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondInnerPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262817, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2SecondInnerSegment(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only a SegmentAtom qualifies here, just as at the outer level; a plain list in this position
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return ScanClosure2SecondInnerSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Begins the inner scan with an empty m262940 prefix.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2SecondInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return ScanClosure2SecondInnerPrefix(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// The same scan as the outer level, one list down. m262940 is the prefix before the tested
	/// element, and a label-16 promise resumes after each matching position with the frame saved in
	/// tmpFrame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2SecondInnerPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frx = null;
		// The prefix segment shares cells with the scanned list; setEnd below moves its end
		// forward while no solution has been found.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom hseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262940, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) hseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			// The first position that yields frames ends this loop; later matches come from the
			// promise.
			if ((frx = MatchClosure2SecondInnerElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return frx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, tmpFrame, env, globals }));
			}
			exp = exp.cdr;
			hseg.setEnd(exp);
		}
		// Reached only after every position failed, and always yields theEmptyStream because exp
		// is nil.
		return MatchClosure2SecondInnerElements(exp, cframe, env, globals);
	}
	/// <summary>
	/// The element must match the m262344 call pattern. For each frame, label 15 binds the elements
	/// after it to m262930.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondInnerElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2SecondCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Suffix of the inner segment, from just after the matched call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondInnerTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2SecondInnerTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds m262930 to a SegmentAtom from exp to the end of the inner list; it may be empty and
	/// never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondInnerTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262930, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Outer call of the second pattern: an m262344 term, functor checked first.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
		{
			return MatchClosure2SecondCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first two arguments to m262988 and m262882 without checking them, then scans the
	/// remaining arguments as a plain list rather than a SegmentAtom. Example: (p q r s) binds p
	/// and q and scans (r s). Fewer than two arguments fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262988, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262882, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// exp is passed as both position and segment start, so the z1262539 prefix begins empty at
		// the first remaining argument.
		return ScanClosure2SecondCallPrefix(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Scans the call's remaining arguments for the nested quoted call. z1262539 is the prefix
	/// before the tested argument, and a label-14 promise resumes after each match. Example: for
	/// remaining (r s) with only s matching, z1262539 = (r). An empty remaining list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2SecondCallPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frx = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom hseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) hseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			// The first matching position returns its frames at once; the promise produces any
			// further matches.
			if ((frx = MatchClosure2SecondCallElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return frx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, tmpFrame, env, globals }));
			}
			exp = exp.cdr;
			hseg.setEnd(exp);
		}
		return MatchClosure2SecondCallElements(exp, cframe, env, globals);
	}
	/// <summary>
	/// The argument must be a nested m262344 call. For each frame, label 13 binds the arguments
	/// after it to z1262529.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondCallElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2SecondNestedCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Suffix of the outer call's remaining arguments, from just after the nested call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2SecondCallTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262529 to a SegmentAtom from exp to the end of the argument list; it may be empty
	/// and never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondCallTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Nested call of the second pattern, with the same m262344 functor as the call around it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondNestedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
		{
			return MatchClosure2SecondNestedCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first argument to z1262891 and requires a second, which must be the quoted string.
	/// For each frame, label 12 binds any further arguments to m262216. Example: (f s) and (f s t
	/// u) both qualify, giving m262216 = () and (t u).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondNestedCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262891, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2SecondString(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds what follows the quoted string in the nested call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondNestedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2SecondNestedTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds m262216 to a SegmentAtom from exp to the end of the nested call's arguments; it never
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondNestedTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262216, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Only a StringAtom qualifies; toCharList gives its characters as a list, so the following
	/// steps walk it with car and cdr like any other list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchClosure2SecondStringOpening(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first character must be equalp to the cached delimiter z1262835; a string with no
	/// characters fails here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondStringOpening(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262835))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return MatchClosure2SecondStringText(exp, cframe, env, globals);
	}
	/// <summary>
	/// Compares the characters after the opening delimiter with those of the string bound to
	/// z1262913 earlier in this match, one by one, from the segment's start cell to its end cell.
	/// Example: with z1262913 holding (a b) and text (a b D x), where D is the delimiter, both
	/// characters match and (D x) goes on to the closing check. Text (a c D) fails at c.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondStringText(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// hseg receives the segment's end and tseg its start; the loop advances tseg until it
		// reaches hseg.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound hseg = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tseg = null;
		
		// getBinding reads the frame built so far in this match, not env, because z1262913 was
		// added by the prefix-string step of this same pattern.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rSeg = cframe.getBinding(ClauseSymbols.z1262913).firstValue();
		if (rSeg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) rSeg;
			hseg = seg.getEnd();
			tseg = seg.getStart();
		}
		else
		{
			// A z1262913 binding that is not a SegmentAtom raises an exception, which stops the
			// whole evaluation instead of making the pattern fail.
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		// The loop stops on reference equality of cells, so the start must reach the exact end
		// cell; with an end of nil that means every character of the bound string.
		while (tseg != hseg)
		{
			
			// A text shorter than the bound string runs into nil here and fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(tseg.car))
			{
				tseg = tseg.cdr;
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// Reached with exp just past the copied text, where the closing delimiter must come next.
		return MatchClosure2SecondStringClosing(exp, cframe, env, globals);
	}
	/// <summary>
	/// After the copied text the closing delimiter must follow; whatever comes after it is bound to
	/// m262834 and may be empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2SecondStringClosing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262835))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindClosure2SecondStringRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m262834 to a SegmentAtom from just after the closing delimiter to the end of the
	/// characters; this step never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2SecondStringRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262834, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// The outer term's first argument must be a string. Its character list is bound whole to
	/// z1262913 and later used as the text the quoted string must contain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2PrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return BindClosure2PrefixText(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Passes the character list as both position and start of the segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2PrefixText(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2PrefixTextSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262913 to a SegmentAtom over the whole character list, from its first cell to nil,
	/// which is the end cell the text comparison walks to.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2PrefixTextSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262913, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// First clause-2 pattern, a z1262417 term of (string S, segment). Inside the segment there
	/// must be a z1262417 term whose own segment holds an m262344 call whose second argument is the
	/// quoted copy of S. It differs from the second pattern only in finding that call directly, not
	/// inside another m262344 call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262417)) != null)
		{
			return MatchClosure2FirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first argument must be a string, bound as z1262913. For each frame, label 11 requires
	/// exactly one more argument, a SegmentAtom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2FirstPrefixString(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Continuation for label 11. Exactly one argument must follow the string.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2FirstSegment(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only a SegmentAtom qualifies; its element list is scanned next.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return ScanClosure2FirstSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Begins the outer scan with an empty m262346 prefix.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2FirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return ScanClosure2FirstPrefix(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Outer scan of the first pattern. m262346 is the prefix before the tested element, and a
	/// label-10 promise resumes at the next position after each match. Example: in (a b c) with a
	/// and c matching, the first solution has prefix (), and the promise later yields one with
	/// prefix (a b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2FirstPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frx = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom hseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262346, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) hseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			// The first position that yields frames ends this loop; the promise carries the scan
			// on.
			if ((frx = MatchClosure2FirstElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return frx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, tmpFrame, env, globals }));
			}
			exp = exp.cdr;
			// Grows the prefix by the element that just failed before the next position is tried.
			hseg.setEnd(exp);
		}
		// Reached only after every position failed, and yields theEmptyStream because exp is nil.
		return MatchClosure2FirstElements(exp, cframe, env, globals);
	}
	/// <summary>
	/// The element must match the inner z1262417 pattern. For each frame, label 9 binds the
	/// elements after it to z1262425.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2FirstInnerPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Suffix of the outer segment, from just after the matched element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2FirstTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262425 to a SegmentAtom from exp to the end of the outer list; it may be empty and
	/// never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262425, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Inner z1262417 term of the first pattern, functor checked before the arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstInnerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262417)) != null)
		{
			return MatchClosure2FirstInnerPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first argument to z1262817, then requires exactly one more argument, which must be
	/// a SegmentAtom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstInnerPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262817, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2FirstInnerSegment(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only a SegmentAtom qualifies as the inner list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return ScanClosure2FirstInnerSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Begins the inner scan with an empty m262940 prefix.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2FirstInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return ScanClosure2FirstInnerPrefix(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Inner scan of the first pattern. m262940 is the prefix before the tested element, and a
	/// label-8 promise resumes after each match from the frame saved in tmpFrame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure2FirstInnerPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frx = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom hseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262940, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) hseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			// The first matching position returns its frames at once; later matches come from the
			// promise.
			if ((frx = MatchClosure2FirstInnerElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return frx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, tmpFrame, env, globals }));
			}
			exp = exp.cdr;
			// Grows the prefix by the element that just failed.
			hseg.setEnd(exp);
		}
		// Reached only after every position failed, and yields theEmptyStream because exp is nil.
		return MatchClosure2FirstInnerElements(exp, cframe, env, globals);
	}
	/// <summary>
	/// The element must match the m262344 call pattern. For each frame, label 7 binds the elements
	/// after it to m262930.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstInnerElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2FirstCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Suffix of the inner segment after the matched call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstInnerTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2FirstInnerTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds m262930 to a SegmentAtom from exp to the end of the inner list; it never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstInnerTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262930, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// m262344 call that must carry the quoted string; checked by functor first.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
		{
			return MatchClosure2FirstCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first argument to z1262891 and requires a second, which must be the quoted string.
	/// For each frame, label 6 binds any further arguments to m262216. Example: (f s t) gives
	/// m262216 = (t).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262891, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure2FirstString(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds what follows the quoted string in the call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2FirstCallTailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds m262216 to a SegmentAtom from exp to the end of the call's arguments; it never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstCallTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262216, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Only a StringAtom qualifies; its characters are walked as a list by the following steps.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchClosure2FirstStringOpening(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first character must be equalp to the delimiter z1262835; otherwise the call does not
	/// match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstStringOpening(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262835))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return MatchClosure2FirstStringText(exp, cframe, env, globals);
	}
	/// <summary>
	/// Compares the characters after the opening delimiter with the z1262913 string bound earlier
	/// in this match, from the segment's start cell to its end cell. Example: z1262913 = (a b) and
	/// text (a b D) pass to the closing check with (D); text (a) fails because it ends before b.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstStringText(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound hseg = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tseg = null;
		
		// Read from the frame of this match, where the prefix-string step put it.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rSeg = cframe.getBinding(ClauseSymbols.z1262913).firstValue();
		if (rSeg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) rSeg;
			hseg = seg.getEnd();
			tseg = seg.getStart();
		}
		else
		{
			// A z1262913 binding that is not a SegmentAtom raises an exception instead of failing
			// the pattern.
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		// Stops on reference equality with the segment's end cell.
		while (tseg != hseg)
		{
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(tseg.car))
			{
				tseg = tseg.cdr;
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// exp now points just past the copied text, where the closing delimiter must come.
		return MatchClosure2FirstStringClosing(exp, cframe, env, globals);
	}
	/// <summary>
	/// The closing delimiter must directly follow the copied text; the characters after it become
	/// m262834.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstStringClosing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262835))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindClosure2FirstStringRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m262834 to a SegmentAtom from just after the closing delimiter to the end; it may be
	/// empty and never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstStringRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262834, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// The outer term's first argument must be a string; its characters become z1262913.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2FirstPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return BindClosure2FirstPrefixText(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Passes the character list as both position and segment start.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstPrefixText(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure2FirstPrefixTextSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262913 to a SegmentAtom over the whole character list, ending at nil, the end cell
	/// the text comparison walks to.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2FirstPrefixTextSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262913, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Argument pattern for clause 0: exactly two arguments. The first, bound to z1262829, can be
	/// anything; the second must be a SegmentAtom whose first element is an m262344 call with at
	/// least two arguments. Those become z1262891 and z1262275, the call's remaining arguments
	/// become z1262421, and the segment's elements after the call become z1262855.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262829, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Exactly one argument must follow z1262829.
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure0Segment(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only a SegmentAtom qualifies as the second argument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Segment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return MatchClosure0Elements(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Unlike the clause-2 scans, only the first element of the segment is tried: there is no
	/// prefix and no promise, so a call in a later position does not match. An empty segment fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Elements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure0Call(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the segment's elements after the matched call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure0Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure0TailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262855 to a SegmentAtom from exp to the end of the segment; it may be empty and
	/// never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure0TailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262855, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// The first segment element must be an m262344 call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Call(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
		{
			return MatchClosure0CallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first two arguments to z1262891 and z1262275 without checking them; the rest
	/// becomes z1262421. Example: (f g h i) gives z1262891 = f, z1262275 = g and z1262421 = (h i).
	/// Fewer than two arguments fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0CallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262891, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262275, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// exp is passed as both position and start, so z1262421 covers all remaining arguments.
		return BindClosure0CallRest(exp, exp, cframe, env, globals);
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure0CallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Binds z1262421 to a SegmentAtom from exp to the end of the call's arguments; it may be
		// empty.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262421, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Resets the accumulator z1262205 to the cached constant z1262849. It then calls the m262212
	/// binding with a new clause-1 closure and z1262421; that closure shares this environment and,
	/// each time it is applied and matches, updates z1262205 through z1262715 with m262246. Next
	/// z1262715 adds z1262847 of (z1262829, z1262855). Finally z1262885 is tested on z1262829 and
	/// m262822 of z1262275; a non-FALSE head adds m262246 once more.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ClauseSymbols.z1262205, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedTerms.z1262849)).forceAllSolutions();
		
		// Forcing runs the clause-1 calls now, so their updates to z1262205 are done before the
		// next step reads the accumulator.
		env.lookupVariable(ClauseSymbols.m262212).apply(new PatternClosure(1, env, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262421).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
		
		// z1262715 is applied to the current accumulator and a value built from z1262829 and the
		// segment tail z1262855, and the result replaces z1262205.
		env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.z1262205).crossCons(env.lookupVariable(ClauseSymbols.z1262847).apply(env.lookupVariable(ClauseSymbols.z1262829).crossCons(env.lookupVariable(ClauseSymbols.z1262855).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
		
		// outcome holds whichever statement the test below picks, so a single forceAllSolutions
		// call serves both cases.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome;
		// The test result's head is compared by reference with Globals.FALSE; any other head
		// counts as passing.
		if (env.lookupVariable(ClauseSymbols.z1262885).apply(env.lookupVariable(ClauseSymbols.z1262829).crossCons(env.lookupVariable(ClauseSymbols.m262822).apply(env.lookupVariable(ClauseSymbols.z1262275).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			// In the FALSE case nothing is written, and z1262205 keeps its value.
			outcome = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		else
		{
			// Adds the constant m262246 to the accumulator through z1262715 and stores the result.
			outcome = env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.z1262205).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262246).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
		// The chosen statement is forced here, as each other statement in this method is, before
		// the accumulator is read back.
		outcome.forceAllSolutions();
		
		// Returns the accumulator after all updates made by this call and by the clause-1 calls it
		// started.
		return env.lookupVariable(ClauseSymbols.z1262205);
	}
	/// <summary>
	/// Argument pattern for clause 1: exactly one argument, bound to z1262501. Any other count
	/// fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262501, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Clause 1 has no setup of its own; the work is in DispatchClosure1Query.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return DispatchClosure1Query(env, globals);
		
	}
	/// <summary>
	/// Matches the head of the argument against one pattern: an m262344 call whose second argument
	/// is a string of the form delimiter, text, delimiter, rest. The text, passed through m262828
	/// and compared with z1262829 by z1262885, must give a non-FALSE result. On a match it applies
	/// z1262715 to the accumulator and m262246 and stores the result. z1262205 and z1262829 come
	/// from the clause-0 frame this closure was created over. Otherwise it returns Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClosure1Query(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query = env.lookupVariable(ClauseSymbols.z1262501).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frxs = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame resultf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Only the first frame of the match is used, so a string with several delimiters that pass
		// the test still adds m262246 once.
		if ((frxs = MatchClosure1Call(query, resultf, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead());
			// The setVariable result is the value of the call; the clause-0 caller reads z1262205
			// itself afterwards.
			return env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.z1262205).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262246).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
		else
		{
			{
				frxs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No match: the accumulator is left as it was.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
		}
		
	}
	/// <summary>
	/// The argument must be an m262344 call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Call(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
		{
			return MatchClosure1CallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first argument to z1262891, then requires a second, which must be a quoted string.
	/// Its frames pass through two flatmaps. Label 2 drops any frame whose text fails the z1262885
	/// test, and label 3 binds the arguments after the string to z1262539. Filtering first means
	/// the test sees z1262891, m262882 and m262834 from this match, but not z1262539.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1CallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262891, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchClosure1String(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the arguments that follow the string.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure1Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindClosure1TailSegment(exp, exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Binds z1262539 to a SegmentAtom from exp to the end of the call's arguments; it may be empty
	/// and never fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure1TailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Evaluated in env extended with a candidate frame. The characters bound to m262882 are
	/// spliced as the arguments of m262828, and that result with z1262829 goes to z1262885. The
	/// returned stream is interpreted by case 2 of call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestClosure1Condition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(ClauseSymbols.z1262885).apply(env.lookupVariable(ClauseSymbols.m262828).apply(env.lookupVariable(ClauseSymbols.m262882).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262829).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	}
	/// <summary>
	/// Passes straight on to the StringAtom check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1String(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchClosure1StringAtom(exp, cframe, env, globals);
		
	}
	/// <summary>
	/// Only a StringAtom qualifies; its characters are walked as a list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1StringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchClosure1StringOpening(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first character must be equalp to the delimiter z1262835; the scan then starts on the
	/// character after it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1StringOpening(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262835))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// exp is passed as both position and start, so m262882 begins empty.
		return ScanClosure1StringText(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries every split of the text after the opening delimiter. m262882 is the characters before
	/// the current position, and the closing check wants a delimiter at that position. Each
	/// position that matches yields a frame, and a label-0 promise resumes after it, so a text with
	/// several delimiters gives one solution per delimiter. Example: text (a D b D) with D the
	/// delimiter first gives m262882 = (a) with rest (b D), then m262882 = (a D b) with rest ().
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClosure1StringText(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frx = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom hseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		
		// The prefix binding is added once; setEnd below grows it while positions fail.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262882, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) hseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			
			// The first position with a delimiter returns its frame together with the promise for
			// later positions.
			if ((frx = MatchClosure1StringClosing(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return frx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, tmpFrame, env, globals }));
			}
			exp = exp.cdr;
			// Extends m262882 by the character that was not a delimiter.
			hseg.setEnd(exp);
		}
		// Reached only after every position failed, and yields theEmptyStream because exp is nil.
		return MatchClosure1StringClosing(exp, cframe, env, globals);
	}
	/// <summary>
	/// A delimiter must be at the current position; the characters after it become m262834.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1StringClosing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262835))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindClosure1StringRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m262834 to a SegmentAtom from after the closing delimiter to the end of the
	/// characters; it may be empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure1StringRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262834, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects made in
	/// this class, chosen by the label each was built with. For flatmap continuations, arg is the
	/// frame so far and state holds the rest of the list, the environment and globals. For the
	/// promise labels 0, 8, 10, 14, 16 and 18, state holds the matched position, segment start,
	/// frame without prefix binding, environment and globals, and the scan restarts at the next
	/// position.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch (label)
		{
			// From MatchClosure4SecondPatternArgs: binds the arguments after the m262282 term.
			case 21: 
				result = BindClosure4SecondHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// From MatchClosure4WrapperArgs: checks the second marker after the first matched.
			case 20: 
				result = MatchClosure4SecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// From MatchClosure2SecondPatternArgs: the segment argument after the string.
			case 19: 
				result = MatchClosure2SecondSegmentArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Promise from ScanClosure2SecondPrefix; cdr skips the element that already matched,
			// and state[2] is the frame without the old prefix binding.
			case 18: 
				result = ScanClosure2SecondPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			// From MatchClosure2SecondElements: binds the outer suffix z1262425.
			case 17: 
				result = BindClosure2SecondTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Promise from ScanClosure2SecondInnerPrefix, resuming one position after the last
			// match.
			case 16: 
				result = ScanClosure2SecondInnerPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			// From MatchClosure2SecondInnerElements: binds the inner suffix m262930.
			case 15: 
				result = BindClosure2SecondInnerTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Promise from ScanClosure2SecondCallPrefix, resuming one argument after the last
			// match.
			case 14: 
				result = ScanClosure2SecondCallPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			// From MatchClosure2SecondCallElements: binds z1262529 after the nested call.
			case 13: 
				result = BindClosure2SecondCallTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// From MatchClosure2SecondNestedCallArgs: binds m262216 after the quoted string.
			case 12: 
				result = BindClosure2SecondNestedTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// From MatchClosure2FirstPatternArgs: the segment argument after the string.
			case 11: 
				result = MatchClosure2FirstSegmentArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Promise from ScanClosure2FirstPrefix, resuming one position after the last match.
			case 10: 
				result = ScanClosure2FirstPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			// From MatchClosure2FirstElements: binds the outer suffix z1262425.
			case 9: 
				result = BindClosure2FirstTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Promise from ScanClosure2FirstInnerPrefix, resuming one position after the last
			// match.
			case 8: 
				result = ScanClosure2FirstInnerPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			// From MatchClosure2FirstInnerElements: binds the inner suffix m262930.
			case 7: 
				result = BindClosure2FirstInnerTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// From MatchClosure2FirstCallArgs: binds m262216 after the quoted string.
			case 6: 
				result = BindClosure2FirstCallTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Used by apply for clause 0 when exp is z1262229. Each solution of the argument match
			// is adjoined to this closure's env and evaluated, so every solution runs, not just
			// the first. The environment passes through InternalFunction.addjoinresult, a static
			// field shared by all callers.
			case 5: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = EvaluateClosure0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			// From MatchClosure0Elements: binds z1262855 after the matched call.
			case 4: 
				result = BindClosure0Tail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// From MatchClosure1CallArgs, after the label-2 filter: binds z1262539.
			case 3: 
				result = BindClosure1Tail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Filter from MatchClosure1CallArgs: runs TestClosure1Condition with the frame and
			// keeps the frame when the test is not FALSE. An empty result drops the frame. A
			// single result is compared by reference with Globals.FALSE. A multi-valued result
			// goes through label 1, so the frame can appear once per non-FALSE value.
			case 2: 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexps = null;
				rexps = TestClosure1Condition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				if (rexps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (rexps.isSingletonStream())
				{
					if (rexps != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// Returns the frame directly as the single solution, skipping the shared
						// return at the end.
						return arg;
					}
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// flatmap over the test values with label 1, carrying the frame in its state
					// so each non-FALSE value yields it again.
					return rexps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { arg }));
				}
				
				break;
			
			// Label 1 passes the stored frame on for each non-FALSE value and produces
			// nothing for FALSE.
			case 1: 
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			
			// Promise from ScanClosure1StringText; cdr moves past the delimiter that just matched
			// so the next solution uses a later one.
			case 0: 
				result = ScanClosure1StringText((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
		}
		return result;
	}
	/// <summary>
	/// Selects the clause set in apply; set by the constructor and carried over by getcopy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Records which clause set this instance runs; env goes to the ClosureAtom base constructor.
	/// </summary>
	public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
		base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Matches args with the clause set's argument pattern and, on success, evaluates the clause in
	/// env extended by the first matching frame. Clause 0 with exp equal to z1262229 instead
	/// flatmaps over all argument frames through label 5. When the arguments do not match, exp
	/// decides: z1262229 gives theEmptyStream, a SymbolAtom is returned as is, and anything else
	/// raises OutOfTheLanguageException.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frxs = null;
		
		
		// Each case stores the match result in frxs, so a failed match leaves it as theEmptyStream
		// for the check after the switch.
		switch (closureid)
		{
			case 4: 
				if ((frxs = MatchClosure4Arguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = EvaluateClosure4(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead()), globals);
				}
				break;
			
			case 1: 
				if ((frxs = MatchClosure1Arguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = EvaluateClosure1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead()), globals);
				}
				break;
			
			case 3: 
				if ((frxs = MatchClosure3Arguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = EvaluateClosure3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead()), globals);
				}
				break;
			
			case 2: 
				if ((frxs = MatchClosure2Arguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = EvaluateClosure2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead()), globals);
				}
				break;
			
			case 0: 
				if ((frxs = MatchClosure0Arguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Any exp other than z1262229 gets a single evaluation with the first frame,
					// as the other clause sets do.
					if (exp != ClauseSymbols.z1262229)
					{
						result = EvaluateClosure0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frxs.getHead()), globals);
					}
					else
					{
						// Returns the lazy stream of results for all frames instead of going
						// through the check below.
						return frxs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;
			
		}
		// Reached with frxs empty only when the argument pattern failed; a successful match has
		// set result from an Evaluate call.
		if (frxs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if (exp == ClauseSymbols.z1262229)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				return exp;
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// Creates a closure for the same clause set over another environment; globals is passed as
	/// null, and the constructor does not read it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new PatternClosure(closureid, env, null);
	}
}
}
