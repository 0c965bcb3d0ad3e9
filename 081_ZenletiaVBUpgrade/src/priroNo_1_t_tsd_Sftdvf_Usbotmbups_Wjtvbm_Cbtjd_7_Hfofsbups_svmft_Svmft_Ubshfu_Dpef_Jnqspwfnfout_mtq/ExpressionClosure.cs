/*
 * Implements a closure atom that recognizes four fixed shapes of argument list and, when one
 * matches, evaluates a replacement expression in the closure's environment extended with the
 * bindings collected during the match. apply picks a top-level matcher by closureid. Each matcher
 * walks the argument Compound through chains of small Match and Parse methods, and each step
 * returns either the current Frame for success or KStream.theEmptyStream for failure. When a step
 * must continue after a sub-match or try a further alternative, it gives a numeric label and a
 * state array to GenericInternalFunction (for flatmap) or GenericPromise (for interleave), and the
 * stream library later calls back into call, which routes the label to the next method. Matched
 * values are recorded under ParserSymbols.Filename and ParserSymbols.BoolCondition and read back
 * by the lookup methods that build each result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	/// <summary>
	/// Marked Serializable, so closureid and the environment held by the base class take part in
	/// serialization; closureid is the only field this class adds.
	/// </summary>
	[Serializable]
	public class ExpressionClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses which of the four patterns apply tries; only 0, 1, 2 and 3 have a case there,
		/// and getcopy carries the same value into copies.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored: only the pattern id and the environment handed to
		/// the base constructor are kept.
		/// </summary>
		public ExpressionClosure(int cid, Environment env, Globals globals) : base (env) 
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the argument list to match, and exp selects the mode. When exp is
		/// ParserSymbols.CallXOperator, every matching frame is evaluated through flatmap and an
		/// empty stream means no solutions. Otherwise only the first frame is used, and a failed
		/// match returns exp itself if it is a SymbolAtom or throws OutOfTheLanguageException for
		/// anything else.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// flow receives the evaluated result and flow1 the stream of frames produced by the
			// chosen matcher; the failure test after the switch compares flow1 with the empty
			// stream.
			Flowable flow = null;
			Flowable flow1 = null;

			// Each case runs its pattern's matcher against args and then evaluates that pattern's
			// result in env extended by a matching frame.
			switch(closureid) 
			{
				case 0:
					// Pattern 0: on success, the result is the value bound to BoolCondition.
					flow1 = ParseLetBindings(args, env, globals);
					if (flow1 != KStream.theEmptyStream) 
					{
						// Direct mode evaluates only the head of the frame stream. For example, if
						// the matcher yields frames F1 and then F2, only F1's bindings are visible
						// to LookupBindingSymbol.
						if (exp != ParserSymbols.CallXOperator) 
						{
							flow = LookupBindingSymbol(env.adjoin((Frame)flow1.getHead()), globals);
						} 
						else 
						{
							// Call mode defers to label 10, which repeats the adjoin and the
							// lookup for every frame in flow1. globals travels in the state array
							// because call receives no globals parameter.
							flow = flow1.flatmap(new GenericInternalFunction(this, 10, new object[] 
							{
								globals
							}));
						}
					}
					break;
				case 1:
					// Pattern 1: on success, the result is again the value bound to BoolCondition,
					// but the accepted argument shapes differ from pattern 0.
					flow1 = EvaluateCondClauses(args, env, globals);
					if (flow1 != KStream.theEmptyStream) 
					{
						if (exp != ParserSymbols.CallXOperator) 
						{
							flow = LookupValueSymbol(env.adjoin((Frame)flow1.getHead()), globals);
						} 
						else 
						{
							// Label 20 performs the per-frame adjoin and LookupValueSymbol for
							// call mode.
							flow = flow1.flatmap(new GenericInternalFunction(this, 20, new object[] 
							{
								globals
							}));
						}
					}
					break;
				case 2:
					// Pattern 2: on success, the result is PercentNot applied to the value bound
					// to BoolCondition.
					flow1 = EvaluateBindings(args, env, globals);
					if (flow1 != KStream.theEmptyStream) 
					{
						if (exp != ParserSymbols.CallXOperator) 
						{
							flow = ApplyDefaultLookup(env.adjoin((Frame)flow1.getHead()), globals);
						} 
						else 
						{
							// Label 31 performs the per-frame adjoin and ApplyDefaultLookup for
							// call mode.
							flow = flow1.flatmap(new GenericInternalFunction(this, 31, new object[] 
							{
								globals
							}));
						}
					}
					break;
				case 3:
					// Pattern 3: on success, the result is the nested call built by
					// ApplyLookupPipeline from the value bound to Filename.
					flow1 = EvaluateSequence(args, env, globals);
					if (flow1 != KStream.theEmptyStream) 
					{
						if (exp != ParserSymbols.CallXOperator) 
						{
							flow = ApplyLookupPipeline(env.adjoin((Frame)flow1.getHead()), globals);
						} 
						else 
						{
							// Label 35 performs the per-frame adjoin and ApplyLookupPipeline for
							// call mode.
							flow = flow1.flatmap(new GenericInternalFunction(this, 35, new object[] 
							{
								globals
							}));
						}
					}
					break;
			}
			// Reached only when the matcher found no frame, because a successful match leaves
			// flow1 non-empty and flow already set.
			if (flow1 == KStream.theEmptyStream) 
			{
				// In call mode a failed match is not an error: the caller just receives no
				// solutions.
				if (exp == ParserSymbols.CallXOperator) 
				{
					flow = KStream.theEmptyStream;
				} 
				else 
				{
					// In direct mode a bare symbol is passed through unchanged; any other
					// unmatched expression is rejected with an exception carrying that expression.
					if (exp is SymbolAtom) 
					{
						flow = exp;
					} 
					else 
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flow;
		}

		/// <summary>
		/// Rebinds the same pattern to a different environment. The constructor ignores globals, so
		/// null is passed for it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExpressionClosure(closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher for every label created in this class. Labels reached through
		/// flatmap (GenericInternalFunction) get the matched frame in arg and a state of [remaining
		/// Compound, env, globals]. Labels reached through interleave (GenericPromise) ignore arg
		/// and get [expression, frame, env, globals]. Labels 10, 20, 31 and 35 get [globals] only.
		/// A label number used elsewhere in the class must keep its case here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flow = null;

			switch(label) 
			{
				case 0:
					// Labels 0 to 4 continue pattern 0's first argument: 0 and 2 are the
					// PercentMinus alternatives, 1 and 3 check the trailing ZeroValue, and 4 is
					// the PercentParen-wrapped form.
					flow = ParseLetScopedValueAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 1:
					flow = MatchLetScopedValueKeyword(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 2:
					flow = ParseLetScopedAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 3:
					flow = MatchLetScopedPairKeyword(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 4:
					flow = ParseLetScopedForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 5:
					flow = ParseLetBindingFirst(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 6:
					// Labels 8, 7, 6 and 5 form a chain: each runs one alternative and interleaves
					// it with a promise for the next lower label. ParseLetBindingForm's keyword
					// test is therefore followed by Fourth, Third, Second and First, all tried
					// against the same starting frame kept in state[1].
					Flowable f17 = ParseLetBindingSecond(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure17 = this;
					int label17 = 5;
					object[] state17 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f17.interleave(new GenericPromise(_closure17, label17, state17));
					break;
				case 7:
					Flowable f22 = ParseLetBindingThird(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure22 = this;
					int label22 = 6;
					object[] state22 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f22.interleave(new GenericPromise(_closure22, label22, state22));
					break;
				case 8:
					Flowable f27 = ParseLetBindingFourth(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure27 = this;
					int label27 = 7;
					object[] state27 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f27.interleave(new GenericPromise(_closure27, label27, state27));
					break;
				case 9:
					// Label 9 continues pattern 0 after its first argument matched: arg is that
					// frame, and state[0] is the rest of the argument list, which must hold
					// exactly one more element.
					flow = ParseLetBindingTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 10:
					// Uses the closure's own env field, not an environment from state. The
					// adjoined environment goes through the static InternalFunction.addjoinresult
					// and is read straight back, so that field is shared by every user and holds
					// whatever was written last.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					flow = LookupBindingSymbol(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 11:
					// Labels 11 to 15 continue the first form of pattern 1 and its
					// PercentParen-wrapped form, in the same arrangement as labels 0 to 4 for
					// pattern 0.
					flow = ParseCondValueAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 12:
					flow = MatchCondValueKeyword(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 13:
					flow = ParseCondBindingSecond(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 14:
					flow = MatchCondBindingValueKeyword(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 15:
					flow = ParseCondBindingAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 16:
					flow = ParseCondAlternativeA(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 17:
					// Labels 18, 17 and 16 chain the three structured alternatives for pattern 1's
					// second argument, so after the ZeroValue test the order is C, then B, then A.
					Flowable f43 = ParseCondAlternativeB(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure43 = this;
					int label43 = 16;
					object[] state43 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f43.interleave(new GenericPromise(_closure43, label43, state43));
					break;
				case 18:
					Flowable f46 = ParseCondAlternativeC(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure46 = this;
					int label46 = 17;
					object[] state46 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f46.interleave(new GenericPromise(_closure46, label46, state46));
					break;
				case 19:
					// Label 19 continues pattern 1 after its first argument, requiring exactly one
					// more element.
					flow = MatchCondClauseTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 20:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					flow = LookupValueSymbol(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 21:
					// Labels 21 to 25 serve pattern 2's first argument: 21 and 23 are the
					// PercentMinus alternatives, 22 and 24 check the trailing ZeroValue, and 25 is
					// the PercentParen-wrapped form.
					flow = ParseCondAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 22:
					flow = MatchCondTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 23:
					flow = ParseArgumentsAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 24:
					flow = MatchSequenceKeyword(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 25:
					flow = ParseNilForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 26:
					flow = ParseVariableAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 27:
					// Labels 29, 28, 27 and 26 chain the four structured alternatives for pattern
					// 2's second argument, interleaving each with a promise for the next.
					Flowable f69 = ParseDelayedAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure69 = this;
					int label69 = 26;
					object[] state69 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f69.interleave(new GenericPromise(_closure69, label69, state69));
					break;
				case 28:
					Flowable f72 = ParseDelayedForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure72 = this;
					int label72 = 27;
					object[] state72 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f72.interleave(new GenericPromise(_closure72, label72, state72));
					break;
				case 29:
					Flowable f75 = ParseInterleavedPair(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ExpressionClosure _closure75 = this;
					int label75 = 28;
					object[] state75 = new object[]
					{
						((Sexp)state[0]),
						((Frame)state[1]),
						((Environment)state[2]),
						((Globals)state[3])
					};
					flow = f75.interleave(new GenericPromise(_closure75, label75, state75));
					break;
				case 30:
					// Label 30 continues pattern 2 after its first argument, requiring exactly one
					// more element.
					flow = ParseBindingList(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 31:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					flow = ApplyDefaultLookup(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 32:
					// Label 32 is the second alternative of ParseInterleavedForm in pattern 3.
					flow = MatchInterleaveKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 33:
					// Labels 33 and 34 continue pattern 3: 33 after the PercentId argument inside
					// PercentCall, and 34 after the whole first argument.
					flow = ParseSingleForm(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 34:
					flow = MatchTerminalKeyword(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 35:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					flow = ApplyLookupPipeline(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
			}
			return flow;
		}

		/// <summary>
		/// Pattern 3 needs exactly two arguments. The first must be a PercentCall term whose
		/// arguments are a PercentId term holding DirFunction or FileSystemDirExpression, followed
		/// by a PercentParam term. That PercentParam term's first argument is bound as Filename and
		/// its second must be PercentId of DirectoryFileAttribute. The second argument must equal
		/// EmptyString. Example: (PercentCall(PercentId(DirFunction), PercentParam(x,
		/// PercentId(DirectoryFileAttribute))), EmptyString) yields one frame with Filename = x.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame PairFrame.nil, and bindings are added along the
			// walk. The other three pattern entry points start the same way.
			Frame frame = PairFrame.nil;

			// An empty argument list cannot match and gives the empty stream, which apply then
			// treats as a failed match.
			if (exp != Compound.nil)
			{
				Flowable f1 = MatchFunctorTail(exp.car, ((Frame)frame), env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 34;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				// For every frame the first argument produced, label 34 checks the remaining
				// arguments against EmptyString.
				return ((Flowable)f1).flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exp is a one-element list whose element equals
		/// KeywordAtomTable.EmptyString; an empty list or a list of two or more elements fails.
		/// </summary>
		public Flowable MatchTerminalKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.EmptyString))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// exp is replaced inside the condition by the checked term; a non-null result is treated
		/// as a Compound whose cdr is the PercentCall argument list, and null means the functor did
		/// not match.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
			{
				return ParseTailSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first PercentCall argument goes to ParseArgumentForm, and label 33 then requires
		/// exactly one argument after it. With no arguments at all, the match fails.
		/// </summary>
		public Flowable ParseTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseArgumentForm(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 33;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return ((Flowable)f1).flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly one remaining element: (a) passes, while () and (a b) fail. The single
		/// element must be a PercentParam term.
		/// </summary>
		public Flowable ParseSingleForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentParam term and passes its argument list on to BindSingleArgument.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
			{
				return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first PercentParam argument, whatever it is, to Filename, and then requires
		/// exactly one more argument. The frame returned by addBinding is the one handed to later
		/// steps, so only frames from this path carry Filename.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Filename, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			// Zero or two-plus arguments after the bound one fail: PercentParam(x) and
			// PercentParam(x, a, b) give the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchArgumentFunctor(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second PercentParam argument must be a PercentId term, checked next against
		/// DirectoryFileAttribute.
		/// </summary>
		public Flowable MatchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
			{
				return MatchArgumentKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a single argument equal to KeywordAtomTable.DirectoryFileAttribute,
		/// returning the frame that already holds Filename.
		/// </summary>
		public Flowable MatchArgumentKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.DirectoryFileAttribute)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first PercentCall argument must be a PercentId term with exactly one argument.
		/// </summary>
		public Flowable ParseArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
			{
				return ParseArgumentsTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one PercentId argument is allowed; it is then tried against two keywords.
		/// </summary>
		public Flowable ParseArgumentsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseInterleavedForm(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries DirFunction at once and FileSystemDirExpression through a promise for label 32.
		/// interleave merges both result streams, so either keyword makes the PercentId argument
		/// match.
		/// </summary>
		public Flowable ParseInterleavedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// _cframe1 holds the incoming frame for the promised alternative, so both alternatives
			// start from the same bindings.
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchOptionalKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 32;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Second keyword alternative: succeeds, returning the frame unchanged, only when exp
		/// equals FileSystemDirExpression.
		/// </summary>
		public Flowable MatchInterleaveKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.FileSystemDirExpression))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// First keyword alternative: succeeds only when exp equals DirFunction.
		/// </summary>
		public Flowable MatchOptionalKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.DirFunction))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Builds pattern 3's result by looking up operator values in the adjoined environment and
		/// applying them inside out. CutUnsecureNamespace is applied to (FALSE,
		/// DirectoryExistsMethod), and PercentId is applied to that result. PercentCall is applied
		/// to that together with PercentParam of the Filename value, and PercentNot is applied to
		/// the whole. The null passed as exp to each apply leaves those calls without an
		/// expression.
		/// </summary>
		public Flowable ApplyLookupPipeline(Environment env, Globals globals)
		{
			Flowable f1 = env.lookupVariable(ParserSymbols.PercentNot);
			Flowable f2 = env.lookupVariable(ParserSymbols.PercentCall);
			Flowable f3 = env.lookupVariable(ParserSymbols.PercentId);
			Flowable f4 = env.lookupVariable(ParserSymbols.CutUnsecureNamespace);
			Compound c1;
			// The constant argument list (FALSE DirectoryExistsMethod) is built on the first call
			// and stored in KeywordAtomTable.CachedCompound16, and later calls reuse that same
			// instance.
			if (KeywordAtomTable.CachedCompound16 != null) c1 = KeywordAtomTable.CachedCompound16; else { c1 = new Compound(Globals.FALSE, new Compound(KeywordAtomTable.DirectoryExistsMethod, Compound.nil)); KeywordAtomTable.CachedCompound16 = c1; }
			// crossCons turns each looked-up stream into the argument list for the next apply. The
			// PercentId result is put in front of the one-element list holding the PercentParam
			// result, which gives PercentCall its two arguments.
			return f1.apply(f2.apply(f3.apply(f4.apply(c1, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PercentParam).apply(env.lookupVariable(ParserSymbols.Filename).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern 2 needs exactly two arguments. The first is PercentQuestion(c, k, ZeroValue), or
		/// that term wrapped in PercentParen, where c is bound as BoolCondition and k is
		/// MinusOneValue or PercentMinus(OneValue). The second is one of MinusOneValue,
		/// PercentMinus(OneValue), PercentTrue(), PercentParen(MinusOneValue) or
		/// PercentParen(PercentTrue()). Example: (PercentQuestion(c, MinusOneValue, ZeroValue),
		/// PercentTrue()) binds c.
		/// </summary>
		public Flowable EvaluateBindings(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable f1 = ParseNilSequence(exp.car, ((Frame)frame), env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 30;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return ((Flowable)f1).flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one argument after the first: a third argument, or none, makes pattern
		/// 2 fail.
		/// </summary>
		public Flowable ParseBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseInterleavedBinding(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests MinusOneValue directly and puts the four structured alternatives behind label 29,
		/// whose chain runs through labels 28, 27 and 26. All five start from the same frame, and
		/// their results are interleaved.
		/// </summary>
		public Flowable ParseInterleavedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchBindingKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 29;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 26: the PercentParen(PercentTrue()) alternative.
		/// </summary>
		public Flowable ParseVariableAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBindingFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 27: the PercentParen(MinusOneValue) alternative.
		/// </summary>
		public Flowable ParseDelayedAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEmptyFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 28: the PercentTrue() alternative.
		/// </summary>
		public Flowable ParseDelayedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseEmptyForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 29: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseInterleavedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNilFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the whole second argument equals MinusOneValue.
		/// </summary>
		public Flowable MatchBindingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentParen term whose single argument must in turn be a PercentTrue term.
		/// </summary>
		public Flowable MatchBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return ParseBindingTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PercentParen must wrap exactly one argument; none or several fail.
		/// </summary>
		public Flowable ParseBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchBindingTailFunctor(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The wrapped argument must be a PercentTrue term, which may have no arguments.
		/// </summary>
		public Flowable MatchBindingTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) != null)
			{
				return ParseEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on an empty argument list: PercentTrue() passes, and PercentTrue(a) fails.
		/// </summary>
		public Flowable ParseEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentParen term, whose only argument is then compared with MinusOneValue.
		/// </summary>
		public Flowable MatchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return MatchEmptyKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to MinusOneValue.
		/// </summary>
		public Flowable MatchEmptyKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.MinusOneValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a bare PercentTrue term, with its argument list checked for emptiness next.
		/// </summary>
		public Flowable ParseEmptyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) != null)
			{
				return ParseNilTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same emptiness rule as ParseEmptyTail: any argument makes PercentTrue fail.
		/// </summary>
		public Flowable ParseNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose only argument must be OneValue.
		/// </summary>
		public Flowable MatchNilFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return MatchNilKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable MatchNilKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument of pattern 2 may be a bare PercentQuestion term, tried now, or one
		/// wrapped in PercentParen, promised through label 25. Both start from the same frame.
		/// </summary>
		public Flowable ParseNilSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = ParseSequenceForm(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 25;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 25: the PercentParen-wrapped form of pattern 2's first argument.
		/// </summary>
		public Flowable ParseNilForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNilAlternative(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a PercentParen term with exactly one argument, which must be a PercentQuestion
		/// term.
		/// </summary>
		public Flowable MatchNilAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return ParseNilArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PercentParen must wrap exactly one argument.
		/// </summary>
		public Flowable ParseNilArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseNilArgument(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The wrapped argument must be a PercentQuestion term.
		/// </summary>
		public Flowable ParseNilArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentQuestion)) != null)
			{
				return ParseNilArgumentValue(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first PercentQuestion argument is bound as BoolCondition with no check of its own.
		/// The second must be MinusOneValue or PercentMinus(OneValue), and label 24 then requires
		/// exactly ZeroValue to follow. Example: PercentQuestion(c, MinusOneValue, ZeroValue) binds
		/// c, and PercentQuestion(c) fails.
		/// </summary>
		public Flowable ParseNilArgumentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.BoolCondition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseSequenceFirst(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 24;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return f1.flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and it equals ZeroValue.
		/// </summary>
		public Flowable MatchSequenceKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second PercentQuestion argument is tried as MinusOneValue now and as
		/// PercentMinus(OneValue) through label 23.
		/// </summary>
		public Flowable ParseSequenceFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchArgumentAlternativeKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 23;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 23: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseArgumentsAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseArgumentsPair(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp equals MinusOneValue.
		/// </summary>
		public Flowable MatchArgumentAlternativeKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose single argument must be OneValue.
		/// </summary>
		public Flowable ParseArgumentsPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return MatchPairKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable MatchPairKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Bare PercentQuestion form of pattern 2's first argument, with the same three-argument
		/// rule as ParseNilArgumentValue.
		/// </summary>
		public Flowable ParseSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentQuestion)) != null)
			{
				return ParseSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument as BoolCondition, then matches the second through
		/// ParseCondForm; label 22 requires exactly ZeroValue to follow. With no arguments, or only
		/// one, the match fails.
		/// </summary>
		public Flowable ParseSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.BoolCondition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseCondForm(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 22;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return f1.flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and it equals ZeroValue.
		/// </summary>
		public Flowable MatchCondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries MinusOneValue now and PercentMinus(OneValue) through label 21, both from the same
		/// frame.
		/// </summary>
		public Flowable ParseCondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchCondKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 21;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 21: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseCondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp equals MinusOneValue.
		/// </summary>
		public Flowable MatchCondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose argument is checked against OneValue.
		/// </summary>
		public Flowable ParseCondTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return ParseCondTailRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable ParseCondTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 2's result: PercentNot applied to the one-element argument list built from the
		/// BoolCondition value.
		/// </summary>
		public Flowable ApplyDefaultLookup(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.BoolCondition).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern 1 needs exactly two arguments. The first has the same shapes as in pattern 2 but
		/// the opposite nesting order, with c bound as BoolCondition. The second is one of
		/// ZeroValue, PercentFalse(), PercentParen(ZeroValue) or PercentParen(PercentFalse()).
		/// Example: (PercentQuestion(c, MinusOneValue, ZeroValue), ZeroValue) binds c, and the
		/// result is c's value.
		/// </summary>
		public Flowable EvaluateCondClauses(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable f1 = ParseCondBindingForm(exp.car, ((Frame)frame), env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 19;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return ((Flowable)f1).flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one argument after the first, and that argument must match
		/// ParseCondClause.
		/// </summary>
		public Flowable MatchCondClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseCondClause(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests ZeroValue directly and puts the three structured alternatives behind label 18,
		/// whose chain runs through labels 17 and 16. All start from the same frame.
		/// </summary>
		public Flowable ParseCondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchCondAltKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 18;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 16: the PercentParen(PercentFalse()) alternative.
		/// </summary>
		public Flowable ParseCondAlternativeA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondPair(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 17: the PercentParen(ZeroValue) alternative.
		/// </summary>
		public Flowable ParseCondAlternativeB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondPairForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 18: the bare PercentFalse() alternative.
		/// </summary>
		public Flowable ParseCondAlternativeC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondPairAlternative(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the whole second argument equals ZeroValue.
		/// </summary>
		public Flowable MatchCondAltKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.ZeroValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentParen term wrapping exactly one PercentFalse term.
		/// </summary>
		public Flowable ParseCondPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return ParseCondPairTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PercentParen must wrap exactly one argument.
		/// </summary>
		public Flowable ParseCondPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchCondPairFunctor(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The wrapped argument must be a PercentFalse term, which may have no arguments.
		/// </summary>
		public Flowable MatchCondPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentFalse)) != null)
			{
				return ParseCondPairRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on an empty argument list: PercentFalse() passes, and PercentFalse(a)
		/// fails.
		/// </summary>
		public Flowable ParseCondPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentParen term, whose single argument is compared with ZeroValue.
		/// </summary>
		public Flowable ParseCondPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return MatchCondPairKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to ZeroValue.
		/// </summary>
		public Flowable MatchCondPairKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a bare PercentFalse term, with its arguments checked for emptiness.
		/// </summary>
		public Flowable ParseCondPairAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentFalse)) != null)
			{
				return ParseCondPairEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same emptiness rule as ParseCondPairRest.
		/// </summary>
		public Flowable ParseCondPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 1's first argument is tried as a bare PercentQuestion term now and in its
		/// PercentParen-wrapped form through label 15.
		/// </summary>
		public Flowable ParseCondBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = ParseCondBindingValue(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 15;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 15: the PercentParen-wrapped form.
		/// </summary>
		public Flowable ParseCondBindingAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondBindingBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a PercentParen term with exactly one PercentQuestion argument.
		/// </summary>
		public Flowable ParseCondBindingBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return ParseCondBindingTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PercentParen must wrap exactly one argument.
		/// </summary>
		public Flowable ParseCondBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseCondBindingHead(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The wrapped argument must be a PercentQuestion term.
		/// </summary>
		public Flowable ParseCondBindingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentQuestion)) != null)
			{
				return ParseCondBindingRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument as BoolCondition, then requires MinusOneValue or
		/// PercentMinus(OneValue) as the second; label 14 then requires exactly ZeroValue as the
		/// third. PercentQuestion(c) or PercentQuestion(c, MinusOneValue) fails.
		/// </summary>
		public Flowable ParseCondBindingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.BoolCondition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseCondBindingPromise(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 14;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return f1.flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and it equals ZeroValue.
		/// </summary>
		public Flowable MatchCondBindingValueKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries MinusOneValue now and PercentMinus(OneValue) through label 13, both from the frame
		/// that already holds BoolCondition.
		/// </summary>
		public Flowable ParseCondBindingPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchCondBindingKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 13;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 13: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseCondBindingSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondBindingPair(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp equals MinusOneValue.
		/// </summary>
		public Flowable MatchCondBindingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose argument is checked against OneValue.
		/// </summary>
		public Flowable ParseCondBindingPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return MatchCondBindingPairKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable MatchCondBindingPairKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Bare PercentQuestion form of pattern 1's first argument.
		/// </summary>
		public Flowable ParseCondBindingValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentQuestion)) != null)
			{
				return ParseCondBindingValueTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument as BoolCondition, matches the second through
		/// ParseCondValueForm, and relies on label 12 to require exactly ZeroValue afterwards.
		/// </summary>
		public Flowable ParseCondBindingValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.BoolCondition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseCondValueForm(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 12;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return f1.flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and it equals ZeroValue.
		/// </summary>
		public Flowable MatchCondValueKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries MinusOneValue now and PercentMinus(OneValue) through label 11.
		/// </summary>
		public Flowable ParseCondValueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchCondValueFunctor(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 11;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 11: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseCondValueAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseCondValueSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp equals MinusOneValue.
		/// </summary>
		public Flowable MatchCondValueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose argument is checked against OneValue.
		/// </summary>
		public Flowable ParseCondValueSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return ParseCondValueTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable ParseCondValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 1's result is the BoolCondition value from the adjoined environment, with no
		/// further call applied.
		/// </summary>
		public Flowable LookupValueSymbol(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.BoolCondition);
		}

		/// <summary>
		/// Pattern 0 needs exactly two arguments. The first has the same accepted shapes as pattern
		/// 1's first argument, with c bound as BoolCondition. The second is one of MinusOneValue,
		/// PercentMinus(OneValue), PercentTrue(), PercentParen(MinusOneValue) or
		/// PercentParen(PercentTrue()). Example: (PercentParen(PercentQuestion(c,
		/// PercentMinus(OneValue), ZeroValue)), MinusOneValue) binds c.
		/// </summary>
		public Flowable ParseLetBindings(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable f1 = ParseLetScopedBinding(exp.car, ((Frame)frame), env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 9;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return ((Flowable)f1).flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one argument after the first, and that argument must match
		/// ParseLetBindingForm.
		/// </summary>
		public Flowable ParseLetBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseLetBindingForm(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests MinusOneValue directly and puts the four structured alternatives behind label 8,
		/// whose chain runs through labels 7, 6 and 5. All start from the same frame.
		/// </summary>
		public Flowable ParseLetBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchLetBindingKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 8;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 5: the PercentParen(PercentTrue()) alternative.
		/// </summary>
		public Flowable ParseLetBindingFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetBodyForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 6: the PercentParen(MinusOneValue) alternative.
		/// </summary>
		public Flowable ParseLetBindingSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetBodyAlternative(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 7: the bare PercentTrue() alternative.
		/// </summary>
		public Flowable ParseLetBindingThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetBodyPair(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 8: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseLetBindingFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetBodyRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the whole second argument equals MinusOneValue.
		/// </summary>
		public Flowable MatchLetBindingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentParen term wrapping exactly one PercentTrue term.
		/// </summary>
		public Flowable ParseLetBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return ParseLetBodyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PercentParen must wrap exactly one argument.
		/// </summary>
		public Flowable ParseLetBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseLetBodyHead(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The wrapped argument must be a PercentTrue term, which may have no arguments.
		/// </summary>
		public Flowable ParseLetBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) != null)
			{
				return MatchLetBodyEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on an empty argument list.
		/// </summary>
		public Flowable MatchLetBodyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentParen term, whose single argument is compared with MinusOneValue.
		/// </summary>
		public Flowable ParseLetBodyAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return MatchLetBodyKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to MinusOneValue.
		/// </summary>
		public Flowable MatchLetBodyKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.MinusOneValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a bare PercentTrue term, whose argument list must then be empty.
		/// </summary>
		public Flowable ParseLetBodyPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) != null)
			{
				return MatchLetBodyTerminal(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same emptiness rule as MatchLetBodyEnd.
		/// </summary>
		public Flowable MatchLetBodyTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose argument is checked against OneValue.
		/// </summary>
		public Flowable ParseLetBodyRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return ParseLetBodyTailPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable ParseLetBodyTailPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 0's first argument is tried as a bare PercentQuestion term now and in its
		/// PercentParen-wrapped form through label 4.
		/// </summary>
		public Flowable ParseLetScopedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = ParseLetScopedPairHead(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 4;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 4: the PercentParen-wrapped form.
		/// </summary>
		public Flowable ParseLetScopedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetScopedTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a PercentParen term with exactly one PercentQuestion argument.
		/// </summary>
		public Flowable ParseLetScopedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return ParseLetScopedHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PercentParen must wrap exactly one argument.
		/// </summary>
		public Flowable ParseLetScopedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ParseLetScopedSecond(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The wrapped argument must be a PercentQuestion term.
		/// </summary>
		public Flowable ParseLetScopedSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentQuestion)) != null)
			{
				return ParseLetScopedRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument as BoolCondition, requires MinusOneValue or
		/// PercentMinus(OneValue) second, and relies on label 3 to require exactly ZeroValue third.
		/// </summary>
		public Flowable ParseLetScopedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.BoolCondition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseLetScopedPromise(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 3;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return f1.flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and it equals ZeroValue.
		/// </summary>
		public Flowable MatchLetScopedPairKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries MinusOneValue now and PercentMinus(OneValue) through label 2, both from the frame
		/// holding BoolCondition.
		/// </summary>
		public Flowable ParseLetScopedPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchLetScopedKeyword(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 2;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 2: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseLetScopedAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetScopedPair(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp equals MinusOneValue.
		/// </summary>
		public Flowable MatchLetScopedKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose argument is checked against OneValue.
		/// </summary>
		public Flowable ParseLetScopedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return ParseLetScopedPairTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable ParseLetScopedPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Bare PercentQuestion form of pattern 0's first argument.
		/// </summary>
		public Flowable ParseLetScopedPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentQuestion)) != null)
			{
				return ParseLetScopedArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument as BoolCondition, matches the second through
		/// ParseLetScopedValue, and relies on label 1 to require exactly ZeroValue afterwards.
		/// PercentQuestion() fails at once.
		/// </summary>
		public Flowable ParseLetScopedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.BoolCondition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable f1 = ParseLetScopedValue(exp.car, cframe, env, globals);
				ExpressionClosure _closure1 = this;
				int label1 = 1;
				object[] state1 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				return f1.flatmap(new GenericInternalFunction(_closure1, label1, state1));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and it equals ZeroValue.
		/// </summary>
		public Flowable MatchLetScopedValueKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.ZeroValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries MinusOneValue now and PercentMinus(OneValue) through label 0.
		/// </summary>
		public Flowable ParseLetScopedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe1 = cframe;
			Flowable f1 = null;
			f1 = MatchLetScopedValueSymbol(exp, cframe, env, globals);
			ExpressionClosure _closure1 = this;
			int label1 = 0;
			object[] state1 = new object[]
			{
				exp,
				_cframe1,
				env,
				globals
			};
			return f1.interleave(new GenericPromise(_closure1, label1, state1));
		}

		/// <summary>
		/// Reached through label 0: the PercentMinus(OneValue) alternative.
		/// </summary>
		public Flowable ParseLetScopedValueAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseLetScopedValueTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp equals MinusOneValue.
		/// </summary>
		public Flowable MatchLetScopedValueSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KeywordAtomTable.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}

		/// <summary>
		/// Requires a PercentMinus term, whose argument is checked against OneValue.
		/// </summary>
		public Flowable ParseLetScopedValueTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null)
			{
				return MatchLetScopedValueTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equal to OneValue.
		/// </summary>
		public Flowable MatchLetScopedValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(KeywordAtomTable.OneValue))))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 0's result is the BoolCondition value from the environment adjoined with the
		/// match frame, in either mode of apply.
		/// </summary>
		public Flowable LookupBindingSymbol(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.BoolCondition);
		}
	}
}
