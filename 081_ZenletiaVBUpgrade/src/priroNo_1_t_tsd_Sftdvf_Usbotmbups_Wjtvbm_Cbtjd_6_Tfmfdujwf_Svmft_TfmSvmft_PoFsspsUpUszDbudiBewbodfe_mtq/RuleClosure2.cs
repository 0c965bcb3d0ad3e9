/*
 * Implements four rewrite rules in one closure, chosen by closureid. Each rule matches the first
 * element of an argument list against a keyword-headed form. It then builds a new form whose parts
 * are wrapped by the functions bound to GenerateResumeNextExpr, GenerateResumeNextStat and
 * GenerateResumeNextElseStat. Matching runs through chains of methods that each add
 * pattern-variable bindings to a Frame and return it, or return KStream.theEmptyStream on failure;
 * where several matches are possible the frames come back as a lazy stream. apply drives the
 * matching, then either rewrites the first frame directly or, in CallXOperator mode, maps every
 * frame through call, which resumes the step named by an integer label with arguments saved in a
 * state array.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	/// <summary>
	/// Apart from the inherited environment and closureid, instances hold no state; each apply
	/// starts matching from PairFrame.nil.
	/// </summary>
	[System.Serializable]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Matches the head of args against the while pattern and, for every resulting frame,
		/// continues at label 8 with the rest of args so those trailing elements become
		/// ExtraParams; an empty args list yields the empty stream.
		/// </summary>
		public Flowable ExpandFirstGroup(Compound exp, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;

			Flowable frames = MatchFunctorTail(exp.car, PairFrame.nil, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new GenericInternalFunction(this, 8, state));
		}

		public Flowable BindRemainderSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment spans from exp to nil, i.e. every argument after the matched head; an
			// empty tail gives an empty segment.
			return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result counts as no match; otherwise the returned form is treated as a
			// Compound whose cdr is the operand list.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.WhileKeyword);
			if (exp == null)
				return KStream.theEmptyStream;
			return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The while pattern takes exactly two operands, condition then body, so (while c) or
			// (while c b x) fails.
			if (exp.Length() != 2)
				return KStream.theEmptyStream;

			cframe = cframe.addBinding(new Binding(OnErrorSymbols.Condition, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.Body, (Flowable)exp.car));
			return cframe;
		}

		public Flowable BuildFirstRewrite(Environment env, Globals globals)
		{
			// For args ((while c b) p q) the result is WhileKeyword's value applied to
			// (GenerateResumeNextExpr(c, Boolean()), GenerateResumeNextStat(b, p, q)); crossCons
			// adds one element while crossAppend splices a segment's elements in, so each
			// ExtraParams element becomes its own argument.
			Flowable condition = env.lookupVariable(OnErrorSymbols.GenerateResumeNextExpr).apply(
				env.lookupVariable(OnErrorSymbols.Condition).crossCons(
					env.lookupVariable(OnErrorSymbols.BooleanKeyword).apply((Compound)Compound.nil, (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
			Flowable body = env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
				env.lookupVariable(OnErrorSymbols.Body).crossCons(
					env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)),
				(Flowable)null, globals);
			return env.lookupVariable(OnErrorSymbols.WhileKeyword).apply(
				condition.crossCons(body.crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Same shape as ExpandFirstGroup but for DoKeyword forms, continuing at label 6.
		/// </summary>
		public Flowable ExpandSecondGroup(Compound exp, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;

			Flowable frames = MatchSecondFunctor(exp.car, PairFrame.nil, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new GenericInternalFunction(this, 6, state));
		}

		public Flowable BindSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondSegmentValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindSecondSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.DoKeyword);
			if (exp == null)
				return KStream.theEmptyStream;
			return BindSecondPair(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least two operands, body first and condition second, the reverse of the while
		/// rule; any further operands become EvalCondBeforeFirstTime, so (do b c) binds it to an
		/// empty segment and (do b c x y) to (x y).
		/// </summary>
		public Flowable BindSecondPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.Body, (Flowable)exp.car));
			exp = exp.cdr;

			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.Condition, (Flowable)exp.car));
			exp = exp.cdr;

			return BindSecondRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindSecondRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.EvalCondBeforeFirstTime, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable BuildSecondRewrite(Environment env, Globals globals)
		{
			Flowable body = env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
				env.lookupVariable(OnErrorSymbols.Body).crossCons(
					env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)),
				(Flowable)null, globals);
			Flowable condition = env.lookupVariable(OnErrorSymbols.GenerateResumeNextExpr).apply(
				env.lookupVariable(OnErrorSymbols.Condition).crossCons(
					env.lookupVariable(OnErrorSymbols.BooleanKeyword).apply((Compound)Compound.nil, (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
			// The EvalCondBeforeFirstTime elements are spliced after the condition, so the rebuilt
			// do form has as many operands as the matched one.
			return env.lookupVariable(OnErrorSymbols.DoKeyword).apply(
				body.crossCons(condition.crossCons(
					env.lookupVariable(OnErrorSymbols.EvalCondBeforeFirstTime).crossAppend((Flowable)Compound.nil))),
				(Flowable)null, globals);
		}

		/// <summary>
		/// IfKeyword rule; trailing args are bound as ExtraParams through label 4.
		/// </summary>
		public Flowable ExpandThirdGroup(Compound exp, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;

			Flowable frames = MatchThirdFunctor(exp.car, PairFrame.nil, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new GenericInternalFunction(this, 4, state));
		}

		public Flowable BindThirdSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindThirdSegmentValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindThirdSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.IfKeyword);
			if (exp == null)
				return KStream.theEmptyStream;
			return BindThirdPair(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable BindThirdPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindInterleavedPairs(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds the first operand position where an Expr/StThen pair matches, binding the operands
		/// skipped so far as Mod, from iseg up to exp. mod starts empty and grows one element per
		/// failed try; the frame holds that same SegmentAtom, so setEnd changes what it sees. On
		/// success the frames are interleaved with a label 3 promise that resumes one element
		/// further from startFrame, which lacks the Mod binding. Example: for operands (m x s)
		/// where m is no expression, Mod=() fails, then Mod=(m), Expr=x, StThen=s matches.
		/// </summary>
		public Flowable BindInterleavedPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable result = null;
			SegmentAtom mod = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.Mod, (Flowable)mod));

			while (!ReferenceEquals(exp, Compound.nil))
			{
				result = BindTypedOperands(exp, cframe, env, globals);
				if (!ReferenceEquals(result, KStream.theEmptyStream))
				{
					object[] state = new object[] { exp, iseg, startFrame, env, globals };
					return result.interleave(new GenericPromise(this, 3, state));
				}
				exp = exp.cdr;
				mod.setEnd(exp);
			}
			// Reached only when exp is nil, so this call returns the empty stream.
			return BindTypedOperands(exp, cframe, env, globals);
		}

		/// <summary>
		/// The two operands must pass AMHelper.isType for ExpressionRule and StatementRule
		/// respectively; whatever follows goes on to the else-if scan.
		/// </summary>
		public Flowable BindTypedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;
			if (!AMHelper.isType(OnErrorSymbols.ExpressionRule, exp.car, env, globals))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.Expr, (Flowable)exp.car));
			exp = exp.cdr;

			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;
			if (!AMHelper.isType(OnErrorSymbols.StatementRule, exp.car, env, globals))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.StThen, (Flowable)exp.car));
			exp = exp.cdr;

			return ExpandTypedOperands(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedily collects leading operands that each match a two-operand EPair form into
		/// ElseIfsList, then binds everything from the first non-matching operand onward as StElse,
		/// without backtracking: ((EPair a b) (EPair c d) s) gives ElseIfsList of the two pairs and
		/// StElse (s). innerFrame, the frame without ElseIfsList, is what each element match
		/// receives, while setEnd extends the segment already bound in cframe.
		/// </summary>
		public Flowable ExpandTypedOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame innerFrame = cframe;
			SegmentAtom elseIfs = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.ElseIfsList, (Flowable)elseIfs));

			while (!ReferenceEquals(exp, Compound.nil))
			{
				result = ExpandTypedOperand(exp.car, innerFrame, env, globals);
				// The first failed element ends the list; StElse is bound on cframe, whose
				// ElseIfsList segment ends just before this element.
				if (ReferenceEquals(result, KStream.theEmptyStream))
					return BindTypedRemainder(exp, cframe, env, globals);

				exp = exp.cdr;
				// One frame lets the loop go on in place; several frames are handed to label 2,
				// each resuming the scan at the next element with a fresh ElseIfsList segment
				// starting at iseg.
				if (result.isSingletonStream())
				{
					innerFrame = (Frame)(object)result.getHead();
				}
				else
				{
					object[] state = new object[] { exp, iseg, env, globals };
					return result.flatmap(new GenericInternalFunction(this, 2, state));
				}
				elseIfs.setEnd(exp);
			}
			return BindTypedRemainder(exp, cframe, env, globals);
		}

		public Flowable ExpandTypedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLengthTwoFunctor(exp, cframe, env, globals);
		}

		public Flowable BindTypedRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTypedSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindTypedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.StElse, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchLengthTwoFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.EPair);
			if (exp == null)
				return KStream.theEmptyStream;
			return ReturnFrameIfLengthTwo(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Element matches add no bindings: a pass returns the incoming frame unchanged.
		/// </summary>
		public Flowable ReturnFrameIfLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Builds IfKeyword's value applied to the Mod elements spliced first, then the wrapped
		/// Expr, the wrapped StThen, and finally the elements returned by
		/// GenerateResumeNextElseStat spliced in. That generator gets one argument built by Segment
		/// from ElseIfsList followed by StElse, then the ExtraParams elements.
		/// </summary>
		public Flowable BuildCombinedRewrite(Environment env, Globals globals)
		{
			Flowable condition = env.lookupVariable(OnErrorSymbols.GenerateResumeNextExpr).apply(
				env.lookupVariable(OnErrorSymbols.Expr).crossCons(
					env.lookupVariable(OnErrorSymbols.BooleanKeyword).apply((Compound)Compound.nil, (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
			Flowable thenPart = env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
				env.lookupVariable(OnErrorSymbols.StThen).crossCons(
					env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)),
				(Flowable)null, globals);
			Flowable elseSegment = env.lookupVariable(OnErrorSymbols.Segment).apply(
				env.lookupVariable(OnErrorSymbols.ElseIfsList).crossAppend(
					env.lookupVariable(OnErrorSymbols.StElse).crossAppend((Flowable)Compound.nil)),
				(Flowable)null, globals);
			Flowable elsePart = env.lookupVariable(OnErrorSymbols.GenerateResumeNextElseStat).apply(
				elseSegment.crossCons(
					env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)),
				(Flowable)null, globals);
			return env.lookupVariable(OnErrorSymbols.IfKeyword).apply(
				env.lookupVariable(OnErrorSymbols.Mod).crossAppend(
					condition.crossCons(thenPart.crossCons(elsePart.crossAppend((Flowable)Compound.nil)))),
				(Flowable)null, globals);
		}

		/// <summary>
		/// SeqKeyword rule; trailing args are bound as ExtraParams through label 0.
		/// </summary>
		public Flowable ExpandOneGroup(Compound exp, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return KStream.theEmptyStream;

			Flowable frames = MatchOneFunctor(exp.car, PairFrame.nil, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new GenericInternalFunction(this, 0, state));
		}

		public Flowable BindOneSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOneSegmentValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindOneSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchOneFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.SeqKeyword);
			if (exp == null)
				return KStream.theEmptyStream;
			return BindOneFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable BindOneFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOneSegmentPair(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Every operand of the seq form, including none, becomes the Stats segment, so once the
		/// functor check passes this step cannot fail.
		/// </summary>
		public Flowable BindOneSegmentPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.Stats, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Passes the whole Stats segment as one argument to GenerateResumeNextStat, followed by
		/// the spliced ExtraParams.
		/// </summary>
		public Flowable BuildOneRewrite(Environment env, Globals globals)
		{
			return env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
				env.lookupVariable(OnErrorSymbols.Stats).crossCons(
					env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Resumes a suspended step named by label. Labels 9, 7, 5 and 1 rewrite the first frame in
		/// arg adjoined to this closure's environment, with globals in state[0]; labels 8, 6, 4 and
		/// 0 bind the remaining args as ExtraParams on frame arg; label 3 retries the If search
		/// past the previous Mod end; label 2 continues the else-if scan. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 9:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult and then passed on.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildFirstRewrite(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					result = BindRemainderSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildSecondRewrite(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = BindSecondSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildCombinedRewrite(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					result = BindThirdSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					// state[0] is the operand where the last match began, so cdr moves the Mod
					// boundary one element past it; state[2] is the frame without a Mod binding.
					result = BindInterleavedPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					result = ExpandTypedOperands((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildOneRewrite(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					result = BindOneSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the rule apply runs: 3 for WhileKeyword, 2 for DoKeyword, 1 for IfKeyword, 0 for
		/// SeqKeyword forms.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only cid and env are kept; globals is supplied on each apply call instead.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Unless exp is CallXOperator, only the first matching frame is rewritten; in CallX mode
		/// every frame is rewritten lazily through call. With no match, CallX mode gives the empty
		/// stream, a SymbolAtom exp is returned unchanged, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			bool callX = ReferenceEquals(exp, OnErrorSymbols.CallXOperator);

			switch (closureid)
			{
				case 3:
					frames = ExpandFirstGroup(args, env, globals);
					if (!ReferenceEquals(frames, KStream.theEmptyStream))
					{
						if (!callX)
							result = BuildFirstRewrite(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
					}
					break;
				case 2:
					frames = ExpandSecondGroup(args, env, globals);
					if (!ReferenceEquals(frames, KStream.theEmptyStream))
					{
						if (!callX)
							result = BuildSecondRewrite(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
					}
					break;
				case 1:
					frames = ExpandThirdGroup(args, env, globals);
					if (!ReferenceEquals(frames, KStream.theEmptyStream))
					{
						if (!callX)
							result = BuildCombinedRewrite(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
					}
					break;
				case 0:
					frames = ExpandOneGroup(args, env, globals);
					if (!ReferenceEquals(frames, KStream.theEmptyStream))
					{
						if (!callX)
							result = BuildOneRewrite(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
			}

			// Failure handling is shared by all four rules and runs after the switch, replacing or
			// rejecting the unset result.
			if (ReferenceEquals(frames, KStream.theEmptyStream))
			{
				if (callX)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule selection but uses the given environment.
			return new RuleClosure2(closureid, env, null);
		}
	}
}
