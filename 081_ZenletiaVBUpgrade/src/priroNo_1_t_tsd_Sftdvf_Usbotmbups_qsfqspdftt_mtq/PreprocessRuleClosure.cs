/*
 * Implements four rewrite rules in one closure type, and the closureid field picks which rule
 * apply runs. Each rule matches its single argument against a pattern: a functor check, a prefix
 * segment found by trying successive split points, fixed elements, and a nested call form. The
 * matches come back as lazy streams of binding frames, combined with flatmap and interleave.
 * Callbacks handed to the runtime as GenericInternalFunction or GenericPromise carry an integer
 * label and a state array, and they re-enter this object through call, which dispatches on that
 * label. Guards filter the frames, and the Execute methods then run in an environment extended
 * with a chosen frame, calling environment-bound functions and building a rewritten form.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
/// <summary>
/// Apart from closureid and the environment passed to the base constructor, per-match data travels
/// in two places: the frames returned by addBinding, and the object arrays stored with each
/// callback, which call unpacks later by position.
/// </summary>
[Serializable]
public class PreprocessRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	
	
	/// <summary>
	/// Entry matcher for rule 3. It accepts the argument list only when it holds exactly one
	/// element, and matches that element against the rule 3 pattern starting from the empty frame.
	/// Unlike rules 0 to 2, no guard step follows here, because rule 3 checks its guard inside the
	/// pattern right after the name element matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The negated test passes only for a one-element list; a nil list, or one whose cdr is not
		// nil, falls to the empty stream. For (form) the match goes on with form, while () or
		// (form extra) fails.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchRule3Functor(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A null result from wfeFunctorCheckExpression counts as a failed match when exp does not have
	/// m243084 as its functor. Otherwise the returned value is cast to Compound, and its cdr, the
	/// form's argument list, is matched next.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Functor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243084)) != null)
		{
			return MatchRule3Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the prefix search with the segment start and the current position both at the first
	/// argument, so the prefix segment begins empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule3Prefix(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Finds every split of the argument list into a prefix segment from iseg to exp, bound to
	/// m243120, and a remainder that MatchRule3Name accepts. Example with arguments (a b c): it
	/// tries the name at (a b c) with an empty prefix, then at (b c) with prefix (a), then at (c)
	/// with prefix (a b), and finally at nil, which always fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Prefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// tframe keeps the frame from before the prefix binding. That way a search resumed through
		// label 19 adds one fresh prefix binding instead of stacking a second one on the old
		// frame.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		// setEnd changes this segment in place while scanning. It only does so after an attempt
		// returned the empty stream, so no match frame holding this segment has been returned yet.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m243120, tsegment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// The first position that yields any match is returned at once. Later split points are
			// not scanned in this loop; they are deferred into the promise.
			if ((tmatch = MatchRule3Name(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// interleave merges the matches found here with those of the promise. Under label
				// 19, call restarts MatchRule3Prefix one element further on, with the original
				// iseg and tframe, so each later split gets its own new segment object.
				return tmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[] { exp, iseg, tframe, env, globals }));
			}
			exp = exp.cdr;
			tsegment.setEnd(exp);
		}
		// Reached only when no position matched; exp is nil here, so MatchRule3Name returns the
		// empty stream.
		return MatchRule3Name(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches one element and what follows it. The element must equal the read-properties name
	/// constant, and the frame must pass the rule 3 guard. Each surviving frame is then continued
	/// by label 18, which matches exp.cdr through MatchRule3Call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Name(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// An empty remainder cannot hold the name, so the prefix search's final attempt at nil
		// always ends here.
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// The values stored in the callback state (exp.cdr, env, globals) are read back by
			// position in call case 18, with the frame arriving as arg.
			return CheckRule3Guard(MatchReadPropertiesName(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires the next element to be a form whose functor is m243062; on a match, label 17
	/// continues with the elements after it through MatchRule3Rest. An empty list fails, so a call
	/// form must follow the name.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Call(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchRule3CallFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same shape as MatchRule3Arguments: the middle segment starts empty at the first element
	/// after the call form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule3Middle(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z1243121 to a segment that grows one element at a time until MatchRule3Last accepts
	/// the remainder. Because Last succeeds only on a one-element list, at most one split can
	/// succeed; for (x y z) the middle is (x y) and the last element is z. An empty remainder
	/// yields the empty stream, so at least one element must follow the call form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Middle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1243121, tsegment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmatch = MatchRule3Last(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Label 16 resumes at exp.cdr with the saved frame. Only a one-element remainder
				// matches, so that resumed search starts at nil and yields no further frames.
				return tmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, tframe, env, globals }));
			}
			exp = exp.cdr;
			tsegment.setEnd(exp);
		}
		return MatchRule3Last(exp, cframe, env, globals);
	}
	/// <summary>
	/// Succeeds only when exp holds exactly one element, binding m242158 to it; the extended frame
	/// itself is returned as the single match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Last(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242158, exp.car));
			// The frame is returned directly as the result stream; the Execute paths later read it
			// back with getHead and a cast to Frame.
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Checks that the element is a form headed by m243062 and, if so, binds its argument list;
	/// anything else gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3CallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243062)) != null)
		{
			return MatchRule3CallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindRule3CallArguments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m242018 to a segment covering every argument of the call form, from exp to the end of
	/// the list. This means any number of arguments matches, including none, in which case the
	/// segment is empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule3CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242018, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Filters one match frame by the guard, evaluated in env extended with that frame. An empty
	/// guard result drops the frame. A single value keeps the frame unless it is Globals.FALSE. A
	/// multi-valued result is flatmapped through label 15, so each non-FALSE value yields the frame
	/// once.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRule3Guard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// Returning early here skips evaluating the guard when the name did not match.
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		result = null;
		// The cast relies on matchresult being a single frame, which is what
		// MatchReadPropertiesName returns on success.
		result = EvaluateRule3Guard(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
		if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			if (result.isSingletonStream())
			{
				// This is a reference comparison against the FALSE object, so any other single
				// value, not only TRUE, counts as passing.
				if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				// Example: a guard yielding TRUE, FALSE, TRUE produces the same frame twice and
				// drops the FALSE case.
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { matchresult }));
			}
		}
		return result;
	}
	/// <summary>
	/// The rule 3 guard is just the value bound to m242884, looked up in the environment that
	/// includes the match frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule3Guard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolTable2.m242884);
	}
	/// <summary>
	/// Compares the element by equalp with UpgradeConstants.UserControlReadPropertiesName. On a
	/// match it binds nothing and returns the unchanged frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadPropertiesName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(UpgradeConstants.UserControlReadPropertiesName))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Runs rule 3's action. It applies the function bound to z1243183 to a one-element argument
	/// list holding the value bound to m242158, and returns nil rather than a rewritten form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// forceAllSolutions drives the call's result stream to completion here, since its value is
		// discarded.
		env.lookupVariable(SymbolTable2.z1243183).apply(env.lookupVariable(SymbolTable2.m242158).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	/// <summary>
	/// Entry matcher for rule 2. It requires a one-element argument list and matches that element
	/// against the rule 2 pattern. It then passes each resulting frame through label 13, which
	/// applies the rule 2 guard.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchRule2Pattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Returns the negation of a call. It gives FALSE when the function bound to m242034, applied
	/// to the value bound to m242018, has a head other than FALSE, and TRUE otherwise. So a frame
	/// survives only when that function answers FALSE for the call form's arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule2Guard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (env.lookupVariable(SymbolTable2.m242034).apply(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
	}
	/// <summary>
	/// Adds no checks of its own and forwards straight to the functor test.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule2Functor(exp, cframe, env, globals);
	}
	/// <summary>
	/// Rule 2 forms must have m243156 as their functor; their arguments are then split into a
	/// prefix and a tail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Functor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243156)) != null)
		{
			return MatchRule2Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule2Prefix(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same split search as MatchRule3Prefix, except that each remainder is tried with
	/// MatchRule2Tail and later split points resume through label 11. Example: with arguments (p q
	/// (call ...) r), the split with prefix (p) matches, because q is followed by the call form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Prefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m243120, tsegment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmatch = MatchRule2Tail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return tmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, tframe, env, globals }));
			}
			exp = exp.cdr;
			tsegment.setEnd(exp);
		}
		return MatchRule2Tail(exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z1242017 to the first element of the remainder and requires the next element to be an
	/// m243062 call form. It then hands the elements after the call to label 10, which binds them
	/// all as the rest segment. At least two elements are needed; one or none yields the empty
	/// stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242017, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// By this point exp has moved past the element bound to z1242017, and the element after it
		// must exist.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// flatmap runs label 10 for every frame the call-form match produces, passing exp.cdr
			// so the rest segment starts after the call form.
			return MatchRule2CallFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindRule2Rest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z1243155 to everything from exp to the end of the list. This succeeds even on nil, so
	/// no element is required after the call form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1243155, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2CallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243062)) != null)
		{
			return MatchRule2CallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindRule2CallArguments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same binding as the rule 3 version: m242018 covers all arguments of the call form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule2CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242018, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Rule 2 action, run in an environment that includes the chosen frame. It first defines
	/// z1242565 by applying the function bound to z1242537 to four arguments: the z1242017 element,
	/// the call arguments bound to m242018, the rest segment bound to z1243155, and the value
	/// the_sexecuting gives for z1243119 when applied to z1241847. It then decides whether to emit
	/// a rebuilt form, and returns nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// defineVariable stores the value in env, so the later lookups of z1242565 in this method
		// see it. The value must therefore exist before the condition and the rebuild read it.
		env.defineVariable(SymbolTable2.z1242565, env.lookupVariable(SymbolTable2.z1242537).apply(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(env.lookupVariable(SymbolTable2.z1243155).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1243119, env.lookupVariable(SymbolTable2.z1242093)).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
		// When tcondition is FALSE, the final statement evaluates only Globals.TRUE and nothing is
		// emitted. Otherwise it passes z1242899 one rebuilt m243156 form: the prefix segment
		// spliced in with crossAppend, then the z1242017 element, then a new m243062 call whose
		// arguments are the elements of z1242565, then the rest segment. The conditional operator
		// evaluates only the chosen branch, so the rebuild happens only in that case.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tcondition;
		// Example: if z1241831 answers FALSE for the new value and the original arguments,
		// tcondition becomes TRUE and the rebuilt form is emitted. Any other answer leaves
		// tcondition FALSE and skips it.
		if (env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.z1242565).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			tcondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			tcondition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		(tcondition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTable2.z1242899).apply(env.lookupVariable(SymbolTable2.m243156).apply(env.lookupVariable(SymbolTable2.m243120).crossAppend(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2.m243062).apply(env.lookupVariable(SymbolTable2.z1242565).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.z1243155).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// Returns nil whether or not a form was emitted, so apply's single-match path yields nil
		// either way.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	/// <summary>
	/// Rule 1 entry, shaped like MatchRule2: a one-element argument list, the rule 1 pattern, then
	/// label 8 for the guard.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchRule1Pattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same test as EvaluateRule2Guard: TRUE only when the function bound to m242034 answers FALSE
	/// for the call arguments bound to m242018.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule1Guard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (env.lookupVariable(SymbolTable2.m242034).apply(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule1Functor(exp, cframe, env, globals);
	}
	/// <summary>
	/// Rule 1 shares m243084 as its functor with rule 3; the two rules differ in what must follow
	/// the prefix.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Functor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243084)) != null)
		{
			return MatchRule1Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule1Prefix(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Prefix search for rule 1. Each remainder goes to MatchRule1Tail, and later split points
	/// resume through label 6, restarting one element further on from tframe.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Prefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m243120, tsegment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmatch = MatchRule1Tail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return tmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, tframe, env, globals }));
			}
			exp = exp.cdr;
			tsegment.setEnd(exp);
		}
		return MatchRule1Tail(exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z1242017 to the first element of the remainder and requires the next element to be an
	/// m243062 call form. Label 5 then matches the elements after the call through MatchRule1Rest.
	/// Unlike rule 3 the first element may be anything, and unlike rule 2 the elements after the
	/// call are split into a middle segment and a last element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242017, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Rule 1 therefore needs at least three elements after the prefix: the bound element, the
		// call form, and a last element. A shorter remainder fails here, above, or in
		// MatchRule1Last.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchRule1CallFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule1Middle(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z1243121 to all elements after the call form except the last, and m242158 to the last
	/// one through MatchRule1Last. For (u v) that gives middle (u) and last v; an empty remainder
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Middle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1243121, tsegment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmatch = MatchRule1Last(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Label 4 resumes at exp.cdr. Only a one-element remainder is accepted, so the
				// resumed search cannot produce a second frame.
				return tmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, tframe, env, globals }));
			}
			exp = exp.cdr;
			tsegment.setEnd(exp);
		}
		return MatchRule1Last(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts only a one-element list and binds m242158 to that element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Last(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242158, exp.car));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1CallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243062)) != null)
		{
			return MatchRule1CallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindRule1CallArguments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// As in the other rules, m242018 covers every argument of the matched call form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule1CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242018, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Rule 1 action. z1242565 is computed as in rule 2, but with the last element bound to m242158
	/// in place of the rest segment. The rebuilt form keeps functor m243084 and is laid out as:
	/// prefix, the z1242017 element, the new call, the middle segment, then the last element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The value must be defined before the condition below reads z1242565 from env.
		env.defineVariable(SymbolTable2.z1242565, env.lookupVariable(SymbolTable2.z1242537).apply(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(env.lookupVariable(SymbolTable2.m242158).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1243119, env.lookupVariable(SymbolTable2.z1242093)).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tcondition;
		// The rewrite is emitted only when the function bound to z1241831 answers FALSE for the
		// new value and the original call arguments. Any other answer turns tcondition FALSE, and
		// the final statement then evaluates only Globals.TRUE.
		if (env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.z1242565).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			tcondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			tcondition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		(tcondition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTable2.z1242899).apply(env.lookupVariable(SymbolTable2.m243084).apply(env.lookupVariable(SymbolTable2.m243120).crossAppend(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2.m243062).apply(env.lookupVariable(SymbolTable2.z1242565).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.z1243121).crossAppend(env.lookupVariable(SymbolTable2.m242158).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// The rewritten form, if any, goes to z1242899 as a side effect; the method itself returns
		// nil.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	/// <summary>
	/// Rule 0 entry: a one-element argument list, the rule 0 pattern, then label 2 for the guard.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchRule0Pattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same negated test as the other guards: a frame passes only when m242034 answers FALSE for
	/// the call arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule0Guard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (env.lookupVariable(SymbolTable2.m242034).apply(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule0Functor(exp, cframe, env, globals);
	}
	/// <summary>
	/// Rule 0 forms must have z1243095 as their functor, and their prefix is bound to m243096
	/// instead of m243120.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Functor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1243095)) != null)
		{
			return MatchRule0Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchRule0Prefix(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Prefix search for rule 0. Remainders go to MatchRule0Tail, and later split points resume
	/// through label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Prefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// Rule 0 binds its prefix under m243096, and ExecuteRule0 reads it back under that same
		// symbol.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m243096, tsegment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmatch = MatchRule0Tail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return tmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, tframe, env, globals }));
			}
			exp = exp.cdr;
			tsegment.setEnd(exp);
		}
		return MatchRule0Tail(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts exactly three elements: the first bound to z1241997, the second to z1242017, and a
	/// final element that must be an m243062 call form. For (a b (call x y)) it binds a, b and the
	/// arguments (x y); for (a b (call) c) the third check fails, because the call is not last.
	/// Since only a three-element remainder fits, only one prefix split can match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241997, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242017, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Unlike rules 1 to 3, no flatmap follows the call form. The call must be the final
		// element, so its match is the whole result.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchRule0CallFunctor(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0CallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243062)) != null)
		{
			return MatchRule0CallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindRule0CallArguments(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule0CallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242018, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Rule 0 action. z1242565 is the function bound to z1242537 applied to the z1242017 element,
	/// the call arguments, nil and Globals.TRUE, with no the_sexecuting value. If z1241831 answers
	/// FALSE for that value and the original arguments, z1242899 receives a rebuilt z1243095 form.
	/// That form holds the prefix, the z1241997 and z1242017 elements, and a new call whose
	/// arguments are the elements of z1242565.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The argument list is built right to left with crossCons, so nil and then Globals.TRUE
		// are the third and fourth arguments.
		env.defineVariable(SymbolTable2.z1242565, env.lookupVariable(SymbolTable2.z1242537).apply(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tcondition;
		// tcondition turns FALSE, and no form is emitted, whenever this call's head is anything
		// but FALSE.
		if (env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.z1242565).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			tcondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
			tcondition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		(tcondition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTable2.z1242899).apply(env.lookupVariable(SymbolTable2.z1243095).apply(env.lookupVariable(SymbolTable2.m243096).crossAppend(env.lookupVariable(SymbolTable2.z1241997).crossCons(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2.m243062).apply(env.lookupVariable(SymbolTable2.z1242565).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// Returns nil in every case.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	
	/// <summary>
	/// Dispatches the callbacks created in this class. The label is the integer passed to
	/// GenericInternalFunction or GenericPromise, and state is the array stored with it. Each case
	/// reads state in the same positions its creator used, so reordering a state array means
	/// changing its case here too.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch (label)
		{
			
			case 20: 
				// Labels 20, 14, 9 and 3 come from apply when every match is wanted. arg's head is
				// the match frame, and env is this closure's own environment, not one taken from
				// state. The adjoined environment passes through the static
				// InternalFunction.addjoinresult field before the Execute call reads it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				result = ExecuteRule3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			// Promise for the next rule 3 prefix split. It resumes at state[0].cdr, with the
			// original segment start in state[1] and the frame from before the prefix binding in
			// state[2].
			case 19: 
				result = MatchRule3Prefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 18: 
				// Continuation after the name and guard: arg is a surviving frame, and state[0] is
				// the list after the name.
				result = MatchRule3Call((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 17: 
				// Continuation after the call form: state[0] holds the elements that follow it.
				result = MatchRule3Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 16: 
				result = MatchRule3Middle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 15: 
				// Handles one value of a multi-valued rule 3 guard. state[0] is the match frame,
				// returned once for each value other than FALSE.
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			
			// Rule 2 execute-all path, the counterpart of label 20.
			case 14: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				result = ExecuteRule2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			case 13: 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
				// Rule 2 guard step for one frame: the guard is evaluated in the environment from
				// state[0], extended with the frame in arg.
				tmatch = EvaluateRule2Guard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				if (tmatch == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (tmatch.isSingletonStream())
					{
						// On a single passing value, the frame itself, arg, is the result;
						// returning here skips the break.
						if (tmatch != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return arg;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// This branch flatmaps the
						// stream of guard values held in tmatch. Label 12 expects state[0] to be
						// the frame to keep, and this passes arg.
						return tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { arg }));
					}
				}
				break;
			
			// Handles one value of a multi-valued rule 2 guard. The frame kept in state[0] is
			// returned for each value other than FALSE, and FALSE gives the empty stream.
			case 12: 
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			
			case 11: 
				// Promise for the next rule 2 prefix split, restarting at state[0].cdr.
				result = MatchRule2Prefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 10: 
				// After the call form in rule 2: binds the rest segment from the list in state[0]
				// into the frame in arg.
				result = MatchRule2Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Rule 1 execute-all path: each match frame is adjoined to the closure's env and
			// passed to ExecuteRule1.
			case 9: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				result = ExecuteRule1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			// Rule 1 guard step. It reuses the tmatch local declared under case 13, because all
			// switch sections share one scope, and assigns it before use.
			case 8: 
				tmatch = null;
				tmatch = EvaluateRule1Guard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				if (tmatch == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (tmatch.isSingletonStream())
					{
						if (tmatch != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return arg;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						return tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { arg }));
					}
				}
				break;
			
			// Handles one value of a multi-valued rule 1 guard, keeping the frame in state[0]
			// unless the value is FALSE.
			case 7: 
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			
			case 6: 
				// Promise for the next rule 1 prefix split.
				result = MatchRule1Prefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 5: 
				// After the rule 1 call form: splits the remaining elements into the middle
				// segment and the last element.
				result = MatchRule1Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 4: 
				// Promise for the next rule 1 middle split; it resumes at nil and therefore yields
				// no frame.
				result = MatchRule1Middle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 3: 
				// Rule 0 execute-all path, the counterpart of label 3 passed by apply.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				result = ExecuteRule0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			case 2: 
				// Rule 0 guard step, following the same flow as labels 13 and 8.
				tmatch = null;
				tmatch = EvaluateRule0Guard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				if (tmatch == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (tmatch.isSingletonStream())
					{
						if (tmatch != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return arg;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						return tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { arg }));
					}
				}
				break;
			
			case 1: 
				// Kept-frame step of a multi-valued rule 0 guard.
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			
			case 0: 
				// Promise for the next rule 0 prefix split.
				result = MatchRule0Prefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
		}
		// Cases that set result end up here; the guard cases that return early skip this line.
		return result;
	}
	
	/// <summary>
	/// Selects which rule apply runs: 3, 2, 1 or 0. The constructor sets it, and getcopy passes it
	/// on.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Binds the closure to env through the base constructor. env is the environment the rules run
	/// in, and the one the execute-all labels adjoin frames to.
	/// </summary>
	public PreprocessRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid = cid;
	}
	
	/// <summary>
	/// Runs the rule chosen by closureid on args. When exp is not z1241809, only the first match
	/// frame is executed and its nil result returned; when exp is z1241809, every match is executed
	/// lazily through flatmap. With no match, exp equal to z1241809 gives the empty stream, a
	/// SymbolAtom exp is returned as the result, and any other exp raises
	/// OutOfTheLanguageException.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmatch = null;
		switch (closureid)
		{
			
			case 3: 
				tmatch = MatchRule3(args, env, globals);
				if (tmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// A reference comparison with the symbol z1241809 chooses between executing
					// one match and mapping all of them.
					if (exp != SymbolTable2.z1241809)
					{
						// getHead takes only the first frame of the stream, so later matches are
						// not requested on this path.
						result = ExecuteRule3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmatch.getHead())), globals);
					}
					else
					{
						result = tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { globals }));
					}
				}
				break;
			
			case 2: 
				tmatch = MatchRule2(args, env, globals);
				if (tmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolTable2.z1241809)
					{
						result = ExecuteRule2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmatch.getHead())), globals);
					}
					else
					{
						result = tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { globals }));
					}
				}
				break;
			
			case 1: 
				tmatch = MatchRule1(args, env, globals);
				if (tmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolTable2.z1241809)
					{
						result = ExecuteRule1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmatch.getHead())), globals);
					}
					else
					{
						result = tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
					}
				}
				break;
			
			case 0: 
				tmatch = MatchRule0(args, env, globals);
				if (tmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolTable2.z1241809)
					{
						result = ExecuteRule0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmatch.getHead())), globals);
					}
					else
					{
						result = tmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				break;
			
		}
		// Only a rule that ran and found no match reaches this block.
		if (tmatch == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if (exp == SymbolTable2.z1241809)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// When the rule does not match, a symbol passed as exp is handed back unchanged as
				// the result.
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Builds a new closure with the same closureid bound to env, so the copy runs the same rule in
	/// the new environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new PreprocessRuleClosure(closureid, env, null);
	}
}
}
