/*
 * Implements four pattern-matching closures, selected by closureid, each of which matches a
 * one-element argument list against a fixed functor and then runs a small body. apply runs the
 * matcher for its id. A matcher signals failure with KStream.theEmptyStream and success with a
 * frame of bindings. On success, the result is used in one of two ways: directly, by adjoining the
 * head of the result onto the captured environment, or, when exp is the CallX operator symbol, by
 * flat-mapping the result so that each element re-enters through call with a label equal to
 * closureid.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[Serializable()]
	public class JoinClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the pattern: 3 matches SqlLikeSymbol, 2 DateTimeSymbol, 1 TimeSymbol, 0
		/// DateSymbol. It is also passed as the flatmap label, so call's cases line up with
		/// apply's.
		/// </summary>
		public int closureid = 0;
		public JoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Callback target for the flatmap in apply. Each case adjoins the frame at the head of arg
		/// onto the captured environment and stores it in the static InternalFunction.addjoinresult
		/// before running the body with it, so that field holds the environment from the most
		/// recent call.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _result = null;
			switch(label)
			{case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); _result = ApplyCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 2:
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); _result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); _result = ReturnTrueAlt(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); _result = ReturnTrueBranch(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return _result;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _result = default(Flowable);
			Flowable _synthetic_1 = default(Flowable);
			// For an id outside 0 to 3, no case runs, _synthetic_1 stays null, neither check below
			// matches, and null is returned.
			switch(closureid)
			{case 3:
				_synthetic_1 = RunHead(args, env, globals);
				// In direct mode, only the head of the match result is adjoined, so the body runs
				// once.
				if (((object)_synthetic_1) != ((object)KStream.theEmptyStream)) { if (((object)exp) != ((object)ReservedSymbols.CallXOperatorSymbol)) { _result = ApplyCrossProduct(env.adjoin((Frame)(_synthetic_1.getHead())), globals); } else { _result = _synthetic_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,3 , new object[]{globals})); }  }
				break;
			case 2:
				_synthetic_1 = RunSecondHead(args, env, globals);
				if (((object)_synthetic_1) != ((object)KStream.theEmptyStream)) { if (((object)exp) != ((object)ReservedSymbols.CallXOperatorSymbol)) { _result = ReturnTrue(env.adjoin((Frame)(_synthetic_1.getHead())), globals); } else { _result = _synthetic_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,2 , new object[]{globals})); }  }
				break;
			case 1:
				_synthetic_1 = RunThirdHead(args, env, globals);
				if (((object)_synthetic_1) != ((object)KStream.theEmptyStream)) { if (((object)exp) != ((object)ReservedSymbols.CallXOperatorSymbol)) { _result = ReturnTrueAlt(env.adjoin((Frame)(_synthetic_1.getHead())), globals); } else { _result = _synthetic_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,1 , new object[]{globals})); }  }
				break;
			case 0:
				_synthetic_1 = RunFourthHead(args, env, globals);
				if (((object)_synthetic_1) != ((object)KStream.theEmptyStream)) { if (((object)exp) != ((object)ReservedSymbols.CallXOperatorSymbol)) { _result = ReturnTrueBranch(env.adjoin((Frame)(_synthetic_1.getHead())), globals); } else { _result = _synthetic_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,0 , new object[]{globals})); }  }
				break;
			}
			// On a failed match, direct mode returns the empty stream. CallX mode returns exp
			// itself when it is a SymbolAtom and otherwise throws OutOfTheLanguageException.
			if (((object)_synthetic_1) == ((object)KStream.theEmptyStream)) { if (((object)exp) != ((object)ReservedSymbols.CallXOperatorSymbol)) { _result = KStream.theEmptyStream; } else { if ((exp) is SymbolAtom) { _result = exp; } else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }  }  }
			return _result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the pattern id but captures the given environment.
			return new JoinClosure(closureid, env, null);
		}
		public Flowable RunHead(Compound exp, Environment env, Globals globals)
		{
			{
			Frame _frame = PairFrame.nil;
			// The argument list must have exactly one element; an empty list or a longer one fails
			// the match.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) { return RunFunctor(exp.car, _frame, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable RunFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
			// A non-null return from the functor check means the expression matched, and its cdr
			// holds the items after the functor.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null) { return BindArgument(((Compound)exp).cdr, cframe, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for items (t a b) after the functor, TypeSymbol is bound to t, and
			// BindSegment then binds RefSymbol to a segment over (a b). With no items, the match
			// fails.
			if (exp != Compound.nil) { cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, (Flowable)(exp.car))); exp = exp.cdr; }
			else return KStream.theEmptyStream;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment covers every remaining item, so RefSymbol may hold zero or more values.
			// The extended frame is the success result.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable ApplyCrossProduct(Environment env, Globals globals)
		{
			// Looks up the procedure bound to DateTypePredicateSymbol and applies it to the
			// TypeSymbol value crossCons'd onto the empty list. A null exp is passed, so this call
			// is not in CallX mode.
			return env.lookupVariable(ReservedSymbols.DateTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons((Flowable)(Compound.nil)), (Flowable)null, globals);
		}
		public Flowable RunSecondHead(Compound exp, Environment env, Globals globals)
		{
			{
			Frame _frame = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) { return RunSecondFunctor(exp.car, _frame, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable RunSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
			// Unlike the SqlLike pattern, no leading item is bound separately.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.DateTimeSymbol)) != null) { return RunSecondTail(((Compound)exp).cdr, cframe, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable RunSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// NSymbol is bound to a segment over all items after the functor, including none, so
			// this pattern only fails when the functor check fails.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.NSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			// The body ignores its bindings and returns the shared TRUE value.
			return Globals.TRUE;
		}
		public Flowable RunThirdHead(Compound exp, Environment env, Globals globals)
		{
			{
			Frame _frame = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) { return RunThirdFunctor(exp.car, _frame, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable RunThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
			// The Time pattern takes no further items.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.TimeSymbol)) != null) { return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Success returns the empty starting frame; this still counts as a match because it is
			// not the empty stream.
			if (exp == Compound.nil) { return cframe; }
			else return KStream.theEmptyStream;
		}
		public Flowable ReturnTrueAlt(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		public Flowable RunFourthHead(Compound exp, Environment env, Globals globals)
		{
			{
			Frame _frame = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) { return RunFourthFunctor(exp.car, _frame, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable RunFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
			// The Date pattern also takes no further items.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.DateSymbol)) != null) { return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals); }
			}return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any item after the functor rejects the match.
			if (exp == Compound.nil) { return cframe; }
			else return KStream.theEmptyStream;
		}
		public Flowable ReturnTrueBranch(Environment env, Globals globals)
		{
			// As with the other bodies, the result is TRUE regardless of the environment.
			return Globals.TRUE;
		}
	}
}
