/*
 * Matches parsed expressions against fixed shapes by threading a Frame of bindings through lazy
 * Flowable streams, where a frame returned directly is one result and KStream.theEmptyStream means
 * no match. List walkers bind the current element, call a per-element checker, then chain the rest
 * of the list through flatmap with a GenericInternalFunction holding this closure, a number and
 * captured arguments. InterleaveSegments and InterleaveExpression merge their first results with a
 * GenericPromise for further alternatives. EvaluateCondition and the Matches/IsNotMissing helpers
 * read bindings back from the Environment and reduce them to Globals.TRUE or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// A nil list gives the empty stream, not one empty result. Otherwise the head goes through
		/// EvaluateExpression, and each resulting frame passes through two chained continuations;
		/// only the second receives exp.cdr.
		/// </summary>
		public Flowable EvaluateExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable previousFlow = EvaluateExpression(exp.car, cframe, env, globals);
				Flowable nextFlow = previousFlow.flatmap(new GenericInternalFunction(this, 35, new object[] {env, globals}));
				return nextFlow.flatmap(new GenericInternalFunction(this, 41, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each suffix of exp as the place where a sequence match starts, binding S2 to a
		/// SegmentAtom that runs from iseg up to that suffix. The first suffix giving a non-empty
		/// stream returns at once, and later alternatives come from the promise, which gets
		/// initialFrame rather than the frame holding S2.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable returnedFlowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			// The SegmentAtom is bound before the loop and changed in place by setEnd, so the S2
			// binding always shows the current end without being rebound.
			cframe = cframe.addBinding(new Binding(ParserSymbols.S2, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((returnedFlowable = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return returnedFlowable.interleave(new GenericPromise(this, 40, new object[] {exp, iseg, initialFrame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					// For iseg (a b c), a failed try at (a b c) moves the end to (b c), then to
					// (c), then to nil.
					segmentAtom.setEnd(exp);
				}
			}
			// The loop only ends with exp nil, and EvaluateSequence of nil gives the empty stream.
			return EvaluateSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same list walk as EvaluateExpressions, but each element goes through
		/// EvaluateWithBinding. The rest of the list goes to the continuation built with 39.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable previousFlow = EvaluateWithBinding(exp.car, cframe, env, globals);
				return previousFlow.flatmap(new GenericInternalFunction(this, 39, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S6 to a segment from exp to nil and returns that frame as a single result.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S6, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Binds Stat to the element before the continuation runs, so the continuation can read it
		/// back.
		/// </summary>
		public Flowable EvaluateWithBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnedFlowable = null;
			cframe = cframe.addBinding(new Binding(ParserSymbols.Stat, exp));
			returnedFlowable = cframe;
			return returnedFlowable.flatmap(new GenericInternalFunction(this, 38, new object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// Frames produced by MatchPattern pass to the continuation built with 37, which receives
		/// only env and globals.
		/// </summary>
		public Flowable MatchAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable previousFlow = MatchPattern(exp, cframe, env, globals);
			return previousFlow.flatmap(new GenericInternalFunction(this, 37, new object[] {env, globals}));
		}
		
		/// <summary>
		/// Gives TRUE only when four tests pass. VarUsedInCode must be false for VarName with S4,
		/// and false with Assign2. MatchesArguments must fail. Then either MatchesBody fails, or
		/// VarUsedInCode is false with St2. Each iftest holds the negated result of the call before
		/// it.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			Flowable iftest, iftest_2;
			// crossCons builds the two-element argument list (VarName value, S4 value). Any head
			// other than Globals.FALSE counts as true.
			if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S4).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				iftest = Globals.FALSE;
			}
			else
			{
				iftest = Globals.TRUE;
			}
			if (iftest.getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Assign2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					iftest_2 = Globals.FALSE;
				}
				else
				{
					iftest_2 = Globals.TRUE;
				}
				if (iftest_2.getHead() != Globals.FALSE)
				{
					if (MatchesArguments(env, globals).getHead() != Globals.FALSE)
					{
						iftest = Globals.FALSE;
					}
					else
					{
						iftest = Globals.TRUE;
					}
					if (iftest.getHead() != Globals.FALSE)
					{
						if (MatchesBody(env, globals).getHead() != Globals.FALSE)
						{
							if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.St2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
							{
								return Globals.FALSE;
							}
							else
							{
								return Globals.TRUE;
							}
						}
						else
						{
							return Globals.TRUE;
						}
					}
					else
					{
						// Reached when the Stat value matched the argument pattern.
						return Globals.FALSE;
					}
				}
				else
				{
					return Globals.FALSE;
				}
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Runs MatchSchArgs with a ConsMatcher over exp starting from cframe. Each result then
		/// passes to the Sch matcher function, built from a fresh matcher list of the same kind.
		/// </summary>
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return new MatchSchArgs().apply(new SchMatcherFuncList(new ConsMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new ConsMatcher(env), null), exp, env));
		}
		
		/// <summary>
		/// Matches the head of the Stat binding, starting from the empty PairFrame. Only whether
		/// the stream is empty is tested; the frames are discarded.
		/// </summary>
		public Flowable MatchesArguments(Environment env, Globals globals)
		{
			Sexp fndef = env.lookupVariable(ParserSymbols.Stat).getHead();
			Flowable returnedFlowable = null;
			Frame tframe;
			tframe = PairFrame.nil;
			if ((returnedFlowable = new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env), null), fndef, tframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new BindingMatcher(env), null), fndef, env))) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Binds the head of the Structure binding under TryKeyword in an empty frame and tests
		/// whether that result is the empty stream.
		/// </summary>
		public Flowable MatchesBody(Environment env, Globals globals)
		{
			Sexp fndef = env.lookupVariable(ParserSymbols.Structure).getHead();
			Flowable returnedFlowable = null;
			if ((returnedFlowable = BindExpression(fndef, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TryKeyword, expr));
			return cframe;
		}
		
		/// <summary>
		/// TRUE when IsEqual applied to (VarName value, UnderscoreSeparator) gives Globals.FALSE.
		/// </summary>
		public Flowable IsNotMissing(Environment env, Globals globals)
		{
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(UsingDefaultsTable.UnderscoreSeparator.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return Globals.TRUE;
			}
		}
		
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateWithFrame(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Decl to exp, then passes that single frame to the continuation built with 33.
		/// </summary>
		public Flowable EvaluateWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnedFlowable = null;
			cframe = cframe.addBinding(new Binding(ParserSymbols.Decl, exp));
			returnedFlowable = cframe;
			return returnedFlowable.flatmap(new GenericInternalFunction(this, 33, new object[] {exp, env, globals}));
		}
		
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The CheckOperator results come first, then the alternatives from the promise built with
		/// 32. The promise is given the frame as it was on entry.
		/// </summary>
		public Flowable InterleaveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable returnedFlowable = null;
			returnedFlowable = CheckOperator(exp, cframe, env, globals);
			return returnedFlowable.interleave(new GenericPromise(this, 32, new object[] {exp, initialFrame, env, globals}));
		}
		
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateWfeChecked(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not a VariableKeyword form. Otherwise
		/// the result is cast to Compound, and its cdr, the arguments, is walked by EvaluateItems.
		/// </summary>
		public Flowable EvaluateWfeChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
			{
				return EvaluateItems(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each item must pass CheckFirstOperand. The remaining items are handled by the
		/// continuation built with 31.
		/// </summary>
		public Flowable EvaluateItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable previousFlow = CheckFirstOperand(exp.car, cframe, env, globals);
				return previousFlow.flatmap(new GenericInternalFunction(this, 31, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only on a one-element list, binding VarType to that element. For example, (t)
		/// binds t, while nil or (t u) fail.
		/// </summary>
		public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
			{
				return BindSecondOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments. For (n v), VarName becomes n and v goes to
		/// CheckThirdOperand. (n) fails once the first cdr is nil, and (n v w) fails because the
		/// second cdr is not nil.
		/// </summary>
		public Flowable BindSecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool quaf = exp == Compound.nil;
			if (!quaf)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			quaf = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!quaf)
			{
				return CheckThirdOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckThirdOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The second argument must itself be an InitValue form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
			{
				return BindThirdOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// InitValue must have exactly one argument, and that argument is bound as Expr.
		/// </summary>
		public Flowable BindThirdOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a VariableList form with exactly one argument reaches EvaluateTail; any other shape
		/// gives the empty stream.
		/// </summary>
		public Flowable CheckOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableList)) != null)
			{
				return EvaluateRestOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateRestOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
