/*
 * Implements four special-form closures, chosen by closureid, that each match an argument list
 * against a fixed shape and, on a match, extend the closure environment with the bound frame and
 * call a procedure looked up from it. apply runs the matcher for the chosen id. Every matcher
 * returns either a Frame on success or the shared KStream.theEmptyStream on failure. Steps that
 * must go on to later arguments chain through flatmap with a GenericInternalFunction, or defer a
 * test with a GenericPromise; both come back in through call, with a label and a packed state
 * array. Id 3 binds one value and runs EvaluateClauseChain, an ordered first-match-wins list of
 * tests that ends in a catch-all. When no shape matches, apply's result depends on what exp is.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// closureid picks the shape apply expects. Id 3 takes a single value and runs the clause
	/// chain. Ids 2 and 1 take a StringAtom functor form followed by one more argument. Id 0 takes
	/// a two-argument list.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : ClosureAtom {
		/// <summary>
		/// Matcher handed to MatchSchArgs by MatchKeywordForm. It succeeds, returning the frame
		/// unchanged, only for an IdAtom functor form whose single argument is equalp to
		/// FirstDayText.
		/// </summary>
		[Serializable]
		public class LiteralKeywordMatcher : SchMatcherFunc {
			/// <summary>
			/// Set by the constructor, but match and its helpers take their own env parameter,
			/// which hides this field inside them.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public LiteralKeywordMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
			    env = e;
			}
			public Flowable MatchLiteralKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				
				// wfeFunctorCheckExpression gives null when exp fails its check against IdAtom.
				// Otherwise the result is cast to Compound and its cdr is treated as the argument
				// tail.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAtom);
				if (exp != null) {
					return CheckLiteralTail(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckLiteralTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				
				// Fails when the tail is empty, has more than one element, or its single element
				// is not equalp to FirstDayText. Example: a tail (FirstDayText) passes, while ()
				// or a two-element tail returns the empty stream. No binding is added, so success
				// returns cframe as it is.
				if (exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(ConversionConstants.FirstDayText)) {
					return KStream.theEmptyStream;
				} else return cframe;
			}
			/// <summary>
			/// Entry point used by the matcher machinery; passes everything through unchanged.
			/// </summary>
			override public Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				return MatchLiteralKeyword(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matcher for closureid 3. It succeeds only for exactly one argument, which it binds to
		/// Value in a fresh empty frame.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The conditional reads as "empty or longer than one", and the negation accepts
			// exactly one element. Example: (a) has cdr nil, so the test is false, its negation is
			// true, and Value is bound to a. Both () and (a b) return the empty stream.
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(LispSymbols.Value, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Called from apply with env already extended by BindSingleArgument's frame, so Value can
		/// be looked up here.
		/// </summary>
		public Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return EvaluateClauseChain(env, globals);
		}
		public Flowable EvaluateClauseChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// getHead takes the first element of whatever Value is bound to. Every clause below
			// tests this same value.
			Sexp value = env.lookupVariable(LispSymbols.Value).getHead();
			// Each clause starts from this empty frame, so clauses share no bindings.
			Frame cframe = PairFrame.nil;
			Flowable tmpStream = null;
			// Clauses are tried in order, and the first whose stream is not the shared empty
			// stream wins; reordering them changes the result for a value that passes several
			// tests. On a match the clause's frame is adjoined, and IdKeyword is applied to a
			// one-element list holding that clause's name constant.
			if ((tmpStream = InterleaveStep4(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				// The one-element argument list is built on first use and stored back in
				// ConversionConstants, so later calls reuse the same Compound.
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound10 ?? (ConversionConstants.CachedCompound10 = new Compound(ConversionConstants.MondayName, Compound.nil)), null, globals);
			}
			if ((tmpStream = InterleaveStep5(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound9 ?? (ConversionConstants.CachedCompound9 = new Compound(ConversionConstants.TuesdayName, Compound.nil)), null, globals);
			}
			if ((tmpStream = InterleaveStep6(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound8 ?? (ConversionConstants.CachedCompound8 = new Compound(ConversionConstants.WednesdayName, Compound.nil)), null, globals);
			}
			if ((tmpStream = InterleaveStep7(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound7 ?? (ConversionConstants.CachedCompound7 = new Compound(ConversionConstants.ThursdayName, Compound.nil)), null, globals);
			}
			if ((tmpStream = InterleaveStep8(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound6 ?? (ConversionConstants.CachedCompound6 = new Compound(ConversionConstants.FridayName, Compound.nil)), null, globals);
			}
			if ((tmpStream = InterleaveStep9(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound5 ?? (ConversionConstants.CachedCompound5 = new Compound(ConversionConstants.SaturdayName, Compound.nil)), null, globals);
			}
			if ((tmpStream = InterleaveStep10(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.IdKeyword).apply(ConversionConstants.CachedCompound4 ?? (ConversionConstants.CachedCompound4 = new Compound(ConversionConstants.SundayName, Compound.nil)), null, globals);
			}
			// Reached only after all seven literal clauses fail. It needs value to be of type
			// VbIdentifier, and it passes the Value binding, wrapped as a one-element list, to
			// ResArrow.
			if ((tmpStream = MatchKeywordForm(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Value).crossCons(Compound.nil), null, globals);
			}
			// BindExpression has no failing branch, so this clause acts as the catch-all. It
			// applies TypeAtom to (DayEnumName), then applies ForceType to that result consed onto
			// the value.
			if ((tmpStream = BindExpression(value, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)tmpStream.getHead());
				return env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAtom).apply(ConversionConstants.CachedCompound3 ?? (ConversionConstants.CachedCompound3 = new Compound(ConversionConstants.DayEnumName, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Value).crossCons(Compound.nil)), null, globals);
			}
			// Raised with MatchCaseText when no clause produced a frame.
			throw new OutOfTheLanguageException(ConversionConstants.MatchCaseText);
		}
		/// <summary>
		/// Runs MatchSchArgs with a one-matcher list, then flatmaps its result through
		/// SchMatcherInternalFunction, which gets a second list holding a new LiteralKeywordMatcher
		/// built over the same env.
		/// </summary>
		public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			// The type test comes first, so a value that is not of type VbIdentifier never reaches
			// the matchers.
			if (AMHelper.isType(LispSymbols.VbIdentifier, exp, env, globals)) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new LiteralKeywordMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(LispSymbols.Sch, new SchMatcherFuncList(new LiteralKeywordMatcher(env), null), exp, env));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Else to the whole value and returns the frame. cframe here is the empty frame
		/// passed in by EvaluateClauseChain.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(LispSymbols.Else, expr));
			return cframe;
		}
		/// <summary>
		/// Each InterleaveStepN pairs two equalp tests on the same value. MatchLiteralStepN runs
		/// now, against the XValue constant. The GenericPromise with label N defers
		/// CheckKeywordStepN, against the XValueText constant, until call runs with that label.
		/// Both halves return the incoming frame on success.
		/// </summary>
		public Flowable InterleaveStep10(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep10(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 10, new object[] {exp, cpairframe, env, globals}));
		}
		/// <summary>
		/// Deferred half of step 10, reached through call label 10 with the state array packed by
		/// InterleaveStep10.
		/// </summary>
		public Flowable CheckKeywordStep10(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.SundayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep10(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.SundayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same shape as InterleaveStep10, using label 9 and SaturdayValue / SaturdayValueText.
		/// </summary>
		public Flowable InterleaveStep9(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep9(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 9, new object[] {exp, cpairframe, env, globals}));
		}
		public Flowable CheckKeywordStep9(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.SaturdayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep9(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.SaturdayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same shape as InterleaveStep10, using label 8 and FridayValue / FridayValueText.
		/// </summary>
		public Flowable InterleaveStep8(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep8(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 8, new object[] {exp, cpairframe, env, globals}));
		}
		public Flowable CheckKeywordStep8(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.FridayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep8(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.FridayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same shape as InterleaveStep10, using label 7 and ThursdayValue / ThursdayValueText.
		/// </summary>
		public Flowable InterleaveStep7(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep7(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 7, new object[] {exp, cpairframe, env, globals}));
		}
		public Flowable CheckKeywordStep7(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.ThursdayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep7(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.ThursdayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same shape as InterleaveStep10, using label 6 and WednesdayValue / WednesdayValueText.
		/// </summary>
		public Flowable InterleaveStep6(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep6(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 6, new object[] {exp, cpairframe, env, globals}));
		}
		public Flowable CheckKeywordStep6(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.WednesdayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep6(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.WednesdayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same shape as InterleaveStep10, using label 5 and TuesdayValue / TuesdayValueText.
		/// </summary>
		public Flowable InterleaveStep5(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep5(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 5, new object[] {exp, cpairframe, env, globals}));
		}
		public Flowable CheckKeywordStep5(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.TuesdayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep5(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.TuesdayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same shape as InterleaveStep10, using label 4 and MondayValue / MondayValueText. This is
		/// the first clause EvaluateClauseChain tries.
		/// </summary>
		public Flowable InterleaveStep4(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cpairframe = cframe;
			Flowable tmpStream = null;
			tmpStream = MatchLiteralStep4(exp, cframe, env, globals);
			return 
				tmpStream.interleave(
				
				new GenericPromise(this, 4, new object[] {exp, cpairframe, env, globals}));
		}
		public Flowable CheckKeywordStep4(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.MondayValueText)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable MatchLiteralStep4(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!exp.equalp(ConversionConstants.MondayValue)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Used by CheckFunctorExpression; succeeds only when nothing follows the functor inside
		/// the first argument.
		/// </summary>
		public Flowable RequireEmptyTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result for closureid 2: applies Constructor to a cached one-element list holding
		/// StringCollectionName. env is the closure env extended by the match frame, which holds no
		/// bindings for this id.
		/// </summary>
		public Flowable ApplyEmptyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			return env.lookupVariable(LispSymbols.Constructor).apply(ConversionConstants.CachedCompound11 ?? (ConversionConstants.CachedCompound11 = new Compound(ConversionConstants.StringCollectionName, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 2. The first argument must be a StringAtom functor form with
		/// nothing after the functor. flatmap then hands each resulting frame to call label 2,
		/// which checks the remaining arguments. An empty argument list fails at once.
		/// </summary>
		public Flowable ExpandArgumentList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return 
					CheckFunctorExpression(exp.car, cframe, env, globals).flatmap(
					
					new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second stage for closureid 2: the remaining tail must be exactly one element of type
		/// VbNumericType, and nothing is bound. Example: a tail (n) with n numeric returns cframe,
		/// while () or (n m) returns the empty stream.
		/// </summary>
		public Flowable CheckSingleListArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
				if (!AMHelper.isType(LispSymbols.VbNumericType, exp.car, env, globals)) {
					return KStream.theEmptyStream;
				} else return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First-argument check for closureid 2; returns the incoming frame unchanged on success.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.StringAtom);
			if (exp != null) {
				return RequireEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matcher for closureid 1. It makes the same first-argument check as ExpandArgumentList,
		/// then call label 0 binds the one remaining argument to Other through BindSymbolArgument.
		/// </summary>
		public Flowable ExpandFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return 
					CheckFunctorFirst(exp.car, cframe, env, globals).flatmap(
					
					new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument, by the same empty-or-too-long test as
		/// BindSingleArgument. It binds that argument to Other on the frame handed in by flatmap.
		/// </summary>
		public Flowable BindSymbolArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(LispSymbols.Other, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as CheckFunctorExpression, used on the closureid 1 path.
		/// </summary>
		public Flowable CheckFunctorFirst(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.StringAtom);
			if (exp != null) {
				return RequireEmptyTailFirst(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable RequireEmptyTailFirst(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result for closureid 1: applies Constructor to a cached one-element list holding
		/// StringDictionaryName. The Other binding is in env, but env is not passed to this call.
		/// </summary>
		public Flowable ApplyConstantCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			return env.lookupVariable(LispSymbols.Constructor).apply(ConversionConstants.CachedCompound12 ?? (ConversionConstants.CachedCompound12 = new Compound(ConversionConstants.StringDictionaryName, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0: exactly two arguments, the first bound to Other and the second
		/// required to be of type VbNumericType. Example: (x 3), if 3 passes the VbNumericType
		/// test, gives a frame with Other = x. Both (x) and (x 3 4) fail the length check.
		/// </summary>
		public Flowable MatchTwoArgumentForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(LispSymbols.Other, exp.car));
				exp = exp.cdr;
				if (!AMHelper.isType(LispSymbols.VbNumericType, exp.car, env, globals)) {
					return KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					return cframe;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result for closureid 0: applies Constructor to a cached one-element list holding
		/// ArrayListName.
		/// </summary>
		public Flowable ApplyDefaultCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			
			return env.lookupVariable(LispSymbols.Constructor).apply(ConversionConstants.CachedCompound13 ?? (ConversionConstants.CachedCompound13 = new Compound(ConversionConstants.ArrayListName, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Chooses the branch in apply; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; only env goes to the base constructor.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) { closureid = cid; }
		
		/// <summary>
		/// args is matched against the shape for closureid. exp works as a mode marker. When it is
		/// the same reference as LispSymbols.Callxoperator, ids 2 and 1 map every matching frame
		/// through call labels 3 and 1 and return that stream; otherwise only the first frame is
		/// used. Ids 3 and 0 look at exp only when matching fails.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable returned = null;
			
			Flowable tmpStream = null;
			switch(closureid) {
				case 3 : 
					tmpStream = BindSingleArgument(args, env, globals);
					if (tmpStream != KStream.theEmptyStream) {
						returned = EvaluateClauses(env.adjoin((Frame)tmpStream.getHead()), globals);
					}
					break;
				case 2 : 
					tmpStream = ExpandArgumentList(args, env, globals);
					if (tmpStream != KStream.theEmptyStream) {
						if (exp != LispSymbols.Callxoperator) {
							returned =  ApplyEmptyCall(env.adjoin((Frame)tmpStream.getHead()), globals);
						} else {
							returned = tmpStream.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				case 1 : 
					tmpStream = ExpandFirstArgument(args, env, globals);
					if (tmpStream != KStream.theEmptyStream) {
						if (exp != LispSymbols.Callxoperator) {
							returned =  ApplyConstantCall(env.adjoin((Frame)tmpStream.getHead()), globals);
						} else {
							returned = tmpStream.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				case 0 : 
					tmpStream = MatchTwoArgumentForm(args, env, globals);
					if (tmpStream != KStream.theEmptyStream) {
						returned =  ApplyDefaultCall(env.adjoin((Frame)tmpStream.getHead()), globals);
					}
					break;
			}
			// Fallback when a match fails: Callxoperator gets the empty stream, any other
			// SymbolAtom is returned as itself, and anything else throws. With a closureid outside
			// 0 to 3, tmpStream stays null, this test is false, and null is returned.
			if (tmpStream == KStream.theEmptyStream) {
				if (exp == LispSymbols.Callxoperator) {
					returned = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					returned = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returned; 
		}
		
		/// <summary>
		/// The copy gets the new env and the same closureid. globals is passed as null, since the
		/// constructor ignores it.
		/// </summary>
		override public ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SpecialFormClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects this
		/// class creates. label picks the step, and state holds the values packed when the object
		/// was built. These labels are numbered separately from closureid.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg) {
			Flowable returned = null;
			switch(label) {
				// Labels 10 down to 4 run the deferred CheckKeywordStep tests, with state laid out
				// as {exp, frame, env, globals}.
				case 10: returned = CheckKeywordStep10((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				case 9: returned = CheckKeywordStep9((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				case 8: returned = CheckKeywordStep8((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				case 7: returned = CheckKeywordStep7((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				case 6: returned = CheckKeywordStep6((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				case 5: returned = CheckKeywordStep5((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				case 4: returned = CheckKeywordStep4((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
				// Labels 3 and 1 come from apply's Callxoperator branch. arg is a matched stream
				// element whose head is the frame. That frame is adjoined to this closure's env,
				// stored in the static InternalFunction.addjoinresult, and then used. state holds
				// only globals.
				case 3: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				 returned = ApplyEmptyCall(InternalFunction.addjoinresult, (Globals)state[0]); break;
				// Labels 2 and 0 continue the first-argument matchers. arg is the frame from the
				// first check, and state is {remaining args, env, globals}.
				case 2: returned = CheckSingleListArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				case 1: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				 returned = ApplyConstantCall(InternalFunction.addjoinresult, (Globals)state[0]); break;
				case 0: returned = BindSymbolArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
			}
			return returned;
		}
	}
}
