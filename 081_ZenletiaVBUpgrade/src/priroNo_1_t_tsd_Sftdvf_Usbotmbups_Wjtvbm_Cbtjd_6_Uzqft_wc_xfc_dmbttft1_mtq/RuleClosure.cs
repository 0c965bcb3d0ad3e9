/*
 * Implements three rule bodies that match Lisp-style s-expressions through streams of binding
 * frames, chosen by the closure id passed to the constructor. Id 0 turns a properties table into a
 * segment and has IterSegment apply an id-1 closure to it. Id 1 takes one list item, finds the
 * first Epair rename entry among its properties, and appends an initialization entry to
 * WcInitialization. Id 2 checks the class properties for a state-management-default entry, logs if
 * one is found, and then runs the component initialization code. Segment searches bind the prefix
 * and suffix around a matching element and defer later positions to promises that call resumes by
 * label.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
{
	/// <summary>
	/// Apart from the environment passed to the base constructor, the only state kept here is
	/// closureid.
	/// </summary>
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Used by closure id 2. It forces every solution of ResolveSegment so that its logging
		/// happens first, then applies ProcessInitializeComponentCode with no arguments and returns
		/// that result.
		/// </summary>
		public Flowable ForceAndFinish(Environment env, Globals globals)
		{
			ResolveSegment(env, globals).forceAllSolutions();
			return env.lookupVariable(WebClassKeywords.ProcessInitializeComponentCode).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Searches the head of WebClassPropertiesGlobal for an element shaped like (AmpVbProp
		/// StateManagementTypeKey StateManagementDefault ...). Only the first matching frame is
		/// used: it is adjoined to the environment, and LogEwi is applied to the value of
		/// LogRetainInstanceNotSupported.
		/// </summary>
		public Flowable ResolveSegment(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WebClassKeywords.WebClassPropertiesGlobal).getHead();
			Flowable stream = null;
			Frame frame = PairFrame.nil;
			if ((object)(stream = MatchSegmentAtom(exp, frame, env, globals)) == (object)KStream.theEmptyStream)
			{
				// No element matched, so the fallback clause binds ElseKeyword to the whole
				// expression and the method returns nil without logging.
				if ((object)(stream = BindExpression(exp, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream)
				{
					throw new OutOfTheLanguageException(WebClassKeys.MatchCaseFlag);
				}
				return Compound.nil;
			}
			env = env.adjoin((Frame)(object)stream.getHead());
			return env.lookupVariable(WebClassKeywords.LogEwi).apply(env.lookupVariable(WebClassKeywords.LogRetainInstanceNotSupported).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Catch-all clause: it succeeds for any expression by returning the extended frame itself
		/// as a one-solution result.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WebClassKeywords.ElseKeyword, exp));
			return cframe;
		}
		/// <summary>
		/// Only a SegmentAtom can match; any other expression, including a plain list, yields the
		/// empty stream.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the segment for the first element accepted by MatchFunctor. tmpsa is bound as
		/// WebClassPropsOne, and setEnd moves its end as exp advances, so the bound prefix grows
		/// with the scan. Example: in (a b m c) where only m matches, a and b fail, the end moves
		/// to m, and the frame carries WebClassPropsOne = (a b). Matches at later elements are
		/// deferred through a label-3 promise.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iframe keeps the frame from before the prefix binding, so a resumed search can bind
			// a fresh prefix.
			Frame iframe = cframe;
			Flowable oflow = null;
			SegmentAtom tmpsa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WebClassKeywords.WebClassPropsOne, tmpsa));
			while (exp != Compound.nil)
			{
				if ((object)(oflow = FlatMapCompound(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					return oflow.interleave(new GenericPromise(this, 3, new object[] {exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				tmpsa.setEnd(exp);
			}
			// Reached only when no element matched; exp is then nil, so the result is the empty
			// stream.
			return FlatMapCompound(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the head element, then passes each resulting frame to label 2 of call, which
		/// binds the list after the head as the suffix.
		/// </summary>
		public Flowable FlatMapCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable StartSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.WebClassPropsTwo, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a form whose functor is AmpVbProp, meaning wfeFunctorCheckExpression
		/// returned non-null. The arguments after the functor go to MatchPrefixedTail.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbProp)) != null)
			{
				return MatchPrefixedTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument list must start with StateManagementTypeKey followed by
		/// StateManagementDefault, compared with equalp. A shorter list or a different key gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchPrefixedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(WebClassKeys.StateManagementTypeKey))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			if (exp == Compound.nil || !exp.car.equalp(WebClassKeys.StateManagementDefault))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			// Whatever follows the two keys becomes the SymbolF segment, even when nothing
			// follows.
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolF, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Converts WebItemPropertiesGlobal with HashtableToSegment and stores the result as
		/// WebItemPropsSegment, forcing it fully before iteration starts. IterSegment is then
		/// applied to a new id-1 closure that shares this environment, together with that segment.
		/// </summary>
		public Flowable DefineAndRun(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WebClassKeywords.WebItemPropsSegment, env.lookupVariable(WebClassKeywords.HashtableToSegment).apply(env.lookupVariable(WebClassKeywords.WebItemPropertiesGlobal).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(WebClassKeywords.IterSegment).apply(new RuleClosure(1, env, globals).crossCons(env.lookupVariable(WebClassKeywords.WebItemPropsSegment).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Succeeds only for exactly one argument, which is bound to SymbolX. Zero arguments, or
		/// two or more, give the empty stream, and apply then handles the mismatch.
		/// </summary>
		public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolX, exp.car));
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// An item that is not a list with a first element and a segment tail yields nil and is
		/// skipped. Otherwise the bindings of the first match feed ProcessRemainder.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WebClassKeywords.SymbolX).getHead();
			Flowable stream = null;
			Frame frame = PairFrame.nil;
			if ((object)(stream = MatchListAtom(exp, frame, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)stream.getHead());
				return ProcessRemainder(env, globals);
			}
			else
			{
				stream = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Stores the rename pair in WebItemEpairName, forcing it so that a missing pair throws
		/// here. WcInitialization is then replaced by SegmentSymbol applied to the old list with
		/// one AddInitialize entry, built from the pair and Props, appended.
		/// </summary>
		public Flowable ProcessRemainder(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WebClassKeywords.WebItemEpairName, ResolveSequence(env, globals))).forceAllSolutions();
			return env.setVariable(WebClassKeywords.WcInitialization, env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.WcInitialization).crossAppend(env.lookupVariable(WebClassKeywords.AddInitialize).apply(env.lookupVariable(WebClassKeywords.WebItemEpairName).crossCons(env.lookupVariable(WebClassKeywords.Props).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Props must contain at least one (Epair NameKey original renamed) element, or
		/// OutOfTheLanguageException with MatchCaseFlag is thrown. Only the first match is used to
		/// build a new Epair of the two names.
		/// </summary>
		public Flowable ResolveSequence(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WebClassKeywords.Props).getHead();
			Flowable stream = null;
			Frame frame = PairFrame.nil;
			if ((object)(stream = MatchSegmentSequence(exp, frame, env, globals)) == (object)KStream.theEmptyStream)
			{
				throw new OutOfTheLanguageException(WebClassKeys.MatchCaseFlag);
			}
			env = env.adjoin((Frame)(object)stream.getHead());
			return env.lookupVariable(WebClassKeywords.Epair).apply(env.lookupVariable(WebClassKeywords.OriginalWebItem).crossCons(env.lookupVariable(WebClassKeywords.RenamedWebItem).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchSegmentSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like InterleaveSegments but binds PropOne as the prefix and resumes through label
		/// 1. Example: Props (p (Epair NameKey x y) q) gives PropOne = (p), OriginalWebItem = x and
		/// RenamedWebItem = y, and label 0 adds PropTwo = (q).
		/// </summary>
		public Flowable InterleaveSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable oflow = null;
			SegmentAtom tmpsa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WebClassKeywords.PropOne, tmpsa));
			while (exp != Compound.nil)
			{
				if ((object)(oflow = FlatMapSequence(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					return oflow.interleave(new GenericPromise(this, 1, new object[] {exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				tmpsa.setEnd(exp);
			}
			return FlatMapSequence(exp, cframe, env, globals);
		}
		public Flowable FlatMapSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable StartSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSequenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.PropTwo, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null)
			{
				return BindThreeElementForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After Epair there must be exactly three arguments with NameKey first. The second and
		/// third become OriginalWebItem and RenamedWebItem.
		/// </summary>
		public Flowable BindThreeElementForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (!exp.car.equalp(WebClassKeys.NameKey))
				{
				return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.OriginalWebItem, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.RenamedWebItem, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a ListAtom matches. Its expanded content must have a first element, which is bound
		/// to WebItemSymbol, and a nonempty rest.
		/// </summary>
		public Flowable MatchListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{
				return MatchListHead(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchListHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItemSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// After withEndingAtomToKons, the rest must itself be a SegmentAtom. Its value is
				// rebound to Props as a fresh segment ending at nil.
				return BindRemainder(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRemainder(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRemainderSegment(exp, cframe, env, globals);
		}
		public Flowable MatchRemainderSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandRemainder(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainderFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainderFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.Props, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Continuation entry for the promises and internal functions created above. Labels 3 and 1
		/// resume a scan from the element after the last match, using the saved frame from before
		/// the prefix binding. Labels 2 and 0 receive each matched frame as arg and bind the
		/// suffix. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flow = null;

			switch (label)
			{
							case 3:
							flow = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
							break;

							case 2:
							flow = StartSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
							break;

							case 1:
							flow = InterleaveSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
							break;

							case 0:
							flow = StartSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
							break;

			}

			return flow;
		}
		/// <summary>
		/// Selects which body apply runs (0, 1 or 2); getcopy keeps this value.
		/// </summary>
		public int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals):
		base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case sets text to the empty stream when its arguments do not fit: id 1 needs
		/// exactly one argument, and ids 0 and 2 need none.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable text = null;
			switch (closureid)
			{
				case 1:
					if (KStream.theEmptyStream != (text = BindSingleItem(args, env, globals)))
					{
						ret = EvaluateBody(env.adjoin((Frame)(object)text.getHead()), globals);
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						text = PairFrame.nil;
						ret = ForceAndFinish(env.adjoin((Frame)(object)text.getHead()), globals);
					}
					else
					{
						text = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						text = PairFrame.nil;
						ret = DefineAndRun(env.adjoin((Frame)(object)text.getHead()), globals);
					}
					else
					{
						text = KStream.theEmptyStream;
					}
					break;
			}
			// On an argument mismatch, the caller's exp decides the outcome. CallXOperator gets
			// the empty stream, a symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException. An id other than 0, 1 or 2 leaves text and ret null, so
			// null is returned.
			if (KStream.theEmptyStream == text)
			{
				if ((object)exp == (object)WebClassKeywords.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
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
		/// Rebinds the same rule body to another environment. Passing null for globals has no
		/// effect, because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}
