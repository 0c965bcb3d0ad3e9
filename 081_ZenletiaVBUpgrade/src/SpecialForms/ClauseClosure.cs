/*
 * Rewrites a single expression argument into new terms by matching it against fixed patterns with
 * stream-based pattern matching. The public entry point is apply, which picks one of four
 * evaluators by closureid. Each evaluator first requires exactly one argument and binds it to
 * Expression in a fresh frame. The evaluator then matches that expression either directly as a
 * one-element &paramlist or as &call X (&paramlist e) ... and builds a result term from lookups in
 * the extended environment. Deferred and per-frame steps are stored as promises and internal
 * functions that carry a numeric label and a state array; call routes them back to the right
 * method.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.SpecialForms {
[Serializable]
public class ClauseClosure : ClosureAtom {
	/// <summary>
	/// Entry pattern for closureid 3: it succeeds only for an argument list of exactly one element.
	/// For example, (e) binds Expression to e, while () and (e f) both yield the empty stream.
	/// </summary>
	public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable EvaluateBody(Environment env, Globals globals) {
		return EvaluateBodyCore(env, globals);
	}
	/// <summary>
	/// Reads back the argument bound by BindFirstArgument, matches it, and builds a CallKeyword
	/// term on success. It returns Compound.nil, not an empty stream, when neither pattern matches.
	/// </summary>
	public Flowable EvaluateBodyCore(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		// Only the first frame of the match stream is used. Because the stream is interleaved,
		// that frame comes from the direct &paramlist pattern before the deferred &call pattern.
		if ((match = InterleaveWithPromise(expression, cframe, env, globals)) != KStream.theEmptyStream) {
			// The frame from the match holds FileNumberList, so adjoining it makes that binding
			// visible to the lookups below.
			env = env.adjoin((Frame)match.getHead());
			Flowable callKeyword = env.lookupVariable(SymbolCatalog.CallKeyword);
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound closeList;
			// The one-element list holding CloseName is built on first use and kept in
			// CachedLists, so later calls reuse the same Compound.
			if (CachedLists.CompoundSlot89 != null)
				closeList = CachedLists.CompoundSlot89;
			else {
				closeList = new Compound(CachedLists.CloseName, Compound.nil);
				CachedLists.CompoundSlot89 = closeList;
			}
			// The argument list is the IdKeyword term for CloseName, followed by the result of
			// applying ArrowRes to the matched FileNumberList segment. CallKeyword is then applied
			// to that list.
			return callKeyword.apply(idKeyword.apply(closeList, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.FileNumberList).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		else {
			return Compound.nil;
		}
	}
	/// <summary>
	/// Tries the direct &amp;paramlist pattern now and the &amp;call pattern lazily. The promise
	/// stores its state as [exp, initialFrame, env, globals], and call label 13 unpacks it in that
	/// order.
	/// </summary>
	public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// The promise must start from the frame as it was before the first pattern ran, so that
		// both alternatives match independently.
		Frame initialFrame = cframe;
		Flowable firstMatch = null;
		firstMatch = ExpandTailArgs(exp, cframe, env, globals);
		return firstMatch.interleave(new GenericPromise(this, 13, new object[] { exp, initialFrame, env, globals }));
	}
	public Flowable ExpandFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ExpandFirstClauseCore(exp, cframe, env, globals);
	}
	public Flowable ExpandFirstClauseCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A non-null result from the functor check is treated as a Compound whose cdr is the
		// argument list of &call.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) return ExpandRestClauses(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the arguments of &amp;call as: any first element, then a &amp;paramlist term, then
	/// any number of further elements. For example, for (f (&amp;paramlist a b) x), f is skipped,
	/// FileNumberList is bound to the segment (a b), and x is consumed by FoldClauses.
	/// </summary>
	public Flowable ExpandRestClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			// The first argument after &call is skipped unchecked; an empty argument list fails
			// here.
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
			Flowable heads = EvaluateHead(exp.car, cframe, env, globals);
			// Each frame from EvaluateHead is passed to call label 12 as arg, together with the
			// elements after the &paramlist term as [rest, env, globals].
			return heads.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable FoldClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		return FoldClausesLoop(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the remaining elements and threads the frame through ReturnFrame for each one. While
	/// every step yields a single frame, the loop continues in place. A multi-frame step hands the
	/// rest of the walk to call label 11 once per frame, with state [exp, iseg, env, globals],
	/// where exp has already been advanced.
	/// </summary>
	public Flowable FoldClausesLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable stFlow = null;
		Frame old_frame = cframe;
		while (exp != Compound.nil) {
			if ((stFlow = ReturnFrame(exp.car, old_frame, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (stFlow.isSingletonStream()) {
					old_frame = (Frame)stFlow.getHead();
				}
				else {
					return stFlow.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }));
				}
			}
			else {
				// When an element is rejected, FinishFold sees a non-nil list and returns the
				// empty stream.
				return FinishFold(exp, cframe, env, globals);
			}
		}
		return FinishFold(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts any element and leaves the frame unchanged, so the fold only checks that the list
	/// can be walked.
	/// </summary>
	public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Success means every element was consumed. A leftover element means failure.
	/// </summary>
	public Flowable FinishFold(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) return cframe;
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// The second &amp;call argument must itself be a &amp;paramlist term; its arguments are bound
	/// as a whole segment.
	/// </summary>
	public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return ExpandHeadArgs(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable ExpandHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		return AppendSegmentBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds FileNumberList to a SegmentAtom over the entire argument list, whatever its length
	/// (including empty). The assignment to cframe only changes the local parameter.
	/// </summary>
	public Flowable AppendSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.FileNumberList, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// The direct pattern for closureid 3: (&amp;paramlist ...) with any number of arguments, all
	/// captured as FileNumberList.
	/// </summary>
	public Flowable ExpandTailArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return ExpandTailArgsCore(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable ExpandTailArgsCore(Compound exp, Frame cframe, Environment env, Globals globals) {
		return AppendTailSegment(exp, exp, cframe, env, globals);
	}
	public Flowable AppendTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.FileNumberList, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Entry pattern for closureid 2, with the same exactly-one-argument rule as BindFirstArgument.
	/// </summary>
	public Flowable BindSingleTail(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable EvaluateTail(Environment env, Globals globals) {
		return EvaluateTailCore(env, globals);
	}
	/// <summary>
	/// Matches the argument as (&amp;paramlist e) or as &amp;call X (&amp;paramlist e) ..., and
	/// binds the inner e as Expression. If ApplyCodeImprovements is not FALSE, it returns ForceType
	/// applied to the AmpLong term and Expression. Otherwise it returns a FuncallKeyword call of
	/// CIntName with ForceToScalar of Expression. It returns Compound.nil on no match.
	/// </summary>
	public Flowable EvaluateTailCore(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		if ((match = InterleaveTail(expression, cframe, env, globals)) != KStream.theEmptyStream) {
			// Expression is looked up again below in the environment that now also holds the frame
			// made by the match.
			env = env.adjoin((Frame)match.getHead());
			Flowable result;
			if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Globals.FALSE) result = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals);
			else {
				Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound nameList;
				if (CachedLists.CompoundSlot114 != null)
					nameList = CachedLists.CompoundSlot114;
				else {
					// Built once and cached in CompoundSlot114, then reused on later calls.
					nameList = new Compound(CachedLists.CIntName, Compound.nil);
					CachedLists.CompoundSlot114 = nameList;
				}
				result = funcallKeyword.apply(idKeyword.apply(nameList, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}
		else {
			return Compound.nil;
		}
	}
	/// <summary>
	/// The promise state [exp, initialFrame, env, globals] is unpacked by call label 10.
	/// </summary>
	public Flowable InterleaveTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame initialFrame = cframe;
		Flowable firstMatch = null;
		firstMatch = ExpandTailGuard(exp, cframe, env, globals);
		return firstMatch.interleave(new GenericPromise(this, 10, new object[] { exp, initialFrame, env, globals }));
	}
	public Flowable ExpandTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ExpandTailExpressionCore(exp, cframe, env, globals);
	}
	public Flowable ExpandTailExpressionCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) return ExpandTailRest(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same shape as ExpandRestClauses, but the &amp;paramlist term must hold exactly one argument,
	/// which is bound as Expression. Frames go to call label 9.
	/// </summary>
	public Flowable ExpandTailRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
			Flowable heads = EvaluateTailHead(exp.car, cframe, env, globals);
			return heads.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable FoldTailClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		return FoldTailClausesLoop(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// The same fold as FoldClausesLoop; multi-frame steps continue through call label 8.
	/// </summary>
	public Flowable FoldTailClausesLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable stFlow = null;
		Frame old_frame = cframe;
		while (exp != Compound.nil) {
			if ((stFlow = ReturnTailFrame(exp.car, old_frame, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (stFlow.isSingletonStream()) {
					old_frame = (Frame)stFlow.getHead();
				}
				else {
					return stFlow.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
				}
			}
			else {
				return FinishTailFold(exp, cframe, env, globals);
			}
		}
		return FinishTailFold(exp, cframe, env, globals);
	}
	public Flowable ReturnTailFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	public Flowable FinishTailFold(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) return cframe;
		else  return KStream.theEmptyStream;
	}
	public Flowable EvaluateTailHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return BindTailSingle(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument: (&amp;paramlist e) binds Expression to e. An empty list or two or more
	/// arguments gives the empty stream.
	/// </summary>
	public Flowable BindTailSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The direct pattern for closureid 2: a &amp;paramlist term with one argument.
	/// </summary>
	public Flowable ExpandTailGuard(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return BindTailGuarded(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable BindTailGuarded(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Entry pattern for closureid 1, with the same one-argument rule.
	/// </summary>
	public Flowable BindSingleArgumentAlt(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable EvaluateAlternative(Environment env, Globals globals) {
		return EvaluateAlternativeCore(env, globals);
	}
	/// <summary>
	/// Mirrors EvaluateTailCore, using AmpInteger in the ForceType branch and CShortName (cached in
	/// CompoundSlot90) in the FuncallKeyword branch.
	/// </summary>
	public Flowable EvaluateAlternativeCore(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		if ((match = InterleaveAlternative(expression, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			Flowable result;
			if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Globals.FALSE) result = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals);
			else {
				Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound nameList;
				if (CachedLists.CompoundSlot90 != null)
					nameList = CachedLists.CompoundSlot90;
				else {
					nameList = new Compound(CachedLists.CShortName, Compound.nil);
					CachedLists.CompoundSlot90 = nameList;
				}
				result = funcallKeyword.apply(idKeyword.apply(nameList, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}
		else {
			return Compound.nil;
		}
	}
	/// <summary>
	/// The deferred &amp;call alternative is resumed through call label 7.
	/// </summary>
	public Flowable InterleaveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame initialFrame = cframe;
		Flowable firstMatch = null;
		firstMatch = ExpandAlternativeHead(exp, cframe, env, globals);
		return firstMatch.interleave(new GenericPromise(this, 7, new object[] { exp, initialFrame, env, globals }));
	}
	public Flowable ExpandAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ExpandAlternativeCore(exp, cframe, env, globals);
	}
	public Flowable ExpandAlternativeCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) return ExpandAlternativeRest(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// Frames from the single-argument &amp;paramlist check are passed to call label 6.
	/// </summary>
	public Flowable ExpandAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
			Flowable heads = EvaluateAlternativeHead(exp.car, cframe, env, globals);
			return heads.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable FoldAlternativeClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		return FoldAlternativeLoop(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Multi-frame steps of this fold resume through call label 5.
	/// </summary>
	public Flowable FoldAlternativeLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable stFlow = null;
		Frame old_frame = cframe;
		while (exp != Compound.nil) {
			if ((stFlow = ReturnAlternativeFrame(exp.car, old_frame, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (stFlow.isSingletonStream()) {
					old_frame = (Frame)stFlow.getHead();
				}
				else {
					return stFlow.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
				}
			}
			else {
				return FinishAlternativeFold(exp, cframe, env, globals);
			}
		}
		return FinishAlternativeFold(exp, cframe, env, globals);
	}
	public Flowable ReturnAlternativeFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	public Flowable FinishAlternativeFold(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) return cframe;
		else  return KStream.theEmptyStream;
	}
	public Flowable EvaluateAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return BindAlternativeSingle(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable BindAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The direct pattern for closureid 1: (&amp;paramlist e) with exactly one argument.
	/// </summary>
	public Flowable ExpandAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return BindAlternativeGuarded(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable BindAlternativeGuarded(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Entry pattern for closureid 0, with the same one-argument rule.
	/// </summary>
	public Flowable BindAlternativeArgs(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable EvaluateConditional(Environment env, Globals globals) {
		return EvaluateConditionalCore(env, globals);
	}
	/// <summary>
	/// Uses the same matching as the other evaluators but has three outcomes. If
	/// ApplyCodeImprovements is not FALSE, it returns ForceType with AmpDecimal. Otherwise, when
	/// TestConditionalPredicate holds, it returns a CDecName call over ForceType with AmpDouble. In
	/// all other cases it returns a CDecName call over ForceToScalar.
	/// </summary>
	public Flowable EvaluateConditionalCore(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		if ((match = InterleaveConditional(expression, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			Flowable result;
			if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Globals.FALSE) result = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDecimal).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals);
			else if (TestConditionalPredicate(env, globals).getHead() != Globals.FALSE) {
				Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound nameList;
				// CompoundSlot94 is shared with the branch below, so whichever branch runs first
				// builds the list and both reuse it.
				if (CachedLists.CompoundSlot94 != null)
					nameList = CachedLists.CompoundSlot94;
				else {
					nameList = new Compound(CachedLists.CDecName, Compound.nil);
					CachedLists.CompoundSlot94 = nameList;
				}
				result = funcallKeyword.apply(idKeyword.apply(nameList, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else {
				Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound nameList;
				if (CachedLists.CompoundSlot94 != null)
					nameList = CachedLists.CompoundSlot94;
				else {
					nameList = new Compound(CachedLists.CDecName, Compound.nil);
					CachedLists.CompoundSlot94 = nameList;
				}
				result = funcallKeyword.apply(idKeyword.apply(nameList, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}
		else {
			return Compound.nil;
		}
	}
	/// <summary>
	/// Gets a type term for Expression by running GetTypeSymbol through MUtils.the_sexecuting with
	/// the SymbolTableVar lookup. It answers TRUE when that term is (&amp;date), or when it is
	/// &amp;funtype whose first argument is (&amp;date), with any number of further arguments.
	/// </summary>
	public Flowable TestConditionalPredicate(Environment env, Globals globals) {
		Sexp typeSymbol = MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		// Only emptiness of the match stream matters here; no frame is adjoined.
		if ((match = InterleavePredicate(typeSymbol, cframe, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		else {
			return Globals.FALSE;
		}
	}
	/// <summary>
	/// The &amp;funtype alternative is deferred behind call label 4.
	/// </summary>
	public Flowable InterleavePredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame initialFrame = cframe;
		Flowable firstMatch = null;
		firstMatch = ExpandPredicateHeadCore(exp, cframe, env, globals);
		return firstMatch.interleave(new GenericPromise(this, 4, new object[] { exp, initialFrame, env, globals }));
	}
	public Flowable ExpandPredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ExpandPredicateCore(exp, cframe, env, globals);
	}
	public Flowable ExpandPredicateCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null) return ExpandPredicateRest(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first &amp;funtype argument must be an argument-less &amp;date term. Call label 3
	/// receives the remaining arguments and binds them as Rest.
	/// </summary>
	public Flowable ExpandPredicateRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			Flowable heads = ExpandPredicateHead(exp.car, cframe, env, globals);
			return heads.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable FoldPredicateClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		return AppendPredicateSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Rest to the whole remaining argument list as one segment; this always succeeds.
	/// </summary>
	public Flowable AppendPredicateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ExpandPredicateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDate)) != null) return ReturnPredicateFrame(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable ReturnPredicateFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The &date term must have no arguments: (&date) matches, (&date x) does not.
		if (exp == Compound.nil) return cframe;
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// The direct pattern: the type term itself is (&amp;date) with no arguments.
	/// </summary>
	public Flowable ExpandPredicateHeadCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDate)) != null) return FinishPredicateFold(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable FinishPredicateFold(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) return cframe;
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// The &amp;call alternative for closureid 0 is deferred behind call label 2.
	/// </summary>
	public Flowable InterleaveConditional(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame initialFrame = cframe;
		Flowable firstMatch = null;
		firstMatch = ExpandPrefixHead(exp, cframe, env, globals);
		return firstMatch.interleave(new GenericPromise(this, 2, new object[] { exp, initialFrame, env, globals }));
	}
	public Flowable ExpandPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ExpandPrefixCore(exp, cframe, env, globals);
	}
	public Flowable ExpandPrefixCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) return ExpandPrefixRest(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	/// <summary>
	/// Frames from the single-argument &amp;paramlist check go to call label 1.
	/// </summary>
	public Flowable ExpandPrefixRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
			Flowable heads = EvaluatePrefixHead(exp.car, cframe, env, globals);
			return heads.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable FoldPrefixClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		return FoldPrefixLoop(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Multi-frame steps of this fold resume through call label 0.
	/// </summary>
	public Flowable FoldPrefixLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable stFlow = null;
		Frame old_frame = cframe;
		while (exp != Compound.nil) {
			if ((stFlow = ReturnPrefixFrame(exp.car, old_frame, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (stFlow.isSingletonStream()) {
					old_frame = (Frame)stFlow.getHead();
				}
				else {
					return stFlow.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
			}
			else {
				return FinishPrefixFold(exp, cframe, env, globals);
			}
		}
		return FinishPrefixFold(exp, cframe, env, globals);
	}
	public Flowable ReturnPrefixFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	public Flowable FinishPrefixFold(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) return cframe;
		else  return KStream.theEmptyStream;
	}
	public Flowable EvaluatePrefixHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return BindPrefixSingle(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable BindPrefixSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The direct pattern for closureid 0: (&amp;paramlist e) with exactly one argument.
	/// </summary>
	public Flowable ExpandPrefixHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) return BindPrefixGuarded(((Compound)exp).cdr, cframe, env, globals);
		else  return KStream.theEmptyStream;
	}
	public Flowable BindPrefixGuarded(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Dispatches the deferred steps created in this class. The label picks the method, and state
	/// is unpacked in the order the creator stored it. For flatmap labels, arg is the frame
	/// currently being extended.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable stFlow = null;
		switch(label){
		// Labels 13, 10, 7, 4 and 2 come from promises and read a four-slot state, [exp, frame,
		// env, globals].
		case 13: stFlow = ExpandFirstClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
		// Labels 12, 9, 6, 3 and 1 start a fold over the stored rest list. Labels 11, 8, 5 and 0
		// resume a fold loop.
		case 12: stFlow = FoldClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
		case 11: stFlow = FoldClausesLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
		case 10: stFlow = ExpandTailExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
		case 9: stFlow = FoldTailClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
		case 8: stFlow = FoldTailClausesLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
		case 7: stFlow = ExpandAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
		case 6: stFlow = FoldAlternativeClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
		case 5: stFlow = FoldAlternativeLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
		case 4: stFlow = ExpandPredicate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
		case 3: stFlow = FoldPredicateClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
		case 2: stFlow = ExpandPrefix((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
		case 1: stFlow = FoldPrefixClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
		case 0: stFlow = FoldPrefixLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
		}
		return stFlow;
	}
	/// <summary>
	/// Selects the evaluator in apply: 3 for EvaluateBody, 2 for EvaluateTail, 1 for
	/// EvaluateAlternative, 0 for EvaluateConditional.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals parameter is not stored; each method receives globals as a parameter instead.
	/// </summary>
	public ClauseClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Binds the single argument, extends the captured env with that frame, and runs the evaluator
	/// chosen by closureid. The exp parameter is only consulted when binding fails.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable choice = null, nv = null;
		switch(closureid){
		case 3:
			nv = BindFirstArgument(args, env, globals);
			if (nv != KStream.theEmptyStream) choice = EvaluateBody(env.adjoin((Frame)nv.getHead()), globals);
			break;
		case 2:
			nv = BindSingleTail(args, env, globals);
			if (nv != KStream.theEmptyStream) choice = EvaluateTail(env.adjoin((Frame)nv.getHead()), globals);
			break;
		case 1:
			nv = BindSingleArgumentAlt(args, env, globals);
			if (nv != KStream.theEmptyStream) choice = EvaluateAlternative(env.adjoin((Frame)nv.getHead()), globals);
			break;
		case 0:
			nv = BindAlternativeArgs(args, env, globals);
			if (nv != KStream.theEmptyStream) choice = EvaluateConditional(env.adjoin((Frame)nv.getHead()), globals);
			break;
		}
		// On a failed bind: if exp is CallXOperator, the result is the empty stream; any other
		// SymbolAtom is returned unchanged; any other value raises OutOfTheLanguageException.
		if (nv == KStream.theEmptyStream)
			if (exp == SymbolCatalog.CallXOperator) choice = KStream.theEmptyStream;
			else if (exp is SymbolAtom) choice = exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		return choice;
	}
	/// <summary>
	/// Gives a closure with the same closureid over another environment; null is passed as globals
	/// because the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new ClauseClosure(closureid, env, null);
	}
}
}
