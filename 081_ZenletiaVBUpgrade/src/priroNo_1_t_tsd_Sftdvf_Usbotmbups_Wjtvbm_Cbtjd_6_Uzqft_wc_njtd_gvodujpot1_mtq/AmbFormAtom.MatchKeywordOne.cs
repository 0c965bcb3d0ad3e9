/*
 * Tests s-expressions against fixed constants and returns either the incoming frame as a single
 * success or KStream.theEmptyStream as failure. Each ExpectForm method checks the expression's
 * functor against RuleSymbols.IdSymbol through WfeHelper and passes the argument list to its
 * MatchTail partner. That partner succeeds only for exactly one argument equalp to a given
 * VbConstantMappings value. The Dispatch methods only forward to ExpectForm methods. Each
 * InterleaveForm method merges a MatchKeyword test with a deferred GenericPromise built from this
 * object and a numeric code. BindSingleArgument2 builds a fresh frame rather than extending a
 * caller's frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
	public partial class AmbFormAtom : ClosureAtom {
		/// <summary>
		/// Succeeds with cframe unchanged when exp is equalp to ThreeValue. No binding is added, so
		/// the caller's frame passes through as the only result.
		/// </summary>
		public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(VbConstantMappings.ThreeValue)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ExpectFormOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// exp is overwritten with the checker's result, so the cdr taken below belongs to what
			// wfeFunctorCheckExpression returned, not necessarily to the argument. A null result
			// means the functor test failed and gives the empty stream. The cast to Compound
			// requires any non-null result to be a Compound.
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailOne(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailOne(Compound exp, Frame cframe, Environment env, Globals globals) {
			// This is the same as requiring that exp is non-empty, has no second element, and has
			// a first element equalp to VbIBeam. For example, (VbIBeam) succeeds, while () and
			// (VbIBeam x) both fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbIBeam))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as ExpectFormOne. Only the constant checked by MatchTailTwo differs.
		/// </summary>
		public Flowable ExpectFormTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailTwo(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list whose element is equalp to CcIBeam.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcIBeam))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable InterleaveFormOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame r1 = cframe;
			Flowable r2 = null;
			// The keyword test runs now. Its result is the first stream given to interleave below.
			r2 = MatchKeywordTwo(exp, cframe, env, globals);
			Flowable r3 = r2;
			AmbFormAtom r4 = this;
			int r5 = 31;
			// The promise is not forced here. It keeps this object, the code 31, and the original
			// exp and frame r1, so the later branch sees the same input as the keyword test.
			return r3.interleave(new GenericPromise(r4, r5, new object[] { exp, r1, env, globals }));
		}
		/// <summary>
		/// DispatchThree and DispatchFour add no logic of their own. They only forward to
		/// ExpectFormThree and ExpectFormFour.
		/// </summary>
		public Flowable DispatchThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpectFormThree(exp, cframe, env, globals);
		}
		public Flowable DispatchFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpectFormFour(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(VbConstantMappings.TwoValue)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ExpectFormThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailThree(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailThree(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list holding VbCrosshair. An empty or longer list fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbCrosshair))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpectFormFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailFour(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list holding CcCross.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcCross))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable InterleaveFormTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame r1 = cframe;
			Flowable r2 = null;
			r2 = MatchKeywordThree(exp, cframe, env, globals);
			Flowable r3 = r2;
			AmbFormAtom r4 = this;
			// Same pattern as InterleaveFormOne, with MatchKeywordThree and code 29 in place of
			// MatchKeywordTwo and 31.
			int r5 = 29;
			return r3.interleave(new GenericPromise(r4, r5, new object[] { exp, r1, env, globals }));
		}
		public Flowable DispatchFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpectFormFive(exp, cframe, env, globals);
		}
		public Flowable DispatchSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpectFormSix(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only when exp is equalp to OneValue.
			if (!exp.equalp(VbConstantMappings.OneValue)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ExpectFormFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailFive(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailFive(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbArrow))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpectFormSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailSix(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSix(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list holding CcArrow.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcArrow))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable InterleaveFormThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame r1 = cframe;
			Flowable r2 = null;
			r2 = MatchKeywordFour(exp, cframe, env, globals);
			Flowable r3 = r2;
			AmbFormAtom r4 = this;
			// Same pattern as the other InterleaveForm methods, using MatchKeywordFour and code
			// 27.
			int r5 = 27;
			return r3.interleave(new GenericPromise(r4, r5, new object[] { exp, r1, env, globals }));
		}
		public Flowable DispatchSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpectFormSeven(exp, cframe, env, globals);
		}
		public Flowable DispatchEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpectFormEight(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only when exp is equalp to ZeroValue, and returns the caller's frame
			// unchanged.
			if (!exp.equalp(VbConstantMappings.ZeroValue)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ExpectFormSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailSeven(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSeven(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list holding VbDefault.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbDefault))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpectFormEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				return MatchTailEight(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailEight(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list holding CcDefault.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcDefault))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument2(Compound exp, Environment env, Globals globals) {
			// Starts from PairFrame.nil, not from a caller's frame, so a success holds only the
			// binding made here.
			Frame aframe = PairFrame.nil;
			// A one-element list binds StyleSymbol to its element. For example, (x) gives a frame
			// with StyleSymbol bound to x, while () or (x y) gives the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// The element is cast to Flowable, so an element of any other type throws
				// InvalidCastException.
				aframe = aframe.addBinding(new Binding(RuleSymbols.StyleSymbol, (Flowable)exp.car));
				return aframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunFromEnvironment(Environment env, Globals globals) {
			// Only forwards to EvaluateQuery. The environment and globals pass through unchanged.
			return EvaluateQuery(env, globals);
		}
	}
}
