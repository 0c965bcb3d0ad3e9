/*
 * Two rule closures for a stream-based rewrite evaluator, where each instance carries a closure id
 * that picks one rule inside apply. A rule first matches the argument list, producing either a
 * binding frame or the shared empty stream. It then evaluates its body in the closure environment
 * adjoined with that frame. When exp is CallXOperator, some rules defer the body through flatmap
 * over the match stream, and call later runs it using the label set in apply and the Globals kept
 * in a state array. For ids 0 to 3, a failed match makes apply return an empty stream for
 * CallXOperator, return exp itself if it is a symbol, and otherwise throw
 * OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	/// <summary>
	/// Holds four rules selected by closureid: 3 splits a non-empty argument list into a head and a
	/// rest segment, 2 fires only on an empty list, and 1 and 0 each fire on a one-element list
	/// equal to a specific keyword atom and yield a fixed exception-type atom.
	/// </summary>
	[Serializable]
	public class SegmentRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches any non-empty list: Param1 gets the first element and the remainder goes to
		/// BindRestSegment. An empty list gives the empty stream, which apply treats as no match.
		/// For args (a b c), Param1 is a and the rest segment holds (b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Param1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds RestParams to a SegmentAtom wrapping the remaining list, which may be nil, and
		/// returns the extended frame itself as the match result. A one-element list therefore
		/// still matches, with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.RestParams, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Rule body for id 3: the value of Segment is applied to a list of ListSeparator, the
		/// Param1 value, and then the elements of the result of applying GetNewExceptionParams to
		/// the rest segment. The crossAppend calls with nil splice a value's elements into the
		/// enclosing list instead of nesting it. With Param1 a and rest (b c), Segment receives
		/// ListSeparator, a, then the results for (b c). env must be the closure environment
		/// adjoined with the match frame, so that Param1 and RestParams resolve.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.ListSeparator).crossCons(env.lookupVariable(ParserSymbols.Param1).crossCons(env.lookupVariable(ParserSymbols.GetNewExceptionParams).apply(env.lookupVariable(ParserSymbols.RestParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Rule body for id 2: applies the Segment value to the empty list. The matched frame is
		/// empty, so env carries no bindings from the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Matches only a list of exactly one element that is equalp to ErrorCode438, returning an
		/// empty frame since nothing is bound. Nil, longer lists or any other element give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result_67 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.ErrorCode438))))
			{
				return result_67;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule body for id 1; it ignores env and always returns the MissingMemberExceptionType
		/// atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFailureValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KeywordAtomTable.MissingMemberExceptionType;
		}

		/// <summary>
		/// Same shape of match as MatchSingleSymbol but tested against ErrorCode99; a success feeds
		/// GetSuccessValue for id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result_66 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.ErrorCode99))))
			{
				return result_66;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule body for id 0, returning SystemExceptionType regardless of env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSuccessValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KeywordAtomTable.SystemExceptionType;
		}

		/// <summary>
		/// Continuation reached through GenericInternalFunction on the deferred path of apply. Only
		/// label 0 is handled, matching the label that id 3 sets. arg is a stream element whose
		/// head is a match frame, and state[0] holds the Globals captured in apply. Any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0:
					{
						// The adjoined environment is stored in the static
						// InternalFunction.addjoinresult field before use, so that value is shared
						// with any other code reading the field.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						result = BuildConsResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					}

					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the rule body in apply and is carried over by getcopy. Values outside 0 to 3 run
		/// no rule.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored here: only env reaches the base closure, which is why getcopy can
		/// pass null.
		/// </summary>
		public SegmentRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the match for closureid, then the body. result_2 holds the match outcome, either a
		/// frame or KStream.theEmptyStream, and result_1 holds the value returned. exp also acts as
		/// a mode flag: when it is reference-equal to CallXOperator, a successful id 3 match is
		/// evaluated through flatmap instead of directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_2 = null;
			bool condition;

			switch (closureid)
			{
				case 3:
					{
						{
							result_2 = BindFirstElement(args, env, globals);
							;
							condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							if (!condition)
							{
								// Reference comparison with CallXOperator decides between running
								// the body now on the single frame and deferring it over the match
								// stream.
								condition = exp == ParserSymbols.CallXOperator;
								if (!condition)
								{
									result_1 = BuildConsResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
								}
								else
								{
									// Deferred path: flatmap calls back into call with label 0 for
									// each element of the match stream. globals travels in the
									// state array because call has no Globals parameter.
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result_2;
									Zenletia.Kablok.Runtime.utils.DelayedCallInterface caller = this;
									int callLabel = 0;
									object[] callState = new object[] { globals };
									result_1 = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, callLabel, callState));
								}
							}
						}
					}

					break;
				case 2:
					{
						{
							// Empty args match with an empty frame. Any other list sets result_2
							// to the empty stream, so the fallback below handles it.
							condition = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
							if (!condition)
							{
								result_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
								result_1 = ApplyToEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
							}
							else
							{
								result_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
					}

					break;
				case 1:
					{
						// Ids 1 and 0 have no deferred path; on a successful match the body runs
						// directly, whatever exp is.
						result_2 = MatchSingleSymbol(args, env, globals);
						;
						condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						if (!condition)
						{
							result_1 = GetFailureValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
						}
					}

					break;
				case 0:
					{
						result_2 = MatchSingleMarker(args, env, globals);
						;
						condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						if (!condition)
						{
							result_1 = GetSuccessValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
						}
					}

					break;
			}
			// Fallback when the chosen rule did not match. An unknown closureid leaves result_2
			// null, which differs from the empty stream, so apply returns null without entering
			// this branch.
			condition = result_2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!condition)
			{
				// With CallXOperator, the failed match is reported as an empty stream.
				condition = exp != ParserSymbols.CallXOperator;
				if (!condition)
				{
					result_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise exp is returned unchanged when it is a symbol, and any other value
					// raises OutOfTheLanguageException carrying exp.
					condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!condition)
					{
						result_1 = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result_1;
		}
		/// <summary>
		/// Makes a closure with the same rule id over another environment. globals is null because
		/// the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentRuleClosure(closureid, env, null);
		}




	}
	/// <summary>
	/// Holds four rules selected by closureid: 3 matches a one-element list equal to ErrorCode11
	/// and 2 matches any one-element list. Ids 1 and 0 match a single expression under one functor
	/// with exactly two operands and apply the other functor's value to those operands.
	/// </summary>
	[Serializable]
	public class PairRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches only a one-element list whose element is equalp to ErrorCode11, returning an
		/// empty frame; anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result_57 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.ErrorCode11))))
			{
				return result_57;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 3, returning DivideByZeroExceptionType without reading env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KeywordAtomTable.DivideByZeroExceptionType;
		}

		/// <summary>
		/// Accepts any one-element list, with no test of the element, and binds nothing. Nil or
		/// longer lists give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result_56 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return result_56;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 2, returning ExceptionType whatever the single element was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSingleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KeywordAtomTable.ExceptionType;
		}

		/// <summary>
		/// Id 1 match: requires exactly one argument and hands that element to BindCheckedElement
		/// together with a fresh empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return BindCheckedElement(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes only when wfeFunctorCheckExpression returns non-null for the PercentNotEqual
		/// functor. The returned value is then treated as a compound whose cdr holds the operands.
		/// A null return means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCheckedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentNotEqual)) != null)
			{
				return BindPairParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds X to the first operand and Y to the second when there are exactly two. For
		/// operands (a b), X is a and Y is b, while one or three operands give the empty stream.
		/// The returned frame is the match result that apply adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 1: looks up the value of PercentEqualEqual and applies it to the two-element
		/// list (X Y) built from the frame bindings. An expression matched under PercentNotEqual
		/// with operands a and b thus leads to PercentEqualEqual applied to (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentEqualEqual).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Id 0 match: same as BindSingleElement, but its functor check uses PercentEqualEqual.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return BindCheckedOperand(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Functor gate for id 0, using the same null-means-no-match rule as BindCheckedElement but
		/// with PercentEqualEqual as the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCheckedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentEqualEqual)) != null)
			{
				return BindOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-operand binding as BindPairParts; X and Y are the names ApplyOperandRule reads
		/// back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 0: the operands matched under PercentEqualEqual are passed as (X Y) to the
		/// value of PercentNotEqual, the mirror image of ApplyPairRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentNotEqual).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Deferred continuation: label 0 comes from id 0 and runs ApplyOperandRule, and label 1
		/// comes from id 1 and runs ApplyPairRule. Each adjoins the frame at the head of arg, also
		/// through the static addjoinresult field, and takes Globals from state[0]. Other labels
		/// return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						result = ApplyOperandRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					}

					break;
				case 1:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						result = ApplyPairRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					}

					break;
			}
			return result;
		}

		/// <summary>
		/// Rule selector read by apply and carried over to copies by getcopy.
		/// </summary>
		public int closureid = 0;

		public PairRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same control flow as SegmentRuleClosure.apply: match, then run the body directly, or
		/// through flatmap when exp is CallXOperator. Only ids 1 and 0 have a deferred path, each
		/// with its own call label. Ids 3 and 2 run their body directly on a match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_2 = null;
			bool condition;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface caller;
			int callLabel;
			object[] callState;


			switch (closureid)
			{
				case 3:
					{
						result_2 = MatchPairPattern(args, env, globals);
						condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						if (!condition)
						{
							result_1 = GetPairResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
						}
					}

					break;
				case 2:
					{
						result_2 = MatchSingleElement(args, env, globals);
						condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						if (!condition)
						{
							result_1 = GetSingleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
						}
					}

					break;
				case 1:
					{
						result_2 = BindSingleElement(args, env, globals);
						condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						if (!condition)
						{
							condition = exp == ParserSymbols.CallXOperator;
							if (!condition)
							{
								result_1 = ApplyPairRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
							}
							else
							{
								// Deferred path for id 1: flatmap feeds each match frame to call
								// with label 1, so this label must stay in step with the case in
								// call that runs ApplyPairRule.
								source = result_2;
								caller = this;
								callLabel = 1;
								callState = new object[] { globals };
								result_1 = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, callLabel, callState));
							}
						}

						break;
					}
				case 0:
					{
						result_2 = BindSingleFunctor(args, env, globals);
						condition = result_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						if (!condition)
						{
							condition = exp == ParserSymbols.CallXOperator;
							if (!condition)
							{
								result_1 = ApplyOperandRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_2.getHead()), globals);
							}
							else
							{
								// Label 0 here must match the case in call that runs
								// ApplyOperandRule.
								source = result_2;
								caller = this;
								callLabel = 0;
								callState = new object[] { globals };
								result_1 = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, callLabel, callState));
							}
						}

						break;
					}
			}
			// Fallback identical to SegmentRuleClosure's: an empty stream for CallXOperator, exp
			// itself if it is a symbol, otherwise OutOfTheLanguageException. An id outside 0 to 3
			// leaves result_2 null, so apply returns null.
			condition = result_2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!condition)
			{
				condition = exp != ParserSymbols.CallXOperator;
				if (!condition)
				{
					result_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!condition)
					{
						result_1 = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result_1;
		}
		/// <summary>
		/// Copies the rule id onto a closure over the given environment; the constructor does not
		/// need globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairRuleClosure(closureid, env, null);
		}




	}
}
