/*
 * Implements compiled pattern-matching steps over s-expression lists: each matcher takes an
 * expression and a binding Frame and returns a Flowable of frames, with KStream.theEmptyStream
 * meaning no match. RunMatchStep and RunGuardStep are the entry points, and both first dereference
 * the value bound to SymbolCatalog.Arr when it has the KeywordBang form. RunMatchStep then tests
 * Arr for the KeywordArray form and dimension predicates, while RunGuardStep matches it through
 * InterleaveMatches and evaluates a dimension-usage expression with the matched bindings. Where a
 * step can yield several frames, the remaining work goes to GenericInternalFunction or
 * GenericPromise objects, each built with this instance, a numeric index and the pending
 * arguments, and combined by flatmap or interleave.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
		public partial class ClosureEvaluator : ClosureAtom {
		    /// <summary>
		    /// Walks the list one element at a time, threading the current frame through
		    /// ReturnFrame. A step that yields several frames hands the rest of the list to
		    /// continuation index 7 through flatmap. An empty step stops the walk, and FrameOrEmpty
		    /// then returns the empty stream because exp is still non-nil.
		    /// </summary>
		    public Flowable ExtendFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			    Flowable rslt = null;
			    Frame frm = cframe;
			    while (exp != Compound.nil) {
				    if ((rslt = ReturnFrame(exp.car, frm, env, globals)) != KStream.theEmptyStream) {
					    exp = exp.cdr;
					    // exp has already been advanced at this point, so a singleton is unwrapped
					    // to continue the loop, and a flatmap continuation receives only the
					    // unprocessed elements.
					    if (rslt.isSingletonStream()) {
						    frm = (Frame)rslt.getHead();
					    } else
						    return rslt.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals }));
				    } else
					    return FrameOrEmpty(exp, cframe, env, globals);
			    }
			    // Reached only when exp is nil, so this returns cframe, the frame the walk started
			    // with, not frm.
			    return FrameOrEmpty(exp, cframe, env, globals);
		    }
		    /// <summary>
		    /// Accepts any element and returns the incoming frame unchanged.
		    /// </summary>
		    public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    return cframe;
		    }
		    /// <summary>
		    /// A finished list (nil) succeeds with the given frame, and any leftover elements give
		    /// the empty stream.
		    /// </summary>
		    public Flowable FrameOrEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			    if (exp == Compound.nil)
				    return cframe;
			    return KStream.theEmptyStream;
		    }
		    /// <summary>
		    /// Binds the sole argument to Arr in a fresh frame: (x) gives Arr=x, while an empty
		    /// list or (x y) yields the empty stream.
		    /// </summary>
		    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			    Frame frame = PairFrame.nil;
			    if (exp != Compound.nil && exp.cdr == Compound.nil) {
				    frame = frame.addBinding(new Binding(SymbolCatalog.Arr, (Flowable)exp.car));
				    return frame;
			    }
			    return KStream.theEmptyStream;
		    }
		    /// <summary>
		    /// The first expression runs only for its effect: when Arr has the KeywordBang form,
		    /// Arr is replaced by the result of applying Deref to it with no arguments, and
		    /// forceAllSolutions makes that setVariable run before Arr is read again.
		    /// </summary>
		    public Flowable RunMatchStep(Environment env, Globals globals) {
			    (IsMatchable(env, globals).getHead() == Globals.FALSE ? Globals.TRUE :
			     env.setVariable(SymbolCatalog.Arr, MUtils.the_sexecuting(SymbolCatalog.Deref, env.lookupVariable(SymbolCatalog.Arr)).apply(Compound.nil, null, globals))).forceAllSolutions();
			    // IsSatisfiable is checked first, so CheckPredicates, which computes the Dims of
			    // Arr, runs only on a KeywordArray expression.
			    return IsSatisfiable(env, globals).getHead() == Globals.FALSE ?
					    Globals.FALSE : CheckPredicates(env, globals);
		    }
		    /// <summary>
		    /// The tail is bound whole as segment A without further tests, so the frame in hav is
		    /// discarded and only the functor check decides TRUE or FALSE.
		    /// </summary>
		    public Flowable IsSatisfiable(Environment env, Globals globals) {
			    Sexp exp = env.lookupVariable(SymbolCatalog.Arr).getHead();
			    Flowable hav = null;
			    Frame firstFrame = PairFrame.nil;
			    if ((hav = MatchFunctorTail(exp, firstFrame, env, globals)) != KStream.theEmptyStream) {
				    return Globals.TRUE;
			    }
			    return Globals.FALSE;
		    }
		    /// <summary>
		    /// wfeFunctorCheckExpression returns null when exp lacks the given functor. On success,
		    /// the result is cast to Compound and its cdr, the argument list, is matched.
		    /// </summary>
		    public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    if ((exp =
			         WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordArray)) != null) {
				    return MatchTail(((Compound)exp).cdr, cframe, env, globals);
			    }
			    return KStream.theEmptyStream;
		    }
		    public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			    return BindSegmentFrame(exp, exp, cframe, env, globals);
		    }
		    /// <summary>
		    /// Binds A to a SegmentAtom that runs from exp to the end of the list, so arguments (2
		    /// 3) give A=(2 3). iseg is not consulted.
		    /// </summary>
		    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			    return cframe = cframe.addBinding(new Binding(SymbolCatalog.A, (Flowable)new SegmentAtom(exp, Compound.nil)));
		    }
		    /// <summary>
		    /// Defines Dims from the Dims operation on Arr and forces it, so the lookups below see
		    /// the variable. The result is TRUE only when IsNull and IsEmptySegment both reject
		    /// Dims and IsEqual finds Dims different from the KeywordDimList segment. Any other
		    /// outcome returns FALSE.
		    /// </summary>
		    public Flowable CheckPredicates(Environment env, Globals globals) {
			    ((Sexp)env.defineVariable(SymbolCatalog.Dims, MUtils.the_sexecuting(SymbolCatalog.Dims, env.lookupVariable(SymbolCatalog.Arr)))).forceAllSolutions();
			    Flowable _v = Globals.TRUE;
			    bool __v = false;
			    // crossCons onto Compound.nil builds a one-element argument list, so IsNull
			    // receives only Dims.
			    if (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Dims).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				    _v = Globals.FALSE;
				    __v = true;
			    }
			    // v is FALSE exactly when IsNull succeeded, which leads to the final FALSE.
			    Flowable v = __v ? _v :
			     Globals.TRUE;
			    if (v.getHead() != Globals.FALSE) {
				    Flowable _v_1 = Globals.FALSE;
				    Flowable t;
				    // t plays the same role for IsEmptySegment: it is FALSE when Dims is an empty
				    // segment.
				    if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Dims).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
					    _v_1 = Globals.FALSE;
					    t = _v_1;
				    } else
					t = Globals.TRUE;
				    if (t.getHead() != Globals.FALSE) {
					    Flowable d = env.lookupVariable(SymbolCatalog.IsEqual);
					    Flowable _g = env.lookupVariable(SymbolCatalog.Dims);
					    Flowable _h = env.lookupVariable(SymbolCatalog.Segment);
					    Flowable _i = env.lookupVariable(SymbolCatalog.KeywordDimList);
					    Compound _j;
					    // The (OneValue) list is built once and kept in
					    // ComAtomTable.CompoundCache15, so later calls reuse the same Compound.
					    if (ComAtomTable.CompoundCache15 != null) _j = ComAtomTable.CompoundCache15; else {
						    _j = new Compound(ComAtomTable.OneValue, Compound.nil);
						    ComAtomTable.CompoundCache15 = _j;
					    }
					    // KeywordDimList is applied to (OneValue), Segment is applied to that
					    // result, and IsEqual is applied to the pair (Dims, segment). A true
					    // comparison makes the whole check FALSE.
					    if (d.apply(_g.crossCons(_h.apply(_i.apply(_j, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
						    _v_1 = Globals.FALSE;
						    return _v_1;
					    }
					    return Globals.TRUE;
				    }
				    return Globals.FALSE;
			    }
			    return Globals.FALSE;
		    }
		    /// <summary>
		    /// Same shape as IsSatisfiable, but tests for the KeywordBang functor. Both run methods
		    /// use it to decide whether Arr is dereferenced.
		    /// </summary>
		    public Flowable IsMatchable(Environment env, Globals globals) {
			    Sexp exp = env.lookupVariable(SymbolCatalog.Arr).getHead();
			    Flowable hav = null;
			    Frame firstFrame = PairFrame.nil;
			    if ((hav = MatchFunctorBody(exp, firstFrame, env, globals)) !=
			        KStream.theEmptyStream) {
				    return Globals.TRUE;
			    }
			    return Globals.FALSE;
		    }
		    public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    if ((exp =
			         WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordBang)) != null) {
				    return MatchBody(((Compound)exp).cdr, cframe, env, globals);
			    }
			    return KStream.theEmptyStream;
		    }
		    public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			    return ExtendBodyFrames(exp, exp, cframe, env, globals);
		    }
		    /// <summary>
		    /// Mirrors ExtendFrames over the KeywordBang arguments, passing pending work to
		    /// continuation index 6.
		    /// </summary>
		    public Flowable ExtendBodyFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			    Flowable rslt = null;
			    Frame frm = cframe;
			    while (exp != Compound.nil) {
				    if ((rslt = ReturnBodyFrame(exp.car, frm, env, globals)) != KStream.theEmptyStream) {
					    exp = exp.cdr;
					    if (rslt.isSingletonStream()) {
						    frm = (Frame)rslt.getHead();
					    } else
						    return rslt.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
				    } else
					    return FrameOrEmptyBody(exp, cframe, env, globals);
			    }
			    return FrameOrEmptyBody(exp, cframe, env, globals);
		    }
		    public Flowable ReturnBodyFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    return cframe;
		    }
		    public Flowable FrameOrEmptyBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			    if (exp == Compound.nil)
				    return cframe;
			    return KStream.theEmptyStream;
		    }
		    /// <summary>
		    /// Succeeds only on a list of exactly two elements: (n v) yields X=n and Arr=v, and any
		    /// other length yields the empty stream.
		    /// </summary>
		    public Flowable BindPairFrame(Compound exp, Environment env, Globals globals) {
			    Frame frame = PairFrame.nil;
			    if (exp.Length() == 2) {
				    frame = frame.addBinding(new Binding(SymbolCatalog.X,
				                                         (Flowable)exp.car));
				    exp = exp.cdr;
				    frame = frame.addBinding(new Binding(SymbolCatalog.Arr,
				                                         (Flowable)exp.car));
				    exp = exp.cdr;
				    return frame;
			    }
			    return KStream.theEmptyStream;
		    }
		    /// <summary>
		    /// Performs the same forced KeywordBang dereference as RunMatchStep, then resolves the
		    /// possibly updated Arr.
		    /// </summary>
		    public Flowable RunGuardStep(Environment env, Globals globals) {
			    (IsGuardMatchable(env, globals).getHead() == Globals.FALSE ? Globals.TRUE
			     : env.setVariable(SymbolCatalog.Arr,
			                       MUtils.the_sexecuting(SymbolCatalog.Deref, env.lookupVariable(SymbolCatalog.Arr)).apply(Compound.nil, null, globals))).forceAllSolutions();
			    return ResolveGuard(env, globals);
		    }
		    /// <summary>
		    /// Only the first frame from InterleaveMatches is used; adjoining it to env makes its
		    /// bindings visible to the lookups that follow. Eval receives the expression that
		    /// AddDimensionUsage builds from GetPlainSymbol of X and the Dims of RealArray,
		    /// together with ParentEnv. With no match, the method returns Compound.nil rather than
		    /// FALSE.
		    /// </summary>
		    public Flowable ResolveGuard(Environment env, Globals globals) {
			    Sexp exp = env.lookupVariable(SymbolCatalog.Arr).getHead();
			    Flowable hav = null;
			    Frame firstFrame = PairFrame.nil;
			    if ((hav = InterleaveMatches(exp, firstFrame, env, globals)) != KStream.theEmptyStream) {
				    env = env.adjoin((Frame)hav.getHead());
				    return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AddDimensionUsage)
				                                                        .apply(env.lookupVariable(SymbolCatalog.GetPlainSymbol).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals)
				                                                               .crossCons(MUtils.the_sexecuting(SymbolCatalog.Dims, env.lookupVariable(SymbolCatalog.RealArray))
				                                                                          .crossCons(Compound.nil)), null, globals)
				                                                        .crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), null, globals);
			    }
			    return Compound.nil;
		    }
		    /// <summary>
		    /// MatchAlternative supplies the first source of the interleave. The second source is a
		    /// GenericPromise (index 5) that captures exp and the starting frame _env, so it works
		    /// from the same state as MatchAlternative.
		    /// </summary>
		    public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    Frame _env = cframe;
			    Flowable fst = null;
			    fst = MatchAlternative(exp, cframe, env, globals);
			    return fst.interleave(new GenericPromise(this, 5, new object[] { exp, _env, env, globals }));
		    }
		    /// <summary>
		    /// Matches the KeywordPlus form only.
		    /// </summary>
		    public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    return MatchFunctor(exp, cframe, env, globals);
		    }
		    public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    if ((exp =
			         WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordPlus)) != null) {
				    return MatchFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			    }
			    return KStream.theEmptyStream;
		    }
		    public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			    return BindSegmentAndMatch(exp, exp, cframe, env, globals);
		    }
		    /// <summary>
		    /// Tries each split of the arguments into a prefix bound to S1 and a non-empty
		    /// remainder for MatchRest, shortest prefix first. For (a b c) the splits are S1=()
		    /// with rest (a b c), then (a) with (b c), then (a b) with (c). The first split that
		    /// yields frames is interleaved with a GenericPromise (index 4) holding that position
		    /// and the original frame _cframe.
		    /// </summary>
		    public Flowable BindSegmentAndMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			    Frame _cframe = cframe;
			    Flowable fst = null;
			    SegmentAtom sgmt = new SegmentAtom(iseg, exp);
			    cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable)sgmt));
			    while (exp != Compound.nil) {
				    if ((fst = MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					    return fst.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, _cframe, env, globals }));
				    exp = exp.cdr;
				    // setEnd grows the prefix on the same SegmentAtom that was bound to S1, so no
				    // new binding is added per step.
				    sgmt.setEnd(exp);
			    }
			    // exp is nil here, and MatchRest returns the empty stream for nil, so exhausting
			    // every split fails.
			    return MatchRest(exp, cframe, env, globals);
		    }
		    /// <summary>
		    /// Requires at least one element: MatchFirst matches the head, and each resulting frame
		    /// goes with the tail to continuation index 3.
		    /// </summary>
		    public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			    if (exp != Compound.nil) {
				    return MatchFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3,
				                                                                 new object[] { exp.cdr, env, globals }));
			    }
			    return KStream.theEmptyStream;
		    }
		    public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			    return BindSegment(exp, exp, cframe, env, globals);
		    }
		    /// <summary>
		    /// Binds S2 to a segment from exp to the end of the list and takes the remainder
		    /// unconditionally.
		    /// </summary>
		    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			    return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		    }
		    /// <summary>
		    /// Matches one element with MatchElement, then passes each resulting frame, together
		    /// with exp, to continuation index 2.
		    /// </summary>
		    public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			    Flowable fst = null;
			    fst = MatchElement(exp, cframe, env, globals);
			    return fst.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
		    }
	}
}
