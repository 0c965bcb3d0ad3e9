/*
 * Matches segment patterns for a stream-based evaluator. Each step either returns
 * KStream.theEmptyStream for no match or a Flowable of frames. One chain starts at
 * EvaluateFirstExpression, unwraps a SegmentAtom and tries each tail position of its segment. At
 * each position it checks the operands of functor-headed forms, one by one, against a function
 * looked up in the environment. TestMatchSucceeds starts a parallel chain over ListAtom contents
 * and reduces its outcome to Globals.TRUE or Globals.FALSE. Bindings are added through addBinding,
 * and the remaining work is handed to flatmap or interleave as GenericInternalFunction or
 * GenericPromise objects that capture the rest of the list, env and globals.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	using System;
	using System.Runtime.CompilerServices;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using ListAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	public partial class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts a form whose tail holds exactly one element, which goes on to
		/// EvaluateSegmentAtom. For example, (f x) passes x on, while (f) or (f x y) give the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateFirstExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return EvaluateSegmentAtom(exp.car, cframe, env, globals);
			}
		}

		/* feed the segment atom values */
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument that is not a segment gives no match; a SegmentAtom contributes its
			// segmentValue list.
			if (exp is SegmentAtom)
			{
				return EvaluateSegments((((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the scan with the whole segment as both the original segment and the current
		/// position.
		/// </summary>
		public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the tails of iseg starting at exp and stops at the first position where
		/// FlatMapExpressions yields a non-empty stream. That stream is interleaved with a
		/// GenericPromise capturing the position and oldFrame, the frame without this call's
		/// binding.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldFrame = cframe;
			Flowable expansion = null;
			// newseg is bound before the loop and then changed through setEnd, so the bound
			// SegmentAtom follows the position reached. For segment (a b c), if a gives nothing,
			// exp becomes (b c) and the end moves to (b c) before b is tried.
			SegmentAtom newseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181910, newseg));
			while (exp != Compound.nil)
			{
				if (KStream.theEmptyStream != (expansion = FlatMapExpressions(exp, cframe, env, globals)))
				{
					Flowable earlier = expansion;
					return earlier.interleave(new GenericPromise(this, 48, new object[] {exp, iseg, oldFrame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					newseg.setEnd(exp);
				}
			}
			// Reached only after every position failed, so exp is nil and FlatMapExpressions
			// returns the empty stream.
			return FlatMapExpressions(exp, cframe, env, globals);
		}

		/* we got the segment values expanded */
		public Flowable FlatMapExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the first element is matched now. The tail, env and globals are captured for
			// the flatmap function; the frame is not, since flatmap supplies each result of the
			// first match.
			if (exp != Compound.nil)
			{
				Flowable earlier = EvaluateFunctorArguments(exp.car, cframe, env, globals);
				return earlier.flatmap(new GenericInternalFunction(this, 47, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds a SegmentAtom spanning exp to nil under SymbolTable2.m181900 and returns the
		/// extended frame as the result.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m181900, new SegmentAtom(exp, Compound.nil)));
		}

		/* pattern match */
		public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// using WFE to avoid cast errors
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668)))
			{
				// Only the operands after the functor are matched; the functor itself is dropped.
				return EvaluateArgumentList((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/* if we got a pattern-match that is a compound, then just match it. */
		public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each operand is bound under SymbolTable2.m181890 and tested by ApplyMatchResult
				// before the rest of the list goes to the flatmap function.
				Flowable earlier = ApplyMatchResult(BindExpressionVariable(exp.car, cframe, env, globals), env, globals);
				return earlier.flatmap(new GenericInternalFunction(this, 46, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/* we need only parenthesized expresions */
		public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a one-element list whose element is a form headed by SymbolTable2.m181804.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateFunctorOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/* match the first expression with a starting mark */
		public Flowable EvaluateFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// using WFE to avoid cast errors
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181804)))
			{
				return ResolveSingleFrame((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/* Avoid empty lists */
		public Flowable ResolveSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one operand and returns the frame unchanged, with no
			// binding added. For example, (x) keeps cframe, while () and (x y) give the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Turns the test result into frames. A single value other than FALSE keeps matchresult,
		/// while FALSE or an empty stream drops it. A longer stream is flatmapped with matchresult
		/// captured.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			// The candidate frame is adjoined to env so the test can read the bindings just added.
			result = RunMatchEnvironment(env.adjoin((Frame) matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// This compares references with the Globals.FALSE instance.
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				Flowable earlier = result;
				result = earlier.flatmap(new GenericInternalFunction(this, 45, new object[] {matchresult}));
			}
			return result;
		}

		public Flowable RunMatchEnvironment(Environment env, Globals globals)
		{
			// Applies the function bound to SymbolTable2.z1181715 to a two-element list built with
			// crossCons onto nil. The list holds the values of m181890 and m181860.
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.m181890).crossCons(env.lookupVariable(SymbolTable2.m181860).crossCons(Compound.nil)), null, globals);
		}

		public Flowable BindExpressionVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The extended frame itself is the single result of this step.
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181890, exp));
			return cframe;
		}

		/// <summary>
		/// Handles results the same way as ApplyMatchResult, but the test is RunTailMatch and the
		/// flatmap function differs.
		/// </summary>
		public Flowable ApplyMatchResultTail(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			result = RunTailMatch(env.adjoin((Frame) matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				Flowable earlier = result;
				result = earlier.flatmap(new GenericInternalFunction(this, 44, new object[] {matchresult}));
			}
			return result;
		}

		public Flowable RunTailMatch(Environment env, Globals globals)
		{
			// The inner call applies the value of m181788 to the value of z1181669. The function
			// bound to z1181715 then receives the value of z1181489 and that inner result as its
			// two arguments.
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.z1181489).crossCons(env.lookupVariable(SymbolTable2.m181788).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		public Flowable BindTailVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds exp under SymbolTable2.z1181489, the name that RunTailMatch and
			// TestMatchSucceeds read.
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181489, exp));
			return cframe;
		}

		public Flowable EvaluateWithBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable pattern = null;
			pattern = EvaluateFunctorHead(exp, cframe, env, globals);
			Flowable earlier = pattern;
			// Each frame from the head match is passed, together with the original exp, to the
			// flatmap function.
			return earlier.flatmap(new GenericInternalFunction(this, 43, new object[] {exp, env, globals}));
		}

		public Flowable BindRestVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181489, exp));
			return cframe;
		}

		/* get the expression from the patterns done */
		public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// using WFE to avoid cast errors
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1181869)))
			{
				return BindSingleOperand((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand is required, and it is bound under SymbolTable2.m181866.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m181866, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable TestMatchSucceeds(Environment env, Globals globals)
		{
			// Builds a call from SymbolTable2.m181876 and the value bound to z1181489, runs it
			// with no arguments and takes the head of the result.
			Sexp matchresult = MUtils.the_sexecuting(SymbolTable2.m181876, env.lookupVariable(SymbolTable2.z1181489)).apply(Compound.nil, null, globals).getHead();
			Flowable patternResult = null;
			Frame initialframe = PairFrame.nil;
			// The match starts from an empty PairFrame. Any non-empty stream counts as success;
			// its frames are discarded and only Globals.TRUE or Globals.FALSE is returned.
			if (KStream.theEmptyStream != (patternResult = EvaluateSexpSegment(matchresult, initialframe, env, globals)))
			{
				return Globals.TRUE;
			}
			else
			{
				patternResult = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		public Flowable EvaluateSexpSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentValue((((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSexpSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Does the same position scan as InterleaveSegments. The moving segment is bound under
		/// SymbolTable2.m181708, and EvaluateExpressionList is tried at each tail.
		/// </summary>
		public Flowable InterleaveSexpSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldFrame = cframe;
			Flowable expansion = null;
			SegmentAtom newseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181708, newseg));
			while (exp != Compound.nil)
			{
				if (KStream.theEmptyStream != (expansion = EvaluateExpressionList(exp, cframe, env, globals)))
				{
					Flowable earlier = expansion;
					return earlier.interleave(new GenericPromise(this, 42, new object[] {exp, iseg, oldFrame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					newseg.setEnd(exp);
				}
			}
			// As in InterleaveSegments, exp is nil here, so the result is the empty stream.
			return EvaluateExpressionList(exp, cframe, env, globals);
		}

		public Flowable EvaluateExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Only the first element is matched now, and it must be a ListAtom for any match
				// to follow.
				Flowable earlier = EvaluateListAtom2(exp.car, cframe, env, globals);
				return earlier.flatmap(new GenericInternalFunction(this, 41, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindExpressionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds a SegmentAtom spanning exp to nil under SymbolTable2.m181698.
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m181698, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateListAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{
				// The expanded content of the list, not the atom, is what gets matched element by
				// element.
				return EvaluateListContent((((ListAtom) exp)).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateListContent(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first element is bound and resolved by BindMatchedValue and
				// ResolveMatchResult before the rest of the list goes to the flatmap function.
				Flowable earlier = ResolveMatchResult(BindMatchedValue(exp.car, cframe, env, globals), env, globals);
				return earlier.flatmap(new GenericInternalFunction(this, 40, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

}
