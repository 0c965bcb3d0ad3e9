/*
 * Matches string values character by character against fixed literal patterns, then uses the
 * resulting bindings to build results. A string becomes a char list, and a segment variable (S1,
 * Anything or EventTypeName) is bound to a growing prefix. A fixed-length check then tests whether
 * the remaining tail equals a set sequence of literals; it yields the frame on success and
 * KStream.theEmptyStream otherwise. EvaluateMatchPredicate turns such a match into TRUE or FALSE.
 * ExpandClauseList and ExpandRemainingClauses adjoin the first matching frame to the environment
 * before returning a value or building a string. The lower methods destructure a two-element
 * segment value and a functor expression, passing later steps to GenericInternalFunction
 * callbacks.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	public partial class PatternClosure: ClosureAtom
	{
		
		/// <summary>
		/// Only a StringAtom can match; any other Sexp fails with the empty stream rather than
		/// throwing.
		/// </summary>
		public Flowable MatchSexpPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCompoundPattern(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCompoundPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentPattern(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the list into a prefix bound to S1 and a tail tested by MatchFourElementForm. For
		/// a 10-character list, six cdr steps leave a 4-element tail, and only there can the check
		/// succeed, with S1 covering the first six characters.
		/// </summary>
		public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var frame = cframe;
			Flowable str = null;
			// The segment starts empty (start and end both at the list head) and is extended in
			// place with setEnd as the loop advances.
			var sa_exp = new SegmentAtom(iseg, exp);
			// frame keeps the frame from before the S1 binding, so the deferred promise below can
			// resume from it.
			cframe = cframe.addBinding(new Binding(Symbols.S1, sa_exp));
			while (exp != Compound.nil)
			{
				if ((str = MatchFourElementForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the first solution at once and defers any further ones to the
					// GenericPromise tagged 44, which receives the current tail, segment start and
					// the earlier frame.
					return str.interleave(new GenericPromise(this, 44, new object[] {exp, iseg, frame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					// Moves the segment end to the new tail, so S1 covers one more character.
					sa_exp.setEnd(exp);
				}
			}
			// Here exp is nil, whose length is 0, so this check yields the empty stream; lists
			// shorter than four characters never match.
			return MatchFourElementForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly four elements remain and each equals its literal in order. In
		/// that case it returns cframe itself as the single result.
		/// </summary>
		public Flowable MatchFourElementForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				if (!exp.car.equalp(Literals.z1132749))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = (Compound) exp.cdr;
					if (!exp.car.equalp(Literals.z1132167))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = (Compound) exp.cdr;
						if (!exp.car.equalp(Literals.m133320))
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = (Compound) exp.cdr;
							if (!exp.car.equalp(Literals.z1133321))
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = (Compound) exp.cdr;
								return cframe;
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reports whether the head of NewEventHandlerName matches the Anything pattern, starting
		/// from an empty frame.
		/// </summary>
		public Flowable EvaluateMatchPredicate(Environment env, Globals globals)
		{
			var exp = env.lookupVariable(Symbols.NewEventHandlerName).getHead();
			Flowable str = null;
			Frame cframe = PairFrame.nil;
			// Only emptiness of the result is tested; the bindings are discarded.
			if ((str = MatchSexpAlternative(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				str = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchSexpAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchAlternativeList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix scan as MatchSegmentPattern, but it binds Anything, tests a seven-element
		/// tail and defers later solutions to promise 43.
		/// </summary>
		public Flowable MatchAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var frame = cframe;
			Flowable str = null;
			var sa_exp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Anything, sa_exp));
			while (exp != Compound.nil)
			{
				if ((str = MatchSevenElementForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return str.interleave(new GenericPromise(this, 43, new object[] {exp, iseg, frame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					sa_exp.setEnd(exp);
				}
			}
			// exp is nil here, so the length test fails and the empty stream is returned.
			return MatchSevenElementForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires exactly seven remaining elements, each matching its literal in sequence; any
		/// mismatch or other length fails.
		/// </summary>
		public Flowable MatchSevenElementForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				if (!exp.car.equalp(Literals.z1133693))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = (Compound) exp.cdr;
					if (!exp.car.equalp(Literals.m132168))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = (Compound) exp.cdr;
						if (!exp.car.equalp(Literals.m132052))
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = (Compound) exp.cdr;
							if (!exp.car.equalp(Literals.m132170))
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = (Compound) exp.cdr;
								if (!exp.car.equalp(Literals.z1133305))
								{
									return KStream.theEmptyStream;
								}
								else
								{
									exp = (Compound) exp.cdr;
									if (!exp.car.equalp(Literals.m132050))
									{
										return KStream.theEmptyStream;
									}
									else
									{
										exp = (Compound) exp.cdr;
										if (!exp.car.equalp(Literals.z1132167))
										{
											return KStream.theEmptyStream;
										}
										else
										{
											exp = (Compound) exp.cdr;
											return cframe;
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			// Symbolic arguments cannot be reduced, so they raise UnknownErrorException before the
			// FALSE test.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// Reference comparison: only the Globals.FALSE instance takes this branch.
			if (arg == Globals.FALSE)
			{
				// Builds a nested call. The CompNameItem value goes through StringKeyword and
				// IdRef, then through the GetTypeName and GetCompleteName executors on
				// SymbolTable, then IsSpecialLibrary. Each result is wrapped as a one-element
				// argument list, and the final stream is flatmapped through internal function 41
				// with env and globals.
				return env.lookupVariable(Symbols.IsSpecialLibrary).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompNameItem).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 41, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Same checks as ReduceCondition, but both non-symbolic branches return the argument
		/// unchanged.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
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
		
		public Flowable ExpandClauseList(Environment env, Globals globals)
		{
			// Matches the head of Args against a two-element segment value, starting from an empty
			// frame.
			var exp = env.lookupVariable(Symbols.Args).getHead();
			Flowable str = null;
			Frame cframe = PairFrame.nil;
			if ((str = MatchSegmentValue(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution's bindings are adjoined; other solutions are ignored.
				env = env.adjoin((Frame) str.getHead());
				return ExpandRemainingClauses(env, globals);
			}
			else
			{
				str = PairFrame.nil;
				env = env.adjoin((Frame) str.getHead());
				// Without a match, the value of NewEventHandlerName is returned as is.
				return env.lookupVariable(Symbols.NewEventHandlerName);
			}
		}
		
		public Flowable ExpandRemainingClauses(Environment env, Globals globals)
		{
			// Matches the head of EventType with the same four-literal suffix as
			// MatchFourElementForm, binding the prefix to EventTypeName.
			var exp = env.lookupVariable(Symbols.EventType).getHead();
			Flowable str = null;
			Frame cframe = PairFrame.nil;
			if ((str = MatchBindingAtom(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) str.getHead());
				// On a match, the prefix (EventTypeName passed through StringKeyword) is joined
				// with literal m132790, so the matched four-character suffix is left out.
				return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventTypeName).crossAppend(Compound.nil), null, globals).crossCons(((Sexp) Literals.m132790).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				str = PairFrame.nil;
				env = env.adjoin((Frame) str.getHead());
				// With no match, the whole EventType value is joined with the same literal.
				return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.EventType).crossCons(((Sexp) Literals.m132790).crossCons(Compound.nil)), null, globals);
			}
		}
		
		public Flowable MatchBindingAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchBindingList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBindingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchSegmentPattern, but it binds EventTypeName and defers later solutions
		/// to promise 40.
		/// </summary>
		public Flowable MatchBindingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var frame = cframe;
			Flowable str = null;
			var sa_exp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventTypeName, sa_exp));
			while (exp != Compound.nil)
			{
				if ((str = MatchBindingFourForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return str.interleave(new GenericPromise(this, 40, new object[] {exp, iseg, frame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					sa_exp.setEnd(exp);
				}
			}
			return MatchBindingFourForm(exp, cframe, env, globals);
		}
		
		public Flowable MatchBindingFourForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same literal sequence and exact-length rule as MatchFourElementForm.
			if (exp.Length() == 4)
			{
				if (!exp.car.equalp(Literals.z1132749))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = (Compound) exp.cdr;
					if (!exp.car.equalp(Literals.z1132167))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = (Compound) exp.cdr;
						if (!exp.car.equalp(Literals.m133320))
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = (Compound) exp.cdr;
							if (!exp.car.equalp(Literals.z1133321))
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = (Compound) exp.cdr;
								return cframe;
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom qualifies; its segment value is the list that is destructured.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchBindingItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The list must have exactly two elements: the first is bound to EventSender and the
		/// second goes to MatchBodyExpression. Lists of zero, one or three or more elements fail.
		/// </summary>
		public Flowable MatchBindingItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventSender, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Requires one element left and nothing after it, which rejects both one-element and
			// longer lists.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchBodyExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable str = null;
			str = MatchFunctorExpression(exp, cframe, env, globals);
			// Each frame produced by the functor match is passed to internal function 39 along
			// with the original expression.
			return str.flatmap(new GenericInternalFunction(this, 39, new object[] {exp, env, globals}));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Adds an EventArgs binding for exp and returns the extended frame as a single result.
			cframe = cframe.addBinding(new Binding(Symbols.EventArgs, exp));
			return cframe;
		}
		
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Continues only if the helper accepts exp with VbArg. Its non-null result is treated
			// as a Compound, and the elements after the head are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return MatchArgumentList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument is skipped without being bound.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The second argument goes to BindFunctorArguments, and every remaining argument
				// after it is handed to internal function 38. At least two arguments are therefore
				// required.
				return BindFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
