/*
 * Recognizes four small expression forms, chosen by closureid, and rewrites each into a call built
 * from functions looked up in the environment. apply sends args to one of four EvaluateHead
 * methods, which need exactly one argument and match it against a keyword pattern, producing a
 * stream of frames. The match steps chain their alternatives through GenericPromise and continue
 * through GenericInternalFunction, and both come back into call with a numeric label and a state
 * array. When a frame results, LookupAndApplyGlobal or one of the BuildCrossProductCall methods
 * builds the replacement in the closure environment adjoined with that frame. These result
 * builders share a one-element argument list that is created on first use and cached in
 * KnownNameAtoms.ReservedCompound12.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
	/// <summary>
	/// Each instance handles one of four forms, picked by closureid in apply; the environment given
	/// to the constructor goes to ClosureAtom and is read back as env in apply and call.
	/// </summary>
	[System.Serializable]
	public class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Entry for closureid 3. args must be a list of exactly one element, and that element is
		/// matched starting from the empty PairFrame.nil; any other shape gives the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Example: args (x) passes with x as the expression to check, while () and (x y) both
			// fall to the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateChecked(exp.car, frame, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// wfeCheckExpression returns null for an expression it rejects, giving the empty stream;
		/// the cast on the next line assumes that any non-null result is a Compound list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the head of the checked list against the keyword alternatives, then passes each
		/// resulting frame, together with the tail, to call label 10 (ReturnFrameIfEmpty). An empty
		/// list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// flatmap runs label 10 once per frame from the head match; the state holds the
				// tail, env and globals in that order, which is the order call casts them back.
				return InterleaveExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Keeps the frame only when the tail is exactly one element that equalp
		/// KnownNameAtoms.OneValue. For example a tail (OneValue) returns the frame unchanged as
		/// the Flowable result, while () or (OneValue OneValue) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownNameAtoms.OneValue)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the head alternatives for closureid 3: AmpersandString is tried here, and call
		/// labels 9, 8 and 7 add StringKeyword, AmpersandFixString and FixStringKeyword in turn,
		/// each joined by interleave. Every alternative returns the frame unchanged on a match, so
		/// the head may be any one of those four keywords.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpression(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// savedFrame is the same frame as cframe; it goes into the promise so the deferred
			// alternatives start from the frame this match started from.
			Frame savedFrame = cframe;

Flowable matches = null;

			matches = MatchKeywordFrameD(exp, cframe, env, globals);


			// The remaining alternatives are handed over as a GenericPromise with label 9 instead
			// of being computed here; its state is exp, frame, env, globals, and call reads
			// state[0] to state[3] in this same order.
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, exp, savedFrame, env, globals));
		}

		/// <summary>
		/// Matches FixStringKeyword either directly or as the inner expression of a typed
		/// expression, returning the frame unchanged on a match and the empty stream otherwise; no
		/// binding is added. The other MatchKeywordFrame methods have this same shape with a
		/// different keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameA(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.FixStringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.FixStringKeyword)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Same test as MatchKeywordFrameA for AmpersandFixString; reached through call label 8 in
		/// the closureid 3 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameB(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.AmpersandFixString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandFixString)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Same test for StringKeyword; reached through call label 9 in the closureid 3 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameC(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.StringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.StringKeyword)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Same test for AmpersandString; the first alternative, called directly by
		/// InterleaveExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameD(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.AmpersandString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandString)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Result for closureid 3: looks up CharConstantKeyword in env and applies it to the
		/// one-element list (ZeroValue), passing null as the expression. apply and call label 11
		/// pass the closure environment adjoined with a match frame here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAndApplyGlobal(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Flowable charConstant = env.lookupVariable(SymbolAtoms.CharConstantKeyword);

Compound zeroArgs;
// The list is built once and stored in the static KnownNameAtoms.ReservedCompound12, so this
// method and the three BuildCrossProductCall methods all reuse the same Compound instance.
if(KnownNameAtoms.ReservedCompound12 != null)
 zeroArgs = KnownNameAtoms.ReservedCompound12;
else{ zeroArgs = new Compound(KnownNameAtoms.ZeroValue, Compound.nil); KnownNameAtoms.ReservedCompound12 = zeroArgs; }


			return charConstant.apply(zeroArgs, null, globals);
		}



		/// <summary>
		/// Entry for closureid 2: the same one-argument check and empty starting frame as
		/// EvaluateHead, but the argument is matched as a functor call rather than a keyword list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadFunctor(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateFunctorArgs(exp.car, frame, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// PercentString is the functor the helper checks for; on success the cdr of the
			// returned Compound, which is the call's argument list, goes to BindFirstArgument, and
			// on null the empty stream comes back.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentString)) != null) {
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an argument list of exactly one element and binds SymbolAtoms.Size to it with
		/// addBinding, returning that frame as the Flowable result. For example arguments (n) give
		/// a frame with Size bound to n, while () or (n m) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Size, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result for closureid 2; env has to contain the Size binding made by BindFirstArgument.
		/// From the inside out, CharConstantKeyword is applied to (ZeroValue), ResArrow to a list
		/// of that result, PercentParam to (ResArrow result, Size), and PercentNew to
		/// (PercentString result, PercentParam result).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductCall(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Flowable percentNew = env.lookupVariable(SymbolAtoms.PercentNew);
// PercentString is applied to the empty list here, before the nested call, while the other
// looked-up functions are applied inside the expression at the end.
Flowable percentString = env.lookupVariable(SymbolAtoms.PercentString).apply(Compound.nil, null, globals);
Flowable percentParam = env.lookupVariable(SymbolAtoms.PercentParam);
Flowable resArrow = env.lookupVariable(SymbolAtoms.ResArrow);
Flowable charConstant = env.lookupVariable(SymbolAtoms.CharConstantKeyword);

Compound zeroArgs;
if(KnownNameAtoms.ReservedCompound12 != null)
 zeroArgs = KnownNameAtoms.ReservedCompound12;
else{ zeroArgs = new Compound(KnownNameAtoms.ZeroValue, Compound.nil); KnownNameAtoms.ReservedCompound12 = zeroArgs; }


			// Each crossCons puts a result in front of the list after it, and every argument list
			// ends in Compound.nil; null is passed as the expression argument of every apply.
			return percentNew.apply(percentString.crossCons(percentParam.apply(resArrow.apply(charConstant.apply(zeroArgs, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Size).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for closureid 1: same one-argument check and empty starting frame as EvaluateHead,
		/// leading into the B chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadB(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateCheckedB(exp.car, frame, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same check as EvaluateChecked: a null from wfeCheckExpression gives the empty stream,
		/// otherwise the result is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedB(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateRestB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The head must match StringKeyword or FixStringKeyword; each matching frame then goes
		/// with the tail to call label 4, which binds Size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestB(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return InterleaveExpressionB(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same one-element check and Size binding as BindFirstArgument, applied here to the tail
		/// after the keyword; for example a checked list (StringKeyword n) reaches this with (n)
		/// and yields Size bound to n.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentB(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Size, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries StringKeyword through MatchKeywordFrameF, interleaved with FixStringKeyword
		/// deferred to call label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpressionB(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// iter is the same frame as cframe and is stored in the promise so the deferred
			// alternative starts from it.
			Frame iter = cframe;

Flowable str = null;

			str = MatchKeywordFrameF(exp, cframe, env, globals);


			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, iter, env, globals));
		}
		/// <summary>
		/// Same test for FixStringKeyword; the second alternative of the closureid 1 chain, reached
		/// through call label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameE(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.FixStringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.FixStringKeyword)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Same test for StringKeyword; the first alternative of the closureid 1 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameF(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.StringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.StringKeyword)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Result for closureid 1: applies NewKeyword to (StringKeyword result, ParamKeyword
		/// result), where StringKeyword is applied to the empty list and ParamKeyword to
		/// (CharConstantKeyword applied to (ZeroValue), Size). No ResArrow call appears in this
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductCallB(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Flowable newKeyword = env.lookupVariable(SymbolAtoms.NewKeyword);
Flowable stringKeyword = env.lookupVariable(SymbolAtoms.StringKeyword).apply(Compound.nil, null, globals);
Flowable paramKeyword = env.lookupVariable(SymbolAtoms.ParamKeyword);
Flowable charConstant = env.lookupVariable(SymbolAtoms.CharConstantKeyword);

Compound zeroArgs;
if(KnownNameAtoms.ReservedCompound12 != null)
 zeroArgs = KnownNameAtoms.ReservedCompound12;
else{ zeroArgs = new Compound(KnownNameAtoms.ZeroValue, Compound.nil); KnownNameAtoms.ReservedCompound12 = zeroArgs; }


			return newKeyword.apply(stringKeyword.crossCons(paramKeyword.apply(charConstant.apply(zeroArgs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Size).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for closureid 0: same one-argument check and empty starting frame as EvaluateHead,
		/// leading into the C chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadC(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateCheckedC(exp.car, frame, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same check as EvaluateChecked, feeding the C chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedC(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateRestC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The head must match AmpersandString or AmpersandFixString; each matching frame then goes
		/// with the tail to call label 1, which binds Size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestC(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return InterleaveExpressionC(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same one-element check and Size binding as BindFirstArgument, for the tail of the
		/// closureid 0 form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentC(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Size, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries AmpersandString through MatchKeywordFrameH, interleaved with AmpersandFixString
		/// deferred to call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpressionC(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Frame savedFrame = cframe;

Flowable matches = null;

			matches = MatchKeywordFrameH(exp, cframe, env, globals);


			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, savedFrame, env, globals));
		}
		/// <summary>
		/// Same test for AmpersandFixString; the second alternative of the closureid 0 chain,
		/// reached through call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameG(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.AmpersandFixString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandFixString)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Same test for AmpersandString; the first alternative of the closureid 0 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameH(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp.equalp(SymbolAtoms.AmpersandString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandString)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Result for closureid 0: same outer shape as BuildCrossProductCallB, but Size is first
		/// passed through ArrowRes, so ParamKeyword receives (CharConstantKeyword result, ArrowRes
		/// applied to (Size)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductCallC(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Flowable newKeyword = env.lookupVariable(SymbolAtoms.NewKeyword);
Flowable stringKeyword = env.lookupVariable(SymbolAtoms.StringKeyword).apply(Compound.nil, null, globals);
Flowable paramKeyword = env.lookupVariable(SymbolAtoms.ParamKeyword);
Flowable charConstant = env.lookupVariable(SymbolAtoms.CharConstantKeyword);

Compound zeroArgs;
if(KnownNameAtoms.ReservedCompound12 != null)
 zeroArgs = KnownNameAtoms.ReservedCompound12;
else{ zeroArgs = new Compound(KnownNameAtoms.ZeroValue, Compound.nil); KnownNameAtoms.ReservedCompound12 = zeroArgs; }


			return newKeyword.apply(stringKeyword.crossCons(paramKeyword.apply(charConstant.apply(zeroArgs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.Size).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}


		/// <summary>
		/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects this
		/// class builds with itself and a label. For the alternative labels 9, 8, 7, 3 and 0, state
		/// is exp, frame, env, globals; for the tail labels 10, 4 and 1, arg is the frame and state
		/// is tail, env, globals; for the result labels 11, 6, 5 and 2, state holds only globals.
		/// Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable switchReturn = null;
			
			
			switch(label)
			{
			case 11:
				{
// env here is this closure's own environment, not one from state; it is adjoined with the frame
// from arg.getHead(), and the result passes through the static InternalFunction.addjoinresult
// before being read on the next line.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
switchReturn = LookupAndApplyGlobal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			case 10:
				{
switchReturn = ReturnFrameIfEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
			// Second alternative of the closureid 3 head: StringKeyword, with AmpersandFixString
			// and FixStringKeyword deferred to label 8 with the same state.
			case 9:
				{
Flowable matches = MatchKeywordFrameC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);


switchReturn = matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				}
				break;
			// Third alternative of the closureid 3 head: AmpersandFixString, with FixStringKeyword
			// deferred to label 7.
			case 8:
				{
Flowable matches = MatchKeywordFrameB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);


switchReturn = matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				}
				break;
			// Last alternative of the closureid 3 head; no further promise is made, so the
			// interleaved chain ends here.
			case 7:
				{
switchReturn = MatchKeywordFrameA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				}
				break;
			// Per-frame result for closureid 2 when apply was called with Callxoperator.
			case 6:
				{
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
switchReturn = BuildCrossProductCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			// Per-frame result for closureid 1 when apply was called with Callxoperator.
			case 5:
				{
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
switchReturn = BuildCrossProductCallB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			// Tail check for closureid 1: arg is a frame from the head match and state[0] is the
			// tail to bind to Size.
			case 4:
				{
switchReturn = BindFirstArgumentB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
			// Second alternative of the closureid 1 head, deferred from InterleaveExpressionB.
			case 3:
				{
switchReturn = MatchKeywordFrameE((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				}
				break;
			// Per-frame result for closureid 0 when apply was called with Callxoperator.
			case 2:
				{
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
switchReturn = BuildCrossProductCallC(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			// Tail check for closureid 0: arg is a frame from the head match and state[0] is the
			// tail to bind to Size.
			case 1:
				{
switchReturn = BindFirstArgumentC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
			// Second alternative of the closureid 0 head, deferred from InterleaveExpressionC.
			case 0:
				{
switchReturn = MatchKeywordFrameG((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				}
				break;
			}
			return switchReturn;
		}

		/// <summary>
		/// Chooses the form in apply: 3 is a keyword list ending in OneValue, 2 a PercentString
		/// functor call, 1 a StringKeyword or FixStringKeyword list, 0 an AmpersandString or
		/// AmpersandFixString list. getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only env reaches the base ClosureAtom.
		/// </summary>
		public ExpressionClosure(
				int cid, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the form for closureid. On a match, if exp is not Callxoperator,
		/// only the first frame, from frame.getHead(), builds a single result; if it is, flatmap
		/// maps every frame through the result label. With no match, Callxoperator gets the empty
		/// stream, a SymbolAtom exp comes back unchanged, and any other exp throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;

			// A closureid outside 0 to 3 matches no case, so frame and retValue stay null and null
			// is returned.
			switch(closureid){
				case 3:
				{
frame = EvaluateHead(args, env, globals);
// Checked by reference against the shared theEmptyStream instance; the Callxoperator tests below
// also compare by reference.
if(frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp != SymbolAtoms.Callxoperator){
retValue = LookupAndApplyGlobal(env.adjoin(frame.getHead()), globals);
}else{
retValue = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
}}}
break;
case 2:
				{
frame = EvaluateHeadFunctor(args, env, globals);
if(frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp != SymbolAtoms.Callxoperator){
retValue = BuildCrossProductCall(env.adjoin(frame.getHead()), globals);
}else{
retValue = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, globals));
}}}
break;
case 1:
				{
frame = EvaluateHeadB(args, env, globals);
if(frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp != SymbolAtoms.Callxoperator){
retValue = BuildCrossProductCallB(env.adjoin(frame.getHead()), globals);
}else{
retValue = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
}}}
break;
case 0:
				{
frame = EvaluateHeadC(args, env, globals);
if(frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp != SymbolAtoms.Callxoperator){
retValue = BuildCrossProductCallC(env.adjoin(frame.getHead()), globals);
}else{
retValue = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
}}}
break;
}
			// For closureid 0 to 3 this holds only when the EvaluateHead step found no match,
			// since frame keeps that stream in the no-match case.
			if(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				if(exp == SymbolAtoms.Callxoperator){
					retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					// For example an unmatched call with a symbol atom as exp returns that symbol
					// as the result, while a compound exp is reported as outside the language.
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						retValue = exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Makes a closure with the same closureid over the given environment; null is passed for
		/// globals, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ExpressionClosure(closureid, env, null);
		}
	}
}
