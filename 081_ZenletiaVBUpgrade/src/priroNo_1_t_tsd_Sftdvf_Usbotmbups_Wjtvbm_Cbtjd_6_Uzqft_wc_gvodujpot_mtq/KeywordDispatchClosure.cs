/*
 * Maps a single argument onto one of eleven mode names and passes that name to the function bound
 * to IdKeywordSymbol. When nothing matches, it calls the function bound to ResultArrowSymbol
 * instead. apply binds the lone argument under ValueSymbol, then DispatchClauses tries the clauses
 * in a fixed order and stops at the first whose stream is not the empty stream. Each clause
 * accepts the bare constant for its mode, or an IdRefSymbol compound whose single argument equals
 * the clause's VB name or, for clauses 1 to 17, an alias. The bare-constant test runs at once; the
 * IdRef tests are packed into GenericPromise objects whose label and saved arguments come back
 * through call, which routes each label to its Forward method.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gvodujpot_mtq {
	/// <summary>
	/// A closure whose apply binds one argument and dispatches on it. Its numbered clause methods
	/// come in groups: Interleave, Keyword, Forward, Unwrap and Tail, plus SecondForward,
	/// SecondUnwrap and SecondTail for clauses that accept two spellings. call maps GenericPromise
	/// labels 0 to 19 back onto those groups.
	/// </summary>
	[Serializable]
	public class KeywordDispatchClosure : ClosureAtom {
		/// <summary>
		/// Accepts exactly one argument. For a one-element list (x) it returns a frame with
		/// ValueSymbol bound to x. An empty list or a list of two or more, such as (x y), yields
		/// KStream.theEmptyStream, which apply reads as a failed match.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Checking nil first keeps exp.cdr from being read on an empty argument list.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.ValueSymbol, exp.car));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point used by apply once the argument frame has been adjoined; it adds nothing of
		/// its own before DispatchClauses.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals) {
			return DispatchClauses(env, globals);
		}
		/// <summary>
		/// Reads the bound argument and tries clauses 1, 3, 5, 7, 9, 11, 13, 15, 17, 18 and 19 in
		/// that order, returning on the first match. Because each clause returns, a value that
		/// satisfied two clauses would always go to the earlier one. Reordering these blocks
		/// changes which mode wins.
		/// </summary>
		public Flowable DispatchClauses(Environment env, Globals globals) {
			// env must already hold the ValueSymbol binding made by BindArgument; c1 is the head
			// of that binding's value and is the expression every clause inspects.
			Sexp c1 = env.lookupVariable(ExpressionSymbols.ValueSymbol).getHead();
			Flowable foundFrame = null;
			// PairFrame.nil is passed as cframe to every clause, so a successful clause hands back
			// this same frame. The match only signals success and adds no new variable bindings.
			Frame newframe = PairFrame.nil;
			// The test is a reference comparison with the single KStream.theEmptyStream instance;
			// any other stream, including one holding the empty frame, counts as a match.
			if ((foundFrame = Clause1Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				// Adjoins the head of the matched stream so the lookup below runs in the extended
				// environment.
				env = env.adjoin((Frame) foundFrame.getHead());
				// The one-element Compound holding the mode name is built on first use and stored
				// in a static field of ImeModeConstants. Every instance and later call reuses that
				// same object.
				if (ImeModeConstants.NoControlCompound == null) {
					ImeModeConstants.NoControlCompound = new Compound(ImeModeConstants.NoControlImeModeName, Compound.nil);
				}
				// Passes the mode-name Compound as the argument list to whatever function
				// IdKeywordSymbol resolves to, and returns that call's stream as the dispatch
				// result.
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.NoControlCompound, null, globals);
			}
			if ((foundFrame = Clause3Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.OnCompound == null) {
					ImeModeConstants.OnCompound = new Compound(ImeModeConstants.OnImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.OnCompound, null, globals);
			}
			if ((foundFrame = Clause5Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.OffCompound == null) {
					ImeModeConstants.OffCompound = new Compound(ImeModeConstants.OffImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.OffCompound, null, globals);
			}
			if ((foundFrame = Clause7Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.DisableCompound == null) {
					ImeModeConstants.DisableCompound = new Compound(ImeModeConstants.DisableImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.DisableCompound, null, globals);
			}
			if ((foundFrame = Clause9Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.HiraganaCompound == null) {
					ImeModeConstants.HiraganaCompound = new Compound(ImeModeConstants.HiraganaImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.HiraganaCompound, null, globals);
			}
			if ((foundFrame = Clause11Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.KatakanaCompound == null) {
					ImeModeConstants.KatakanaCompound = new Compound(ImeModeConstants.KatakanaImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.KatakanaCompound, null, globals);
			}
			if ((foundFrame = Clause13Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.KatakanaHalfCompound == null) {
					ImeModeConstants.KatakanaHalfCompound = new Compound(ImeModeConstants.KatakanaHalfImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.KatakanaHalfCompound, null, globals);
			}
			if ((foundFrame = Clause15Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.AlphaFullCompound == null) {
					ImeModeConstants.AlphaFullCompound = new Compound(ImeModeConstants.AlphaFullImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.AlphaFullCompound, null, globals);
			}
			if ((foundFrame = Clause17Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.AlphaCompound == null) {
					ImeModeConstants.AlphaCompound = new Compound(ImeModeConstants.AlphaImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.AlphaCompound, null, globals);
			}
			// Clauses 18 and 19 differ from the earlier ones: their promise checks only the VB
			// name form, with no alias alternative.
			if ((foundFrame = Clause18Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.HangulFullCompound == null) {
					ImeModeConstants.HangulFullCompound = new Compound(ImeModeConstants.HangulFullImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.HangulFullCompound, null, globals);
			}
			if ((foundFrame = Clause19Interleave(c1, newframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) foundFrame.getHead());
				if (ImeModeConstants.HangulCompound == null) {
					ImeModeConstants.HangulCompound = new Compound(ImeModeConstants.HangulImeModeName, Compound.nil);
				}
				return env.lookupVariable(ExpressionSymbols.IdKeywordSymbol).apply(ImeModeConstants.HangulCompound, null, globals);
			}
			// Reached only when all eleven clauses returned the empty stream.
			newframe = PairFrame.nil;
			env = env.adjoin((Frame) newframe.getHead());
			// Builds an argument list from the ValueSymbol binding with crossCons onto
			// Compound.nil and hands it to the function bound to ResultArrowSymbol. Unmatched
			// input is thus passed on instead of raising an error here.
			return env.lookupVariable(ExpressionSymbols.ResultArrowSymbol).apply(env.lookupVariable(ExpressionSymbols.ValueSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Runs the bare-value test for clause 19 now and interleaves it with a promise labelled
		/// 19. The promise carries the IdRef test, which call performs through Clause19Forward.
		/// </summary>
		public Flowable Clause19Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda30 = null;
			aLambda30 = Clause19Keyword(exp, cframe, env, globals);
			// The state array order exp, cframe, env, globals must match the casts of state[0] to
			// state[3] in call, or those casts fail.
			return aLambda30.interleave(new GenericPromise(this, 19, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		/// <summary>
		/// Target of promise label 19 in call.
		/// </summary>
		public Flowable Clause19Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause19Unwrap(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares with equalp, not by reference, so a structurally equal constant such as a
		/// freshly parsed copy of HangulValue also matches.
		/// </summary>
		public Flowable Clause19Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.HangulValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// exp is replaced with the checker's result. A non-null result is then cast to Compound,
		/// and its cdr holds the arguments of the IdRefSymbol form.
		/// </summary>
		public Flowable Clause19Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause19Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches only a one-element tail equal to HangulVbName. With tail (HangulVbName) the
		/// inner test is false, so cframe is returned. Tail () fails on the nil check, and
		/// (HangulVbName z) fails because the cdr is not nil.
		/// </summary>
		public Flowable Clause19Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.HangulVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as clause 19, for HangulFullValue, with the single IdRef test behind promise
		/// label 18.
		/// </summary>
		public Flowable Clause18Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda31 = null;
			aLambda31 = Clause18Keyword(exp, cframe, env, globals);
			return aLambda31.interleave(new GenericPromise(this, 18, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause18Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause18Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause18Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Equality here decides clause 18 before any IdRef check is attempted.
			if (!exp.equalp(ImeModeConstants.HangulFullValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause18Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause18Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause18Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts exactly one argument equal to HangulFullVbName; extra or missing arguments
			// give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.HangulFullVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 17 accepts three spellings. This method tests AlphaValue directly, and promise
		/// label 17 later expands in call into the AlphaVbName test interleaved with a further
		/// promise, label 16, for the AlphaSingleAlias test.
		/// </summary>
		public Flowable Clause17Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda32 = null;
			aLambda32 = Clause17Keyword(exp, cframe, env, globals);
			return aLambda32.interleave(new GenericPromise(this, 17, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		/// <summary>
		/// Target of label 16; runs the alias branch.
		/// </summary>
		public Flowable Clause17Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause17Unwrap(exp, cframe, env, globals);
		}
		/// <summary>
		/// Target of label 17; runs the VB-name branch, which call places ahead of the alias
		/// branch.
		/// </summary>
		public Flowable Clause17SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause17SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause17Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.AlphaValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// The alias and VB-name branches repeat the same IdRefSymbol functor check, once per
		/// promise label.
		/// </summary>
		public Flowable Clause17Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause17Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds for a tail of exactly (AlphaSingleAlias).
		/// </summary>
		public Flowable Clause17Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.AlphaSingleAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause17SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause17SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds for a tail of exactly (AlphaVbName). Both Clause17 tails receive the same
		/// cframe, so either success looks identical to DispatchClauses.
		/// </summary>
		public Flowable Clause17SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.AlphaVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 15 follows the two-level pattern with labels 15 and 14. Label 15 checks
		/// AlphaFullVbName, label 14 checks AlphaDoubleAlias, and this method tests AlphaFullValue
		/// directly.
		/// </summary>
		public Flowable Clause15Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda33 = null;
			aLambda33 = Clause15Keyword(exp, cframe, env, globals);
			return aLambda33.interleave(new GenericPromise(this, 15, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause15Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause15Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause15SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause15SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause15Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.AlphaFullValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause15Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause15Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause15Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only AlphaDoubleAlias as the sole argument passes; an IdRef form naming the
			// single-width alias fails here and can only match clause 17.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.AlphaDoubleAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause15SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause15SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause15SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only AlphaFullVbName as the sole argument passes.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.AlphaFullVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 13 uses labels 13 and 12: VB name KatakanaHalfVbName under 13, alias
		/// KatakanaSingleAlias under 12, bare value KatakanaHalfValue here.
		/// </summary>
		public Flowable Clause13Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda34 = null;
			aLambda34 = Clause13Keyword(exp, cframe, env, globals);
			return aLambda34.interleave(new GenericPromise(this, 13, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause13Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause13Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause13SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause13SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause13Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.KatakanaHalfValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause13Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause13Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause13Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (KatakanaSingleAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.KatakanaSingleAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause13SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause13SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause13SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (KatakanaHalfVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.KatakanaHalfVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 11 uses labels 11 and 10: VB name KatakanaVbName under 11, alias
		/// KatakanaDoubleAlias under 10, bare value KatakanaValue here.
		/// </summary>
		public Flowable Clause11Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda35 = null;
			aLambda35 = Clause11Keyword(exp, cframe, env, globals);
			return aLambda35.interleave(new GenericPromise(this, 11, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause11Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause11Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause11SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause11SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause11Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.KatakanaValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause11Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause11Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause11Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (KatakanaDoubleAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.KatakanaDoubleAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause11SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause11SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause11SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (KatakanaVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.KatakanaVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 9 uses labels 9 and 8: VB name HiraganaVbName under 9, alias HiraganaAlias under
		/// 8, bare value HiraganaValue here.
		/// </summary>
		public Flowable Clause9Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda36 = null;
			aLambda36 = Clause9Keyword(exp, cframe, env, globals);
			return aLambda36.interleave(new GenericPromise(this, 9, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause9Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause9Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause9SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause9SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause9Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.HiraganaValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause9Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause9Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause9Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (HiraganaAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.HiraganaAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause9SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause9SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause9SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (HiraganaVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.HiraganaVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 7 uses labels 7 and 6: VB name DisableVbName under 7, alias DisableAlias under 6,
		/// bare value DisableValue here.
		/// </summary>
		public Flowable Clause7Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda37 = null;
			aLambda37 = Clause7Keyword(exp, cframe, env, globals);
			return aLambda37.interleave(new GenericPromise(this, 7, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause7Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause7Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause7SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause7SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause7Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.DisableValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause7Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause7Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause7Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (DisableAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.DisableAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause7SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause7SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause7SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (DisableVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.DisableVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 5 uses labels 5 and 4: VB name OffVbName under 5, alias OffAlias under 4, bare
		/// value OffValue here.
		/// </summary>
		public Flowable Clause5Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda38 = null;
			aLambda38 = Clause5Keyword(exp, cframe, env, globals);
			return aLambda38.interleave(new GenericPromise(this, 5, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause5Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause5Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause5SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause5SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause5Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.OffValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause5Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause5Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause5Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (OffAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.OffAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause5SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause5SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause5SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (OffVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.OffVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 3 uses labels 3 and 2: VB name OnVbName under 3, alias OnAlias under 2, bare
		/// value OnValue here.
		/// </summary>
		public Flowable Clause3Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda39 = null;
			aLambda39 = Clause3Keyword(exp, cframe, env, globals);
			return aLambda39.interleave(new GenericPromise(this, 3, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		public Flowable Clause3Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause3Unwrap(exp, cframe, env, globals);
		}
		public Flowable Clause3SecondForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause3SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause3Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.OnValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause3Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause3Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause3Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (OnAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.OnAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause3SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause3SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause3SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (OnVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.OnVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 1 is tried first by DispatchClauses and uses labels 1 and 0. It tests
		/// NoControlValue directly and defers the NoControlVbName and NoOpAlias checks.
		/// </summary>
		public Flowable Clause1Interleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable aLambda40 = null;
			aLambda40 = Clause1Keyword(exp, cframe, env, globals);
			return aLambda40.interleave(new GenericPromise(this, 1, new object[] {
				exp,
				cframe,
				env,
				globals
			}));
		}
		/// <summary>
		/// Target of label 0. Unlike the other clauses, the numbering is shifted: this method runs
		/// the alias branch, Clause1Unwrap and Clause1Tail.
		/// </summary>
		public Flowable Clause0Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause1Unwrap(exp, cframe, env, globals);
		}
		/// <summary>
		/// Target of label 1; runs the VB-name branch through Clause1SecondUnwrap, matching the
		/// odd-label-first order used by the other clauses.
		/// </summary>
		public Flowable Clause1Forward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Clause1SecondUnwrap(exp, cframe, env, globals);
		}
		public Flowable Clause1Keyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ImeModeConstants.NoControlValue)) {
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable Clause1Unwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause1Tail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause1Tail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (NoOpAlias).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.NoOpAlias))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause1SecondUnwrap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdRefSymbol)) != null) {
				return Clause1SecondTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Clause1SecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds for exactly (NoControlVbName).
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ImeModeConstants.NoControlVbName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a GenericPromise created by this closure. label selects the branch, and state
		/// carries exp, cframe, env and globals in that order. arg is not read.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable v = null;
			switch (label) {
			// Labels 19 and 18 resolve to one IdRef test each, with no further promise.
			case 19:
				v = Clause19Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 18:
				v = Clause18Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 17:
				// Odd labels 1 to 17 run the VB-name test for their clause and interleave it with
				// a new promise labelled one lower. For example, label 17 tests AlphaVbName now
				// and defers the AlphaSingleAlias test to label 16.
				Flowable Event15 = Clause17SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event15.interleave(new GenericPromise(this, 16, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			// Even labels 0 to 16 are the last step of a clause's chain and run only its alias
			// test.
			case 16:
				v = Clause17Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 15:
				Flowable Event14 = Clause15SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event14.interleave(new GenericPromise(this, 14, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 14:
				v = Clause15Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 13:
				Flowable Event13 = Clause13SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event13.interleave(new GenericPromise(this, 12, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 12:
				v = Clause13Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 11:
				Flowable Event12 = Clause11SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event12.interleave(new GenericPromise(this, 10, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 10:
				v = Clause11Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 9:
				Flowable Event11 = Clause9SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event11.interleave(new GenericPromise(this, 8, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 8:
				v = Clause9Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 7:
				Flowable Event10 = Clause7SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event10.interleave(new GenericPromise(this, 6, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 6:
				v = Clause7Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 5:
				Flowable Event9 = Clause5SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event9.interleave(new GenericPromise(this, 4, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 4:
				v = Clause5Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			case 3:
				Flowable Event8 = Clause3SecondForward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event8.interleave(new GenericPromise(this, 2, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 2:
				v = Clause3Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			// Label 1 is the first deferred step of clause 1; it chains to label 0 as the other
			// odd labels do.
			case 1:
				Flowable Event7 = Clause1Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				v = Event7.interleave(new GenericPromise(this, 0, new object[] {
								(Sexp) (state [0]),
								(Frame) (state [1]),
								(Environment) (state [2]),
								(Globals) (state [3])
							}));
				break;
			case 0:
				v = Clause0Forward((Sexp) (state [0]), (Frame) (state [1]), (Environment) (state [2]), (Globals) (state [3]));
				break;
			}
			// A label outside 0 to 19 matches no case and returns null.
			return v;
		}
		/// <summary>
		/// Selects the body run by apply; only 0 has a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; cid is kept in closureid for apply and getcopy.
		/// </summary>
		public KeywordDispatchClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// For closureid 0, a one-argument call is dispatched through EvaluateClauses with the
		/// ValueSymbol frame adjoined. Any other closureid leaves both result and continueValue
		/// null, so apply returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable continueValue = null;
			switch (closureid) {
			case 0:
				continueValue = BindArgument(args, env, globals);
				// A successful bind skips the failure handling below entirely, whatever
				// EvaluateClauses returns.
				if (continueValue != KStream.theEmptyStream) {
					result = EvaluateClauses(env.adjoin((Frame) continueValue.getHead()), globals);
				}
				break;
			}
			// Reached when BindArgument rejected the argument count. exp then decides the outcome
			// instead of the arguments.
			if (continueValue == KStream.theEmptyStream) {
				// For the CallXOperatorSymbol marker, an arity mismatch yields an empty stream, so
				// the caller sees no results rather than an error.
				if (exp == ExpressionSymbols.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					// Any non-symbol exp, including null, ends in OutOfTheLanguageException
					// carrying exp.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a fresh closure with the same closureid bound to the given environment. Dispatch
		/// behaviour is unchanged while bindings resolve against env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new KeywordDispatchClosure(closureid, env, null);
		}
	}
}
