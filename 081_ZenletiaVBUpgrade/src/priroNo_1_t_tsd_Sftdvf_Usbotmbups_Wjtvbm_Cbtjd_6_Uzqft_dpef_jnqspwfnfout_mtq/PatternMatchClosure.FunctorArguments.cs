/*
 * Matches s-expressions against fixed patterns and returns each result as a stream of binding
 * frames. The empty stream means no match, and a Frame returned on its own stands for a single
 * match. The sequence and segment methods walk a list element by element, passing the frame from
 * each match into the next. Once an element yields more than one frame, they switch to flatmap
 * with a numbered GenericInternalFunction continuation. Head matching tries one alternative
 * directly and interleaves it with a GenericPromise for the other, so both branches contribute
 * frames.
 */
using System;
#region VBUPGRADE_UTIL_IMPORTS
#endregion VBUPGRADE_UTIL_IMPORTS

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class PatternMatchClosure : ClosureAtom
	{
		/// <summary>
		/// The head is matched through EvaluateHead, and each resulting frame goes with the
		/// remaining cdr to continuation 24. An empty list yields no frames rather than the input
		/// frame.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Object) exp == Compound.nil))
			{
				return EvaluateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same list serves as both the cursor and iseg; the loop never changes iseg and
			// only carries it into the continuation.
			return EvaluateSegments(exp, exp, cframe, env, globals);
		}

		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable ret = null;
			// The loop stops at the end of the list or at the first element whose match is the
			// empty stream. exp advances only after a non-empty result, so a failing element
			// leaves exp non-nil.
			while (!((Object) exp == Compound.nil) && (Object) (ret = EvaluateExpression2(exp.car, frame, env, globals)) != (Object) KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// While each element yields exactly one frame, the walk stays iterative and feeds
				// that frame into the next element. For (x y z), if y yields two frames, the loop
				// stops at y.
				if (ret.isSingletonStream())
				{
					frame = (Frame) ret.getHead();
				}
				else
				{
					// exp has already moved past the element that branched, so continuation 23
					// receives only the unmatched remainder together with the unchanged iseg.
					return ret.flatmap(new GenericInternalFunction(this, 23, new object[] {exp, iseg, env, globals}));
				}
			}
			// exp is nil here only if every element matched; FrameIfExhausted turns a non-nil
			// remainder into no match.
			return FrameIfExhausted(exp, cframe, env, globals);
		}

		public Flowable EvaluateExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFunctorArguments2(exp, cframe, env, globals);
		}

		public Flowable FrameIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object) exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFunctorArguments2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression with AmpDefaultValue is no match. A
			// non-null result is cast to Compound, and its cdr must be empty for the frame to pass
			// unchanged.
			if ((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{
				return FrameIfNilList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FrameIfNilList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object) exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable corbindingst = null;
			// The third-tag match and the promise are merged by interleave, and each frame of the
			// merged stream goes with exp to continuation 22.
			corbindingst = InterleaveWithPromise(exp, cframe, env, globals);
			return corbindingst.flatmap(new GenericInternalFunction(this, 22, new object[] {exp, env, globals}));
		}

		public Flowable AddBindingToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds FormatString to the expression; the extended frame is returned as a one-frame
			// result.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FormatString, (Flowable) exp));
			return cframe;
		}

		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame olddframe = cframe;
			Flowable cntins = null;
			cntins = MatchThirdTag(exp, cframe, env, globals);
			// The promise captures exp and the frame given to this method, so alternative 21
			// starts from the same bindings as the direct branch.
			return cntins.interleave(new GenericPromise(this, 21, new object[] {exp, olddframe, env, globals}));
		}

		public Flowable DispatchFirstTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFirstTag(exp, cframe, env, globals);
		}

		public Flowable DispatchSecondTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSecondTag(exp, cframe, env, globals);
		}

		public Flowable MatchFirstTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			// On an equalp match with LongTimeText, the current frame is flatmapped into
			// continuation 19 together with exp.
			if (!exp.equalp(VbNameMappings.LongTimeText))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				ret = cframe;
				return ret.flatmap(new GenericInternalFunction(this, 19, new object[] {exp, env, globals}));
			}
		}

		public Flowable DispatchExtendedEnvironment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendEnvironmentAndDispatch(cframe, env, globals);
		}

		public Flowable ExtendEnvironmentAndDispatch(Frame cframe, Environment env, Globals globals)
		{
			// Adjoining the frame makes its bindings visible in the environment that continuation
			// 18 receives, applied over the TText constant.
			env = env.adjoin(cframe);
			return ((Sexp) VbNameMappings.TText).flatmap(new GenericInternalFunction(this, 18, new object[] {cframe, env, globals}));
		}

		public Flowable BindFirstValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Stores the expression under Result, as BindSecondValue and BindThirdValue also do.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Result, (Flowable) exp));
			return cframe;
		}

		public Flowable MatchSecondTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			// Same shape as MatchFirstTag, but tests ShortDateText and continues with 17.
			if (!exp.equalp(VbNameMappings.ShortDateText))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				ret = cframe;
				return ret.flatmap(new GenericInternalFunction(this, 17, new object[] {exp, env, globals}));
			}
		}

		public Flowable DispatchSecondExtension(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendEnvironmentWithSecondAtom(cframe, env, globals);
		}

		public Flowable ExtendEnvironmentWithSecondAtom(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			// Like ExtendEnvironmentAndDispatch, but DLowerText is streamed to continuation 16.
			return ((Sexp) VbNameMappings.DLowerText).flatmap(new GenericInternalFunction(this, 16, new object[] {cframe, env, globals}));
		}

		public Flowable BindSecondValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Result, (Flowable) exp));
			return cframe;
		}

		public Flowable MatchThirdTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			// Tests LongDateText; InterleaveWithPromise tries this branch directly.
			if (!exp.equalp(VbNameMappings.LongDateText))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				ret = cframe;
				return ret.flatmap(new GenericInternalFunction(this, 15, new object[] {exp, env, globals}));
			}
		}

		public Flowable DispatchThirdExtension(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendEnvironmentWithThirdAtom(cframe, env, globals);
		}

		public Flowable ExtendEnvironmentWithThirdAtom(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			// Streams DUpperText to continuation 14 after adjoining the frame.
			return ((Sexp) VbNameMappings.DUpperText).flatmap(new GenericInternalFunction(this, 14, new object[] {cframe, env, globals}));
		}

		public Flowable BindThirdValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Result, (Flowable) exp));
			return cframe;
		}

		public Flowable EvaluatePromiseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable alloc = null;
			// Mirrors EvaluateHead: ParseFunctorHead's result is interleaved with promise 12, and
			// every frame goes with exp to continuation 13.
			alloc = InterleavePromiseFrame(exp, cframe, env, globals);
			return alloc.flatmap(new GenericInternalFunction(this, 13, new object[] {exp, env, globals}));
		}

		public Flowable BindFrameWithKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds P, the same name BindSegmentItems gives to the first segment item.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.P, (Flowable) exp));
			return cframe;
		}

		public Flowable InterleavePromiseFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame olddframe = cframe;
			Flowable cntins = null;
			cntins = ParseFunctorHead(exp, cframe, env, globals);
			return cntins.interleave(new GenericPromise(this, 12, new object[] {exp, olddframe, env, globals}));
		}

		public Flowable DispatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckFunctorArguments(exp, cframe, env, globals);
		}

		public Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts an AmpId form whose tail is checked by FrameIfSingleAtomTail.
			if ((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return FrameIfSingleAtomTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FrameIfSingleAtomTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes only when the tail holds exactly one element that equals TimeName. For
			// example, (TimeName) passes, while () or (TimeName x) fail.
			if (!((Object) exp == Compound.nil || (Object) exp.cdr != Compound.nil || !exp.car.equalp(VbNameMappings.TimeName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ParseFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return FrameIfSingleTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FrameIfSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as FrameIfSingleAtomTail, but against NowName.
			if (!((Object) exp == Compound.nil || (Object) exp.cdr != Compound.nil || !exp.car.equalp(VbNameMappings.NowName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom is accepted; its segmentValue list is walked by BindSegmentItems.
			if ((Object) exp is SegmentAtom)
			{
				return BindSegmentItems(exp.segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment needs at least two items: the first is bound to P, the second is matched
			// by EvaluateSegmentHead, and the rest go to continuation 11. For example, (a b c)
			// binds P to a, matches b and passes (c); zero or one item yields the empty stream.
			if (!((Object) exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!((Object) exp == Compound.nil))
			{
				return EvaluateSegmentHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentsEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
		}

		public Flowable EvaluateSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable ret = null;
			// Same iterative walk as EvaluateSegments, but it uses EvaluateSegmentExpression per
			// element, continuation 10 for branching, and FrameIfSegmentsExhausted for the final
			// test.
			while (!((Object) exp == Compound.nil) && (Object) (ret = EvaluateSegmentExpression(exp.car, frame, env, globals)) != (Object) KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (ret.isSingletonStream())
				{
					frame = (Frame) ret.getHead();
				}
				else
				{
					return ret.flatmap(new GenericInternalFunction(this, 10, new object[] {exp, iseg, env, globals}));
				}
			}
			return FrameIfSegmentsExhausted(exp, cframe, env, globals);
		}
	}
}
