/*
 * Rewrites an argument list by finding one element that is a compound list whose first item is the
 * OrOperator or OrElseOperator marker, then rebuilding the whole list around it with an outer
 * operator chosen by closureid. Each variant scans the list left to right: S1 binds the prefix
 * before the element, Func2 the marker item, S3 the element's remaining items, and S2 the elements
 * after it. Matching yields lazy streams of frames chained through flatmap and interleave. Each
 * deferred step is a GenericInternalFunction or GenericPromise that calls back into call with a
 * label and a saved state array. The four variants (ids 3, 2, 1, 0) differ only in the outer
 * operator and their label block: 18–23, 12–17, 6–11 and 0–5. Once a frame is found, a Build
 * method adjoins it to the closure environment and applies the outer operator to S1 ++
 * [Paren(Func2(S3))] ++ S2.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using WS = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq.Symbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// One instance is both the callable closure and the callback target for all its deferred
	/// steps, so the env used by the build labels in call is the environment given at construction.
	/// </summary>
	[System.Serializable]
	public class JoinClosure:ClosureAtom
	{
		/// <summary>
		/// cid chooses the variant: 3 rebuilds with TypeOfIsOperator, 2 with IsOperator, 1 with
		/// GreaterOrEqualOperator and 0 with LessOrEqualOperator.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// getcopy carries this over, so a copy keeps the same variant.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Matches args against the variant's pattern, then picks one of three outcomes. If exp is
		/// the CallXOperator symbol, compared by reference, every match is rewritten. Otherwise
		/// only the first match is rewritten. When nothing matched, the fallback after the switch
		/// decides. Example: closureid 1, a match, and a non-CallX exp yield BuildListStream on the
		/// first frame only.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable evresult = null;
			bool tempBoolean;
			switch (closureid)
			{
				case 3:
					evresult = RunSegments(args, env, globals);
					// Reference comparison: only the shared empty-stream instance counts as no
					// match.
					tempBoolean = evresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!tempBoolean)
					{
						// CallX mode turns every matching frame into a rebuilt result; other modes
						// keep just the first.
						tempBoolean = exp == WS.CallXOperator;
						if (!tempBoolean)
						{
							// getHead takes the first frame of the match stream; adjoining it to
							// env makes S1, S2, S3 and Func2 visible to lookupVariable inside the
							// builder.
							result = BuildJoinedStream(env.adjoin((Frame) evresult.getHead()), globals);
						}
						else
						{
							// Label 23 in call does the same adjoin-and-build for each frame;
							// globals travels as state[0].
							result = evresult.flatmap(new GenericInternalFunction(this, 23, new Object[]{globals}));
						}
					}
					break;
				// Variants 2, 1 and 0 repeat this shape with their own matcher, builder and
				// per-frame build label (17, 11, 5).
				case 2:
					evresult = RunPairSegments(args, env, globals);
					tempBoolean = evresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!tempBoolean)
					{
						tempBoolean = exp == WS.CallXOperator;
						if (!tempBoolean)
						{
							result = BuildPairStream(env.adjoin((Frame) evresult.getHead()), globals);
						}
						else
						{
							result = evresult.flatmap(new GenericInternalFunction(this, 17, new Object[]{globals}));
						}
					}
					break;
				case 1:
					evresult = RunListSegments(args, env, globals);
					tempBoolean = evresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!tempBoolean)
					{
						tempBoolean = exp == WS.CallXOperator;
						if (!tempBoolean)
						{
							result = BuildListStream(env.adjoin((Frame) evresult.getHead()), globals);
						}
						else
						{
							result = evresult.flatmap(new GenericInternalFunction(this, 11, new Object[]{globals}));
						}
					}
					break;
				case 0:
					evresult = RunFormSegments(args, env, globals);
					tempBoolean = evresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!tempBoolean)
					{
						tempBoolean = exp == WS.CallXOperator;
						if (!tempBoolean)
						{
							result = BuildFormStream(env.adjoin((Frame) evresult.getHead()), globals);
						}
						else
						{
							result = evresult.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
						}
					}
					break;
			}
			// Fallback when the match stream was empty. In CallX mode the result is the empty
			// stream, so a flatmapping caller just sees no results. Otherwise a plain symbol exp
			// is returned unchanged, and any other expression is rejected.
			tempBoolean = evresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!tempBoolean)
			{
				tempBoolean = exp != WS.CallXOperator;
				if (!tempBoolean)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					tempBoolean = !(exp is SymbolAtom);
					if (!tempBoolean)
					{
						result = exp;
					}
					else
					{
						// Reached, for example, when exp is a compound and args held no marker
						// element.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds a fresh closure over the given environment with the same closureid; null is
		/// passed for globals because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new JoinClosure(closureid, env, null);
		}
		/// <summary>
		/// Entry of the closure-3 search: starts from the empty PairFrame with both the segment
		/// start and the current position at the head of args, so S1 starts empty.
		/// </summary>
		public Flowable RunSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point from exp onward. S1 is bound to a segment from iseg up to the
		/// current position, and ApplyItemsTail tests the element there. At the first position that
		/// gives a non-empty stream, that stream is returned interleaved with a promise (label 22)
		/// resuming the scan one step further, so later matches are produced only when pulled.
		/// Example: for [p, q, (M r s), t] with M the OrOperator symbol, if p and q give nothing,
		/// eseg grows to cover [p q] and (M r s) succeeds.
		/// </summary>
		public Flowable RunSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept from before S1 is added, so the resumed scan binds a fresh S1 on the frame it
			// started with instead of stacking a second S1 binding.
			Frame original_f = cframe;
			Flowable eval_seg = null;
			// This segment object stays inside cframe while setEnd below moves its end, so the S1
			// binding follows the scan without rebuilding the frame.
			SegmentAtom eseg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding(new Binding(WS.S1, eseg));
			
			while (exp != Compound.nil)
			{
				eval_seg = ApplyItemsTail(exp, cframe, env, globals);
				if (eval_seg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returning here means eseg is no longer moved once frames holding it have
					// escaped; later positions get a new segment from the promise's own call.
					return
						eval_seg.interleave(
							new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 22,
								new Object[]{exp, iseg, original_f, env, globals}));
				}
				// Step one element on and stretch S1 to include the element just rejected.
				exp = exp.cdr;
				eseg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream: a list with no matching element
			// ends the search with no frames.
			return ApplyItemsTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element exp.car; each frame it yields goes through label 21, which binds S2 to
		/// the elements after it. A nil exp gives no frames.
		/// </summary>
		public Flowable ApplyItemsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessItem(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 21, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartItemsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list, i.e. everything after the
		/// matched element; the extended frame is returned as the result stream.
		/// </summary>
		public Flowable StartItemsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WS.S2, new SegmentAtom (exp, Compound.nil)));
		}
		/// <summary>
		/// Continues only when wfeCheckExpression returns non-null, treating that value as a
		/// compound whose items are matched next; otherwise no frames.
		/// </summary>
		public Flowable ProcessItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessItems((Compound) (System.Object) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the compound's first item as its head; for each resulting frame, label 20 binds
		/// S3 to the remaining items. An empty compound gives no frames. For (M r s), M is tested
		/// and S3 becomes [r s].
		/// </summary>
		public Flowable ProcessItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessHead(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 20, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartItemList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartItemListFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S3 runs from the item after the head to the end of the compound.
		/// </summary>
		public Flowable StartItemListFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(new Binding(WS.S3, new SegmentAtom (exp, Compound.nil)));
		}
		/// <summary>
		/// Runs the marker tests on the head, then label 19 records the head itself under Func2 in
		/// each frame produced.
		/// </summary>
		public Flowable ProcessHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable eval_exp = null;
			eval_exp = ProcessTail(exp, cframe, env, globals);
			return
				eval_exp.flatmap(
					new GenericInternalFunction(
						this, 19,
						new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Func2 holds the head as it appeared, including any typed-expression wrapper, and the
		/// builder applies that value.
		/// </summary>
		public Flowable BindAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WS.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Two alternatives for the head: the OrOperator test now and, deferred through label 18,
		/// the OrElseOperator test on the frame saved before this step. Each test that passes
		/// contributes the frame unchanged.
		/// </summary>
		public Flowable ProcessTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable cframe_elem = null;
			cframe_elem = MatchDelimiterMarker(exp, cframe, env, globals);
			return
				cframe_elem.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise(
						this, 18,
						new Object[]{exp, original_f, env, globals}));
		}
		/// <summary>
		/// Passes when exp equals OrElseOperator directly, or is a typed expression whose inner
		/// expression does; a pass returns the frame as the single result.
		/// </summary>
		public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrElseOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		
		/// <summary>
		/// Same two-way test as MatchEmptyMarker, against OrOperator.
		/// </summary>
		public Flowable MatchDelimiterMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		/// <summary>
		/// Rebuilds the list for closure 3 in the adjoined environment. Read inside out: Func2 is
		/// applied to the S3 items. That result is wrapped in a one-element list and passed to
		/// ParenOperator, and the outcome is consed onto the S2 items. S1 is appended in front, and
		/// TypeOfIsOperator is applied to the whole. For [p, q, (M r s), t] this applies
		/// TypeOfIsOperator to [p, q, Paren([M applied to [r s]]), t].
		/// </summary>
		public Flowable BuildJoinedStream(Environment env, Globals globals)
		{
			return
				env.lookupVariable(WS.TypeOfIsOperator).apply(
					env.lookupVariable(WS.S1).crossAppend(
						env.lookupVariable(WS.ParenOperator).apply(
							env.lookupVariable(WS.Func2).apply(
								env.lookupVariable(WS.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
							null, globals)
								.crossCons(env.lookupVariable(WS.S2).crossAppend(Compound.nil))),
					null, globals);
		}
		/// <summary>
		/// Closure-2 matcher; same structure as RunSegments, with labels 12–17.
		/// </summary>
		public Flowable RunPairSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunPairSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point scan as RunSegmentsFrom; label 16 resumes one position past a match,
		/// and S1 again follows the scan through setEnd.
		/// </summary>
		public Flowable RunPairSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable eval_seg = null;
			SegmentAtom eseg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding(new Binding(WS.S1, eseg));
			
			while (exp != Compound.nil)
			{
				eval_seg = ApplyPairItems(exp, cframe, env, globals);
				if (eval_seg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return
						eval_seg.interleave(
							new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 16,
								new Object[]{exp, iseg, original_f, env, globals}));
				}
				exp = exp.cdr;
				eseg.setEnd(exp);
			}
			return ApplyPairItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 15 binds S2 to the elements after the matched one, as label 21 does for closure 3.
		/// </summary>
		public Flowable ApplyPairItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessPairItem(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 15, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartPairItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartPairItemsFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartPairItemsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WS.S2, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable ProcessPairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessPairItems((Compound) (System.Object) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 14 binds S3 to the items after the head of the matched compound.
		/// </summary>
		public Flowable ProcessPairItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessPairHead(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 14, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartPairList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartPairListFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartPairListFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(new Binding(WS.S3, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable ProcessPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable eval_exp = null;
			eval_exp = ProcessPairTail(exp, cframe, env, globals);
			return
				eval_exp.flatmap(
					new GenericInternalFunction(
						this, 13,
						new Object[]{exp, env, globals}));
		}
		public Flowable BindPairAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WS.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Head alternatives for closure 2: OrOperator now, OrElseOperator deferred through label
		/// 12 with the frame saved before this step.
		/// </summary>
		public Flowable ProcessPairTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable cframe_elem = null;
			cframe_elem = MatchPairDelimiter(exp, cframe, env, globals);
			return
				cframe_elem.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise(
						this, 12,
						new Object[]{exp, original_f, env, globals}));
		}
		public Flowable MatchPairEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrElseOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		
		public Flowable MatchPairDelimiter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		/// <summary>
		/// Same rebuild as BuildJoinedStream, but IsOperator is applied to the assembled list.
		/// </summary>
		public Flowable BuildPairStream(Environment env, Globals globals)
		{
			return
				env.lookupVariable(WS.IsOperator).apply(
					env.lookupVariable(WS.S1).crossAppend(
						env.lookupVariable(WS.ParenOperator).apply(
							env.lookupVariable(WS.Func2).apply(
								env.lookupVariable(WS.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
							null, globals)
								.crossCons(env.lookupVariable(WS.S2).crossAppend(Compound.nil))),
					null, globals);
		}
		/// <summary>
		/// Closure-1 matcher; same structure as RunSegments, with labels 6–11.
		/// </summary>
		public Flowable RunListSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunListSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 10 resumes this scan one step past a match, reusing iseg and the saved frame.
		/// </summary>
		public Flowable RunListSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable eval_seg = null;
			SegmentAtom eseg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding(new Binding(WS.S1, eseg));
			
			while (exp != Compound.nil)
			{
				eval_seg = ApplyListItems(exp, cframe, env, globals);
				if (eval_seg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return
						eval_seg.interleave(
							new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 10,
								new Object[]{exp, iseg, original_f, env, globals}));
				}
				exp = exp.cdr;
				eseg.setEnd(exp);
			}
			return ApplyListItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 9 binds S2 to the elements after the matched one.
		/// </summary>
		public Flowable ApplyListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessListItem(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 9, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartListItemsFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartListItemsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WS.S2, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable ProcessListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessListItems((Compound) (System.Object) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 8 binds S3 to the matched compound's items after its head.
		/// </summary>
		public Flowable ProcessListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessListHead(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 8, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartListItemList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartListItemListFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartListItemListFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(new Binding(WS.S3, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable ProcessListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable eval_exp = null;
			eval_exp = ProcessListTail(exp, cframe, env, globals);
			return
				eval_exp.flatmap(
					new GenericInternalFunction(
						this, 7,
						new Object[]{exp, env, globals}));
		}
		public Flowable BindListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WS.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// OrOperator test now, OrElseOperator test deferred through label 6.
		/// </summary>
		public Flowable ProcessListTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable cframe_elem = null;
			cframe_elem = MatchListDelimiter(exp, cframe, env, globals);
			return
				cframe_elem.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise(
						this, 6,
						new Object[]{exp, original_f, env, globals}));
		}
		public Flowable MatchListEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrElseOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		
		public Flowable MatchListDelimiter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		/// <summary>
		/// Same rebuild as BuildJoinedStream, but GreaterOrEqualOperator is applied to the
		/// assembled list.
		/// </summary>
		public Flowable BuildListStream(Environment env, Globals globals)
		{
			return
				env.lookupVariable(WS.GreaterOrEqualOperator).apply(
					env.lookupVariable(WS.S1).crossAppend(
						env.lookupVariable(WS.ParenOperator).apply(
							env.lookupVariable(WS.Func2).apply(
								env.lookupVariable(WS.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
							null, globals)
								.crossCons(env.lookupVariable(WS.S2).crossAppend(Compound.nil))),
					null, globals);
		}
		/// <summary>
		/// Closure-0 matcher; same structure as RunSegments, with labels 0–5.
		/// </summary>
		public Flowable RunFormSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunFormSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 4 resumes this scan one step past a match.
		/// </summary>
		public Flowable RunFormSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable eval_seg = null;
			SegmentAtom eseg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding(new Binding(WS.S1, eseg));
			
			while (exp != Compound.nil)
			{
				eval_seg = ApplyFormItems(exp, cframe, env, globals);
				if (eval_seg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return
						eval_seg.interleave(
							new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 4,
								new Object[]{exp, iseg, original_f, env, globals}));
				}
				exp = exp.cdr;
				eseg.setEnd(exp);
			}
			return ApplyFormItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 3 binds S2 to the elements after the matched one.
		/// </summary>
		public Flowable ApplyFormItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessFormItem(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartFormItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartFormItemsFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartFormItemsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WS.S2, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable ProcessFormItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessFormItems((Compound) (System.Object) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 2 binds S3 to the matched compound's items after its head.
		/// </summary>
		public Flowable ProcessFormItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					ProcessFormHead(exp.car, cframe, env, globals)
						.flatmap(
							new GenericInternalFunction(
								this, 2, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable StartFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return StartFormListFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartFormListFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(new Binding(WS.S3, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable ProcessFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable eval_exp = null;
			eval_exp = ProcessFormTail(exp, cframe, env, globals);
			return
				eval_exp.flatmap(
					new GenericInternalFunction(
						this, 1, new Object[]{exp, env, globals}));
		}
		public Flowable BindFormAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WS.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// OrOperator test now, OrElseOperator test deferred through label 0 on the frame saved
		/// before this step.
		/// </summary>
		public Flowable ProcessFormTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame original_f = cframe;
			Flowable cframe_elem = null;
			cframe_elem = MatchFormDelimiter(exp, cframe, env, globals);
			return
				cframe_elem.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise(
						this, 0,
						new Object[]{exp, original_f, env, globals}));
		}
		public Flowable MatchFormEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrElseOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		
		public Flowable MatchFormDelimiter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(WS.OrOperator)
			      || (exp.typedExpressionp() && exp.getExpression().equalp(WS.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			return cframe;
		}
		/// <summary>
		/// Same rebuild as BuildJoinedStream, but LessOrEqualOperator is applied to the assembled
		/// list.
		/// </summary>
		public Flowable BuildFormStream(Environment env, Globals globals)
		{
			return
				env.lookupVariable(WS.LessOrEqualOperator).apply(
					env.lookupVariable(WS.S1).crossAppend(
						env.lookupVariable(WS.ParenOperator).apply(
							env.lookupVariable(WS.Func2).apply(
								env.lookupVariable(WS.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
							null, globals)
								.crossCons(env.lookupVariable(WS.S2).crossAppend(Compound.nil))),
					null, globals);
		}
		/// <summary>
		/// Single callback entry for every deferred step this class creates. label picks the step,
		/// and state is the array built where the callback was created, read in the same order. For
		/// flatmap steps, arg is the upstream frame (or a stream headed by it for the build
		/// labels). The promise labels read only state.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Per-frame build in CallX mode: the head of arg is adjoined to this closure's
				// env. The result is stored in the static InternalFunction.addjoinresult before
				// the builder gets it, so every such call overwrites that field.
				case 23:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildJoinedStream(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Resume the scan one past the position that matched (state[0]), keeping the
				// original start and the frame from before S1 was bound.
				case 22:
					result = RunSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				// arg is a frame in which the element passed the item test; state[0] is the rest
				// of the list after it.
				case 21:
					result = StartItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// state[0] holds the items after the head, so S3 excludes the marker.
				case 20:
					result = StartItemList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// state[0] is the head that passed the marker test.
				case 19:
					result = BindAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Deferred OrElseOperator test; it uses the saved frame in state[1], not arg.
				case 18:
					result = MatchEmptyMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Labels 17 to 12 repeat 23 to 18 for closure 2, and 11 to 6 and 5 to 0 do the
				// same for closures 1 and 0.
				case 17:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildPairStream(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 16:
					result = RunPairSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 15:
					result = StartPairItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 14:
					result = StartPairList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					result = BindPairAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					result = MatchPairEmpty((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Closure-1 per-frame build, mirroring label 23 with BuildListStream.
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildListStream(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 10:
					result = RunListSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 9:
					result = StartListItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					result = StartListItemList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					result = BindListAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					result = MatchListEmpty((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Closure-0 per-frame build, mirroring label 23 with BuildFormStream.
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildFormStream(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					result = RunFormSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					result = StartFormItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = StartFormList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					result = BindFormAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					result = MatchFormEmpty((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
	}
}
