/*
 * Rewrites three shapes of call expression, each with an identifier string that holds an
 * underscore, and also handles an identity form. It does this by matching the argument list into
 * binding frames and then building a new expression from those bindings. apply picks the pattern
 * by closureid and runs its matcher (EvaluateHead, EvaluatePlainHead, EvaluateSingleHead or
 * BindFirstArgument) to get frames. It then adjoins a frame to the captured env and calls the
 * matching Build...JoinPlan. Wherever a step can yield several frames, it hands a
 * GenericInternalFunction or GenericPromise, with an integer label and a saved state array, to
 * flatmap or interleave, and call(label, ...) later resumes the right method. The three call
 * matchers split the string's characters at an underscore into CompName and EventName segments and
 * also bind Params and OriginalExp, and the Dot patterns bind Item as well.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq {
	[System.Serializable()]
	public class FlowClosureAtom:ClosureAtom 
	{
		/// <summary>
		/// Matcher for closureid 3. args must hold exactly one element, a FunCall form whose first
		/// argument is an IdKeyword form with one string, for example "Button1_Click", followed by
		/// any further arguments. Matching starts from the empty PairFrame.nil, so every binding
		/// comes from this match.
		/// </summary>
		public Flowable EvaluateHead(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, that is, exactly one argument was
			// passed; any other count gives the empty stream, meaning no match.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateHeadFlat(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the functor and its arguments first, then flatmaps label 13 over every resulting
		/// frame so BindExpressionFrame adds OriginalExp. exp goes into the state array because
		/// CheckFunctorTail only reassigns its own parameter, so this exp is still the whole
		/// unreduced form.
		/// </summary>
		public Flowable EvaluateHeadFlat(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable parameters = null;
			parameters = CheckFunctorTail(exp, cframe, env, globals);
			Flowable source = parameters;
			FlowClosureAtom closure = this;
			int label = 13;
			return source.flatmap(new GenericInternalFunction(closure, label, new object[]{exp, env, globals}));
		}
		public Flowable BindExpressionFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// addBinding yields the extended frame, which is returned as this step's single
			// result.
			cframe = cframe.addBinding(new Binding(LispSymbols.OriginalExp, exp));
			return cframe;
		}
		/// <summary>
		/// A null from WfeHelper.wfeFunctorCheckExpression ends the match with the empty stream.
		/// Otherwise the returned expression is cast to Compound, and its cdr, the FunCall form's
		/// arguments, goes to EvaluateRestFlat.
		/// </summary>
		public Flowable CheckFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FunCall)) != null)
			{
				return EvaluateRestFlat(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one argument. The first must match the IdKeyword form, and for each frame
		/// that produces, label 12 binds the remaining arguments (exp.cdr, possibly nil) as Params.
		/// An empty argument list gives the empty stream.
		/// </summary>
		public Flowable EvaluateRestFlat(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable parameters = CheckFunctorRest(exp.car, cframe, env, globals);
				FlowClosureAtom closure = this;
				int label = 12;
				return parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Params to the segment from exp to the end of the list; with arguments (a b) after
		/// the identifier, Params spans a b, and a nil exp gives an empty segment.
		/// </summary>
		public Flowable EvaluateSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The argument must pass the IdKeyword functor check; its cdr, the IdKeyword form's own
		/// arguments, is matched next.
		/// </summary>
		public Flowable CheckFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null)
			{
				return EvaluateSingleTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The IdKeyword form must carry exactly one argument, by the same one-element test used in
		/// EvaluateHead.
		/// </summary>
		public Flowable EvaluateSingleTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateStringHead(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a StringAtom is accepted. toCharList turns it into a list of character atoms so the
		/// split below can walk it one char at a time.
		/// </summary>
		public Flowable EvaluateStringHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateCharSegments(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCharSegments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveCharSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split of the character list into CompName and the rest, from left to right.
		/// CompName is a SegmentAtom from iseg up to the current position exp, so its binding
		/// always covers the chars before exp. For "a_b_c", the first underscore fails because the
		/// rest "b_c" holds another underscore, and the second succeeds with CompName a_b and
		/// EventName c.
		/// </summary>
		public Flowable InterleaveCharSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// cseenframe is the frame before CompName is added, kept so that a later split can
			// bind its own CompName.
			Frame cseenframe = cframe;
			Flowable part = null;
			SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
			// Bound once before the loop. The same atom is moved on by setEnd as exp advances, so
			// no per-position rebinding is needed.
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, isegAtom));
			while (exp != Compound.nil)
			{
				if ((part = SkipLeadingMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable parameters = part;
					FlowClosureAtom closure = this;
					int label = 11;
					// Returns the first split's frames interleaved with a promise for label 11,
					// which restarts this method at exp.cdr with the original iseg and cseenframe.
					// Later splits are computed only on demand, and each restart builds a new
					// SegmentAtom, so frames already yielded keep their own end.
					return parameters.interleave(new GenericPromise(closure, label, new object[]{exp, iseg, cseenframe, env, globals}));
				} else {
					exp = exp.cdr;
					isegAtom.setEnd(exp);
				}
			}
			// Reached only with exp nil, where SkipLeadingMarker gives the empty stream, so a
			// string with no usable underscore yields no frame.
			return SkipLeadingMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current char equals MigrationAtoms.CharUnderscore. That char is
		/// dropped and everything after it is matched as EventName; nil or any other char gives the
		/// empty stream.
		/// </summary>
		public Flowable SkipLeadingMarker(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return EvaluateMarkedBranches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventName to a segment starting at iseg and consumes chars while MatchMarkerFrame
		/// accepts them, that is, while none is an underscore. Another underscore stops the match
		/// through FinishMarkerFrame on a non-nil rest, which is empty, so EventName must run to
		/// the end of the string. For "Click", all five chars pass and the frame with EventName
		/// covering Click is returned.
		/// </summary>
		public Flowable EvaluateMarkedBranches(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable part = null;
			// cseenframe is the frame each char is matched against; the EventName binding lives
			// only in cframe, which is what a successful match returns.
			Frame cseenframe = cframe;
			SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, isegAtom));
			while (exp != Compound.nil)
			{
				if ((part = MatchMarkerFrame(exp.car, cseenframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A frame result counts as a one-element stream, and its head becomes the
					// frame for the next char. A multi-frame stream is flatmapped with label 10,
					// which re-enters this method at the next char for each frame.
					if (part.isSingletonStream())
					{
						cseenframe = (Frame)part.getHead();
					} else {
						Flowable parameters = part;
						FlowClosureAtom closure = this;
						int label = 10;
						return parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return FinishMarkerFrame(exp, cframe, env, globals);
				}
				// Moves the EventName end past the char just accepted; when the loop ends with exp
				// nil, the segment covers the whole rest.
				isegAtom.setEnd(exp);
			}
			return FinishMarkerFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchMarker: the frame comes back unchanged for any char other than the
		/// underscore, and the empty stream comes back for the underscore.
		/// </summary>
		public Flowable MatchMarkerFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (MatchMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		/// <summary>
		/// Succeeds only when the list is fully consumed, returning the frame that carries the
		/// EventName binding.
		/// </summary>
		public Flowable FinishMarkerFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares with equalp against MigrationAtoms.CharUnderscore, returning the frame on
		/// equality and the empty stream otherwise.
		/// </summary>
		public Flowable MatchMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.CharUnderscore))
			{
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		/// <summary>
		/// Builds the closureid 3 result from the adjoined environment. StringName of CompName's
		/// chars is passed to GetRenamedName, and StringAppend joins that value,
		/// MigrationAtoms.UnderscoreText and StringName of EventName's chars. IdKeyword wraps the
		/// joined value, and FunCall is applied to it followed by every Params element.
		/// crossAppend(Compound.nil) spreads a segment's elements into a list, crossCons prepends
		/// one element, and every apply here passes null as its exp.
		/// </summary>
		public Flowable BuildJoinPlan(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.FunCall).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.GetRenamedName).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(MigrationAtoms.UnderscoreText.crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 2. The one argument must be a Call form whose first argument is a
		/// Dot form with exactly two arguments: an item, then an IdKeyword form holding one string.
		/// </summary>
		public Flowable EvaluatePlainHead(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluatePlainHeadFlat(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as EvaluateHeadFlat, but it uses label 8 so OriginalExp is bound by
		/// BindPlainExpression.
		/// </summary>
		public Flowable EvaluatePlainHeadFlat(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable parameters = null;
			parameters = CheckPlainFunctor(exp, cframe, env, globals);
			Flowable source = parameters;
			FlowClosureAtom closure = this;
			int label = 8;
			return source.flatmap(new GenericInternalFunction(closure, label, new object[]{exp, env, globals}));
		}
		public Flowable BindPlainExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.OriginalExp, exp));
			return cframe;
		}
		/// <summary>
		/// The argument must pass the functor check for LispSymbols.Call; a null result gives the
		/// empty stream.
		/// </summary>
		public Flowable CheckPlainFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null)
			{
				return EvaluatePlainRest(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must match the Dot form, and label 7 then binds the remaining
		/// arguments as Params for each frame found.
		/// </summary>
		public Flowable EvaluatePlainRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable parameters = CheckPlainFunctorRest(exp.car, cframe, env, globals);
				FlowClosureAtom closure = this;
				int label = 7;
				return parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluatePlainSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindPlainSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindPlainSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The Call form's first argument must pass the Dot functor check; its arguments go to
		/// EvaluatePairArgs.
		/// </summary>
		public Flowable CheckPlainFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Dot)) != null)
			{
				return EvaluatePairArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Item to the Dot form's first argument, whatever it is, then requires exactly one
		/// more argument and matches it as the IdKeyword form. For example, (x (IdKeyword
		/// "Btn_Click")) binds Item to x, while zero, one or three arguments give the empty stream.
		/// </summary>
		public Flowable EvaluatePairArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			bool condition = exp == Compound.nil;
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Item, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Re-tested on the remainder after Item: exactly one element must be left.
			condition = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!condition)
			{
				return CheckPairFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Dot form's second argument must pass the IdKeyword functor check, whose arguments
		/// are then checked for a single string.
		/// </summary>
		public Flowable CheckPairFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null)
			{
				return EvaluatePairTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluatePairTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluatePairString(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluatePairString(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluatePairChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluatePairChars(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleavePairChars(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same splitting as InterleaveCharSegments, yielding CompName before the last underscore;
		/// later splits resume through label 6.
		/// </summary>
		public Flowable InterleavePairChars(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cseenframe = cframe;
			Flowable part = null;
			SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, isegAtom));
			while (exp != Compound.nil)
			{
				if ((part = SkipPairMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable parameters = part;
					FlowClosureAtom closure = this;
					int label = 6;
					return parameters.interleave(new GenericPromise(closure, label, new object[]{exp, iseg, cseenframe, env, globals}));
				} else {
					exp = exp.cdr;
					isegAtom.setEnd(exp);
				}
			}
			return SkipPairMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on an underscore char, which is dropped before EventName is matched.
		/// </summary>
		public Flowable SkipPairMarker(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return EvaluatePairBranches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same consumption as EvaluateMarkedBranches: EventName must reach the end without another
		/// underscore, and multi-frame results continue through label 5.
		/// </summary>
		public Flowable EvaluatePairBranches(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable part = null;
			Frame cseenframe = cframe;
			SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, isegAtom));
			while (exp != Compound.nil)
			{
				if ((part = MatchPairMarkerFrame(exp.car, cseenframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (part.isSingletonStream())
					{
						cseenframe = (Frame)part.getHead();
					} else {
						Flowable parameters = part;
						FlowClosureAtom closure = this;
						int label = 5;
						return parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return FinishPairFrame(exp, cframe, env, globals);
				}
				isegAtom.setEnd(exp);
			}
			return FinishPairFrame(exp, cframe, env, globals);
		}
		public Flowable MatchPairMarkerFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (MatchPairMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		public Flowable FinishPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.CharUnderscore))
			{
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		/// <summary>
		/// Builds the closureid 2 result. Call is applied to a Dot form of Item and an IdKeyword
		/// form wrapping the joined string, followed by every Params element. The joined string is
		/// built exactly as in BuildJoinPlan.
		/// </summary>
		public Flowable BuildPairJoinPlan(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.Call).apply(env.lookupVariable(LispSymbols.Dot).apply(env.lookupVariable(LispSymbols.Item).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.GetRenamedName).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(MigrationAtoms.UnderscoreText.crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 1. It matches the same Dot and IdKeyword shape as closureid 2, but
		/// the outer functor must be FunCall instead of Call.
		/// </summary>
		public Flowable EvaluateSingleHead(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSingleHeadFlat(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses label 3 so BindSingleExpression adds OriginalExp for each frame.
		/// </summary>
		public Flowable EvaluateSingleHeadFlat(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable parameters = null;
			parameters = CheckSingleFunctor(exp, cframe, env, globals);
			Flowable source = parameters;
			FlowClosureAtom closure = this;
			int label = 3;
			return source.flatmap(new GenericInternalFunction(closure, label, new object[]{exp, env, globals}));
		}
		public Flowable BindSingleExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.OriginalExp, exp));
			return cframe;
		}
		public Flowable CheckSingleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FunCall)) != null)
			{
				return EvaluateSingleRest(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 2 binds the arguments after the Dot form as Params.
		/// </summary>
		public Flowable EvaluateSingleRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable parameters = CheckSingleFunctorRest(exp.car, cframe, env, globals);
				FlowClosureAtom closure = this;
				int label = 2;
				return parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSingleSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSingleSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable CheckSingleFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Dot)) != null)
			{
				return EvaluateSingleArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Item and requires exactly one more argument, the IdKeyword form, as in
		/// EvaluatePairArgs.
		/// </summary>
		public Flowable EvaluateSingleArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			bool condition = exp == Compound.nil;
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Item, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			condition = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!condition)
			{
				return CheckSingleArgFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSingleArgFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null)
			{
				return EvaluateSingleTailArg(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleTailArg(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSingleString(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleString(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateSingleChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleChars(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveSingleChars(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same splitting as InterleaveCharSegments; later splits resume through label 1.
		/// </summary>
		public Flowable InterleaveSingleChars(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cseenframe = cframe;
			Flowable part = null;
			SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, isegAtom));
			while (exp != Compound.nil)
			{
				if ((part = SkipSingleMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable parameters = part;
					FlowClosureAtom closure = this;
					int label = 1;
					return parameters.interleave(new GenericPromise(closure, label, new object[]{exp, iseg, cseenframe, env, globals}));
				} else {
					exp = exp.cdr;
					isegAtom.setEnd(exp);
				}
			}
			return SkipSingleMarker(exp, cframe, env, globals);
		}
		public Flowable SkipSingleMarker(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return EvaluateSingleBranches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same EventName matching as EvaluateMarkedBranches; multi-frame results continue through
		/// label 0.
		/// </summary>
		public Flowable EvaluateSingleBranches(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable part = null;
			Frame cseenframe = cframe;
			SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, isegAtom));
			while (exp != Compound.nil)
			{
				if ((part = MatchSingleMarkerFrame(exp.car, cseenframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (part.isSingletonStream())
					{
						cseenframe = (Frame)part.getHead();
					} else {
						Flowable parameters = part;
						FlowClosureAtom closure = this;
						int label = 0;
						return parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return FinishSingleFrame(exp, cframe, env, globals);
				}
				isegAtom.setEnd(exp);
			}
			return FinishSingleFrame(exp, cframe, env, globals);
		}
		public Flowable MatchSingleMarkerFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (MatchSingleMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		public Flowable FinishSingleFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.CharUnderscore))
			{
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		/// <summary>
		/// Builds the closureid 1 result, identical to BuildPairJoinPlan except that the outer
		/// functor is FunCall.
		/// </summary>
		public Flowable BuildSingleJoinPlan(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.FunCall).apply(env.lookupVariable(LispSymbols.Dot).apply(env.lookupVariable(LispSymbols.Item).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.GetRenamedName).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(MigrationAtoms.UnderscoreText.crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0. Exactly one argument is required, and it is bound to XVariable.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads back the bound value, so closureid 0 returns its single argument unchanged.
		/// </summary>
		public Flowable LookupFirstArgument(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.XVariable);
		}
		/// <summary>
		/// Resumes a deferred step. Labels 14 to 10 belong to closureid 3, 9 to 5 to closureid 2,
		/// and 4 to 0 to closureid 1. state holds exactly what the scheduling site packed, in the
		/// same order, so changing one new object[] means changing its case here. Labels 11, 6 and
		/// 1 restart a split at the char after state[0] with the saved frame, and the other matcher
		/// labels take arg as the current frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 14:
					// Adjoins the frame at arg's head onto the captured env and stores it in the
					// static InternalFunction.addjoinresult before building, so that shared field
					// always holds the latest such environment.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildJoinPlan(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 13:
					result = BindExpressionFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = EvaluateSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					result = InterleaveCharSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 10:
					result = EvaluateMarkedBranches((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildPairJoinPlan(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					result = BindPlainExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = EvaluatePlainSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = InterleavePairChars(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					result = EvaluatePairBranches((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildSingleJoinPlan(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = BindSingleExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = EvaluateSingleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = InterleaveSingleChars(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = EvaluateSingleBranches((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the pattern apply runs: 3, 2 and 1 are the call rewrites and 0 is the identity
		/// form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, from which apply and call read it as env.
		/// </summary>
		public FlowClosureAtom(int cid, Environment env, Globals globals) : base(env) 
		{
			closureid = cid;
		}

		/// <summary>
		/// With any exp other than LispSymbols.CallXOperator, only the first matching frame is used
		/// and one expression is built. With CallXOperator, the frames are flatmapped through
		/// labels 14, 9 or 4, so every valid split yields a result.
		/// </summary>
		public override Flowable apply (Compound args,Flowable exp,Globals globals)
		{
			Flowable ret = null;
			Flowable gresult = null;
			switch (closureid)
			{
				case 3:
					gresult = EvaluateHead(args, env, globals);
					// The comparison is by reference with the shared empty-stream instance, which
					// every matcher returns to signal failure.
					if (gresult != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						{
							ret = BuildJoinPlan(env.adjoin((Frame)gresult.getHead()), globals);
						} else {
							Flowable parameters = gresult;
							FlowClosureAtom closure = this;
							int label = 14;
							ret = parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{globals}));
						}
					}
					break;
				case 2:
					gresult = EvaluatePlainHead(args, env, globals);
					if (gresult != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						{
							ret = BuildPairJoinPlan(env.adjoin((Frame)gresult.getHead()), globals);
						} else {
							Flowable parameters = gresult;
							FlowClosureAtom closure = this;
							int label = 9;
							ret = parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{globals}));
						}
					}
					break;
				case 1:
					gresult = EvaluateSingleHead(args, env, globals);
					if (gresult != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						{
							ret = BuildSingleJoinPlan(env.adjoin((Frame)gresult.getHead()), globals);
						} else {
							Flowable parameters = gresult;
							FlowClosureAtom closure = this;
							int label = 4;
							ret = parameters.flatmap(new GenericInternalFunction(closure, label, new object[]{globals}));
						}
					}
					break;
				case 0:
					gresult = BindFirstArgument(args, env, globals);
					if (gresult != KStream.theEmptyStream)
					{
						ret = LookupFirstArgument(env.adjoin((Frame)gresult.getHead()), globals);
					}
					break;
			}
			// On no match, CallXOperator gets the empty stream and a SymbolAtom exp is returned as
			// is. Any other exp raises OutOfTheLanguageException carrying it.
			if (gresult == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom)
					{
						return exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Rebinds the same pattern to a new environment. null is passed for globals, which the
		/// constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FlowClosureAtom(closureid, env, null);
		}
	}
}
