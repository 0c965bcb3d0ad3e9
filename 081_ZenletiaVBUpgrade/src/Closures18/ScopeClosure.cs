/*
 * Rewrites one call-shaped s-expression into another through a family of curried closures whose
 * behaviour is chosen by closureid. Ids 0, 2 and 4 each bind their operands into a fresh frame and
 * return the next closure over the extended environment (0→1, 2→3, 4→5). Ids 1, 3 and 5 bind the
 * form to rewrite as Expression, match it against five shapes in a fixed order, and build the
 * replacement from symbols looked up in the environment. Multi-step shapes are matched with
 * Flowable.flatmap continuations that re-enter the instance through call(label, ...), carrying the
 * unmatched operands, the environment and globals in a state array. NewFunName, Expression and the
 * pattern variables reach later steps only through the adjoined environment chain, so each
 * evaluator relies on the earlier steps having bound them.
 */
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
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures18 {
	/// <summary>
	/// apply dispatches on closureid, call dispatches flatmap continuations on a numeric label, and
	/// getcopy rebuilds an instance with the same id over another environment.
	/// </summary>
	[Serializable]
	public class ScopeClosure : ClosureAtom {
		/// <summary>
		/// Step of closureid 4: accepts exactly one operand and binds it to NewFunName in a new
		/// frame. The test !(exp == nil || exp.cdr != nil) holds only for a one-element list. For
		/// example, (f) passes, while () and (f g) return the empty stream, which apply treats as a
		/// failed match.
		/// </summary>
		public Flowable BindOneOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewFunName, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the closureid 5 closure over the environment that now holds NewFunName, so its
		/// evaluator can look the name up.
		/// </summary>
		public Flowable CreateOneOperandClosure(Environment env, Globals globals) {
			return new ScopeClosure(5, env, globals);
		}
		/// <summary>
		/// Step of closureid 5: binds the single operand to Expression, the form that
		/// EvaluateCondition rewrites. It uses the same one-element rule as BindOneOperand.
		/// </summary>
		public Flowable BindSecondOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs EvaluateCondition unchanged on the environment that holds both Expression and
		/// NewFunName.
		/// </summary>
		public Flowable EvaluateBranches(Environment env, Globals globals) {
			return EvaluateCondition(env, globals);
		}
		/// <summary>
		/// Tries five shapes in order and builds the replacement from the first one whose matcher
		/// yields a frame. That frame's bindings are adjoined to env, so lookups of SymbolA,
		/// Params, SymbolX or SymbolS see them. The two AmpCall shapes cannot both match: the first
		/// needs exactly three operands ending in TRUE, the second exactly two. When there is a
		/// trailing TRUE the result is headed by CallKeyword; without it, by FuncallKeyword.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals) {
			// getHead takes the first solution of the Expression binding, so only that one form is
			// rewritten.
			Sexp exp = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable flow = null;
			Frame frame = PairFrame.nil;
			// Matches (AmpCall (AmpDot A B) (AmpParamList . Params) TRUE). Any failed step yields
			// the empty stream; otherwise the head of flow is the frame of bindings.
			if ((flow = MatchFirstClause(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Builds CallKeyword applied to a DotKeyword form of ArrowRes(A) and
				// IdKeyword(NewFunName), with the ForceArgTypes result over AmpDot(A, B) and
				// Params appended as further arguments. B appears only inside the ForceArgTypes
				// argument; the member position uses NewFunName instead.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			} else if ((flow = MatchSecondClause(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Two-operand AmpCall without TRUE: the same Dot head and ForceArgTypes arguments
				// as the previous branch, but headed by FuncallKeyword.
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			} else if ((flow = MatchThirdClause(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Bare (AmpDot X Y): becomes a CallKeyword of Dot(ArrowRes(X), Id(NewFunName))
				// with no further arguments. Y is matched but not used.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			} else if ((flow = MatchElseTail(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// (AmpId X) becomes a zero-argument CallKeyword of Id(NewFunName). X is matched
				// but not used.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			} else if ((flow = MatchElseClause(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// (AmpParamList . S) becomes a CallKeyword of Id(NewFunName), with ArrowRes
				// applied to the segment S appended as its arguments.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
			} else {
				// No shape matched: an empty frame is adjoined, and ArrowRes is applied to the
				// original Expression together with the result of calling WithoutMapArrow with no
				// operands. NewFunName is not consulted on this path.
				flow = PairFrame.nil;
				env = env.adjoin((Frame) flow.getHead());
				return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Succeeds for any form whose functor is AmpParamList, whatever its operand count,
		/// including none, and binds SymbolS to its operands. A null result from
		/// wfeFunctorCheckExpression means the functor did not match, which maps to the empty
		/// stream.
		/// </summary>
		public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ReadSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the operand list as both the list and the segment start to CaptureSegmentFrame.
		/// </summary>
		public Flowable ReadSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SymbolS to a SegmentAtom over the whole operand list. For example, (AmpParamList p
		/// q) gives S over (p q). This step has no failing case.
		/// </summary>
		public Flowable CaptureSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches (AmpId X) as the fourth shape tried by EvaluateCondition.
		/// </summary>
		public Flowable MatchElseTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != null) {
				return BindHeadSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolX to the single operand; zero or several operands yield the empty stream.
		/// </summary>
		public Flowable BindHeadSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a bare AmpDot form, the third shape tried by EvaluateCondition.
		/// </summary>
		public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindTwoSymbols(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands. For (AmpDot obj m), SymbolX = obj and SymbolY = m; any
		/// other length yields the empty stream.
		/// </summary>
		public Flowable BindTwoSymbols(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the two-operand AmpCall shape used by EvaluateCondition's FuncallKeyword branch.
		/// </summary>
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != null) {
				return ChainBodyCalls(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first operand as an AmpDot pair, then via flatmap passes each resulting
		/// frame, with the remaining operands, env and globals, to ProcessSequenceTail. An AmpCall
		/// with no operands fails at once.
		/// </summary>
		public Flowable ChainBodyCalls(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = EvaluateHeadForm(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				// env0 is this instance, so the continuation re-enters this closure's call with
				// label 9, where state[0] is the rest of the operands.
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 9, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 9 continuation: exactly one operand must remain, and it must be an AmpParamList
		/// form. An extra trailing TRUE makes this fail, leaving that case to MatchFirstClause.
		/// </summary>
		public Flowable ProcessSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchCallForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the AmpParamList functor on the last operand and captures its operands as Params.
		/// </summary>
		public Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return CollectBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the operand list to CaptureBodySegment as both arguments.
		/// </summary>
		public Flowable CollectBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureBodySegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment over all the AmpParamList operands; an empty list gives an
		/// empty segment rather than a failure.
		/// </summary>
		public Flowable CaptureBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Head step of the two-operand AmpCall match: the first operand must be an AmpDot form.
		/// </summary>
		public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindParamPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the same exactly-two rule as BindTwoSymbols, but binds SymbolA and SymbolB, the
		/// names the AmpCall rewrites look up.
		/// </summary>
		public Flowable BindParamPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the three-operand AmpCall shape whose last operand is TRUE, the first shape
		/// EvaluateCondition tries.
		/// </summary>
		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != null) {
				return ChainPredicateCalls(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand must match an AmpDot pair. Each resulting frame moves on through label
		/// 8 to AdjoinBindings with the remaining operands.
		/// </summary>
		public Flowable ChainPredicateCalls(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchNamedForm(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 8, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 8 continuation: the next operand must be an AmpParamList form, and its frame moves
		/// on through label 7 to the TRUE check with whatever remains.
		/// </summary>
		public Flowable AdjoinBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchNotFunctor(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 7, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 7 continuation: returns the accumulated frame only when exactly one operand
		/// remains and it equalp Globals.TRUE. For example, a remaining (TRUE) passes, while () and
		/// (TRUE x) fail.
		/// </summary>
		public Flowable ReturnFrameIfNotTrue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Captures the AmpParamList operands as Params for the three-operand AmpCall shape.
		/// </summary>
		public Flowable MatchNotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return CollectLoopBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the operand list to CaptureRestSegment.
		/// </summary>
		public Flowable CollectLoopBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment of all the operands; this step has no failing case.
		/// </summary>
		public Flowable CaptureRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the leading AmpDot operand of the three-operand AmpCall shape.
		/// </summary>
		public Flowable MatchNamedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindLetPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolA and SymbolB when the AmpDot form has exactly two operands, and fails for
		/// any other count.
		/// </summary>
		public Flowable BindLetPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Step of closureid 2: expects exactly three operands. The first two are bound to
		/// TargetFunName and OriginalFunName; the third must be an Epair form whose parts go to
		/// CondFunc and Params. For example, (t o (Epair c p q)) gives TargetFunName = t,
		/// OriginalFunName = o, CondFunc = c and Params over (p q). Fewer or more operands give the
		/// empty stream.
		/// </summary>
		public Flowable ReadPrimaryArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.TargetFunName, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.OriginalFunName, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// The Epair form must be the third and last operand.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchAnnotation(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the Epair functor on the third operand before its parts are bound.
		/// </summary>
		public Flowable MatchAnnotation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Epair)) != null) {
				return BindBodyHead(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds CondFunc to the first Epair operand; an Epair with no operands fails.
		/// </summary>
		public Flowable BindBodyHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.CondFunc, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Everything after CondFunc, possibly nothing, becomes the Params segment.
			return CaptureTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment over the remaining Epair operands, which ForceAndEvaluateChain
		/// later passes to CondFunc.
		/// </summary>
		public Flowable CaptureTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Returns the closureid 3 closure, which takes Expression as its one operand.
		/// </summary>
		public Flowable CreateThreeOperandClosure(Environment env, Globals globals) {
			return new ScopeClosure(3, env, globals);
		}
		/// <summary>
		/// Step of closureid 3: binds the single operand to Expression; any other count fails.
		/// </summary>
		public Flowable BindFirstOperandOnly(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Chooses NewFunName before any rewriting. CondFunc is applied to the Params operands, and
		/// the head of its result is compared by reference with Globals.FALSE. FALSE selects
		/// TargetFunName and anything else selects OriginalFunName; the chosen name is defined in
		/// env and its solutions are forced. This must precede EvaluateSecondChain, because every
		/// rewrite there except the fallback looks up NewFunName.
		/// </summary>
		public Flowable ForceAndEvaluateChain(Environment env, Globals globals) {
			((Sexp) env.defineVariable(MappingSymbols.NewFunName, (object) (env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.TargetFunName) : env.lookupVariable(MappingSymbols.OriginalFunName)))).forceAllSolutions();
			return EvaluateSecondChain(env, globals);
		}
		/// <summary>
		/// Performs the same five-shape rewrite as EvaluateCondition, in the same order and with
		/// the same CallKeyword/FuncallKeyword choice, but for closureid 3. Its matchers are
		/// separate methods that use continuation labels 3, 4 and 5.
		/// </summary>
		public Flowable EvaluateSecondChain(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable flow = null;
			Frame frame = PairFrame.nil;
			// Three-operand AmpCall ending in TRUE: rebuilt under CallKeyword with the
			// ForceArgTypes arguments.
			if ((flow = MatchOptionalForm(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			} else if ((flow = MatchOuterForm(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Two-operand AmpCall: rebuilt under FuncallKeyword with the same arguments.
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			} else if ((flow = MatchLeadingForm(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Bare AmpDot: becomes a CallKeyword of Dot(ArrowRes(X), Id(NewFunName)) with no
				// arguments.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			} else if ((flow = MatchArgumentForm(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// AmpId: becomes a zero-argument CallKeyword of Id(NewFunName).
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			} else if ((flow = MatchNestedCall(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// AmpParamList: becomes a CallKeyword of Id(NewFunName) with ArrowRes over S
				// appended.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
			} else {
				// Fallback identical to EvaluateCondition's: ArrowRes over Expression and the
				// WithoutMapArrow result.
				flow = PairFrame.nil;
				env = env.adjoin((Frame) flow.getHead());
				return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Accepts any AmpParamList form and binds SymbolS to its operands.
		/// </summary>
		public Flowable MatchNestedCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ChainDeepBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to CaptureDeepSegment.
		/// </summary>
		public Flowable ChainDeepBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureDeepSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SymbolS to a segment over all the operands; this step has no failing case.
		/// </summary>
		public Flowable CaptureDeepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches (AmpId X) for EvaluateSecondChain.
		/// </summary>
		public Flowable MatchArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != null) {
				return BindSimpleParam(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolX; fails unless there is exactly one operand.
		/// </summary>
		public Flowable BindSimpleParam(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a bare AmpDot form for EvaluateSecondChain.
		/// </summary>
		public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindHeadAndTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolX and SymbolY from exactly two operands.
		/// </summary>
		public Flowable BindHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-operand AmpCall shape of EvaluateSecondChain.
		/// </summary>
		public Flowable MatchOuterForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != null) {
				return ChainCallSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the AmpDot head, then continues through label 5 with the remaining operands.
		/// </summary>
		public Flowable ChainCallSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = ChainSymbolCall(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 5 continuation: exactly one operand must remain, and it must be an AmpParamList
		/// form.
		/// </summary>
		public Flowable ChainAtomCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchSymbolForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the AmpParamList functor and captures its operands as Params.
		/// </summary>
		public Flowable MatchSymbolForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ForwardBodyChain(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to CaptureTailChain.
		/// </summary>
		public Flowable ForwardBodyChain(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureTailChain(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment over all the operands.
		/// </summary>
		public Flowable CaptureTailChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Head step of the two-operand AmpCall match for EvaluateSecondChain.
		/// </summary>
		public Flowable ChainSymbolCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolA and SymbolB from exactly two AmpDot operands.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three-operand AmpCall shape ending in TRUE, the first shape EvaluateSecondChain tries.
		/// </summary>
		public Flowable MatchOptionalForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != null) {
				return ChainDeferredCall(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the AmpDot head, then continues through label 4 with the remaining operands.
		/// </summary>
		public Flowable ChainDeferredCall(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchOperatorForm(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 4 continuation: the next operand must be an AmpParamList form, and label 3 then
		/// checks what remains.
		/// </summary>
		public Flowable ChainSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchPrefixForm(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 3 continuation: applies the single-TRUE test of ReturnFrameIfNotTrue and returns
		/// the frame only for a remaining (TRUE).
		/// </summary>
		public Flowable ReturnFrameWhenEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Captures the AmpParamList operands as Params for the three-operand shape.
		/// </summary>
		public Flowable MatchPrefixForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ChainOptionalBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to CaptureSuffixSegment.
		/// </summary>
		public Flowable ChainOptionalBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureSuffixSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment over all the operands.
		/// </summary>
		public Flowable CaptureSuffixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the leading AmpDot operand of the three-operand shape.
		/// </summary>
		public Flowable MatchOperatorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindOperatorPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolA and SymbolB from exactly two operands.
		/// </summary>
		public Flowable BindOperatorPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Step of closureid 0: binds the single operand to NewFunName, with the same one-element
		/// rule as BindOneOperand.
		/// </summary>
		public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewFunName, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the closureid 1 closure over the environment holding NewFunName.
		/// </summary>
		public Flowable CreateFirstClosure(Environment env, Globals globals) {
			return new ScopeClosure(1, env, globals);
		}
		/// <summary>
		/// Step of closureid 1: binds the single operand to Expression.
		/// </summary>
		public Flowable BindFirstSymbol(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs EvaluateFirstClauseSet on the environment holding both bindings.
		/// </summary>
		public Flowable ApplyFirstClosure(Environment env, Globals globals) {
			return EvaluateFirstClauseSet(env, globals);
		}
		/// <summary>
		/// Five-shape rewrite for closureid 1. Unlike the other two evaluators, it tests the
		/// two-operand AmpCall shape first. FuncallKeyword heads every result except the
		/// three-operand AmpCall ending in TRUE, which still uses CallKeyword. The fallback is the
		/// same ArrowRes form.
		/// </summary>
		public Flowable EvaluateFirstClauseSet(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable flow = null;
			Frame frame = PairFrame.nil;
			// Two-operand AmpCall (matched through label 0): FuncallKeyword of the Dot head with
			// the ForceArgTypes arguments.
			if ((flow = MatchIfCore(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			} else if ((flow = MatchIfTail(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Three-operand AmpCall ending in TRUE (matched through labels 2 and 1): the same
				// form under CallKeyword.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			} else if ((flow = MatchIfHead(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// Bare AmpDot: FuncallKeyword of Dot(ArrowRes(X), Id(NewFunName)) with no
				// arguments.
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			} else if ((flow = MatchIfArguments(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// AmpId: zero-argument FuncallKeyword of Id(NewFunName).
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			} else if ((flow = MatchIfBranch(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) flow.getHead());
				// AmpParamList: FuncallKeyword of Id(NewFunName) with ArrowRes over S appended.
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
			} else {
				// Fallback as in the other evaluators: ArrowRes over Expression and the
				// WithoutMapArrow result.
				flow = PairFrame.nil;
				env = env.adjoin((Frame) flow.getHead());
				return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Accepts any AmpParamList form and binds SymbolS.
		/// </summary>
		public Flowable MatchIfBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ChainIfBranch(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to CaptureIfSegment.
		/// </summary>
		public Flowable ChainIfBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureIfSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SymbolS to a segment over all the operands.
		/// </summary>
		public Flowable CaptureIfSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches (AmpId X) for EvaluateFirstClauseSet.
		/// </summary>
		public Flowable MatchIfArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != null) {
				return BindIfPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolX; fails unless there is exactly one operand.
		/// </summary>
		public Flowable BindIfPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a bare AmpDot form for EvaluateFirstClauseSet.
		/// </summary>
		public Flowable MatchIfHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindIfOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolX and SymbolY from exactly two operands.
		/// </summary>
		public Flowable BindIfOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three-operand AmpCall shape ending in TRUE, the second shape tried here.
		/// </summary>
		public Flowable MatchIfTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != null) {
				return ChainIfDefault(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the AmpDot head via MatchIfRoot, then continues through label 2 with the rest.
		/// </summary>
		public Flowable ChainIfDefault(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchIfRoot(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 2 continuation: the next operand must be an AmpParamList form, and label 1 then
		/// checks the remainder.
		/// </summary>
		public Flowable ChainNotPredicate(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchIfForm(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 1 continuation: succeeds only when the remainder is exactly (TRUE).
		/// </summary>
		public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Captures the AmpParamList operands as Params for the three-operand shape.
		/// </summary>
		public Flowable MatchIfForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ChainIfNegative(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to CaptureIfNegSegment.
		/// </summary>
		public Flowable ChainIfNegative(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureIfNegSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment over all the operands.
		/// </summary>
		public Flowable CaptureIfNegSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the leading AmpDot operand of the three-operand shape.
		/// </summary>
		public Flowable MatchIfRoot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindIfTwo(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolA and SymbolB from exactly two operands.
		/// </summary>
		public Flowable BindIfTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-operand AmpCall shape, the first shape EvaluateFirstClauseSet tries.
		/// </summary>
		public Flowable MatchIfCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != null) {
				return ChainIfCore(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the AmpDot head via MatchCoreHead, then continues through label 0 with the rest.
		/// </summary>
		public Flowable ChainIfCore(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable flow = MatchCoreHead(exp.car, cframe, env, globals);
				ScopeClosure env0 = this;
				return flow.flatmap((InternalFunction) new GenericInternalFunction(env0, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 0 continuation: exactly one operand must remain, and it must be an AmpParamList
		/// form.
		/// </summary>
		public Flowable ChainCoreTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchCoreForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Captures the AmpParamList operands as Params for the two-operand shape.
		/// </summary>
		public Flowable MatchCoreForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != null) {
				return ChainCoreArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to CaptureCoreSegment.
		/// </summary>
		public Flowable ChainCoreArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CaptureCoreSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a segment over all the operands.
		/// </summary>
		public Flowable CaptureCoreSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the leading AmpDot operand of the two-operand shape.
		/// </summary>
		public Flowable MatchCoreHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != null) {
				return BindCorePair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolA and SymbolB from exactly two operands.
		/// </summary>
		public Flowable BindCorePair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher reached from the GenericInternalFunction instances built in this
		/// class. flatmap supplies each result of the previous step as arg. Except for label 6,
		/// state is {remaining operands, Environment, Globals}, arg is the frame built so far, and
		/// the label selects the next matcher step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret = null;
			switch(label){
			case 9:
				ret = ProcessSequenceTail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 8:
				ret = AdjoinBindings((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 7:
				ret = ReturnFrameIfNotTrue((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 6:
                                        {
					// Label 6 comes from apply's closureid 2 path with CallXOperator. Here state
					// holds only Globals, and the head of arg is adjoined to this closure's own
					// env field. The result is stored in the static InternalFunction.addjoinresult
					// before the closureid 3 closure is built over it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret =CreateThreeOperandClosure(InternalFunction.addjoinresult,(Globals) state[0]);
				}
				break;
			case 5:
				ret = ChainAtomCheck((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 4:
				ret = ChainSequenceHead((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 3:
				ret = ReturnFrameWhenEmpty((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 2:
				ret = ChainNotPredicate((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 1:
				ret = ReturnFrameIfSingle((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 0:
				ret = ChainCoreTail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			}
			return ret;
		}
		/// <summary>
		/// Selects apply's behaviour: 0, 2 and 4 start curried chains, and 1, 3 and 5 finish them
		/// with a rewrite.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env is kept, through the base constructor; the globals argument is not stored.
		/// </summary>
		public ScopeClosure(int cid, Environment env, Globals globals)
			 : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Binds args into a frame for the current step. On success, the frame head is adjoined to
		/// env and the next step runs, giving either the next closure or a rewritten form. exp is
		/// used only to choose the failure result and, for closureid 2, the continuation path.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable next = null;
			switch (closureid){
			case 5:
				{
					next = BindSecondOperand(args, env, globals);
					if (next != KStream.theEmptyStream) {
						result = EvaluateBranches(env.adjoin((Frame) next.getHead()), globals);
					}
				}
				break;
			case 3:
				{
					next = BindFirstOperandOnly(args, env, globals);
					if (next != KStream.theEmptyStream) {
						result = ForceAndEvaluateChain(env.adjoin((Frame) next.getHead()), globals);
					}
				}
				break;
			case 1:
				{
					next = BindFirstSymbol(args, env, globals);
					if (next != KStream.theEmptyStream) {
						result = ApplyFirstClosure(env.adjoin((Frame) next.getHead()), globals);
					}
				}
				break;
			case 4:
				{
					next = BindOneOperand(args, env, globals);
					if (next != KStream.theEmptyStream) {
						result = CreateOneOperandClosure(env.adjoin((Frame) next.getHead()), globals);
					}
				}
				break;
			case 2:
				{
					next = ReadPrimaryArguments(args, env, globals);
					if (next != KStream.theEmptyStream) {
						// Unless exp is CallXOperator, the closureid 3 closure is returned
						// directly. With CallXOperator the frame stream is flatmapped through
						// label 6, so the closure is built inside call and returned as a stream
						// element.
						if (exp != MappingSymbols.CallXOperator) {
							result = CreateThreeOperandClosure(env.adjoin((Frame) next.getHead()), globals);
						} else {
							Flowable flow = next;
							ScopeClosure env0 = this;
							int cid = 6;
							result = flow.flatmap((InternalFunction) new GenericInternalFunction(env0, cid, new object[] { globals }));
						}
					}
				}
				break;
			case 0:
				{
					next = BindSingleSymbol(args, env, globals);
					if (next != KStream.theEmptyStream) {
						result = CreateFirstClosure(env.adjoin((Frame) next.getHead()), globals);
					}
				}
				break;
			}
			// Reached when args did not fit the step's pattern. With CallXOperator the result is
			// the empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (next == KStream.theEmptyStream) {
				if (exp == MappingSymbols.CallXOperator) {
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
		/// Builds a closure with the same closureid over the given environment; passing null for
		/// globals is harmless because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ScopeClosure(closureid, env, null);
		}
	}
}
