/*
 * Rewrites an argument list that contains a call headed by a cast operator, using one of four
 * rules chosen by closureid: ShiftLeft, TypeOfIs, Is and GreaterOrEqual. For each rule, apply runs
 * a matcher that splits the list into a prefix S1, one element that is a call whose head is
 * CastOperator or CastAsOperator (bound as Func2, with its arguments as S3), and a suffix S2. The
 * matcher yields a stream of binding frames. Its steps chain through flatmap and interleave, using
 * GenericInternalFunction and GenericPromise objects that call back into call with a numeric label
 * and saved state. A matched frame is adjoined to the closure's environment, and the rule's Build
 * method combines the bound parts under the rule's operator.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	[Serializable()]
	public class CastPrecedenceClosure : ClosureAtom {
		/// <summary>
		/// Entry point for the ShiftLeft rule. It starts from the empty frame PairFrame.nil and
		/// passes the whole list as both the cursor and the segment start, so S1 begins empty.
		/// </summary>
		public Flowable MatchShiftLeft(Compound exp, Environment env, Globals globals) {
			Frame cframe;
			cframe = PairFrame.nil;
			return MatchShiftLeftLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split point for the prefix S1, from the shortest upwards. exp is the cursor,
		/// iseg is the start of the list, and S1 is the segment from iseg up to exp. When the
		/// element at the cursor matches, those results are interleaved with a promise (label 22)
		/// that restarts this method at exp.cdr, so longer prefixes are tried later. frame0 keeps
		/// the frame from before the S1 binding, so the restarted search adds its own S1 instead of
		/// stacking on this one.
		/// </summary>
		public Flowable MatchShiftLeftLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame0;
			frame0 = cframe;
			Flowable str;
			str = null;
			// The S1 binding is added once. The loop then moves the end of this same SegmentAtom
			// object as the cursor advances, rather than adding a new binding for each position.
			var patvar0 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, patvar0));
			while (exp != Compound.nil) {
				// Identity against theEmptyStream is the failure test used throughout this class.
				// A different stream means the element at exp matched.
				if ((str = (this.MatchShiftLeftFrom(exp, cframe, env, globals))) != KStream.theEmptyStream) {
					return str.interleave(new GenericPromise(this, 22, exp, iseg, frame0, env, globals));
				} else exp = exp.cdr; patvar0.setEnd(exp);
			}
			// Reached only with exp at nil, where MatchShiftLeftFrom returns the empty stream. So
			// a list with no matching element yields no frames.
			return this.MatchShiftLeftFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at the cursor as the cast call. It then hands each resulting frame
		/// to label 21, which binds everything after that element as S2.
		/// </summary>
		public Flowable MatchShiftLeftFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchShiftLeftCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Target of label 21; the frame fed in by the flatmap arrives here as cframe.
		/// </summary>
		public Flowable MatchShiftLeftTrailing(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindShiftLeftTrailing(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 is the segment from exp to the end of the list, so the suffix is all that remains. It
		/// is empty when the call was the last element; in the example above it is (b).
		/// </summary>
		public Flowable BindShiftLeftTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// wfeCheckExpression must return non-null for the element to count as a call. A non-null
		/// result is cast to Compound, so it has to be a list.
		/// </summary>
		public Flowable MatchShiftLeftCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchShiftLeftCallParts((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// The head of the call must match a cast operator, and the remaining elements go to label
		/// 20, which binds them as S3. An empty call list has no head and fails.
		/// </summary>
		public Flowable MatchShiftLeftCallParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchShiftLeftFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Target of label 20. S3 is the whole argument tail of the call; for (C x) it is (x).
		/// </summary>
		public Flowable MatchShiftLeftArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindShiftLeftArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindShiftLeftArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Gathers frames from both cast operator forms and, through label 19, binds Func2 to the
		/// head element in each one.
		/// </summary>
		public Flowable MatchShiftLeftFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable str;
			str = null;
			str = this.MatchShiftLeftCastOperator(exp, cframe, env, globals);
			return str.flatmap(new GenericInternalFunction(this, 19, exp, env, globals));
		}
		/// <summary>
		/// Func2 is bound to exp as written. When the head is a typed expression wrapping the
		/// operator, the wrapper is kept rather than the inner symbol.
		/// </summary>
		public Flowable BindShiftLeftFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// Tries CastOperator first and defers the CastAsOperator test to label 18 through a
		/// promise, merging both results with interleave. frame1 is the frame saved for that
		/// deferred test, because the test receives no stream argument.
		/// </summary>
		public Flowable MatchShiftLeftCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame1;
			frame1 = cframe;
			Flowable str;
			str = null;
			str = this.MatchShiftLeftCastPlain(exp, cframe, env, globals);
			return str.interleave(new GenericPromise(this, 18, exp, frame1, env, globals));
		}
		/// <summary>
		/// Succeeds when exp is CastAsOperator itself, or a typed expression whose inner expression
		/// is CastAsOperator. On success it returns the incoming frame unchanged, because the test
		/// adds no binding.
		/// </summary>
		public Flowable MatchShiftLeftCastAs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		/// <summary>
		/// Same test as the CastAs variant, but for CastOperator.
		/// </summary>
		public Flowable MatchShiftLeftCastPlain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		/// <summary>
		/// Runs in an environment where the matched frame is adjoined. The nesting applies
		/// ShiftLeftOperator to S1, then one element (ParenOperator applied to Func2 applied to
		/// S3), then S2. For (a (C x) b) that is a, then ParenOperator over C applied to x, then b.
		/// Each apply receives null as its second argument.
		/// </summary>
		public Flowable BuildShiftLeft(Environment env, Globals globals) {
			return (env.lookupVariable(Symbols.ShiftLeftOperator)).apply((env.lookupVariable(Symbols.S1)).crossAppend((env.lookupVariable(Symbols.ParenOperator)).apply((env.lookupVariable(Symbols.Func2)).apply((env.lookupVariable(Symbols.S3)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(Symbols.S2)).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// TypeOfIs rule: the same matcher shape as ShiftLeft, using labels 12 to 17 in place of 18
		/// to 23.
		/// </summary>
		public Flowable MatchTypeOfIs(Compound exp, Environment env, Globals globals) {
			Frame cframe;
			cframe = PairFrame.nil;
			return MatchTypeOfIsLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split-point search as MatchShiftLeftLeading. The restart promise uses label 16, and
		/// frame2 is the frame before this attempt's S1 binding.
		/// </summary>
		public Flowable MatchTypeOfIsLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame2;
			frame2 = cframe;
			Flowable str;
			str = null;
			var patvar1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, patvar1));
			while (exp != Compound.nil) {
				if ((str = (this.MatchTypeOfIsFrom(exp, cframe, env, globals))) != KStream.theEmptyStream) {
					return str.interleave(new GenericPromise(this, 16, exp, iseg, frame2, env, globals));
				} else exp = exp.cdr; patvar1.setEnd(exp);
			}
			return this.MatchTypeOfIsFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each frame from the call match goes to label 15, which binds the rest of the list as S2.
		/// </summary>
		public Flowable MatchTypeOfIsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchTypeOfIsCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchTypeOfIsTrailing(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTypeOfIsTrailing(exp, exp, cframe, env, globals);
		}
		public Flowable BindTypeOfIsTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A non-null wfeCheckExpression result is cast to Compound before its head is examined.
		/// </summary>
		public Flowable MatchTypeOfIsCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchTypeOfIsCallParts((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// The head goes to the cast operator match, and the tail goes to label 14 for the S3
		/// binding.
		/// </summary>
		public Flowable MatchTypeOfIsCallParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchTypeOfIsFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchTypeOfIsArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTypeOfIsArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindTypeOfIsArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Frames go to label 13, which binds Func2 to the head as written.
		/// </summary>
		public Flowable MatchTypeOfIsFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable str;
			str = null;
			str = this.MatchTypeOfIsCastOperator(exp, cframe, env, globals);
			return str.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
		}
		public Flowable BindTypeOfIsFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// CastOperator results come first; the CastAsOperator test is deferred through label 12
		/// using the saved frame3.
		/// </summary>
		public Flowable MatchTypeOfIsCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame3;
			frame3 = cframe;
			Flowable str;
			str = null;
			str = this.MatchTypeOfIsCastPlain(exp, cframe, env, globals);
			return str.interleave(new GenericPromise(this, 12, exp, frame3, env, globals));
		}
		public Flowable MatchTypeOfIsCastAs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		public Flowable MatchTypeOfIsCastPlain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		/// <summary>
		/// Applies TypeOfIsOperator to the same layout as BuildShiftLeft: S1, then ParenOperator
		/// over Func2 applied to S3, then S2.
		/// </summary>
		public Flowable BuildTypeOfIs(Environment env, Globals globals) {
			return (env.lookupVariable(Symbols.TypeOfIsOperator)).apply((env.lookupVariable(Symbols.S1)).crossAppend((env.lookupVariable(Symbols.ParenOperator)).apply((env.lookupVariable(Symbols.Func2)).apply((env.lookupVariable(Symbols.S3)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(Symbols.S2)).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Is rule, using labels 6 to 11.
		/// </summary>
		public Flowable MatchIs(Compound exp, Environment env, Globals globals) {
			Frame cframe;
			cframe = PairFrame.nil;
			return MatchIsLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The restart promise uses label 10, and frame4 holds the frame before this attempt's S1
		/// binding.
		/// </summary>
		public Flowable MatchIsLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame4;
			frame4 = cframe;
			Flowable str;
			str = null;
			var patvar2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, patvar2));
			while (exp != Compound.nil) {
				if ((str = (this.MatchIsFrom(exp, cframe, env, globals))) != KStream.theEmptyStream) {
					return str.interleave(new GenericPromise(this, 10, exp, iseg, frame4, env, globals));
				} else exp = exp.cdr; patvar2.setEnd(exp);
			}
			return this.MatchIsFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 9 binds the remaining list after the matched element as S2.
		/// </summary>
		public Flowable MatchIsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchIsCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchIsTrailing(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindIsTrailing(exp, exp, cframe, env, globals);
		}
		public Flowable BindIsTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchIsCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchIsCallParts((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Label 8 binds the call's argument tail as S3.
		/// </summary>
		public Flowable MatchIsCallParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchIsFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchIsArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindIsArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindIsArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 7 binds Func2 to the head element as written.
		/// </summary>
		public Flowable MatchIsFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable str;
			str = null;
			str = this.MatchIsCastOperator(exp, cframe, env, globals);
			return str.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
		}
		public Flowable BindIsFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// The CastAsOperator test is deferred through label 6 with the saved frame5.
		/// </summary>
		public Flowable MatchIsCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame5;
			frame5 = cframe;
			Flowable str;
			str = null;
			str = this.MatchIsCastPlain(exp, cframe, env, globals);
			return str.interleave(new GenericPromise(this, 6, exp, frame5, env, globals));
		}
		public Flowable MatchIsCastAs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		public Flowable MatchIsCastPlain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		/// <summary>
		/// Applies IsOperator to S1, then ParenOperator over Func2 applied to S3, then S2.
		/// </summary>
		public Flowable BuildIs(Environment env, Globals globals) {
			return (env.lookupVariable(Symbols.IsOperator)).apply((env.lookupVariable(Symbols.S1)).crossAppend((env.lookupVariable(Symbols.ParenOperator)).apply((env.lookupVariable(Symbols.Func2)).apply((env.lookupVariable(Symbols.S3)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(Symbols.S2)).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// GreaterOrEqual rule, using labels 0 to 5.
		/// </summary>
		public Flowable MatchGreaterOrEqual(Compound exp, Environment env, Globals globals) {
			Frame cframe;
			cframe = PairFrame.nil;
			return MatchGreaterOrEqualLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The restart promise uses label 4, and frame6 holds the frame before this attempt's S1
		/// binding.
		/// </summary>
		public Flowable MatchGreaterOrEqualLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame6;
			frame6 = cframe;
			Flowable str;
			str = null;
			var patvar3 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, patvar3));
			while (exp != Compound.nil) {
				if ((str = (this.MatchGreaterOrEqualFrom(exp, cframe, env, globals))) != KStream.theEmptyStream) {
					return str.interleave(new GenericPromise(this, 4, exp, iseg, frame6, env, globals));
				} else exp = exp.cdr; patvar3.setEnd(exp);
			}
			return this.MatchGreaterOrEqualFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 3 binds the rest of the list as S2.
		/// </summary>
		public Flowable MatchGreaterOrEqualFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchGreaterOrEqualCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchGreaterOrEqualTrailing(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindGreaterOrEqualTrailing(exp, exp, cframe, env, globals);
		}
		public Flowable BindGreaterOrEqualTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchGreaterOrEqualCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchGreaterOrEqualCallParts((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Label 2 binds the call's argument tail as S3.
		/// </summary>
		public Flowable MatchGreaterOrEqualCallParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return this.MatchGreaterOrEqualFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchGreaterOrEqualArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindGreaterOrEqualArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindGreaterOrEqualArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 1 binds Func2 to the head element as written.
		/// </summary>
		public Flowable MatchGreaterOrEqualFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable str;
			str = null;
			str = this.MatchGreaterOrEqualCastOperator(exp, cframe, env, globals);
			return str.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
		}
		public Flowable BindGreaterOrEqualFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// The CastAsOperator test is deferred through label 0 with the saved frame7.
		/// </summary>
		public Flowable MatchGreaterOrEqualCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame7;
			frame7 = cframe;
			Flowable str;
			str = null;
			str = this.MatchGreaterOrEqualCastPlain(exp, cframe, env, globals);
			return str.interleave(new GenericPromise(this, 0, exp, frame7, env, globals));
		}
		public Flowable MatchGreaterOrEqualCastAs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		public Flowable MatchGreaterOrEqualCastPlain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator)))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}
		/// <summary>
		/// Applies GreaterOrEqualOperator to S1, then ParenOperator over Func2 applied to S3, then
		/// S2.
		/// </summary>
		public Flowable BuildGreaterOrEqual(Environment env, Globals globals) {
			return (env.lookupVariable(Symbols.GreaterOrEqualOperator)).apply((env.lookupVariable(Symbols.S1)).crossAppend((env.lookupVariable(Symbols.ParenOperator)).apply((env.lookupVariable(Symbols.Func2)).apply((env.lookupVariable(Symbols.S3)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(Symbols.S2)).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Dispatcher for the GenericPromise and GenericInternalFunction objects created above.
		/// state holds, in order, the values passed to their constructors after the label, and arg
		/// is the value the stream feeds in, which is a Frame for the flatmap steps. Labels come in
		/// groups of six per rule: 18 to 23 ShiftLeft, 12 to 17 TypeOfIs, 6 to 11 Is, 0 to 5
		/// GreaterOrEqual.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable str;
			str = null;
			switch (label) {
				case 23: {
					// Used when apply asks for all matches. The frame is taken from arg.getHead()
					// and adjoined to this closure's env. The result passes through the static
					// InternalFunction.addjoinresult field, which is shared state written just
					// before it is read on the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					str = BuildShiftLeft(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 22: {
					// Restarts the prefix search. The saved cursor is advanced by one so S1 grows
					// by one element, and the search begins again from the saved frame, which has
					// no S1 binding.
					str = this.MatchShiftLeftLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 21: {
					// state[0] is the list after the matched element, and arg is a frame produced
					// by the call match.
					str = this.MatchShiftLeftTrailing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 20: {
					str = this.MatchShiftLeftArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 19: {
					str = this.BindShiftLeftFunction((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 18: {
					// Deferred CastAs test. It uses the frame saved in state[1] rather than arg,
					// because a promise created it, not a flatmap.
					str = this.MatchShiftLeftCastAs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 17: {
					// Same as label 23, for the TypeOfIs rule.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					str = BuildTypeOfIs(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 16: {
					// Restarts the TypeOfIs prefix search one element further along.
					str = this.MatchTypeOfIsLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 15: {
					str = this.MatchTypeOfIsTrailing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 14: {
					str = this.MatchTypeOfIsArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 13: {
					str = this.BindTypeOfIsFunction((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 12: {
					// Deferred CastAs test for TypeOfIs, using the saved frame.
					str = this.MatchTypeOfIsCastAs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 11: {
					// Same as label 23, for the Is rule.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					str = BuildIs(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 10: {
					// Restarts the Is prefix search one element further along.
					str = this.MatchIsLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 9: {
					str = this.MatchIsTrailing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 8: {
					str = this.MatchIsArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 7: {
					str = this.BindIsFunction((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 6: {
					str = this.MatchIsCastAs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 5: {
					// Same as label 23, for the GreaterOrEqual rule.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					str = BuildGreaterOrEqual(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 4: {
					// Restarts the GreaterOrEqual prefix search one element further along.
					str = this.MatchGreaterOrEqualLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 3: {
					str = this.MatchGreaterOrEqualTrailing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 2: {
					str = this.MatchGreaterOrEqualArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 1: {
					str = this.BindGreaterOrEqualFunction((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 0: {
					str = this.MatchGreaterOrEqualCastAs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			}
			return str;
		}
		/// <summary>
		/// Selects the rule that apply runs: 3 is ShiftLeft, 2 is TypeOfIs, 1 is Is and 0 is
		/// GreaterOrEqual. getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base ClosureAtom; cid picks the rule.
		/// </summary>
		public CastPrecedenceClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the selected rule on args, with exp acting as the mode or the fallback. When exp is
		/// CallXOperator, every matching frame is built through a flatmap with the rule's build
		/// label (23, 17, 11 or 5). Otherwise only the head frame is adjoined and built directly.
		/// When nothing matches, CallXOperator yields the empty stream, a SymbolAtom exp is
		/// returned as the result, and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable str;
			str = null;
			Flowable joinres;
			joinres = null;
			switch (this.closureid) {
				case 3: {
					if ((joinres = (this.MatchShiftLeft(args, this.env, globals))) != KStream.theEmptyStream) {
						if (exp != Symbols.CallXOperator) {
							// Only the head frame of joinres is built on this path; the remaining
							// frames are not used.
							str = BuildShiftLeft(this.env.adjoin((Frame)joinres.getHead()), globals);
						} else {
							str = joinres.flatmap(new GenericInternalFunction(this, 23, globals));
						};
					}
					break;
				}
				case 2: {
					if ((joinres = (this.MatchTypeOfIs(args, this.env, globals))) != KStream.theEmptyStream) {
						if (exp != Symbols.CallXOperator) {
							str = BuildTypeOfIs(this.env.adjoin((Frame)joinres.getHead()), globals);
						} else {
							str = joinres.flatmap(new GenericInternalFunction(this, 17, globals));
						};
					}
					break;
				}
				case 1: {
					if ((joinres = (this.MatchIs(args, this.env, globals))) != KStream.theEmptyStream) {
						if (exp != Symbols.CallXOperator) {
							str = BuildIs(this.env.adjoin((Frame)joinres.getHead()), globals);
						} else {
							str = joinres.flatmap(new GenericInternalFunction(this, 11, globals));
						};
					}
					break;
				}
				case 0: {
					if ((joinres = (this.MatchGreaterOrEqual(args, this.env, globals))) != KStream.theEmptyStream) {
						if (exp != Symbols.CallXOperator) {
							str = BuildGreaterOrEqual(this.env.adjoin((Frame)joinres.getHead()), globals);
						} else {
							str = joinres.flatmap(new GenericInternalFunction(this, 5, globals));
						};
					}
					break;
				}
			}
			// joinres is the empty stream exactly when the match failed, in which case str is
			// still null and one of the fallbacks below sets or replaces it.
			if (joinres == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperator) {
					str = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					str = exp;
				} else {
					// Reached when no match was found, no stream was requested and exp is not a
					// symbol.
					throw new OutOfTheLanguageException(exp);
				}
			};
			return str;
		}
		/// <summary>
		/// The copy keeps closureid and takes the new environment; null is passed for globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new CastPrecedenceClosure(closureid, env, null);
		}
	}
}
