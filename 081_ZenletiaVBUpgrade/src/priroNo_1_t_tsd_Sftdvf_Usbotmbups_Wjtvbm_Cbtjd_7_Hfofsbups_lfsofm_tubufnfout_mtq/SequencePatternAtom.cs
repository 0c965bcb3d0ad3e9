/*
 * Matches an s-expression shaped like (Try X (Catches e1 e2 ...)) and produces a lazy stream of
 * binding frames, where an empty stream means no match. X must pass the type check for
 * RBlockEndingWithFunctionReturnAtom, the same symbol under which the constructor defines this
 * instance in env. Each Catches entry is tried two ways and the results are interleaved. The first
 * way needs a head of Catch or Finally and a last element that passes the type check, and it binds
 * the elements between them to ExceptionOptAtom. The second way accepts any compound whose head
 * yields no match as Catch or Finally. Work that yields several frames is resumed through call,
 * whose integer labels select the continuation to run.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	/// <summary>
	/// Each Match method returns a Frame directly for a single match, or KStream.theEmptyStream for
	/// failure.
	/// </summary>
	[System.Serializable]
	public class SequencePatternAtom : Property
	{
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has TryKeyword as its functor, so
			// the cast on the next line only runs on a compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.TryKeyword)) != null)
			{
				return MatchTypedBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypedBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument after Try must pass the type check; an empty argument list
				// fails at once.
				if (!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one argument must follow the checked one: (Try b (Catches ...)) goes on,
			// while (Try b) or (Try b x y) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchBodyAfterKeyword(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBodyAfterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CatchesKeyword)) != null)
			{
				return MatchSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from each matched element is passed on to the next one.
			Flowable __test0 = null;
			Frame _nframe_test0 = cframe;
			while (exp != Compound.nil)
			{
				if ((__test0 = MatchElement(exp.car, _nframe_test0, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place; with several frames, label 6
					// reruns this method on the remaining elements once per frame.
					if (__test0.isSingletonStream())
					{
						_nframe_test0 = (Frame) __test0.getHead();
					}
					else
					{
						return __test0.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
					}
				}
				else
				{
					// One entry that fails to match rejects the whole Catches list.
					return FinishMatch(exp, cframe, env, globals);
				}
			}
			return FinishMatch(exp, cframe, env, globals);
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElementInterleaved(exp, cframe, env, globals);
		}
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable MatchElementInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe_test1 = cframe;
			Flowable _test1 = null;
			_test1 = MatchFirstElement(exp, cframe, env, globals);
			// The Catch/Finally form is evaluated now, while the other form is deferred as promise
			// label 5 and interleaved with it, so the results of both alternatives alternate.
			return _test1.interleave(new GenericPromise(this, 5, exp, _cframe_test1, env, globals));
		}
		public Flowable MatchElementOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWellFormed(exp, cframe, env, globals);
		}
		public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCompoundRest((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// This is a negative test: the form is rejected when its head matches Catch or
				// Finally, and accepted only when that yields theEmptyStream.
				if (!(MatchOptionalElement(exp.car, cframe, env, globals) == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// KeepFrame returns the frame unchanged, so every remaining element is accepted and
			// the match ends with the frame it started with.
			return MatchRemainingSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchRemainingSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable __test2 = null;
			Frame _nframe_test2 = cframe;
			while (exp != Compound.nil)
			{
				if ((__test2 = KeepFrame(exp.car, _nframe_test2, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (__test2.isSingletonStream())
					{
						_nframe_test2 = (Frame) __test2.getHead();
					}
					else
					{
						return __test2.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				}
				else
				{
					return FinishSegmentMatch(exp, cframe, env, globals);
				}
			}
			return FinishSegmentMatch(exp, cframe, env, globals);
		}
		public Flowable KeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable MatchOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe_test2 = cframe;
			Flowable _test2 = null;
			_test2 = MatchDotMarker(exp, cframe, env, globals);
			return _test2.interleave(new GenericPromise(this, 3, exp, _cframe_test2, env, globals));
		}
		public Flowable MatchEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts FinallyKeyword itself or a typed expression wrapping it;
			// MatchEllipsisTerminal applies the same test.
			if (exp.equalp(VbStatementSymbols.FinallyKeyword) ? true : exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.FinallyKeyword))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as MatchEllipsisMarker but for CatchKeyword; MatchDotTerminal repeats it.
			if (exp.equalp(VbStatementSymbols.CatchKeyword) ? true : exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.CatchKeyword))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCompoundHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCompoundHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The head must be Catch or Finally; label 2 then matches the rest of the form
				// against every frame the head produced.
				Flowable result = MatchPromisedElement(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBindings(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe_test3 = cframe;
			Flowable __test3 = null;
			// The segment starts empty (from iseg up to exp) and is bound before the loop. setEnd
			// later widens this same object, so the bound value grows as exp advances.
			SegmentAtom _s_test3 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbStatementSymbols.ExceptionOptAtom, _s_test3));
			while (exp != Compound.nil)
			{
				// The scan stops at the first position where exactly one element remains and it
				// passes the type check. For (Catch e As T blk), it fails at (e As T blk), (As T
				// blk) and (T blk), then succeeds at (blk) with the segment e As T.
				if ((__test3 = MatchSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Promise label 1 resumes the scan one element further from the frame as it
					// was before the binding, so longer segments are offered later as
					// alternatives.
					return __test3.interleave(new GenericPromise(this, 1, exp, iseg, _cframe_test3, env, globals));
				}
				else
				{
					exp = exp.cdr;
					_s_test3.setEnd(exp);
				}
			}
			// Reached when the list runs out with no final element accepted; the call with nil
			// yields the empty stream.
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPromisedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe_test4 = cframe;
			Flowable _test4 = null;
			_test4 = MatchDotTerminal(exp, cframe, env, globals);
			return _test4.interleave(new GenericPromise(this, 0, exp, _cframe_test4, env, globals));
		}
		public Flowable MatchEllipsisTerminal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(VbStatementSymbols.FinallyKeyword) ? true : exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.FinallyKeyword))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDotTerminal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(VbStatementSymbols.CatchKeyword) ? true : exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.CatchKeyword))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Labels 6, 4 and 2 come from flatmap and take the frame from arg. Labels 5, 3, 1 and 0
		/// come from promises and carry their frame in state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 6:
				result = MatchSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
			case 5:
				result = MatchElementOrEmpty((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 4:
				result = MatchRemainingSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
			case 3:
				result = MatchEllipsisMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 2:
				result = MatchSegmentCompound((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
				// Skips the element where the last match succeeded, so the resumed scan starts one
				// step further on.
				result = MatchSegmentBindings(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 0:
				result = MatchEllipsisTerminal((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			}
			return result;
		}
		public SequencePatternAtom(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;
			// Defines this instance in env under the symbol that MatchTypedBody and
			// MatchSegmentEnd pass to AMHelper.isType.
			env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			// Matching starts from the empty frame, so every binding comes from this pattern.
			Frame nframe = PairFrame.nil;
			result = MatchExpression(exp, nframe, env, globals);
			return result;
		}
	}
}
