/*
 * Matches s-expressions against a fixed pattern and yields lazy Flowable streams of binding
 * frames. RunFirstClause and RunFirstRule each accept only a one-element list whose element has
 * the expected keyword functor. They then try each split point of its arguments: a prefix segment
 * is bound (Atts0, Atts1 or S1), the element after it is tested, and the rest goes to a numbered
 * continuation. FilterArgs and FilterMatches evaluate a predicate in the environment extended with
 * the candidate frame, and they drop the frame when the predicate gives FALSE. InitializeRules
 * reads the bound variables back and builds the rewritten MethodKeyword form in Result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		public Flowable RunFirstClause(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so no earlier bindings leak in. Zero elements
			// or more than one element gives the empty stream.
			Frame emptyFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return RunClauses(exp.car, emptyFrame, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper gives null unless exp is a compound headed by MethodKeyword. Otherwise it
			// hands back that compound, and cdr then holds its arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.MethodKeyword)) != null)
			{
				return RunClauseList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return RunSegmentClauses(exp, exp, cframe, env, globals);
		}

		public Flowable RunSegmentClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame is kept before the Atts0 binding, so the promise can resume the
			// enumeration from a clean frame.
			Frame initialFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The same SegmentAtom is bound once and then changed in place by setEnd. For (a b c)
			// it first covers nothing and MethodName is a; after a failure it covers (a) and
			// MethodName is b.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Atts0, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = RunArgumentChain(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// The first split that yields matches is returned at once. Later splits are
					// deferred in a promise and interleaved, so alternatives are produced lazily
					// and not all computed up front.
					return result.interleave(new GenericPromise(this, 50, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Here exp is nil, so RunArgumentChain returns the empty stream.
			return RunArgumentChain(exp, cframe, env, globals);
		}

		public Flowable RunArgumentChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first remaining element is bound as MethodName and kept only if
				// CheckArgsPattern accepts it. Each surviving frame is then extended over exp.cdr
				// by continuation 49.
				Flowable matches = FilterArgs(BindArgument(exp.car, cframe, env, globals), env, globals);
				return matches.flatmap(new GenericInternalFunction(this, 49, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunAllClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return RunAllSegments(exp, exp, cframe, env, globals);
		}

		public Flowable RunAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// This mirrors RunSegmentClauses, but the prefix is bound to Atts1 and each candidate
			// goes through RunChainedClauses.
			Frame initialFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Atts1, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = RunChainedClauses(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 48, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// With exp nil, RunChainedClauses yields the empty stream.
			return RunChainedClauses(exp, cframe, env, globals);
		}

		public Flowable RunChainedClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The candidate element must be a SeqKeyword form. Continuation 47 handles the
				// elements after it.
				Flowable heads = EvaluateHead(exp.car, cframe, env, globals);
				return heads.flatmap(new GenericInternalFunction(this, 47, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Atts2 takes the whole of exp as a single segment with no split enumeration, so it
			// always yields exactly one frame.
			return cframe.addBinding(new Binding(ParserSymbols.Atts2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-SeqKeyword element yields the empty stream. Otherwise Rest is bound to all its
			// arguments before continuation 46 runs.
			Flowable checkedArgs = ApplyFunctorCheck(exp, cframe, env, globals);
			return checkedArgs.flatmap(new GenericInternalFunction(this, 46, new object[] { exp, env, globals }));
		}

		public Flowable MatchAndExpand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return FilterMatches(BindMatchResult(exp, cframe, env, globals), env, globals);
		}

		public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// The predicate sees the candidate bindings through an environment adjoined with the
			// match frame.
			Flowable truth = InvertTruth(env.adjoin((Frame)matchresult), globals);
			if (truth == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// A single truth value either drops the frame (FALSE) or passes it through unchanged.
			// A multi-valued result is mapped by continuation 45 per value.
			if (truth.isSingletonStream())
			{
				return truth == Globals.FALSE ? KStream.theEmptyStream : matchresult;
			}
			return truth.flatmap(new GenericInternalFunction(this, 45, new object[] { matchresult }));
		}

		public Flowable InvertTruth(Environment env, Globals globals)
		{
			// This inverts CheckNoMatch, so a frame survives only when Body does not match the Sch
			// pattern.
			if (CheckNoMatch(env, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}

		public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Body, (Flowable)exp));
			return cframe;
		}

		public Flowable CheckNoMatch(Environment env, Globals globals)
		{
			// Only the first value of Body is matched, starting from an empty frame.
			Sexp body = env.lookupVariable(ParserSymbols.Body).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable matches = new MatchSchArgs()
				.apply(new SchMatcherFuncList(new EnvironmentMatcher(env), (SchMatcherFuncList)null), body, emptyFrame, env, globals)
				.flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new EnvironmentMatcher(env), (SchMatcherFuncList)null), body, env));
			// Any single match makes the result TRUE. The stream is only compared against the
			// empty stream, not enumerated.
			if (matches != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable ApplyFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
			{
				return ApplyArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest takes every argument after SeqKeyword as one segment.
			return cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable FilterArgs(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable truth = CheckArgsPattern(env.adjoin((Frame)matchresult), globals);
			if (truth == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// This works like FilterMatches: a singleton FALSE drops the frame, and other
			// singletons keep it.
			if (truth.isSingletonStream())
			{
				return truth == Globals.FALSE ? KStream.theEmptyStream : matchresult;
			}
			return truth.flatmap(new GenericInternalFunction(this, 44, new object[] { matchresult }));
		}

		public Flowable CheckArgsPattern(Environment env, Globals globals)
		{
			// All three checks must hold. CanDiscard must not give FALSE, MethodName must be a
			// string, and MethodName must differ from InitializeComponentName. For example, a name
			// equal to that constant is rejected at the third check.
			if (env.lookupVariable(ParserSymbols.CanDiscard).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			if (env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.MethodName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			Flowable comparedArgs = env.lookupVariable(ParserSymbols.MethodName).crossCons(((Sexp)UsingDefaultsTable.InitializeComponentName).crossCons((Flowable)Compound.nil));
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(comparedArgs, (Flowable)null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}

		public Flowable BindArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.MethodName, (Flowable)exp));
			return cframe;
		}

		public Flowable InitializeRules(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ParserSymbols.Result, (Flowable)Compound.nil)).forceAllSolutions();
			env.setVariable(ParserSymbols.BannedVariables, env.lookupVariable(ParserSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			// IsDiscarding is TRUE only while Result is built, so DiscardVariables runs with the
			// flag set. It is reset to FALSE afterwards.
			env.setVariable(ParserSymbols.IsDiscarding, (Flowable)Globals.TRUE).forceAllSolutions();
			// The arguments become Atts0 elements, MethodName, Atts1 elements, DiscardVariables
			// applied to Body, then Atts2 elements. The whole list is passed to MethodKeyword.
			env.setVariable(ParserSymbols.Result,
				env.lookupVariable(ParserSymbols.MethodKeyword).apply(
					env.lookupVariable(ParserSymbols.Atts0).crossAppend(
						env.lookupVariable(ParserSymbols.MethodName).crossCons(
							env.lookupVariable(ParserSymbols.Atts1).crossAppend(
								env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.Body).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(
									env.lookupVariable(ParserSymbols.Atts2).crossAppend((Flowable)Compound.nil))))),
					(Flowable)null,
					globals)).forceAllSolutions();
			env.setVariable(ParserSymbols.IsDiscarding, (Flowable)Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(ParserSymbols.Result);
		}

		public Flowable RunFirstRule(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			// As in RunFirstClause, only a one-element list is accepted. Here the element must be
			// a SeqKeyword form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ApplyRuleFunctor(exp.car, emptyFrame, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
			{
				return RunRuleClauses(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunRuleClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return RunRuleSegment(exp, exp, cframe, env, globals);
		}

		public Flowable RunRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// S1 is a growing prefix segment updated in place by setEnd, like Atts0 in
			// RunSegmentClauses.
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = EvaluateExpressions(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// A non-empty result is interleaved with a promise that resumes from the same
					// position with the original frame.
					return result.interleave(new GenericPromise(this, 42, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateExpressions(exp, cframe, env, globals);
		}
	}
}
