/*
 * Defines two type constructors that each accept a one-element argument list, bind that element as
 * StrValue and derive a Type variable by running a type-query method on it. PatternMatchClosure2
 * supplies the methods for the hex variant and dispatches on closureid. For id 1 it turns a string
 * atom into a character list and matches it as four parts in order: a run of ZeroCharacter, a free
 * segment bound as SignificativeDigits, a run of TagCharacter bound as ShortTag, then end of
 * input. From the segment lengths SelectBranch applies AmpInteger or AmpLong. Deferred steps
 * re-enter the object through call with a numeric label, so labels given to
 * GenericInternalFunction and GenericPromise must match the switch in call.
 */
namespace Zenletia.VBUpgrade.Rules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// Type constructor for octal-style values, whose query and conversion methods are QueryClosure
	/// and OctToResClosure instances.
	/// </summary>
	[System.Serializable]
	public class SingleArgumentTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// The new constructor also binds itself as VbExpression in env before it is bound under
		/// functor.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleArgumentTypeConstructor(env, globals));
		}
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Methods are installed only while the environment is not yet initialized; every run
			// recomputes Type.
			if (!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.GetStr, new QueryClosure(0, env, globals));
				env.defineMethod(CommonSymbols.GetOctType, new QueryClosure(1, env, globals));
				env.defineMethod(CommonSymbols.GetOctSignificativeDigits, new QueryClosure(2, env, globals));
				env.defineMethod(CommonSymbols.GetOctSignificativeDigits, new QueryClosure(3, env, globals));
				env.defineMethod(CommonSymbols.ToRes, new OctToResClosure(0, env, globals));
			}
			// Applies GetOctType to the one-element list (StrValue), so StrValue must already be
			// bound, as match does.
			env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.GetOctType).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame bindingframe = PairFrame.nil;
			// Succeeds only for exactly one element: an empty list or a list with a second element
			// yields the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bindingframe = bindingframe.addBinding(new Binding(CommonSymbols.StrValue, exp.car));
				return bindingframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registration as VbExpression happens here, during construction, before any execbody
		/// call.
		/// </summary>
		public SingleArgumentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g):base(CommonSymbols.AmpOctValue)
		{
			env = e;
			globals = g;
			type = CommonSymbols.VbExpression;
			e.defineVariable(CommonSymbols.VbExpression, this);
		}
	}
	/// <summary>
	///  This class implements a closure.
	/// </summary>
	[System.Serializable]
	public class PatternMatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Body for closureid 2: applies HexValue to StrValue and to the result of ArrowRes on
		/// Type, all looked up in env.
		/// </summary>
		public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(CommonSymbols.HexValue).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry of the closureid 1 match: requires exactly one argument and starts from an empty
		/// frame.
		/// </summary>
		public Flowable MatchCompound(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return MatchStringAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A non-string argument fails the match rather than raising an error.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchSegmentGreedy(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the leading ZeroCharacter run. The SegmentAtom is already bound as Zeros in
		/// cframe, so moving its end widens the bound segment. The run is greedy with no
		/// backtracking: the first other character hands the rest to MatchRemainder. For [Z, Z, a]
		/// Zeros covers two elements and MatchRemainder gets [a].
		/// </summary>
		public Flowable MatchSegmentGreedy(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable match_result = null;
			Frame save_frame = cframe;
			SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.Zeros, s));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchLiteral gets save_frame, which lacks the Zeros binding, and on success
				// returns that same frame.
				if (!((match_result = MatchLiteral(exp.car, save_frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (match_result.isSingletonStream())
					{
						save_frame = (Frame) match_result.getHead();
					}
					else
					{
						// Taken only if a literal match gave several frames; each resumes through
						// call label 4 with the rest of the list.
						return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchRemainder(exp, cframe, env, globals);
				}
				// Widens Zeros over the character just consumed.
				s.setEnd(exp);
			}
			// An all-zero input also ends here with an empty remainder, so the later segments
			// match empty.
			return MatchRemainder(exp, cframe, env, globals);
		}
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp.equalp(AtomConstants.ZeroCharacter)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchRemainder(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the rest into a SignificativeDigits segment and a tail that must be all
		/// TagCharacter. The shortest segment is tried first, growing by one element per failure.
		/// The first success is returned interleaved with a promise, so longer segments are tried
		/// lazily. For [a, T, T] the results are digits [a] with tags [T, T], then [a, T] with [T],
		/// then [a, T, T] with none.
		/// </summary>
		public Flowable MatchInterleaved(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame save_frame = cframe;
			Flowable match_result = null;
			SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.SignificativeDigits, s));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((match_result = MatchFirstElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The promise keeps save_frame, the frame without this binding, so label 3
					// builds a fresh segment one element longer instead of changing the one bound
					// in a result already returned.
					return match_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, save_frame, env, globals}));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}
			// Here the segment spans the whole list and the tail is empty, which MatchElements
			// accepts.
			return MatchFirstElement(exp, cframe, env, globals);
		}
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ShortTag to the greedy TagCharacter run from exp; the match succeeds only if that
		/// run reaches the end of the list.
		/// </summary>
		public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable match_result = null;
			Frame save_frame = cframe;
			SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.ShortTag, s));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// As with the zero run, matching against save_frame keeps results free of the
				// ShortTag binding, whose end is widened in place below.
				if (!((match_result = MatchSegmentMarker(exp.car, save_frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (match_result.isSingletonStream())
					{
						save_frame = (Frame) match_result.getHead();
					}
					else
					{
						return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchEndOfInput(exp, cframe, env, globals);
				}
				s.setEnd(exp);
			}
			return MatchEndOfInput(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp.equalp(AtomConstants.TagCharacter)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Any element left over means failure.
		/// </summary>
		public Flowable MatchEndOfInput(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests Less(length of ShortTag, ShortTagLimit) and, through label 1, when that is false,
		/// Greater(length of SignificativeDigits, DigitLimit), so the condition is true when either
		/// holds. Only the head of the resulting stream is inspected. FALSE applies AmpInteger, any
		/// other value AmpLong, both with no arguments.
		/// </summary>
		public Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable result;
			result = env.lookupVariable(CommonSymbols.Less).apply(env.lookupVariable(CommonSymbols.SegmentLength).apply(env.lookupVariable(CommonSymbols.ShortTag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ShortTagLimit.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals})).getHead() == Globals.FALSE?env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil, null, globals):env.lookupVariable(CommonSymbols.AmpLong).apply(Compound.nil, null, globals);
			return result;
		}
		/// <summary>
		/// Label 1 step: a true value passes through, FALSE runs the second length test with its
		/// value reduced by label 0, and a symbolic value cannot be decided, so it throws.
		/// </summary>
		public Flowable EvaluateConditional(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(CommonSymbols.Greater).apply(env.lookupVariable(CommonSymbols.SegmentLength).apply(env.lookupVariable(CommonSymbols.SignificativeDigits).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.DigitLimit.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0 step: returns the decided value, throwing on a symbolic one as
		/// EvaluateConditional does.
		/// </summary>
		public Flowable ReduceConditionalConstant(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Body for closureid 0: takes no arguments and returns NilAtom.
		/// </summary>
		public Flowable GetNilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return AtomConstants.NilAtom;
		}
		/// <summary>
		/// Resumes deferred steps; state holds the values captured when the step was queued, in
		/// that order, and arg is what the step produced. An unknown label yields null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// The environment extended with one match frame is stored in the static
				// InternalFunction.addjoinresult before SelectBranch runs on it.
				case 5:  InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());  return SelectBranch(InternalFunction.addjoinresult, (Globals) state[0]);
				case 4:  return MatchSegmentGreedy((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				// Retries the digit split one element past the position of the last success.
				case 3:  return MatchInterleaved(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 2:  return MatchElements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				case 1:  return EvaluateConditional(arg, (Environment) state[0], (Globals) state[1]);
				case 0:  return ReduceConditionalConstant(arg, (Environment) state[0], (Globals) state[1]);
			}
			return result;
		}
		/// <summary>
		/// Picks what apply runs: 0 returns NilAtom, 1 pattern-matches and picks a type, 2 converts
		/// through HexValue.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on each use.
		/// </summary>
		public PatternMatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// A failed match is handled by exp: Callxoperator gives the empty stream, a symbol is
		/// returned as is, and anything else throws OutOfTheLanguageException. A closureid outside
		/// 0 to 2 returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable xresult = null;
			switch (closureid)
			{	
				// Any argument makes the call fail as a non-match.
				case 2:
					if (args == Compound.nil)
					{
						xresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateBody(env.adjoin((Frame) xresult.getHead()), globals);
					}
					else
					{
						xresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					xresult = MatchCompound(args, env, globals);
					if (!(xresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!(exp == CommonSymbols.Callxoperator))
						{
							// Outside Callxoperator only the first frame is used, so the shortest
							// digit segment wins.
							result = SelectBranch(env.adjoin((Frame) xresult.getHead()), globals);
						}
						else
						{
							// Under Callxoperator every frame is mapped through label 5, giving
							// one result per split.
							return xresult.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						xresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = GetNilResult(env.adjoin((Frame) xresult.getHead()), globals);
					}
					else
					{
						xresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if (xresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == CommonSymbols.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternMatchClosure2(closureid, env, null);
		}
	}// PatternMatchClosure2
	/// <summary>
	/// Type constructor for hex-style values, backed by the three PatternMatchClosure2 behaviors.
	/// </summary>
	[System.Serializable]
	public class ClosureTypeConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ClosureTypeConstructor(env, globals));
		}
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.GetStr, new PatternMatchClosure2(0, env, globals));
				// GetHexType is closureid 1, so Type below comes from pattern-matching the string
				// in StrValue.
				env.defineMethod(CommonSymbols.GetHexType, new PatternMatchClosure2(1, env, globals));
				env.defineMethod(CommonSymbols.ToRes, new PatternMatchClosure2(2, env, globals));
			}
			// exp is null here, so a failed match on StrValue throws OutOfTheLanguageException
			// instead of returning a value.
			env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.GetHexType).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame bindingframe = PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bindingframe = bindingframe.addBinding(new Binding(CommonSymbols.StrValue, exp.car));
				return bindingframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Mirrors the octal constructor, with AmpHexValue passed to the base.
		/// </summary>
		public ClosureTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g):base(CommonSymbols.AmpHexValue)
		{
			env = e;
			globals = g;
			type = CommonSymbols.VbExpression;
			e.defineVariable(CommonSymbols.VbExpression, this);
		}
	}
}
