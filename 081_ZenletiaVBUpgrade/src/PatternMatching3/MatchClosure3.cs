/*
 * Implements four rewrite rules over parsed s-expression argument lists, and apply chooses one of
 * them by closureid. Each rule pattern-matches the list into variable frames and, on success,
 * calls the procedure bound to VbObjectMarker with a list rebuilt from those bindings. Matching
 * runs through chains of small methods that return either a Frame for success or
 * KStream.theEmptyStream for failure. Steps that can yield several frames are linked with flatmap
 * and interleave, passing a label and a state array that come back through call, which resumes the
 * right step. Segment variables are SegmentAtom objects whose end moves along the list while a
 * loop searches for a split, and lazy promises resume that search at the next split.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	/// <summary>
	/// A ClosureAtom whose behaviour depends on closureid: 3 runs MatchPatternList then
	/// BuildRuleResult, 2 runs MatchTopSequence then BuildSecondRule, 1 runs MatchFirstSequence
	/// then BuildThirdRule, and 0 runs MatchThirdSequence then BuildFinalRule. Every rule first
	/// needs a TypeDotMarker element, bound to TheType, and a following element, bound to Name.
	/// </summary>
	[System.Serializable]
	public class MatchClosure3 : ClosureAtom {
		/// <summary>
		/// Entry matcher for rule 3. An empty argument list fails at once; otherwise the first
		/// element goes through MatchExpressionItem, and each frame it yields continues through
		/// label 21 in call with MatchBoundHead on the rest of the list.
		/// </summary>
		public Flowable MatchPatternList(Compound exp, Environment env, Globals globals) {
			// Matching starts from PairFrame.nil, so every binding in the final frame comes from
			// this rule.
			var cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				// Label 21 carries exp.cdr, env and globals to call as state[0..2].
				return this.MatchExpressionItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the second argument, whatever its shape, and then searches the remainder
		/// for the split into P1, a VbProp item and P2. A list with nothing after the first element
		/// fails.
		/// </summary>
		public Flowable MatchBoundHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds each position where MatchTail succeeds, binding P1 to the elements before it.
		/// Example with remainder (a b c): P1 starts empty and MatchTail tries a. If a fails, exp
		/// becomes (b c) and P1 covers (a). If b then matches, its frames are returned together
		/// with a promise that resumes at (c) with P1 covering (a b).
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// tmpenv keeps the frame without P1, so a search resumed through label 20 binds a
			// fresh segment instead of stacking a second P1.
			var tmpenv = cframe;
			Flowable tmp = null;
			var tmpvariable = new SegmentAtom(iseg, exp);
			// The binding is added once before the loop, and setEnd below widens this same
			// SegmentAtom, so the frame sees the new extent without being rebuilt. The loop
			// returns as soon as a split succeeds, so the atom in the returned frames is not moved
			// afterwards.
			cframe = cframe.addBinding(new Binding(ParserSymbols.P1, tmpvariable));
			while (!(exp == Compound.nil)) {
				if (!((tmp = this.MatchTail(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					// The promise built with label 20 yields the frames for later splits, and
					// interleave combines them with the frames found here.
					return tmp.interleave(new GenericPromise(this, 20, exp, iseg, tmpenv, env, globals));
				}
				exp = exp.cdr;
				tmpvariable.setEnd(exp);
			}
			// If every split has failed, exp is nil here, and MatchTail on nil returns the empty
			// stream, so the rule fails.
			return this.MatchTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at the split against the VbProp form and, for each frame, binds P2
		/// to everything after it through label 19.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				return this.MatchFunctorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindSegmentAll(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// P2 takes the whole remaining list as a segment ending at nil, so this step does not
		/// fail; an empty remainder gives an empty P2.
		/// </summary>
		public Flowable BindSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.P2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The element must pass WfeHelper's functor check for VbProp; the cdr of the returned
		/// compound then goes to MatchPrefixedForm.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return this.MatchPrefixedForm(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a body that starts with EnabledName, then Globals.TRUE, and binds LetterP to
		/// whatever follows. For (EnabledName TRUE x y), LetterP is (x y). An empty body, a
		/// different first atom or a missing TRUE fails.
		/// </summary>
		public Flowable MatchPrefixedForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.EnabledName);
			if (!tmp) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			tmp = exp == Compound.nil || !exp.car.equalp(Globals.TRUE);
			if (!tmp) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the head element with MatchExpressionCore, then for each frame binds TheType to
		/// that whole element through label 18.
		/// </summary>
		public Flowable MatchExpressionItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = this.MatchExpressionCore(exp, cframe, env, globals);
			return tmp.flatmap(new GenericInternalFunction(this, 18, exp, env, globals));
		}
		/// <summary>
		/// TheType holds the complete original element, not its cdr, so the rebuilt list starts
		/// with it unchanged.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			return cframe;
		}
		/// <summary>
		/// Requires a TypeDotMarker form and hands its body to MatchPairBody.
		/// </summary>
		public Flowable MatchExpressionCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
				return this.MatchPairBody(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The body must have exactly two elements. The first must not match the
		/// IdMarker/MSFormsName shape tested by MatchOperand, and the second must match the
		/// IdMarker/CommandButtonName shape tested by MatchTrailer.
		/// </summary>
		public Flowable MatchPairBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil;
			if (!tmp) {
				// Vbasic is bound to the first body element before the test, so it stays in the
				// frame whenever matching goes on.
				cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
				// This is a negated test: a non-empty result from MatchOperand means the first
				// element has the MSFormsName marker shape, and the rule fails. Any other element
				// lets matching continue.
				tmp = this.MatchOperand(exp.car, cframe, env, globals) == KStream.theEmptyStream;
				if (!tmp) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Fails unless exactly one element remains after the first.
			tmp = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!tmp) {
				return this.MatchTrailer(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The trailer must be an IdMarker form, and CheckEmptyEnd checks its body.
		/// </summary>
		public Flowable MatchTrailer(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckEmptyEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a body of exactly one element equal to CommandButtonName; an empty or
		/// longer body fails.
		/// </summary>
		public Flowable CheckEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.CommandButtonName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same IdMarker test as MatchTrailer, but CheckEndMarker looks for MSFormsName; only the
		/// negated test in MatchPairBody uses it.
		/// </summary>
		public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckEndMarker(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a body that is exactly (MSFormsName).
		/// </summary>
		public Flowable CheckEndMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.MSFormsName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies VbProp to (UseVisualStyleBackColorName FALSE LetterP...), then applies
		/// VbObjectMarker to the list TheType, Name, the P1 elements, that VbProp result and the P2
		/// elements. The EnabledName TRUE item is thus replaced while its trailing values are kept.
		/// env is the closure environment adjoined with the match frame, so the lookups see the
		/// bindings.
		/// </summary>
		public Flowable BuildRuleResult(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.TheType).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.P1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.UseVisualStyleBackColorName.crossCons(Globals.FALSE.crossCons(env.lookupVariable(ParserSymbols.LetterP).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.P2).crossAppend(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 2. Its head requirements are the same as rule 3, because
		/// MatchLeadItem mirrors MatchExpressionItem; it then goes on to MatchHeadBinding through
		/// label 16.
		/// </summary>
		public Flowable MatchTopSequence(Compound exp, Environment env, Globals globals) {
			var cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				return this.MatchLeadItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the second argument and starts the P1 search; an empty remainder fails.
		/// </summary>
		public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as MatchSegmentRest, but it tries MatchItemSequence at each position
		/// and resumes through label 15.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var tmpenv = cframe;
			Flowable tmp = null;
			var tmpvariable = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.P1, tmpvariable));
			while (!(exp == Compound.nil)) {
				if (!((tmp = this.MatchItemSequence(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					return tmp.interleave(new GenericPromise(this, 15, exp, iseg, tmpenv, env, globals));
				}
				exp = exp.cdr;
				tmpvariable.setEnd(exp);
			}
			return this.MatchItemSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The split element must match MatchFunctorItem; P2 then takes the rest through label 14.
		/// </summary>
		public Flowable MatchItemSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				return this.MatchFunctorItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRestAll(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindRestAll(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Like BindSegmentAll: P2 covers the whole remainder, and the step cannot fail.
		/// </summary>
		public Flowable BindRestAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.P2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return this.MatchMarkedForm(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a VbProp body that starts with CausesValidationName, then Globals.TRUE, and
		/// binds LetterP to the rest; any other start fails.
		/// </summary>
		public Flowable MatchMarkedForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CausesValidationName);
			if (!tmp) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			tmp = exp == Compound.nil || !exp.car.equalp(Globals.TRUE);
			if (!tmp) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindMarkedRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindMarkedRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Mirror of MatchExpressionItem for rule 2, binding TheType through label 13.
		/// </summary>
		public Flowable MatchLeadItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = this.MatchLeadCore(exp, cframe, env, globals);
			return tmp.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
		}
		public Flowable BindLeadItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			return cframe;
		}
		public Flowable MatchLeadCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
				return this.MatchLeadPairBody(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-element rule as MatchPairBody: a first element that must not have the
		/// MSFormsName marker shape, then exactly one CommandButtonName marker.
		/// </summary>
		public Flowable MatchLeadPairBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil;
			if (!tmp) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
				tmp = this.MatchLeadOperand(exp.car, cframe, env, globals) == KStream.theEmptyStream;
				if (!tmp) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			tmp = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!tmp) {
				return this.MatchLeadTrailer(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLeadTrailer(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckLeadEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckLeadEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.CommandButtonName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckLeadMarker(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckLeadMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.MSFormsName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the list as TheType, Name, the P1 elements and the P2 elements, which leaves
		/// out the matched CausesValidationName item.
		/// </summary>
		public Flowable BuildSecondRule(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.TheType).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.P1).crossAppend(env.lookupVariable(ParserSymbols.P2).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 1. The head element goes through MatchAlternative, and each frame
		/// continues with MatchFirstHead through label 11.
		/// </summary>
		public Flowable MatchFirstSequence(Compound exp, Environment env, Globals globals) {
			var cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				return this.MatchAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the second argument and passes the rest to MatchFirstSegment, whose
		/// signature takes env before cframe.
		/// </summary>
		public Flowable MatchFirstHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchFirstSegment(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Binds Props to the whole remainder, but only if no remaining element passes
		/// MatchFirstFunctor, that is, no VbProp item starts with TextImageRelationName. Elements
		/// are tested in turn, and one such item makes the rule fail.
		/// </summary>
		public Flowable MatchFirstSegment(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {
			Flowable tmp = null;
			var tmpenv = cframe;
			// cframeclone starts as the frame without Props and is threaded through the
			// per-element tests.
			Flowable cframeclone = cframe;
			var tmpvariable = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props, tmpvariable));
			while (!(exp == Compound.nil)) {
				if (!((tmp = this.CheckFirstEnd(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					return tmp.interleave(new GenericPromise(this, 9, exp, iseg, tmpenv, env, globals));
				} else if (!((cframeclone = this.MatchFirstStep(exp.car, (Frame) cframeclone, env, globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A single-frame result is unwrapped and reused for the next element;
					// otherwise the scan of the rest continues for each frame through label 10.
					if (cframeclone.isSingletonStream()) {
						cframeclone = (Frame) cframeclone.getHead();
					} else {
						return cframeclone.flatmap(new GenericInternalFunction(this, 10, exp, iseg, globals));
					}
				} else {
					// The element has the excluded shape, so the rule does not match.
					return KStream.theEmptyStream;
				}
				tmpvariable.setEnd(exp);
			}
			// After the loop exp is nil, so CheckFirstEnd returns cframe with Props spanning every
			// element after Name.
			return this.CheckFirstEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchFirstFunctor. Any bindings made by that match are discarded, and the input
		/// frame is returned.
		/// </summary>
		public Flowable MatchFirstStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(this.MatchFirstFunctor(exp, cframe, env, globals) == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		public Flowable CheckFirstEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return this.MatchFirstFunctorBody(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After TextImageRelationName, the rest is bound to Propargs when Propargs is still
		/// unbound. Otherwise it is compared element by element with the existing Propargs segment.
		/// </summary>
		public Flowable MatchFirstFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.TextImageRelationName);
			if (!tmp) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			tmp = !(cframe.getValue(ParserSymbols.Propargs) == null);
			if (!tmp) {
				return this.MatchBoundSegment(exp, exp, cframe, env, globals);
			} else {
				return this.MatchBoundValues(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// CheckSegmentEnd accepts only an empty remainder, so a successful frame binds Propargs to
		/// all elements after TextImageRelationName.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var tmpenv = cframe;
			Flowable tmp = null;
			var tmpvariable = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Propargs, tmpvariable));
			while (!(exp == Compound.nil)) {
				if (!((tmp = this.CheckSegmentEnd(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					return tmp.interleave(new GenericPromise(this, 7, exp, iseg, tmpenv, env, globals));
				}
				exp = exp.cdr;
				tmpvariable.setEnd(exp);
			}
			return this.CheckSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks with equalp that exp holds exactly the elements of the Propargs segment. Example
		/// with Propargs spanning (x y): a body (x y) matches, (x) fails when the list runs out,
		/// and (x y z) fails in CheckBoundEnd.
		/// </summary>
		public Flowable MatchBoundValues(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound end = null;
			Compound start = null;
			var tmp = cframe.getBinding(ParserSymbols.Propargs).firstValue();
			if (tmp is SegmentAtom) {
				var sa = (SegmentAtom) tmp;
				end = sa.getEnd();
				start = sa.getStart();
			} else {
				// Reached when Propargs is bound to something other than a SegmentAtom.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks from the segment's start cell until it reaches the end cell, which SegmentAtom
			// marks by reference, so the comparison covers exactly the segment's elements.
			while (!(start == end)) {
				if (!(exp != Compound.nil)) {
					return KStream.theEmptyStream;
				}
				if (!exp.car.equalp(start.car)) {
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return this.CheckBoundEnd(exp, cframe, env, globals);
		}
		public Flowable CheckBoundEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Mirror of MatchExpressionItem for rule 1, binding TheType through label 6.
		/// </summary>
		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = this.MatchSecondFunctor(exp, cframe, env, globals);
			return tmp.flatmap(new GenericInternalFunction(this, 6, exp, env, globals));
		}
		public Flowable BindSecondItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			return cframe;
		}
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
				return this.MatchSecondPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-element rule as MatchPairBody.
		/// </summary>
		public Flowable MatchSecondPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil;
			if (!tmp) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
				tmp = this.MatchSecondOperand(exp.car, cframe, env, globals) == KStream.theEmptyStream;
				if (!tmp) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			tmp = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!tmp) {
				return this.MatchSecondTrailer(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondTrailer(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckSecondEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSecondEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.CommandButtonName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckSecondMarker(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSecondMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.MSFormsName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds TheType, Name, the Props elements and then the result of applying VbProp to
		/// (TextImageRelationName Integer0 FALSE), so the new item is added at the end.
		/// </summary>
		public Flowable BuildThirdRule(Environment env, Globals globals) {
			var tmp = env.lookupVariable(ParserSymbols.VbObjectMarker);
			var tmp2 = env.lookupVariable(ParserSymbols.TheType);
			var tmp3 = env.lookupVariable(ParserSymbols.Name);
			var tmp4 = env.lookupVariable(ParserSymbols.Props);
			var tmp5 = env.lookupVariable(ParserSymbols.VbProp);
			// The constant list is built on first use and kept in
			// SexpressionAtomTable.UnsetCompound37, so later calls reuse the same Compound.
			var tmp6 = SexpressionAtomTable.UnsetCompound37 != null ? SexpressionAtomTable.UnsetCompound37 : SexpressionAtomTable.UnsetCompound37 = new Compound(SexpressionAtomTable.TextImageRelationName, new Compound(SexpressionAtomTable.Integer0, new Compound(Globals.FALSE, Compound.nil)));
			return tmp.apply(tmp2.crossCons(tmp3.crossCons(tmp4.crossAppend(tmp5.apply(tmp6, null, globals).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 0. The head goes through MatchListItem, then MatchThirdHead
		/// through label 4.
		/// </summary>
		public Flowable MatchThirdSequence(Compound exp, Environment env, Globals globals) {
			var cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				return this.MatchListItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name and starts the search for the BackColorName item.
		/// </summary>
		public Flowable MatchThirdHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchThirdSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as MatchSegmentRest: it binds S0 to the elements before the matching
		/// item and resumes through label 3.
		/// </summary>
		public Flowable MatchThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var tmpenv = cframe;
			Flowable tmp = null;
			var tmpvariable = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, tmpvariable));
			while (!(exp == Compound.nil)) {
				if (!((tmp = this.MatchThirdItems(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					return tmp.interleave(new GenericPromise(this, 3, exp, iseg, tmpenv, env, globals));
				}
				exp = exp.cdr;
				tmpvariable.setEnd(exp);
			}
			return this.MatchThirdItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// The split element must match MatchNamedHead; for each frame, the rest goes to
		/// MatchOptionalSequence through label 2.
		/// </summary>
		public Flowable MatchThirdItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				return this.MatchNamedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchNamedSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S1 to the whole remainder, but fails if any remaining element matches
		/// MatchNamedFunctor, a three-element StyleName/Integer1 VbProp item.
		/// </summary>
		public Flowable MatchNamedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			var tmpenv = cframe;
			var tmpvariable = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, tmpvariable));
			while (!(exp == Compound.nil)) {
				// Each element is tested against tmpenv, the frame without S1, and tmpenv is
				// replaced by the single frame that each passing test returns.
				if (!((tmp = this.MatchNamedItem(exp.car, tmpenv, env, globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (tmp.isSingletonStream()) {
						tmpenv = (Frame) tmp.getHead();
					} else {
						// With several frames, the scan of the rest continues per frame through
						// label 1.
						return tmp.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
					}
				} else {
					// The element has the excluded shape; exp is not nil here, so CheckNamedEnd
					// returns the empty stream.
					return this.CheckNamedEnd(exp, cframe, env, globals);
				}
				tmpvariable.setEnd(exp);
			}
			// Reached with exp nil, returning cframe with S1 spanning the whole remainder.
			return this.CheckNamedEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Negation of MatchNamedFunctor, as in MatchFirstStep.
		/// </summary>
		public Flowable MatchNamedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(this.MatchNamedFunctor(exp, cframe, env, globals) == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		public Flowable CheckNamedEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNamedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return this.MatchNamedBinding(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a body of exactly three elements: StyleName, Integer1 and a value. If DefValue2
		/// is already bound, the value must equal it; otherwise DefValue2 is bound to it.
		/// </summary>
		public Flowable MatchNamedBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = !(exp.Length() == 3);
			if (!tmp) {
				tmp = exp.car.equalp(SexpressionAtomTable.StyleName);
				if (!tmp) {
					return KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					tmp = exp.car.equalp(SexpressionAtomTable.Integer1);
					if (!tmp) {
						return KStream.theEmptyStream;
					} else {
						exp = exp.cdr;
						tmp = cframe.getValue(ParserSymbols.DefValue2) == null;
						if (!tmp) {
							// Example: if DefValue2 is x, the body (StyleName Integer1 x) matches
							// and (StyleName Integer1 y) fails.
							tmp = cframe.getBinding(ParserSymbols.DefValue2).firstValue().equalp(exp.car);
							if (!tmp) {
								return KStream.theEmptyStream;
							}
						} else {
							cframe = cframe.addBinding(new Binding(ParserSymbols.DefValue2, exp.car));
						}
						exp = exp.cdr;
						return cframe;
					}
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNamedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return this.MatchNamedDefinition(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a body of exactly three elements that starts with BackColorName and whose second
		/// element is anything but ColorGrayText. It binds Bkcolor to the second element and
		/// DefValue1 to the third.
		/// </summary>
		public Flowable MatchNamedDefinition(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = !(exp.Length() == 3);
			if (!tmp) {
				tmp = exp.car.equalp(SexpressionAtomTable.BackColorName);
				if (!tmp) {
					return KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					// CheckDefinitionKeyword succeeds on ColorGrayText, so success there makes
					// this step fail; the test excludes that value.
					tmp = !(this.CheckDefinitionKeyword(exp.car, cframe, env, globals) == KStream.theEmptyStream);
					if (!tmp) {
						cframe = cframe.addBinding(new Binding(ParserSymbols.Bkcolor, exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(ParserSymbols.DefValue1, exp.car));
						exp = exp.cdr;
						return cframe;
					} else {
						return KStream.theEmptyStream;
					}
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame only for an element equal to ColorGrayText.
		/// </summary>
		public Flowable CheckDefinitionKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.ColorGrayText)) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		/// <summary>
		/// Mirror of MatchExpressionItem for rule 0, binding TheType through label 0.
		/// </summary>
		public Flowable MatchListItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = this.MatchListFunctor(exp, cframe, env, globals);
			return tmp.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		public Flowable BindListItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			return cframe;
		}
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
				return this.MatchListPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-element rule as MatchPairBody: MatchListLast is the negated MSFormsName test
		/// and MatchListOperand matches the CommandButtonName trailer.
		/// </summary>
		public Flowable MatchListPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			var tmp = exp == Compound.nil;
			if (!tmp) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
				tmp = this.MatchListLast(exp.car, cframe, env, globals) == KStream.theEmptyStream;
				if (!tmp) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			tmp = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!tmp) {
				return this.MatchListOperand(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckListEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckListEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.CommandButtonName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListLast(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return this.CheckListMarker(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckListMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.MSFormsName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds TheType, Name, the S0 elements, the result of applying VbProp to (BackColorName
		/// ColorGrayText FALSE), then the S1 elements. The matched BackColorName item, with its
		/// Bkcolor and DefValue1 values, is replaced by this fixed item.
		/// </summary>
		public Flowable BuildFinalRule(Environment env, Globals globals) {
			var tmp = env.lookupVariable(ParserSymbols.VbObjectMarker);
			var tmp2 = env.lookupVariable(ParserSymbols.TheType);
			var tmp3 = env.lookupVariable(ParserSymbols.Name);
			var tmp4 = env.lookupVariable(ParserSymbols.S0);
			var tmp5 = env.lookupVariable(ParserSymbols.VbProp);
			// Cached in UnsetCompound38 on first use, like UnsetCompound37.
			var tmp6 = SexpressionAtomTable.UnsetCompound38 != null ? SexpressionAtomTable.UnsetCompound38 : SexpressionAtomTable.UnsetCompound38 = new Compound(SexpressionAtomTable.BackColorName, new Compound(SexpressionAtomTable.ColorGrayText, new Compound(Globals.FALSE, Compound.nil)));
			return tmp.apply(tmp2.crossCons(tmp3.crossCons(tmp4.crossAppend(tmp5.apply(tmp6, null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// above. label picks the step, and state[i] lines up with the i-th value passed after the
		/// label at construction. arg is the frame from the previous step, or for the result labels
		/// a value whose head is that frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret = null;
			switch (label) {
			case 22:
				// Result labels 22, 17, 12 and 5 adjoin the match frame to the closure
				// environment, keep it in the static InternalFunction.addjoinresult, and build
				// that rule's result list.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = this.BuildRuleResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 21:
				ret = this.MatchBoundHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 20:
				// Promise labels 20, 15, 7 and 3 resume a split search one cell past the position
				// stored in state[0], restarting from the frame saved without the segment binding.
				ret = this.MatchSegmentRest(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 19:
				ret = this.MatchSegmentAll((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 18:
				ret = this.BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 17:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = this.BuildSecondRule(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 16:
				ret = this.MatchHeadBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 15:
				ret = this.MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 14:
				ret = this.MatchRestAll((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 13:
				ret = this.BindLeadItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 12:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = this.BuildThirdRule(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 11:
				ret = this.MatchFirstHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 10:
				// Continues the rule 1 scan with the closure's own env field, since label 10 does
				// not carry an environment.
				ret = this.MatchFirstSegment((Compound) state[0], (Compound) state[1], env, (Frame) arg, (Globals) state[2]);
				break;
			case 9:
				// Re-runs the element test at the stored position, then continues the scan after
				// it for each resulting frame through label 8.
				var tmp = this.MatchFirstStep(((Compound) state[0]).car, (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				ret = tmp.flatmap(new GenericInternalFunction(this, 8, ((Compound) state[0]).cdr, (Compound) state[1], (Globals) state[4]));
				break;
			case 8:
				ret = this.MatchFirstSegment((Compound) state[0], (Compound) state[1], env, (Frame) arg, (Globals) state[2]);
				break;
			case 7:
				ret = this.MatchBoundSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 6:
				ret = this.BindSecondItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = this.BuildFinalRule(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 4:
				ret = this.MatchThirdHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 3:
				ret = this.MatchThirdSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 2:
				ret = this.MatchOptionalSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
				ret = this.MatchNamedSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
			case 0:
				ret = this.BindListItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return ret;
		}
		/// <summary>
		/// Chooses which of the four rules apply runs; only the constructor sets it.
		/// </summary>
		public int closureid = 0;
		public MatchClosure3(int cid, Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is ParserSymbols.Callxoperator,
		/// every matching frame is turned into a result through flatmap; otherwise only the first
		/// frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable esal = null;
			Flowable tmp = null;
			switch (closureid) {
			case 3:
				tmp = this.MatchPatternList(args, env, globals);
				if (!(tmp == KStream.theEmptyStream)) {
					if (!(exp == ParserSymbols.Callxoperator)) {
						// Only the first match frame is used, adjoined to the closure environment.
						esal = this.BuildRuleResult(env.adjoin((Frame) tmp.getHead()), globals);
					} else {
						esal = tmp.flatmap(new GenericInternalFunction(this, 22, globals));
					}
				}
				break;
			case 2:
				tmp = this.MatchTopSequence(args, env, globals);
				if (!(tmp == KStream.theEmptyStream)) {
					if (!(exp == ParserSymbols.Callxoperator)) {
						esal = this.BuildSecondRule(env.adjoin((Frame) tmp.getHead()), globals);
					} else {
						esal = tmp.flatmap(new GenericInternalFunction(this, 17, globals));
					}
				}
				break;
			case 1:
				tmp = this.MatchFirstSequence(args, env, globals);
				if (!(tmp == KStream.theEmptyStream)) {
					if (!(exp == ParserSymbols.Callxoperator)) {
						esal = this.BuildThirdRule(env.adjoin((Frame) tmp.getHead()), globals);
					} else {
						esal = tmp.flatmap(new GenericInternalFunction(this, 12, globals));
					}
				}
				break;
			case 0:
				tmp = this.MatchThirdSequence(args, env, globals);
				if (!(tmp == KStream.theEmptyStream)) {
					if (!(exp == ParserSymbols.Callxoperator)) {
						esal = this.BuildFinalRule(env.adjoin((Frame) tmp.getHead()), globals);
					} else {
						esal = tmp.flatmap(new GenericInternalFunction(this, 5, globals));
					}
				}
				break;
			}
			// On no match, Callxoperator mode returns the empty stream, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (tmp == KStream.theEmptyStream) {
				if (exp == ParserSymbols.Callxoperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return esal;
		}
		/// <summary>
		/// Copies the closure with the same rule selector onto a different environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new MatchClosure3(this.closureid, env, null);
		}
	}
}
