using System;
using Zenletia.Kablok.Runtime;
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable]
    public class SegmentMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Exactly one argument is required, and it is bound to m55482 in a new frame. Zero
		/// arguments or more than one give the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55482, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the m52098 keyword no matter what the environment holds.
		/// </summary>
		public Flowable ReturnNoMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Keywords.m52098;
		}
		public Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55482, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ContinueSegmentMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ApplyMatchedSegment(env, globals);
		}
		/// <summary>
		/// Applies the function bound to m50148 to two arguments, the values of z155481 and m55482.
		/// Only the first result of the returned stream is used.
		/// </summary>
		public Flowable ApplyMatchedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//testing the match
			Sexp result = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.z155481).crossCons(env.lookupVariable(SymbolCatalog.m55482).crossCons(Compound.nil)), null, globals).getHead();
			Flowable result1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = PairFrame.nil;
			// If the pattern matches, the value bound to m55574 by the first matching frame is
			// returned. Otherwise the SuccessFrame keyword is returned.
			if ((result1 = MatchFunctorTail(result, aframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
				return env.lookupVariable(SymbolCatalog.m55574);
			}
			result1 = PairFrame.nil;
			return Keywords.SuccessFrame;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not an m50148 form. Otherwise the
		/// functor head is dropped before its arguments are matched.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
			{
				return MatchRestOfSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only the first argument is matched against a segment atom. The rest of the list goes to
		/// the label-5 check on each resulting frame. An empty list gives the empty stream.
		/// </summary>
		public Flowable MatchRestOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when exactly one element is left and it is equalp to the first value bound
		/// to m55482 in cframe. So the element after the segment must be the value that was passed
		/// in. Any other remainder gives the empty stream.
		/// </summary>
		public Flowable MatchSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolCatalog.m55482).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Anything other than a SegmentAtom fails with the empty stream. Only the segment's value
		/// list is searched.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Sexp)exp is SegmentAtom))
			{
				return MatchSegmentFromStart(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of the list, starting with an empty segment and growing it one element
		/// at a time. The segment atom bound under z150153 is the same object that setEnd later
		/// extends, so the frame sees the longer segment without being rebuilt. For a list (x y z),
		/// the segment tried first is empty, so the rest starts at x; after one step the segment is
		/// (x) and the rest starts at y.
		/// </summary>
		public Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Later splits must start from this frame, not from the one that already holds the
			// segment binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame origCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, seg));
			while (exp != Compound.nil)
			{
				if ((res = MatchNextElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// At the first split that matches, its results are interleaved with a lazy
					// promise (label 4). The promise resumes from exp.cdr with origCframe, so
					// every later split starts from a frame without this call's segment binding.
					return res.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, origCframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil at this point, so MatchNextElement always returns the empty stream here.
			return MatchNextElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current element as an m50148 functor form. Each frame it yields is then
		/// passed, through label 3, to the binding of the rest of the list.
		/// </summary>
		public Flowable MatchNextElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable StartSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m50158 to a segment that runs from exp to the end of the list. iseg is not used
		/// here. The frame itself is returned as the single result.
		/// </summary>
		public Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
			{
				return BindSixElementPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly six elements. It binds the 2nd element to m55482 and the 5th to m55574,
		/// and skips the rest. For (a b c d e f) the bindings are b and e.
		/// </summary>
		public Flowable BindSixElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 6)
			{
				exp = exp.cdr; //(
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55482, exp.car));
				exp = exp.cdr;
				exp = exp.cdr; // )
				exp = exp.cdr; //(
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55574, exp.car));
				exp = exp.cdr;
				exp = exp.cdr; // )
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Also needs exactly one argument, but adds no binding. The frame returned is the empty
		/// PairFrame.
		/// </summary>
		public Flowable MatchEmptyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns SuccessFrame unconditionally.
		/// </summary>
		public Flowable ReturnFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Keywords.SuccessFrame;
		}
		public Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55482, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFirstRule(env, globals);
		}
		/// <summary>
		/// Same flow as ApplyMatchedSegment. On a match it returns the value bound to z155545
		/// instead of m55574.
		/// </summary>
		public Flowable EvaluateFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp result = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.z155481).crossCons(env.lookupVariable(SymbolCatalog.m55482).crossCons(Compound.nil)), null, globals).getHead();
			Flowable result1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = PairFrame.nil;
			// Only the head of the match stream is adjoined, so any further matches are dropped.
			if ((result1 = MatchRuleArguments(result, aframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
				return env.lookupVariable(SymbolCatalog.z155545);
			}
			result1 = PairFrame.nil;
			return Keywords.SuccessFrame;
		}
		public Flowable MatchRuleArguments(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
			{
				return MatchRuleSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule variant of MatchRestOfSequence. The rest of the list is checked through label 2.
		/// </summary>
		public Flowable MatchRuleSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchRuleSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same check as MatchSingleValue: the one remaining element must be equalp to the value
		/// bound to m55482.
		/// </summary>
		public Flowable MatchLiteralValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolCatalog.m55482).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRuleSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Sexp)exp is SegmentAtom))
			{
				return MatchRuleSegmentFromStart(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRuleSegmentFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveRuleSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as InterleaveSegmentMatches. It continues through label 1 and matches
		/// each element with MatchRuleNext.
		/// </summary>
		public Flowable InterleaveRuleSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame origCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, seg));
			while (exp != Compound.nil)
			{
				if ((res = MatchRuleNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, origCframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchRuleNext(exp, cframe, env, globals);
		}
		public Flowable MatchRuleNext(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchRuleFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable StartRuleSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRuleSegmentValue(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchRuleFunctorArguments(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
			{
				return BindRuleSixElementPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly six elements. Unlike BindSixElementPattern, it binds the 2nd element to
		/// m55482 and the 4th to z155545. For (a b c d e f) the bindings are b and d.
		/// </summary>
		public Flowable BindRuleSixElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 6)
			{
				exp = exp.cdr; //(
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55482, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z155545, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for the lazy stream operations. Labels 3, 4 and 5 belong to the
		/// segment-match chain, and labels 0, 1 and 2 to the rule chain. Labels 1 and 4 restart the
		/// split search one element further on, using the state captured by the promise. The other
		/// labels take the incoming frame from arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable arg1 = null;
			switch (label)
			{
				case (5):
					arg1 = MatchSingleValue((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case (4):
					arg1 = InterleaveSegmentMatches(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case (3):
					arg1 = StartSegmentBinding((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case (2):
					arg1 = MatchLiteralValue((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case (1):
					arg1 = InterleaveRuleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case (0):
					arg1 = StartRuleSegmentBinding((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return arg1;
		}
	    public int closureid = 0;
		public SegmentMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tframe = null;
			switch(closureid){
		    case (3):
			    tframe = BindSingleElement(args, env, globals);
			    if(tframe != KStream.theEmptyStream){
				result = ReturnNoMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tframe.getHead()), globals);
			    }
			    break;
		    case (2):
			    tframe = MatchSingleElement(args, env, globals);
			    if(tframe != KStream.theEmptyStream){
				result = ContinueSegmentMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tframe.getHead()), globals);
			    }
			    break;
		    case (1):
			    tframe = MatchEmptyPattern(args, env, globals);
			    if(tframe != KStream.theEmptyStream){
				result = ReturnFailure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tframe.getHead()), globals);
			    }
			    break;
		    case (0):
			    tframe = MatchSingleBinding(args, env, globals);
			    if(tframe != KStream.theEmptyStream){
				result = ApplyFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tframe.getHead()), globals);
			    }
			    break;
			}
			// tframe is still null only for an unknown closure id. In that case result stays null
			// and is returned as is.
			if(tframe == KStream.theEmptyStream ) {
				if(exp == SymbolCatalog.EndMarker) {
		    		result = KStream.theEmptyStream;
				}
		   		else if(exp is SymbolAtom) {
		    		result = exp;	
				} else
		    		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}	
			return result ;
		}

		/// <summary>
		/// The copy keeps the closure id and takes the new environment. The constructor does not
		/// use globals, so null is passed for it.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		        return new SegmentMatchClosure(closureid, env, null);
		}
	}
}
