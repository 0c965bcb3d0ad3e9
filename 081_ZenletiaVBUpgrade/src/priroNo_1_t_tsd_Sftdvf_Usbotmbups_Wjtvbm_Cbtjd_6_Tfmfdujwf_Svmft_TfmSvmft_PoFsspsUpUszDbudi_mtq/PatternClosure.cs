/*
 * Rewrites one shape of expression tree through a closure whose closureid picks its behaviour. Id
 * 1 binds its single argument to X and passes it through the StraightenOutCode, OnErrorToTryCatch
 * and OnErrorToTryCatchCleanup functions found in the environment; id 0 runs the nested
 * PatternMatcher over its single argument and rebuilds the result from the bindings. The matcher
 * expects a Seq made of Stats1 items, a CcIf call, comment statements, a TryKeyword call whose
 * first argument is a Seq of Stats2, CcElse(), Stats3, CcEndIf() and comments, and then more
 * comments. Each matching step returns a stream of frames and chains to the next step through
 * flatmap or interleave with a numbered label, which the matcher's call method dispatches.
 * BuildOutput then emits the same parts, but with the CcElse, Stats3, CcEndIf and inner comment
 * run moved out of the TryKeyword call to follow the outer comments.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{

	/// <summary>
	/// Closure over the environment given to the constructor; apply picks its work from closureid,
	/// and call is the continuation for label 0 when every match is wanted.
	/// </summary>
	[System.Serializable]
	public class PatternClosure : ClosureAtom
	{

		/// <summary>
		/// Accepts only a one-element argument list and binds X to that element in a fresh frame
		/// built on PairFrame.nil, returning the frame as the result; any other length, including
		/// an empty list, yields the empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(RuleSymbols.X, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}



		}
		/// <summary>
		/// Composes three environment functions innermost first: StraightenOutCode gets the list
		/// (X), OnErrorToTryCatch gets a one-element list holding that result, and
		/// OnErrorToTryCatchCleanup gets a one-element list holding the second result; each apply
		/// receives null as its expression.
		/// </summary>
		public Flowable ApplyTemplate(Environment env, Globals globals)
		{
			return (Flowable) // delayed by query support!

			env.lookupVariable(RuleSymbols.OnErrorToTryCatchCleanup).apply(env.lookupVariable(RuleSymbols.OnErrorToTryCatch).apply(env.lookupVariable(RuleSymbols.StraightenOutCode).apply(env.lookupVariable(RuleSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);

		}
		/// <summary>
		/// Also demands exactly one argument; the matcher starts from an empty frame, and its
		/// frames are flatmapped through a SchMatcherInternalFunction built with Sch, a fresh
		/// matcher list and the same argument.
		/// </summary>
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{

				return (Flowable) // delayed by query support!

				new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new PatternMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}



		}
		/// <summary>
		/// Rebuilds a Seq from the bound segments in this order: Stats1, CcIf applied to IfParts,
		/// Comments1, TryKeyword applied to a Seq of Stats2 followed by TryRest, Comments3,
		/// CcElse(), Stats3, CcEndIf(), Comments2; segments go in through crossAppend and single
		/// items through crossCons.
		/// </summary>
		public Flowable BuildOutput(Environment env, Globals globals)
		{
			// The rebuilt Seq is consed after Sch into the list handed to Caret, and Caret's
			// result is wrapped in a one-element list for OnErrorToTryCatchCleanup, whose result
			// is returned.
			return (Flowable) // delayed by query support!

			env.lookupVariable(RuleSymbols.OnErrorToTryCatchCleanup).apply(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.Stats1).crossAppend(env.lookupVariable(RuleSymbols.CcIf).apply(env.lookupVariable(RuleSymbols.IfParts).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.Comments1).crossAppend(env.lookupVariable(RuleSymbols.TryKeyword).apply(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.Stats2).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.TryRest).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.Comments3).crossAppend(env.lookupVariable(RuleSymbols.CcElse).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.Stats3).crossAppend(env.lookupVariable(RuleSymbols.CcEndIf).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.Comments2).crossAppend((Flowable)Compound.nil))))))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);

		}

		/// <summary>
		/// Handles only label 0, where arg's head is one matched frame: the frame is adjoined to
		/// the closure's environment and BuildOutput runs there with the Globals saved as state[0];
		/// other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;

			switch (label)
			{

				case 0:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult field before use, so that field holds the
					// environment of the latest match rebuilt here.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = BuildOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;

			}

			return ret;
		}

		/// <summary>
		/// Set by the constructor and read by apply: 1 selects the single-variable template, 0
		/// selects pattern matching.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only the environment goes to the base closure.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Either id needs args to be a one-element list to produce anything; exp decides how
		/// multiple matches and failure are handled.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable valid = null;

			switch (closureid)
			{

				case 1:

					valid = BindSingleVariable(args, env, globals);
					if (valid != KStream.theEmptyStream)
					{
						// Only the head frame is used; BindSingleVariable yields at most one
						// frame.
						ret = ApplyTemplate(env.adjoin((Frame)valid.getHead()), globals);
					}
					break;


				case 0:

					valid = MatchPattern(args, env, globals);
					if (valid != KStream.theEmptyStream)
					{

						// For an ordinary caller only the first match is rebuilt; when exp is
						// CallXOperator, every match frame is rebuilt through call label 0, giving
						// a stream of alternatives.
						if (exp != RuleSymbols.CallXOperator)
						{
							ret = BuildOutput(env.adjoin((Frame)valid.getHead()), globals);
						}
						else
						{
							ret = valid.flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)0, new object[] {globals}));
						}


					}
					break;


			}

			// Reached when either id fails to match. An id other than 0 or 1 leaves valid null,
			// skips this block and returns null.
			if (valid == KStream.theEmptyStream)
			{

				if (exp == RuleSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol expression is handed back unchanged as the result.
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}


			}

			return ret;
		}

		/// <summary>
		/// The copy keeps the id and takes the new environment; passing null for globals changes
		/// nothing because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Each matching step that needs a follow-up flatmaps or interleaves with a
		/// GenericInternalFunction or GenericPromise carrying a label and saved arguments, and call
		/// maps that label back to the next method.
		/// </summary>
		[System.Serializable]
		public class PatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public PatternMatcher(Environment e)
			{
				env = e;
			}

			/// <summary>
			/// The whole expression must be a Seq form; its argument list goes to the Stats1
			/// segment search.
			/// </summary>
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				// A non-null result is treated as a Compound whose cdr holds the form's arguments.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.Seq)) != null)
				{
					return MatchRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				MatchSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Finds the shortest Stats1 prefix after which MatchSequence succeeds. Example: for (a
			/// b (CcIf p) ...), positions a and b fail, seg grows to cover a b, and the matches at
			/// the CcIf form come back together with a promise that retries from the next element.
			/// </summary>
			public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// tframe keeps the frame without Stats1, so a retry through label 10 can bind a
				// fresh, longer segment.
				Frame tframe = cframe;



				Flowable valid = null;
				// The segment runs from iseg to exp; the binding holds this same object, so each
				// setEnd below widens what Stats1 covers.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Stats1, (Flowable)seg));

				while ((exp != Compound.nil))
				{
					if ((valid = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						// The deferred alternatives come from label 10, which reruns MatchSegment
						// from the next element with the same start, so longer Stats1 prefixes are
						// tried only on demand.
						return (Flowable) // delayed by query support!

						valid.interleave((Forzable)new GenericPromise(this, (int)10, new object[] {exp, iseg, tframe, env, globals}));
					}

					exp = exp.cdr;



					seg.setEnd(exp);
				}

				// exp is nil here, so MatchSequence returns the empty stream: a Stats1 that takes
				// every element leaves nothing to match.
				return MatchSequence(exp, cframe, env, globals);

			}

			/// <summary>
			/// The current element must be a CcIf form; each resulting frame goes through label 9
			/// to MatchTail with the elements after it.
			/// </summary>
			public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp != Compound.nil))
				{

					return (Flowable) // delayed by query support!

					MatchSubterm(exp.car, cframe, env, globals).flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)9, new object[] {exp.cdr, env, globals}));



				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				MatchRepeatedSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedily gathers the leading RCommentStatement elements into Comments1 without
			/// backtracking. Example: for (c1 c2 (TryKeyword ...)) where c1 and c2 are comments,
			/// Comments1 covers c1 c2 and MatchElements starts at the TryKeyword form.
			/// </summary>
			public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable valid = null;

				Frame tframe = cframe;



				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Comments1, (Flowable)seg));

				while ((exp != Compound.nil))
				{
					// The type test runs against tframe, the frame before Comments1 was bound, and
					// RequireType returns that frame unchanged on success.
					if ((valid = RequireType(exp.car, tframe, env, globals)) != KStream.theEmptyStream)
					{

						exp = exp.cdr;

						// A single result continues the loop in place; otherwise each frame
						// resumes this method through label 8 from the remaining elements, and
						// iseg keeps the segment anchored at its original start.
						if (valid.isSingletonStream())
						{
							tframe = (Frame)valid.getHead();
						}
						else
						{
							return (Flowable) // delayed by query support!

							valid.flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)8, new object[] {exp, iseg, env, globals}));
						}



					}
					else
					{
						return (Flowable) // delayed by query support!

						MatchElements(exp, cframe, env, globals);
					}

					seg.setEnd(exp);
				}

				// The list ran out with only comments, so MatchElements gets nil and returns the
				// empty stream.
				return (Flowable) // delayed by query support!

				MatchElements(exp, cframe, env, globals);

			}

			/// <summary>
			/// Tests the element against RCommentStatement in the given environment and returns the
			/// unchanged frame on success.
			/// </summary>
			public Flowable RequireType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}


			}

			/// <summary>
			/// The first non-comment element must be a TryKeyword form; label 7 then sends the
			/// elements after it to MatchGroupSegment.
			/// </summary>
			public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp != Compound.nil))
				{

					return (Flowable) // delayed by query support!

					MatchHead(exp.car, cframe, env, globals).flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)7, new object[] {exp.cdr, env, globals}));



				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchGroupSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				MatchGroupElements(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Same greedy comment scan as MatchRepeatedSegment, binding Comments3 and using label
			/// 6, but it ends in FinishMatch, so any non-comment element after the TryKeyword form
			/// fails the whole match.
			/// </summary>
			public Flowable MatchGroupElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable valid = null;

				Frame tframe = cframe;



				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Comments3, (Flowable)seg));

				while ((exp != Compound.nil))
				{
					if ((valid = RequireSymbolType(exp.car, tframe, env, globals)) != KStream.theEmptyStream)
					{

						exp = exp.cdr;

						if (valid.isSingletonStream())
						{
							tframe = (Frame)valid.getHead();
						}
						else
						{
							return (Flowable) // delayed by query support!

							valid.flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)6, new object[] {exp, iseg, env, globals}));
						}



					}
					else
					{
						return (Flowable) // delayed by query support!

						FinishMatch(exp, cframe, env, globals);
					}

					seg.setEnd(exp);
				}

				return (Flowable) // delayed by query support!

				FinishMatch(exp, cframe, env, globals);

			}

			/// <summary>
			/// Same RCommentStatement test as RequireType, used for the Comments3 run.
			/// </summary>
			public Flowable RequireSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}


			}

			/// <summary>
			/// Succeeds with the frame only when the list is fully consumed.
			/// </summary>
			public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp == Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}

			public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.TryKeyword)) != null)
				{
					return MatchHeadRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			/// <summary>
			/// A TryKeyword with no arguments fails; otherwise the first argument goes to
			/// MatchPrefix, and through label 5 the remaining arguments become TryRest.
			/// </summary>
			public Flowable MatchHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil))
				{

					return (Flowable) // delayed by query support!

					MatchPrefix(exp.car, cframe, env, globals).flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)5, new object[] {exp.cdr, env, globals}));



				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable StartSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				StartSegmentBinding(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Binds TryRest to every remaining argument, from exp to nil, without testing them; an
			/// empty remainder gives an empty segment.
			/// </summary>
			public Flowable StartSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{


				return cframe = cframe.addBinding(new Binding(RuleSymbols.TryRest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			}

			/// <summary>
			/// The first TryKeyword argument must itself be a Seq form.
			/// </summary>
			public Flowable MatchPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.Seq)) != null)
				{
					return MatchPrefixRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchPrefixRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				MatchPrefixSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Same shortest-first search as MatchSegment, binding Stats2 and retrying through
			/// label 4, but stopping at an element that is a CcElse form with no arguments.
			/// </summary>
			public Flowable MatchPrefixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame tframe = cframe;



				Flowable valid = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Stats2, (Flowable)seg));

				while ((exp != Compound.nil))
				{
					if ((valid = MatchSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return (Flowable) // delayed by query support!

						valid.interleave((Forzable)new GenericPromise(this, (int)4, new object[] {exp, iseg, tframe, env, globals}));
					}

					exp = exp.cdr;



					seg.setEnd(exp);
				}

				return (Flowable) // delayed by query support!

				MatchSuffix(exp, cframe, env, globals);

			}

			/// <summary>
			/// After the CcElse form, label 3 sends the remaining elements to the Stats3 search.
			/// </summary>
			public Flowable MatchSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp != Compound.nil))
				{

					return (Flowable) // delayed by query support!

					MatchChild(exp.car, cframe, env, globals).flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)3, new object[] {exp.cdr, env, globals}));



				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				MatchRemainderSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Shortest-first search binding Stats3 up to a CcEndIf form with no arguments,
			/// retrying from later positions through label 2.
			/// </summary>
			public Flowable MatchRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable valid = null;

				Frame tframe = cframe;



				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Stats3, (Flowable)seg));

				while ((exp != Compound.nil))
				{
					if ((valid = MatchTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return (Flowable) // delayed by query support!

						valid.interleave((Forzable)new GenericPromise(this, (int)2, new object[] {exp, iseg, tframe, env, globals}));
					}

					exp = exp.cdr;



					seg.setEnd(exp);
				}

				return (Flowable) // delayed by query support!

				MatchTerm(exp, cframe, env, globals);

			}

			/// <summary>
			/// After the CcEndIf form, label 1 sends what is left to the Comments2 scan.
			/// </summary>
			public Flowable MatchTerm(Compound exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp != Compound.nil))
				{

					return (Flowable) // delayed by query support!

					MatchLeft(exp.car, cframe, env, globals).flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)1, new object[] {exp.cdr, env, globals}));



				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchTermSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				MatchLeftSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedy comment scan binding Comments2 and using label 0; FinishLeft then requires
			/// the inner Seq to end with those comments.
			/// </summary>
			public Flowable MatchLeftSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable valid = null;

				Frame tframe = cframe;



				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Comments2, (Flowable)seg));

				while ((exp != Compound.nil))
				{
					if ((valid = RequireAtomType(exp.car, tframe, env, globals)) != KStream.theEmptyStream)
					{

						exp = exp.cdr;

						if (valid.isSingletonStream())
						{
							tframe = (Frame)valid.getHead();
						}
						else
						{
							return (Flowable) // delayed by query support!

							valid.flatmap((GenericInternalFunction)new GenericInternalFunction(this, (int)0, new object[] {exp, iseg, env, globals}));
						}



					}
					else
					{
						return (Flowable) // delayed by query support!

						FinishLeft(exp, cframe, env, globals);
					}

					seg.setEnd(exp);
				}

				return (Flowable) // delayed by query support!

				FinishLeft(exp, cframe, env, globals);

			}

			/// <summary>
			/// Same RCommentStatement test again, here for the Comments2 run inside the TryKeyword
			/// body.
			/// </summary>
			public Flowable RequireAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}


			}

			public Flowable FinishLeft(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp == Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}

			/// <summary>
			/// Together with MatchLeftRest, accepts only a CcEndIf form with an empty argument
			/// list.
			/// </summary>
			public Flowable MatchLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.CcEndIf)) != null)
				{
					return MatchLeftRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchLeftRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp == Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}

			/// <summary>
			/// Together with MatchChildRest, accepts only a CcElse form with an empty argument
			/// list.
			/// </summary>
			public Flowable MatchChild(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.CcElse)) != null)
				{
					return MatchChildRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchChildRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp == Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}

			/// <summary>
			/// A CcIf form with any number of arguments matches; BindSubterm binds IfParts to all
			/// of them.
			/// </summary>
			public Flowable MatchSubterm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.CcIf)) != null)
				{
					return MatchSubtermRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}


			}
			public Flowable MatchSubtermRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (Flowable) // delayed by query support!

				BindSubterm(exp, exp, cframe, env, globals);
			}

			public Flowable BindSubterm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{


				return cframe = cframe.addBinding(new Binding(RuleSymbols.IfParts, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			}

			/// <summary>
			/// Promise labels 10, 4 and 2 restart a segment search one element past the saved
			/// position, keeping the saved start and frame; flatmap labels take the next frame from
			/// arg and the remaining elements from state[0].
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable ret = null;

				switch (label)
				{


					case 10:
						ret = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;

					case 9:
						ret = MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;

					case 8:
						ret = MatchRepeatedSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
						break;

					case 7:
						ret = MatchGroupSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;

					case 6:
						ret = MatchGroupElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
						break;

					case 5:
						ret = StartSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;

					case 4:
						ret = MatchPrefixSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;

					case 3:
						ret = MatchRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;

					case 2:
						ret = MatchRemainderSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;

					case 1:
						ret = MatchTermSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;

					case 0:
						ret = MatchLeftSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
						break;

				}

				return ret;
			}

			/// <summary>
			/// Overrides SchMatcherFunc.match by starting the chain at MatchExpression.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}

		}


	}
}
