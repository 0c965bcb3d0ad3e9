/*
 * Four pattern-directed rewrite rules over s-expressions, chosen by closureid when apply receives
 * an argument list. Each rule checks its argument against a fixed shape through a chain of small
 * match methods. A match method returns KStream.theEmptyStream on failure or a Frame of bindings
 * on success, and alternatives are combined with interleave and flatmap. When a step has to resume
 * later, its values are saved in an object array with an integer label, and the runtime re-enters
 * call, which dispatches on that label. On a match, the frame is adjoined to the closure
 * environment and an Apply method builds the output from the bound symbols.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
	/// <summary>
	/// A closure atom whose behaviour comes entirely from closureid. Values 0 to 3 each pick a rule
	/// in apply; any other value leaves apply's result null.
	/// </summary>
	[System.Serializable]
	public class RuleMatchClosure : ClosureAtom
	{
		/// <summary>
		/// The globals argument is not stored; only the environment (through the base class) and
		/// cid are kept.
		/// </summary>
		public RuleMatchClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Chooses the rule that apply runs; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;


		/// <summary>
		/// Resumes a saved step: label picks the step, and state holds the values in the order they
		/// were packed where the GenericInternalFunction or GenericPromise was built. For flatmap
		/// steps, arg is the frame from the previous step. Labels 12, 5 and 2 take the frame from
		/// arg's head instead, and labels 7 and 6 ignore arg and use the frame saved in state. An
		/// unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value_Renamed = null;

			switch (label)
			{
				case 12: 
					// Stores the environment extended with this frame in the static
					// InternalFunction.addjoinresult, then builds rule 2's output; this runs once
					// per frame when every match is expanded.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					value_Renamed = ApplyExpandedPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 11: 
					// The first operand has matched; now search the remaining operands for a split
					// point.
					value_Renamed = MatchSegmentSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 10: 
					// Resumes the split search one element past the position that already matched.
					// It starts from the frame saved before the prefix binding, so the new attempt
					// binds its own, longer prefix.
					value_Renamed = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;

				case 9: 
					// The element is matched and bound; next, bind everything after it as the rest
					// segment.
					value_Renamed = MatchSegmentTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 8: 
					// Binds the whole element that satisfied one of the three m166424 shapes.
					value_Renamed = BindSingleton((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 7: 
					// The zero-operand shape has produced its frames. Compute the one-operand
					// shape now and interleave it with a promise for the shape with two or more
					// operands (label 6); all of them start from the saved frame.
					Flowable tmpFlowable7 = MatchPatternAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					RuleMatchClosure tmpClosure7 = this;
					int tmpLabel7 = 6;
					object[] tmpState7 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					value_Renamed = tmpFlowable7.interleave(new GenericPromise(tmpClosure7, tmpLabel7, tmpState7));
					break;

				case 6: 
					// This is the last of the three element shapes.
					value_Renamed = MatchPatternItem((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;

				case 5: 
					// Rule 1's per-frame expansion, used when exp asks for every match.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					value_Renamed = ApplyTailPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 4: 
					// One prefix element produced several frames, so continue rule 1's prefix scan
					// separately from each of them.
					value_Renamed = MatchInnerSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;

				case 3: 
					// The nested tail element matched; bind the elements after it.
					value_Renamed = MatchTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// Rule 0's per-frame expansion, used when exp asks for every match.
					value_Renamed = ApplyHeadPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 1: 
					// One prefix element produced several frames, so continue rule 0's prefix scan
					// from each of them.
					value_Renamed = MatchHeadSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;

				case 0: 
					// One operand type check produced several frames, so continue checking the
					// remaining operands from each of them.
					value_Renamed = MatchHeadSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}

			return value_Renamed;
		}

		/// <summary>
		/// Runs the selected rule on args. On a match, exp decides how much to produce: if exp is
		/// RuleSymbols.m166314, every matching frame is expanded through flatmap; otherwise only
		/// the first frame is adjoined and expanded. On no match, m166314 gives the empty stream, a
		/// SymbolAtom exp is returned unchanged, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmpFlowable = null;
			switch (closureid)
			{
				case 3: 
					// Rule 3 offers no alternative matches, so exp is not consulted when it
					// succeeds.
					tmpFlowable = BindPairArguments(args, env, globals);
					if (!(tmpFlowable == KStream.theEmptyStream))
					{
						result = ApplyPairBinding(env.adjoin((Frame) tmpFlowable.getHead()), globals);
					}
					break;

				case 2: 
					tmpFlowable = MatchSingleOperand(args, env, globals);
					if (!(tmpFlowable == KStream.theEmptyStream))
					{
						if (!(exp == RuleSymbols.m166314))
						{
							result = ApplyExpandedPattern(env.adjoin((Frame) tmpFlowable.getHead()), globals);
						}
						else
						{
							Flowable tmpFlowable2 = tmpFlowable;
							RuleMatchClosure tmpClosure2 = this;
							int tmpLabel2 = 12;
							object[] tmpState2 = new object[]{globals};
							result = tmpFlowable2.flatmap(new GenericInternalFunction(tmpClosure2, tmpLabel2, tmpState2));
						}
					}
					break;

				case 1: 
					tmpFlowable = MatchSingleOperandEnv(args, env, globals);
					if (!(tmpFlowable == KStream.theEmptyStream))
					{
						if (!(exp == RuleSymbols.m166314))
						{
							result = ApplyTailPattern(env.adjoin((Frame) tmpFlowable.getHead()), globals);
						}
						else
						{
							Flowable tmpFlowable3 = tmpFlowable;
							RuleMatchClosure tmpClosure3 = this;
							int tmpLabel3 = 5;
							object[] tmpState3 = new object[]{globals};
							result = tmpFlowable3.flatmap(new GenericInternalFunction(tmpClosure3, tmpLabel3, tmpState3));
						}
					}
					break;

				case 0: 
					tmpFlowable = MatchHeadOperand(args, env, globals);
					if (!(tmpFlowable == KStream.theEmptyStream))
					{
						if (!(exp == RuleSymbols.m166314))
						{
							result = ApplyHeadPattern(env.adjoin((Frame) tmpFlowable.getHead()), globals);
						}
						else
						{
							Flowable tmpFlowable4 = tmpFlowable;
							RuleMatchClosure tmpClosure4 = this;
							int tmpLabel4 = 2;
							object[] tmpState4 = new object[]{globals};
							result = tmpFlowable4.flatmap(new GenericInternalFunction(tmpClosure4, tmpLabel4, tmpState4));
						}
					}
					break;
			}


			// Reached only when the selected rule found no match; no branch above has assigned
			// result in that case.
			if (tmpFlowable == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.m166314)
				{
					result = KStream.theEmptyStream;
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
		/// Builds the same rule over a different environment; null is passed for globals because
		/// the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleMatchClosure(closureid, env, null);
		}

		/// <summary>
		/// Rule 3 match: succeeds only for exactly two arguments. It binds the first to m166532 and
		/// the second to z1166533 in a frame that starts from PairFrame.nil, and returns that frame
		/// as the result; any other length gives the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.m166532, (Flowable) exp.car));
				exp = exp.cdr;

				frame = frame.addBinding(new Binding(RuleSymbols.z1166533, (Flowable) exp.car));
				exp = exp.cdr;

				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Calls the value bound to z1166531 on a two-element list: the values of m166532 and
		/// z1166533, in that order.
		/// </summary>
		public Flowable ApplyPairBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.z1166531).apply(env.lookupVariable(RuleSymbols.m166532).crossCons(env.lookupVariable(RuleSymbols.z1166533).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 2 entry point. args must hold exactly one element, which is then checked for the
		/// m166352 functor, starting from an empty frame.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			// The negated test reads "non-empty and no second element", so it passes only for a
			// one-element list.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchOperandFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression for m166352 counts as a match; the
		/// result is cast to Compound and its cdr is matched as the operand list.
		/// </summary>
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
			{
				return MatchOperandSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// At least one operand is required, and the first must be m166366 with no operands. For
		/// each frame that gives, label 11 searches the remaining operands. The first operand does
		/// not appear in ApplyExpandedPattern's output.
		/// </summary>
		public Flowable MatchOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmpFlowable = MatchOperandList(exp.car, cframe, env, globals);
				RuleMatchClosure tmpClosure = this;
				int tmpLabel = 11;
				object[] tmpArguments = new object[]{exp.cdr, env, globals};
				GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure, tmpLabel, tmpArguments);
				return tmpFlowable.flatmap(tmpGEF);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the split search with the prefix start and the scan position on the same cell, so
		/// the prefix begins empty.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds positions where an element has one of the three m166424 shapes. The prefix runs
		/// from iseg up to exp and is bound to z1166487 before the scan; setEnd grows it by one
		/// element for each element that fails. At the first match, its frames are interleaved with
		/// a label 10 promise that resumes one element further. Example: for operands (a b c) where
		/// only b matches, the result is prefix (a), element b, rest (c), and the promise then
		/// scans (c) with prefix (a b).
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// _cframe keeps the incoming frame without the prefix binding, and the resumed search
			// starts from it.
			Frame _cframe = cframe;
			Flowable frame = null;
			SegmentAtom prefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.z1166487, prefix));


			while (!(exp == Compound.nil))
			{
				if (!((frame = MatchElementSequence(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					Flowable tmpFlowable8 = frame;
					RuleMatchClosure tmpClosure8 = this;
					int tmpLabel8 = 10;
					object[] tmpState8 = new object[]{exp, iseg, _cframe, env, globals};
					GenericPromise tmpGPromise8 = new GenericPromise(tmpClosure8, tmpLabel8, tmpState8);
					return tmpFlowable8.interleave(tmpGPromise8);
				}
				else
				{
					exp = exp.cdr;
					prefix.setEnd(exp);
				}
			}

			// Reached only when no element matched: exp is nil by now, so this returns the empty
			// stream.
			return MatchElementSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the first element against the shapes and then, for each frame through label 9,
		/// binds the elements that follow it.
		/// </summary>
		public Flowable MatchElementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmpFlowable = MatchWithContinuation(exp.car, cframe, env, globals);
				RuleMatchClosure tmpClosure = this;
				int tmpLabel = 9;
				object[] tmpArguments = new object[]{exp.cdr, env, globals};
				GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure, tmpLabel, tmpArguments);
				return tmpFlowable.flatmap(tmpGEF);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds z1166489 to everything from exp to the end; this succeeds even when nothing
		/// remains.
		/// </summary>
		public Flowable MatchSegmentTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166489, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Gathers the frames from all three element shapes and, through label 8, adds a binding of
		/// the element itself to m166488 in each.
		/// </summary>
		public Flowable MatchWithContinuation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable values = null;
			values = MatchThenInterleave(exp, cframe, env, globals);

			Flowable tmpFlowable5 = values;
			RuleMatchClosure tmpClosure5 = this;
			int tmpLabel5 = 8;
			object[] tmpState5 = new object[]{exp, env, globals};
			GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure5, tmpLabel5, tmpState5);
			return tmpFlowable5.flatmap(tmpGEF);
		}

		public Flowable BindSingleton(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.m166488, exp));
			return cframe;
		}

		/// <summary>
		/// Tries m166424 with no operands first, then interleaves a label 7 promise for the other
		/// two shapes. Each shape starts from the same frame, so their bindings do not mix.
		/// </summary>
		public Flowable MatchThenInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _env = cframe;
			Flowable frame = null;

			frame = MatchFunctorHead(exp, cframe, env, globals);

			Flowable tmpFlowable6 = frame;
			RuleMatchClosure tmpClosure6 = this;
			int tmpLabel6 = 7;
			object[] tmpState6 = new object[]{exp, _env, env, globals};
			GenericPromise tmpGPromise = new GenericPromise(tmpClosure6, tmpLabel6, tmpState6);
			return tmpFlowable6.interleave(tmpGPromise);
		}

		public Flowable MatchPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorBody(exp, cframe, env, globals);
		}

		public Flowable MatchPatternAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Shape with two or more operands: m166424 whose first two operands bind z1166425 and
		/// z1166503, and whose remaining operands, possibly none, bind m166426.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchTwoOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Example: operands (p q r s) bind p, q and the segment (r s); operands (p) fail at the
		/// second check.
		/// </summary>
		public Flowable MatchTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.z1166425, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.z1166503, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.m166426, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// One-operand shape: m166424 with exactly one operand that passes AMHelper.isType for
		/// z1166499. The operand itself gets no binding.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchTypedOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTypedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.z1166499, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Zero-operand shape: m166424 with an empty operand list; the frame is returned unchanged.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Requires m166366 with no operands; in rule 2 this is the test for the first operand.
		/// </summary>
		public Flowable MatchOperandList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
			{
				return MatchEmptyList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Rule 2 output: applies the value of m166352 to the prefix, then the matched element,
		/// then the rest, and passes that single result to the value of z1166345. Example: for
		/// operands (L a b c) with b at the split, the call list is (a b c); L is dropped.
		/// </summary>
		public Flowable ApplyExpandedPattern(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.z1166345).apply(env.lookupVariable(RuleSymbols.m166352).apply(env.lookupVariable(RuleSymbols.z1166487).crossAppend(env.lookupVariable(RuleSymbols.m166488).crossCons(env.lookupVariable(RuleSymbols.z1166489).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Rule 1 entry point: exactly one argument, which must carry the m166352 functor.
		/// </summary>
		public Flowable MatchSingleOperandEnv(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchInnerFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
			{
				return MatchInnerSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInnerSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInnerSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy prefix scan for rule 1. Leading elements that are m166366 with no operands form
		/// the z1166353 prefix, and the first element that fails goes to FinishInnerMatch. A single
		/// frame keeps the loop going in place; several frames each continue through label 4, which
		/// restarts with a fresh prefix from iseg. Example: for (E E X y) where E matches, the
		/// prefix is (E E) and X is checked next.
		/// </summary>
		public Flowable MatchInnerSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable values = null;
			Frame _cframe = cframe;
			SegmentAtom prefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.z1166353, prefix));

			while (!(exp == Compound.nil))
			{
				if (!((values = MatchInnerElement(exp.car, _cframe, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;

					if (values.isSingletonStream())
					{
						_cframe = (Frame) values.getHead();
					}
					else
					{
						Flowable tmpFlowable = values;
						RuleMatchClosure tmpClosure = this;
						int tmpLabel = 4;
						object[] tmpState = new object[]{exp, iseg, env, globals};
						GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure, tmpLabel, tmpState);
						return tmpFlowable.flatmap(tmpGEF);
					}
				}
				else
				{
					// The finish step gets cframe, which is the incoming frame plus the prefix
					// binding; frames from the element matches are not passed on.
					return FinishInnerMatch(exp, cframe, env, globals);
				}

				prefix.setEnd(exp);
			}

			// Every element was consumed as prefix, so exp is nil and FinishInnerMatch returns the
			// empty stream.
			return FinishInnerMatch(exp, cframe, env, globals);
		}

		public Flowable MatchInnerElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailFunctorTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// The first element after the prefix must have the nested m166354 shape; label 3 then
		/// binds the elements after it.
		/// </summary>
		public Flowable FinishInnerMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmpFlowable = MatchTailFunctor(exp.car, cframe, env, globals);
				RuleMatchClosure tmpClosure = this;
				int tmpLabel = 3;
				object[] tmpArguments = new object[]{exp.cdr, env, globals};
				GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure, tmpLabel, tmpArguments);
				return tmpFlowable.flatmap(tmpGEF);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166301, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches m166354 with exactly one operand, that operand z1166355 with exactly one
		/// operand, and that again z1166355 with exactly one operand; the innermost operand is
		/// bound to z1166403.
		/// </summary>
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
			{
				return MatchTailOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchTailOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166355)) != null)
			{
				return MatchTailRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchTailItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166355)) != null)
			{
				return BindTailItem(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindTailItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.z1166403, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Prefix test for rule 1: m166366 with no operands; it adds no bindings.
		/// </summary>
		public Flowable MatchTailFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
			{
				return FinishTailMatch(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FinishTailMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Rule 1 output: the m166352 list is the prefix, then m166354 applied to a single z1166355
		/// application around the z1166403 value, then the z1166301 rest, all wrapped by z1166345.
		/// This removes one z1166355 layer: m166354(z1166355(z1166355(x))) becomes
		/// m166354(z1166355(x)).
		/// </summary>
		public Flowable ApplyTailPattern(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.z1166345).apply(env.lookupVariable(RuleSymbols.m166352).apply(env.lookupVariable(RuleSymbols.z1166353).crossAppend(env.lookupVariable(RuleSymbols.m166354).apply(env.lookupVariable(RuleSymbols.z1166355).apply(env.lookupVariable(RuleSymbols.z1166403).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1166301).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Rule 0 entry point: exactly one argument, which must carry the m166352 functor.
		/// </summary>
		public Flowable MatchHeadOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchHeadFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
			{
				return MatchHeadSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy prefix scan for rule 0, built like MatchInnerSegment. Leading m166366 forms with
		/// no operands make up the z1166353 prefix, and label 1 continues when there are several
		/// frames. What remains goes to BindHeadItems.
		/// </summary>
		public Flowable MatchHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable values = null;
			Frame _cframe = cframe;
			SegmentAtom prefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.z1166353, prefix));

			while (!(exp == Compound.nil))
			{
				if (!((values = MatchHeadElement(exp.car, _cframe, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;

					if (values.isSingletonStream())
					{
						_cframe = (Frame) values.getHead();
					}
					else
					{
						Flowable tmpFlowable = values;
						RuleMatchClosure tmpClosure = this;
						int tmpLabel = 1;
						object[] tmpState = new object[]{exp, iseg, env, globals};
						GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure, tmpLabel, tmpState);
						return tmpFlowable.flatmap(tmpGEF);
					}
				}
				else
				{
					return BindHeadItems(exp, cframe, env, globals);
				}

				prefix.setEnd(exp);
			}

			return BindHeadItems(exp, cframe, env, globals);
		}

		public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSecondFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Exactly three elements must follow the prefix. The first binds z1166403, the second
		/// z1166445, and the last must be an m166424 form. Example: (E x y F) passes on to F's
		/// operands; (E x y F G) fails at the final exactly-one test.
		/// </summary>
		public Flowable BindHeadItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.z1166403, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.z1166445, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchHeadOperandFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchHeadRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Every operand of the trailing m166424 form must pass isType for z1166457. The m166446
		/// prefix is bound first and then grown with setEnd as operands pass. One failing operand
		/// leaves exp non-nil, and FinishHeadMatch then rejects the match. Zero operands succeed
		/// with an empty segment.
		/// </summary>
		public Flowable MatchHeadSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable values = null;
			Frame _cframe = cframe;
			SegmentAtom prefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.m166446, prefix));

			while (!(exp == Compound.nil))
			{
				if (!((values = MatchTypeCheck(exp.car, _cframe, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;

					if (values.isSingletonStream())
					{
						_cframe = (Frame) values.getHead();
					}
					else
					{
						Flowable tmpFlowable = values;
						RuleMatchClosure tmpClosure = this;
						int tmpLabel = 0;
						object[] tmpState = new object[]{exp, iseg, env, globals};
						GenericInternalFunction tmpGEF = new GenericInternalFunction(tmpClosure, tmpLabel, tmpState);
						return tmpFlowable.flatmap(tmpGEF);
					}
				}
				else
				{
					return FinishHeadMatch(exp, cframe, env, globals);
				}

				prefix.setEnd(exp);
			}

			return FinishHeadMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Adds no bindings; the frame passes through only when the type check holds.
		/// </summary>
		public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.z1166457, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishHeadMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Prefix test for rule 0: m166366 with no operands.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
			{
				return FinishSecondMatch(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FinishSecondMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Rule 0 output: moves the trailing m166424 form outward. The prefix, x and y are rebuilt
		/// under m166352 and wrapped by z1166345, and that value becomes the first argument of
		/// m166424, followed by the m166446 operands. Example: m166352(E x y m166424(p q)) becomes
		/// m166424(z1166345(m166352(E x y)) p q).
		/// </summary>
		public Flowable ApplyHeadPattern(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.m166424).apply(env.lookupVariable(RuleSymbols.z1166345).apply(env.lookupVariable(RuleSymbols.m166352).apply(env.lookupVariable(RuleSymbols.z1166353).crossAppend(env.lookupVariable(RuleSymbols.z1166403).crossCons(env.lookupVariable(RuleSymbols.z1166445).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.m166446).crossAppend(Compound.nil)), null, globals);
		}
	}
}
