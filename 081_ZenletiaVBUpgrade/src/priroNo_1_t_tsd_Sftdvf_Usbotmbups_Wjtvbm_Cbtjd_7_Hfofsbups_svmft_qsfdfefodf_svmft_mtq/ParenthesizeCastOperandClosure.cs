/*
 * Builds a new argument list for one of four operators (multiply, divide, modulo or escaped
 * subtract), chosen by closureid, by finding an argument that is a call headed by a cast operator
 * and wrapping that call in a parenthesis node. For each rule, apply starts a matcher that walks
 * the argument list and binds four names. S1 gets the elements before the cast call, Func2 the
 * cast head, S3 the cast's own arguments and S2 the elements after it. Each successful match is a
 * Frame, which is also returned as a one-result stream. Pending alternatives and continuation
 * steps are stored as GenericPromise or GenericInternalFunction objects, each holding a label and
 * a state array; the stream machinery later passes them to call, which dispatches on the label to
 * the next step. The build methods read the bindings from the closure's environment extended with
 * a matched frame.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	/// <summary>
	/// Serializable closure whose only own field is closureid; all in-progress matcher state lives
	/// in the state arrays of the promises and functions it creates.
	/// </summary>
	[Serializable()]
	public class ParenthesizeCastOperandClosure:ClosureAtom {
		/// <summary>
		/// Chooses the rule in apply: 0 multiply, 1 divide, 2 modulo, 3 subtract; getcopy carries
		/// it into copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is ignored; env goes to the base and is the env field that call and apply extend
		/// with matched frames.
		/// </summary>
		public ParenthesizeCastOperandClosure(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}

		// Subtract rule (labels 18 to 23)

		public Flowable MatchSubtractArgs(Compound exp, Environment env, Globals globals) {
			// Matching starts from the empty frame, so every binding in a result frame comes from
			// this match.
			Frame frame = PairFrame.nil;
			// exp and iseg start at the same cell, so S1 begins as an empty segment.
			return MatchSubtractLeadingSegment(exp, exp, frame, env, globals);
		}

		public Flowable MatchSubtractLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Keeps the frame without S1, so that a resumed search binds a fresh S1 instead of
			// adding a second S1 binding on top of this one.
			Frame initialFrame = cframe;
			Flowable matches = null;
			// The segment runs from iseg up to exp, exclusive. It is bound once and then widened
			// in place with setEnd, so the S1 binding in cframe always covers exactly the elements
			// skipped so far.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment));
			// Each position is tried in turn. Example: for (a (K x) (K y)), where K is the cast
			// operator, a fails and the search advances so that S1 = (a). At (K x) the match
			// succeeds with S2 = ((K y)).
			while (exp != Compound.nil) {
				matches = MatchSubtractCastAndRest(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					// The first matching position returns at once. The label 22 promise resumes
					// the search one element further on only if more results are asked for, using
					// a new SegmentAtom because frames already returned still share this one. In
					// the example, it goes on to match (K y) with S1 = (a (K x)).
					return matches.interleave(new GenericPromise((DelayedCallInterface) this, 22, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				// Advancing exp without setEnd would leave the skipped element out of S1.
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchSubtractCastAndRest returns the empty stream for nil, so a
			// list with no matching element yields no frames.
			return MatchSubtractCastAndRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// The car of a non-empty tail must be the cast call; each frame it yields is continued by
		/// label 21, which binds S2 to the elements after that car.
		/// </summary>
		public Flowable MatchSubtractCastAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchSubtractCastCall(exp.car, cframe, env, globals);
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 21, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached from label 21 with a frame that already holds S1, Func2 and S3.
		/// </summary>
		public Flowable StartSubtractTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSubtractTrailingSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSubtractTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// S2 takes everything from exp to the end of the list, so the trailing part is never
			// searched; if the cast call is the last argument, S2 is empty.
			return cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchSubtractCastCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from wfeCheckExpression rejects the element. A non-null result
			// replaces exp and is treated as a Compound call form.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null) {
				return MatchSubtractCastCompound(((Compound) exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSubtractCastCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty compound has no head and so cannot be a cast call.
			if (exp != Compound.nil) {
				Flowable matches = MatchSubtractCastHead(exp.car, cframe, env, globals);
				// Label 20 binds S3 to the compound's cdr, the cast's own arguments.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 20, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartSubtractCastArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSubtractCastArguments(exp, exp, cframe, env, globals);
		}

		public Flowable BindSubtractCastArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// For a cast form (K x y), S3 covers (x y).
			return cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchSubtractCastHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Each frame from the operator test is extended by label 19, which binds Func2 to exp
			// as written, including any typed-expression wrapper the head carries.
			Flowable matches = MatchSubtractCastOperators(exp, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 19, new object[] { exp, env, globals }));
		}

		public Flowable BindSubtractCastFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
		}

		public Flowable MatchSubtractCastOperators(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// CastOperator is tested immediately. The label 18 promise adds the CastAsOperator
			// test only when more results are requested, and interleave merges the two streams.
			Flowable matches = MatchSubtractCastOperator(exp, cframe, env, globals);
			return matches.interleave(new GenericPromise((DelayedCallInterface) this, 18, new object[] { exp, cframe, env, globals }));
		}

		public Flowable MatchSubtractCastAsOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The head matches either as the bare symbol or as a typed expression whose inner
			// expression is that symbol. On success the incoming frame itself is returned as a
			// one-result stream; on failure, the shared empty stream.
			if (exp.equalp((Sexp) Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastAsOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSubtractCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BuildSubtractResult(Environment env, Globals globals) {
			// Builds the list S1 followed by Paren(Func2 applied to S3) followed by S2, and
			// applies the escaped subtract operator to it. Example: args (a (K x y) c) give S1 =
			// (a), Func2 = K, S3 = (x y) and S2 = (c), so the operator receives a, then the
			// parenthesised K call on (x y), then c.
			return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(
				env.lookupVariable(Symbols.S1).crossAppend(
					env.lookupVariable(Symbols.ParenOperator).apply(
						env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil),
						(Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))),
				(Flowable) null, globals);
		}

		// Modulo rule (labels 12 to 17)

		public Flowable MatchModuloArgs(Compound exp, Environment env, Globals globals) {
			// Same matcher as the subtract rule; only the callback labels (12 to 16) and the
			// operator used in BuildModuloResult differ.
			Frame frame = PairFrame.nil;
			return MatchModuloLeadingSegment(exp, exp, frame, env, globals);
		}

		public Flowable MatchModuloLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initialFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment));
			while (exp != Compound.nil) {
				matches = MatchModuloCastAndRest(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					// Label 16 resumes the search one element further on, with a fresh S1 segment
					// built from initialFrame.
					return matches.interleave(new GenericPromise((DelayedCallInterface) this, 16, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchModuloCastAndRest(exp, cframe, env, globals);
		}

		public Flowable MatchModuloCastAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchModuloCastCall(exp.car, cframe, env, globals);
				// Label 15 binds S2 to the tail after the cast element.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 15, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartModuloTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindModuloTrailingSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindModuloTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchModuloCastCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// As in the subtract rule, a null check result rejects the element.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null) {
				return MatchModuloCastCompound(((Compound) exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchModuloCastCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchModuloCastHead(exp.car, cframe, env, globals);
				// Label 14 binds S3 to the cast compound's arguments.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 14, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartModuloCastArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindModuloCastArguments(exp, exp, cframe, env, globals);
		}

		public Flowable BindModuloCastArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchModuloCastHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matches = MatchModuloCastOperators(exp, cframe, env, globals);
			// Label 13 binds Func2 to the matched head.
			return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 13, new object[] { exp, env, globals }));
		}

		public Flowable BindModuloCastFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
		}

		public Flowable MatchModuloCastOperators(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matches = MatchModuloCastOperator(exp, cframe, env, globals);
			// Label 12 adds the CastAsOperator alternative lazily.
			return matches.interleave(new GenericPromise((DelayedCallInterface) this, 12, new object[] { exp, cframe, env, globals }));
		}

		public Flowable MatchModuloCastAsOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastAsOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchModuloCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BuildModuloResult(Environment env, Globals globals) {
			// Same list shape as BuildSubtractResult, applied with ModuloOperator.
			return env.lookupVariable(Symbols.ModuloOperator).apply(
				env.lookupVariable(Symbols.S1).crossAppend(
					env.lookupVariable(Symbols.ParenOperator).apply(
						env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil),
						(Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))),
				(Flowable) null, globals);
		}

		// Divide rule (labels 6 to 11)

		public Flowable MatchDivideArgs(Compound exp, Environment env, Globals globals) {
			// Divide-rule matcher, identical in shape to the subtract rule but using labels 6 to
			// 10.
			Frame frame = PairFrame.nil;
			return MatchDivideLeadingSegment(exp, exp, frame, env, globals);
		}

		public Flowable MatchDivideLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initialFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment));
			while (exp != Compound.nil) {
				matches = MatchDivideCastAndRest(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					// Label 10 resumes the leading-segment search past this element.
					return matches.interleave(new GenericPromise((DelayedCallInterface) this, 10, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchDivideCastAndRest(exp, cframe, env, globals);
		}

		public Flowable MatchDivideCastAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchDivideCastCall(exp.car, cframe, env, globals);
				// Label 9 binds S2 to the remaining tail.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 9, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartDivideTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindDivideTrailingSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindDivideTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchDivideCastCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null check result rejects the element before the Compound cast.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null) {
				return MatchDivideCastCompound(((Compound) exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDivideCastCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchDivideCastHead(exp.car, cframe, env, globals);
				// Label 8 binds S3 to the cast's arguments.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 8, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartDivideCastArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindDivideCastArguments(exp, exp, cframe, env, globals);
		}

		public Flowable BindDivideCastArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchDivideCastHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matches = MatchDivideCastOperators(exp, cframe, env, globals);
			// Label 7 binds Func2 to the matched head.
			return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 7, new object[] { exp, env, globals }));
		}

		public Flowable BindDivideCastFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
		}

		public Flowable MatchDivideCastOperators(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matches = MatchDivideCastOperator(exp, cframe, env, globals);
			// Label 6 adds the deferred CastAsOperator test.
			return matches.interleave(new GenericPromise((DelayedCallInterface) this, 6, new object[] { exp, cframe, env, globals }));
		}

		public Flowable MatchDivideCastAsOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastAsOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDivideCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BuildDivideResult(Environment env, Globals globals) {
			// Same list shape as the other build methods, applied with DivideOperator.
			return env.lookupVariable(Symbols.DivideOperator).apply(
				env.lookupVariable(Symbols.S1).crossAppend(
					env.lookupVariable(Symbols.ParenOperator).apply(
						env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil),
						(Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))),
				(Flowable) null, globals);
		}

		// Multiply rule (labels 0 to 5)

		public Flowable MatchMultiplyArgs(Compound exp, Environment env, Globals globals) {
			// Multiply-rule matcher, identical in shape to the subtract rule but using labels 0 to
			// 4.
			Frame frame = PairFrame.nil;
			return MatchMultiplyLeadingSegment(exp, exp, frame, env, globals);
		}

		public Flowable MatchMultiplyLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initialFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment));
			while (exp != Compound.nil) {
				matches = MatchMultiplyCastAndRest(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					// Label 4 resumes the leading-segment search past this element.
					return matches.interleave(new GenericPromise((DelayedCallInterface) this, 4, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchMultiplyCastAndRest(exp, cframe, env, globals);
		}

		public Flowable MatchMultiplyCastAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchMultiplyCastCall(exp.car, cframe, env, globals);
				// Label 3 binds S2 to the remaining tail.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartMultiplyTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindMultiplyTrailingSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindMultiplyTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchMultiplyCastCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null check result rejects the element before the Compound cast.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null) {
				return MatchMultiplyCastCompound(((Compound) exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchMultiplyCastCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matches = MatchMultiplyCastHead(exp.car, cframe, env, globals);
				// Label 2 binds S3 to the cast's arguments.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable StartMultiplyCastArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindMultiplyCastArguments(exp, exp, cframe, env, globals);
		}

		public Flowable BindMultiplyCastArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		public Flowable MatchMultiplyCastHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matches = MatchMultiplyCastOperators(exp, cframe, env, globals);
			// Label 1 binds Func2 to the matched head.
			return matches.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { exp, env, globals }));
		}

		public Flowable BindMultiplyCastFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
		}

		public Flowable MatchMultiplyCastOperators(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matches = MatchMultiplyCastOperator(exp, cframe, env, globals);
			// Label 0 adds the deferred CastAsOperator test.
			return matches.interleave(new GenericPromise((DelayedCallInterface) this, 0, new object[] { exp, cframe, env, globals }));
		}

		public Flowable MatchMultiplyCastAsOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastAsOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchMultiplyCastOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp((Sexp) Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.CastOperator))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BuildMultiplyResult(Environment env, Globals globals) {
			// Same list shape as the other build methods, applied with MultiplyOperator.
			return env.lookupVariable(Symbols.MultiplyOperator).apply(
				env.lookupVariable(Symbols.S1).crossAppend(
					env.lookupVariable(Symbols.ParenOperator).apply(
						env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil),
						(Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))),
				(Flowable) null, globals);
		}

		/// <summary>
		/// Runs the deferred step named by label. state is the array given when the promise or
		/// function was built, and arg is the value the stream passes in. Labels 0 to 5 belong to
		/// multiply, 6 to 11 to divide, 12 to 17 to modulo and 18 to 23 to subtract, and the same
		/// offset within a group is the same step. A label with no case returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 23:
					// Used when apply asks for all matches: the frame from arg's head is adjoined
					// to the closure's env, stored in the static InternalFunction.addjoinresult,
					// and then used for the lookups in the build step.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildSubtractResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				case 22:
					// state[0] is the element where the last match began, so its cdr resumes the
					// search past it; state[2] is the frame without S1.
					result = MatchSubtractLeadingSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame)  state[2]), ((Environment)  state[3]), ((Globals)  state[4]));
					break;
				case 21:
					// arg is a frame from the cast-call match, and state[0] is the list tail after
					// the cast element.
					result = StartSubtractTrailingSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 20:
					// state[0] is the cast compound's cdr, which becomes S3.
					result = StartSubtractCastArguments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 19:
					// state[0] is the head that passed the operator test, which becomes Func2.
					result = BindSubtractCastFunction(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 18:
					// Deferred CastAsOperator test, using the frame saved when the promise was
					// created.
					result = MatchSubtractCastAsOperator(((Sexp)  state[0]), ((Frame)  state[1]), ((Environment)  state[2]), ((Globals)  state[3]));
					break;
				case 17:
					// The modulo group, labels 12 to 17, repeats the same steps.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildModuloResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				case 16:
					result = MatchModuloLeadingSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame)  state[2]), ((Environment)  state[3]), ((Globals)  state[4]));
					break;
				case 15:
					result = StartModuloTrailingSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 14:
					result = StartModuloCastArguments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 13:
					result = BindModuloCastFunction(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 12:
					result = MatchModuloCastAsOperator(((Sexp)  state[0]), ((Frame)  state[1]), ((Environment)  state[2]), ((Globals)  state[3]));
					break;
				case 11:
					// The divide group, labels 6 to 11, repeats the same steps.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildDivideResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				case 10:
					result = MatchDivideLeadingSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame)  state[2]), ((Environment)  state[3]), ((Globals)  state[4]));
					break;
				case 9:
					result = StartDivideTrailingSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 8:
					result = StartDivideCastArguments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 7:
					result = BindDivideCastFunction(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 6:
					result = MatchDivideCastAsOperator(((Sexp)  state[0]), ((Frame)  state[1]), ((Environment)  state[2]), ((Globals)  state[3]));
					break;
				case 5:
					// The multiply group, labels 0 to 5, repeats the same steps.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildMultiplyResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				case 4:
					result = MatchMultiplyLeadingSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame)  state[2]), ((Environment)  state[3]), ((Globals)  state[4]));
					break;
				case 3:
					result = StartMultiplyTrailingSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 2:
					result = StartMultiplyCastArguments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 1:
					result = BindMultiplyCastFunction(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					result = MatchMultiplyCastAsOperator(((Sexp)  state[0]), ((Frame)  state[1]), ((Environment)  state[2]), ((Globals)  state[3]));
					break;
			}
			return result;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. If exp is the CallXOperator symbol (compared
		/// by reference), every match is returned as a stream. Any other exp builds one result from
		/// the first frame only.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable remaining = null;
			switch (closureid) {
				case 3:
					remaining = MatchSubtractArgs(((Compound) args), env, globals);
					if (!(remaining == KStream.theEmptyStream)) {
						if (!(exp == Symbols.CallXOperator)) {
							// Only the head frame is used, so later alternatives are never forced.
							result = BuildSubtractResult(env.adjoin(((Frame) remaining.getHead())), globals);
						} else {
							// flatmap sends each frame to label 23, so results for later matches
							// are built only when the stream is consumed.
							result = remaining.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 23, new object[] { globals }));
						}
					}
					break;
				case 2:
					remaining = MatchModuloArgs(((Compound) args), env, globals);
					if (!(remaining == KStream.theEmptyStream)) {
						if (!(exp == Symbols.CallXOperator)) {
							result = BuildModuloResult(env.adjoin(((Frame) remaining.getHead())), globals);
						} else {
							result = remaining.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 17, new object[] { globals }));
						}
					}
					break;
				case 1:
					remaining = MatchDivideArgs(((Compound) args), env, globals);
					if (!(remaining == KStream.theEmptyStream)) {
						if (!(exp == Symbols.CallXOperator)) {
							result = BuildDivideResult(env.adjoin(((Frame) remaining.getHead())), globals);
						} else {
							result = remaining.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, new object[] { globals }));
						}
					}
					break;
				case 0:
					remaining = MatchMultiplyArgs(((Compound) args), env, globals);
					if (!(remaining == KStream.theEmptyStream)) {
						if (!(exp == Symbols.CallXOperator)) {
							result = BuildMultiplyResult(env.adjoin(((Frame) remaining.getHead())), globals);
						} else {
							result = remaining.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[] { globals }));
						}
					}
					break;
			}
			// With no match, CallXOperator mode returns the empty stream. Otherwise, a symbol exp
			// is returned unchanged and any other exp raises OutOfTheLanguageException.
			if (remaining == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but binds the given env; null for globals is harmless because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ParenthesizeCastOperandClosure(closureid, env, null);
		}
	}
}
