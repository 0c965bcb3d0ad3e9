/*
 * Rewrites a list by finding two attribute-list items in it and merging them into one, producing
 * every possible match as a stream of candidates. A search walks the list with a mutable segment
 * atom that binds the prefix before the first attribute item (S1). It then binds that item's
 * arguments (Attrs1), searches the rest the same way for the gap (S2) and the second item
 * (Attrs2), and binds the remainder (S3). Each stage hands its frames to the next through flatmap
 * callbacks and retries later split points through promises, all routed back by integer label
 * through call. Finished frames are adjoined to the closure's environment and rebuilt as the class
 * form with a single merged attribute list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq
{
	/// <summary>
	/// closureid picks one of two parallel method chains: id 1 starts at StartHeadExpansion and id
	/// 0 at StartPairExpansion. Both chains bind the same five symbols and rebuild the same form.
	/// </summary>
	[Serializable]
	public class SegmentExpansionClosure : ClosureAtom
	{
		/// <summary>
		/// Set at construction and carried over by getcopy; apply acts only on the values 1 and 0.
		/// </summary>
		public int closureid;

		/// <summary>
		/// globals is not stored; only env goes to the base class, and that env is what apply, call
		/// and the Combine methods read.
		/// </summary>
		public SegmentExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args, then decides what exp gets back. When exp is CallXOperatorSymbol, every
		/// match is rebuilt; otherwise only the first frame of the stream is used, giving a single
		/// rewritten form.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flowable = null;
			Flowable flowable2 = null;
			switch (closureid)
			{
			case 1:
				flowable2 = StartHeadExpansion(args, env, globals);
				if ((object)flowable2 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object)exp != (object)ClassSymbols.CallXOperatorSymbol)
					{
						// getHead takes only the first matching frame; later matches in the stream
						// are not rebuilt.
						flowable = CombineHeadAndTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flowable2.getHead()), globals);
					}
					else
					{
						// Label 9 routes each frame back through call to CombineHeadAndTail, so
						// the result holds one rebuilt form per match.
						flowable = flowable2.flatmap(new GenericInternalFunction(this, 9, globals));
					}
				}
				break;
			case 0:
				flowable2 = StartPairExpansion(args, env, globals);
				if ((object)flowable2 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object)exp != (object)ClassSymbols.CallXOperatorSymbol)
					{
						flowable = CombinePairAndSplit(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flowable2.getHead()), globals);
					}
					else
					{
						// Label 4 does the same for the pair chain, ending in CombinePairAndSplit.
						flowable = flowable2.flatmap(new GenericInternalFunction(this, 4, globals));
					}
				}
				break;
			}
			// With no match, a CallX request gets an empty stream, a symbol is returned unchanged,
			// and anything else is rejected with OutOfTheLanguageException.
			if ((object)flowable2 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == (object)ClassSymbols.CallXOperatorSymbol)
				{
					flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					flowable = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return flowable;
		}

		/// <summary>
		/// Dispatches every deferred step. The label picks the method, state holds the values
		/// captured when the GenericInternalFunction or GenericPromise was built (in constructor
		/// order), and arg is the frame produced by the previous stage. Labels 8, 6, 3 and 1 resume
		/// a segment search; labels 7, 5, 2 and 0 start the next stage on a new frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 9:
				// The static addjoinresult is written and then read within this case. The adjoined
				// environment layers the matched bindings over the closure's env.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = CombineHeadAndTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 8:
				// state[0] is the list position where the already-returned match was found, so its
				// cdr is the next split point. state[2] is the frame saved before S1 was bound, so
				// the resumed search binds a fresh S1.
				result = ExpandHeadSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
				break;
			case 7:
				result = StartTailExpansion((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
				break;
			case 6:
				result = ExpandTailSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
				break;
			case 5:
				result = StartRestBinding((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = CombinePairAndSplit(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 3:
				result = ExpandPairSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
				break;
			case 2:
				result = StartSplitExpansion((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				result = ExpandSplitSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
				break;
			case 0:
				result = StartSplitBinding((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}

		/// <summary>
		/// globals is passed as null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentExpansionClosure(closureid, env, null);
		}

		/// <summary>
		/// The search starts with an empty frame and with iseg equal to exp, so S1 may be empty and
		/// the very first element may be the attribute item.
		/// </summary>
		public Flowable StartHeadExpansion(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExpandHeadSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Finds the first position from exp onward where ExpandHeadItem yields frames, with S1
		/// spanning iseg up to that position. For example, with (a (L x) b (L y)) and only the (L
		/// ...) items passing the check, position 0 fails and setEnd widens S1 to (a). Position 1
		/// then matches with S2=(b), Attrs2=(y). The retry from (b (L y)) finds (L y) as a first
		/// item but no second, so there is one match in total.
		/// </summary>
		public Flowable ExpandHeadSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Saved before S1 is bound, so a resumed search starts from a frame without this
			// search's S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable flowable = null;
			// The atom is mutated only while the loop is still searching, and the method returns
			// at the first match. A frame already yielded therefore keeps its end, while a resumed
			// search builds a new atom.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.S1Symbol, segmentAtom));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(flowable = ExpandHeadItem(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// interleave joins these frames with the matches at later split points, which
					// are searched through the label 8 promise rather than in this loop.
					return flowable.interleave(new GenericPromise(this, 8, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// exp is nil here, so ExpandHeadItem returns the empty stream and the whole search
			// yields nothing.
			return ExpandHeadItem(exp, cframe, env, globals);
		}

		public Flowable ExpandHeadItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// Label 7 receives each frame with Attrs1 bound and starts the tail search on the
				// elements after this item.
				return ExpandFunctorCall(((Compound)(object)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, ((Compound)(object)exp).cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartTailExpansion(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return ExpandTailSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same walk as ExpandHeadSegments, but for S2, the gap between the two attribute items. It
		/// runs on the frame from the head stage, so S1 and Attrs1 stay bound, and it resumes
		/// through label 6.
		/// </summary>
		public Flowable ExpandTailSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.S2Symbol, segmentAtom));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(flowable = ExpandTailItem(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return flowable.interleave(new GenericPromise(this, 6, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return ExpandTailItem(exp, cframe, env, globals);
		}

		public Flowable ExpandTailItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// Label 5 binds everything after the second attribute item as S3, which completes
				// a match.
				return ExpandFunctorRest(((Compound)(object)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, ((Compound)(object)exp).cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartRestBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The extended frame is itself returned as the flowable, so this stage yields exactly one
		/// result. S3 spans from exp to the list's end and is empty when exp is nil.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.S3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ExpandFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the item fails the check against
			// AttributeListKeywordSymbol; otherwise the cdr of its result, the item's arguments,
			// becomes Attrs2.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClassSymbols.AttributeListKeywordSymbol)) != null)
			{
				return StartFunctorBinding(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartFunctorBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindFunctorSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindFunctorSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.Attrs2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ExpandFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same check as ExpandFunctorRest, but on success the arguments are bound as Attrs1
			// for the head chain.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClassSymbols.AttributeListKeywordSymbol)) != null)
			{
				return StartCallBinding(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartCallBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindCallSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindCallSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.Attrs1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CombineHeadAndTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Builds S1 ++ ((attribute-list applied to Attrs1 ++ Attrs2) . (S2 ++ S3)) and applies
			// the class keyword's value to it, so both attribute lists become one item in the
			// first one's place. With S1=(a), Attrs1=(x), S2=(b), Attrs2=(y), S3=(), the class
			// function gets (a M b), where M is the attribute-list function's result on (x y). The
			// frame never binds the two keyword symbols, so their values come from the closure's
			// environment.
			return env.lookupVariable(ClassSymbols.ClassKeywordSymbol).apply(env.lookupVariable(ClassSymbols.S1Symbol).crossAppend(env.lookupVariable(ClassSymbols.AttributeListKeywordSymbol).apply(env.lookupVariable(ClassSymbols.Attrs1Symbol).crossAppend(env.lookupVariable(ClassSymbols.Attrs2Symbol).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ClassSymbols.S2Symbol).crossAppend(env.lookupVariable(ClassSymbols.S3Symbol).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// The pair chain mirrors the head chain step for step. It uses promises under labels 3 and
		/// 1 and stage hand-offs under 2 and 0, and binds the same symbols.
		/// </summary>
		public Flowable StartPairExpansion(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExpandPairSegments(exp, exp, frame, env, globals);
		}

		public Flowable ExpandPairSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.S1Symbol, segmentAtom));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(flowable = ExpandPairTail(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return flowable.interleave(new GenericPromise(this, 3, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return ExpandPairTail(exp, cframe, env, globals);
		}

		public Flowable ExpandPairTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// Label 2 starts the S2 search on the elements after this item, with Attrs1 bound.
				return ExpandSplitItem(((Compound)(object)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, ((Compound)(object)exp).cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartSplitExpansion(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return ExpandSplitSegments(exp, exp, cframe, env, globals);
		}

		public Flowable ExpandSplitSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.S2Symbol, segmentAtom));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(flowable = ExpandSplitTail(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The label 1 promise resumes one element later, from the frame that has S1
					// and Attrs1 but not this S2.
					return flowable.interleave(new GenericPromise(this, 1, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return ExpandSplitTail(exp, cframe, env, globals);
		}

		public Flowable ExpandSplitTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// Label 0 binds the elements after the second attribute item as S3.
				return ExpandSplitCall(((Compound)(object)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, ((Compound)(object)exp).cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartSplitBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSplitSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSplitSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// As in BindRestSegment, the frame with S3 covering exp to the end is the single
			// result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.S3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ExpandSplitCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// On null this split point yields nothing, and the loop in ExpandSplitSegments moves
			// one element on; otherwise the arguments become Attrs2.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClassSymbols.AttributeListKeywordSymbol)) != null)
			{
				return StartSplitCall(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartSplitCall(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSplitCall(exp, exp, cframe, env, globals);
		}

		public Flowable BindSplitCall(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.Attrs2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ExpandSplitItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Binds the arguments as Attrs1 for the pair chain when the check passes.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClassSymbols.AttributeListKeywordSymbol)) != null)
			{
				return StartSplitItem(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable StartSplitItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSplitItem(exp, exp, cframe, env, globals);
		}

		public Flowable BindSplitItem(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClassSymbols.Attrs1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CombinePairAndSplit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same construction as CombineHeadAndTail, reached from closure id 0 and from label 4.
			return env.lookupVariable(ClassSymbols.ClassKeywordSymbol).apply(env.lookupVariable(ClassSymbols.S1Symbol).crossAppend(env.lookupVariable(ClassSymbols.AttributeListKeywordSymbol).apply(env.lookupVariable(ClassSymbols.Attrs1Symbol).crossAppend(env.lookupVariable(ClassSymbols.Attrs2Symbol).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ClassSymbols.S2Symbol).crossAppend(env.lookupVariable(ClassSymbols.S3Symbol).crossAppend(Compound.nil)))), null, globals);
		}
	}
}
