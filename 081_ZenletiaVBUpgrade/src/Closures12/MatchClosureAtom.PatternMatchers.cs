/*
 * Matches particular call shapes in s-expressions for a closure atom and rewrites them into new
 * call expressions. The matchers take an expression and a frame. On failure they return the shared
 * empty stream; on success they return a frame, used as a result, carrying bindings such as P1,
 * P2, Args, Expression, Funb or StrconvCall. Alternatives are combined by interleaving an
 * immediate result with a deferred promise, and multi-valued results are chained by flatmap
 * through numbered delayed calls back into this object. MatchRepeat and MatchOnce act as guards:
 * they adjoin a match frame to the environment, run a test, and keep the frame unless the test
 * yields the empty stream or FALSE. DispatchRule reads the Expression binding, tries three
 * argument shapes in a fixed order, and builds a different replacement call for each, returning
 * nil when none applies.
 */
namespace Zenletia.VBUpgrade.Closures12 {
    public partial class MatchClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Filters a match result through the ExecutePattern test. An empty input is returned as
        /// empty straight away. Otherwise the result is treated as a frame and adjoined to env so
        /// the test can look up its bindings. A test that yields the empty stream, or exactly
        /// Globals.FALSE, rejects the match. Any other single value keeps matchresult unchanged. A
        /// test that yields several values is flatmapped through a delayed call that still holds
        /// matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeat(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
            // Failure is recognised by reference identity with KStream.theEmptyStream, so only
            // that exact object counts as no match; b is true when there is something to test.
            bool b = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!b) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                a = null;
                // The cast assumes a non-empty matchresult is a Frame; adjoining it puts its
                // bindings, for example StrconvCall, in scope for ExecutePattern's lookups.
                a = ExecutePattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                b = !((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!b) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A singleton result is compared by reference with Globals.FALSE, so only that
                    // exact object rejects. TRUE or any other single value accepts, and the caller
                    // gets the original matchresult back rather than the test's value.
                    b = !a.isSingletonStream();
                    if (!b) {
                        b = (object)a == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!b) {
                            a = matchresult;
                        } else {
                            a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = a;
                        MatchClosureAtom e = this;
                        int f = 19;
                        object[] c = new object[1];
                        c[0] = matchresult;
                        // For a multi-valued test result, flatmap applies a
                        // GenericInternalFunction built from this object, the selector 19 and an
                        // array holding matchresult; the selector and the array are handed to the
                        // delayed-call interface this object implements, and MatchOnce uses 18 in
                        // the same place.
                        a = d.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)e, f, c));
                    }
                }
                return a;
            }
        }
        /// <summary>
        /// Builds the test used by MatchRepeat. The the_sexecuting form for GetCompleteName, with
        /// the SymbolTable binding, is applied to a one-element list holding the StrconvCall value.
        /// The EqualQuery binding is then applied to a two-element list of that result and
        /// VbaStrConvFunc. StrconvCall must already be in scope, for example through a frame built
        /// by BindExpression. The return value is whatever EqualQuery yields, which MatchRepeat
        /// reads as FALSE, empty or anything else.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.StrconvCall).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.VbaStrConvFunc).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Extends cframe with StrconvCall bound to exp and returns the extended frame as a single
        /// result; it never fails, and the binding is only visible through the frame addBinding
        /// returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrconvCall, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Same guard as MatchRepeat, differing only in the test, which is TestMatch and so
        /// TestPattern, and in the delayed-call selector 18 used when the test yields several
        /// values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnce(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
            bool b = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!b) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                a = null;
                // TestPattern reads Funb from this adjoined environment, so matchresult is
                // expected to carry a Funb binding such as BindSubject adds.
                a = TestMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                b = !((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!b) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    b = !a.isSingletonStream();
                    if (!b) {
                        // TestPattern returns either Globals.TRUE or Globals.FALSE, so here FALSE
                        // is what drops matchresult and TRUE is what keeps it.
                        b = (object)a == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!b) {
                            a = matchresult;
                        } else {
                            a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = a;
                        MatchClosureAtom e = this;
                        int f = 18;
                        object[] c = new object[1];
                        c[0] = matchresult;
                        a = d.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)e, f, c));
                    }
                }
                return a;
            }
        }
        /// <summary>
        /// Returns TestPattern's TRUE or FALSE unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return TestPattern(env, globals);
        }
        /// <summary>
        /// Extends cframe with Funb bound to exp and always succeeds; TestPattern later reads this
        /// value back through the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Funb, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// The Funb value is resolved through the the_sexecuting form for GetCompleteName with the
        /// SymbolTable binding, and the head of that result is taken. MatchPatternBody is then
        /// asked whether that head matches, starting from an empty frame. Any non-empty match
        /// stream gives Globals.TRUE and the empty stream gives Globals.FALSE, so whatever bindings
        /// the match produced are discarded here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Funb).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // Starting from PairFrame.nil means the pattern matchers begin with none of the
            // caller's bindings in their frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(b = MatchPatternBody(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Offers two alternatives for exp. The first is MatchInfixMarker's result, computed now.
        /// It is interleaved with a GenericPromise that defers a delayed call on this object,
        /// selector 17, with exp, the original frame, env and globals. If either alternative
        /// produces anything, the stream is non-empty and TestPattern answers TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchInfixMarker(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
            MatchClosureAtom e = this;
            int f = 17;
            // The array order exp, frame, env, globals is what the selected delayed call receives;
            // MatchRestArgument packs its arguments in the same order under selector 15.
            object[] c = new object[4];
            c[0] = exp;
            c[1] = a;
            c[2] = env;
            c[3] = globals;
            return d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)e, f, c));
        }
        /// <summary>
        /// Succeeds only when exp is equalp to VbaRightBFunc, returning cframe unchanged as a
        /// single result; any other expression gives the empty stream, and no binding is added
        /// either way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.VbaRightBFunc)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Same test as MatchLeadingMarker, but against VbaLeftBFunc.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.VbaLeftBFunc)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Same test against VbaMidBFunc; this is the alternative MatchPatternBody computes
        /// immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInfixMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.VbaMidBFunc)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Accepts only a list of exactly one element and binds Expression to that element in a
        /// fresh frame, without reading env or globals. For example (x) gives a frame with
        /// Expression = x, while nil or (x y) give the empty stream. DispatchRule later reads
        /// Expression back and takes its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test is true when exp is non-nil and its cdr is nil; the nil check
            // short-circuits to true first, so exp.cdr is never read on the empty list.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns DispatchRule's result unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchRuleEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return DispatchRule(env, globals);
        }
        /// <summary>
        /// Rewrites the expression bound to Expression. Three shapes are tried in a fixed order,
        /// each from an empty frame: EvaluateInterleaved, then MatchListForm (exactly three
        /// arguments whose last passes MatchRestArgument), then MatchFunctorForm (any argument
        /// list). The first shape that matches decides the output. The list form must be tried
        /// before the functor form, because the functor form accepts every argument list the list
        /// form would. When nothing matches, the result is Compound.nil rather than the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool d = (object)(b = EvaluateInterleaved(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                // Only the head of the successful stream is adjoined, so if a matcher offers
                // several frames the later ones play no part in the rewrite.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                // The call is built by applying the the_sexecuting form for FunCall, with the
                // Helpers binding, to the list (StringsHelperName BinaryCompareName x y). Here x
                // and y are P1 and P2, each passed through ForceType together with the StringType
                // value. The matched frame is therefore expected to bind P1 and P2.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.BinaryCompareName).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.P2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                d = (object)(b = MatchListForm(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                    // g, h, i and j hold the CallKeyword, DotKeyword, DotKeyword and IdKeyword
                    // builders; h and i are the same lookup, used at the outer and inner nesting
                    // levels of the dotted name.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(SymbolCatalog.CallKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = env.lookupVariable(SymbolCatalog.DotKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = env.lookupVariable(SymbolCatalog.DotKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable j = env.lookupVariable(SymbolCatalog.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound k;
                    // VbFunctionMap.CompoundSlot090 caches the one-element list (SystemName) on
                    // first use, so later dispatches reuse that Compound instead of allocating a
                    // new one. CompoundSlot046, 045 and 044 follow the same pattern. Whatever a
                    // slot holds is taken as is, so each slot must only ever contain the list
                    // built at its own site.
                    if ((object)VbFunctionMap.CompoundSlot090 != null) k = VbFunctionMap.CompoundSlot090; else {
                        k = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.SystemName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbFunctionMap.CompoundSlot090 = k;
                    }
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = j.apply(k, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable m = env.lookupVariable(SymbolCatalog.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound n;
                    if ((object)VbFunctionMap.CompoundSlot046 != null) n = VbFunctionMap.CompoundSlot046; else {
                        n = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.StringTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbFunctionMap.CompoundSlot046 = n;
                    }
                    // o is the inner dotted reference, built by the DotKeyword value from
                    // Id(SystemName) and Id(StringTypeName).
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = i.apply(l.crossCons(m.apply(n, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = env.lookupVariable(SymbolCatalog.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound q;
                    if ((object)VbFunctionMap.CompoundSlot045 != null) q = VbFunctionMap.CompoundSlot045; else {
                        q = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.CompareName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbFunctionMap.CompoundSlot045 = q;
                    }
                    // The result is CallKeyword applied to a four-element list. Its elements are
                    // the DotKeyword value of o and Id(CompareName), then P1 and P2 each forced
                    // with the StringType value, then Globals.TRUE as the last argument.
                    return g.apply(h.apply(o.crossCons(p.apply(q, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.P2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    d = (object)(b = MatchFunctorForm(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = env.lookupVariable(SymbolCatalog.IdKeyword);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound u;
                        if ((object)VbFunctionMap.CompoundSlot044 != null) u = VbFunctionMap.CompoundSlot044; else {
                            u = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.StrCompFunc, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            VbFunctionMap.CompoundSlot044 = u;
                        }
                        // FuncallKeyword is applied to Id(StrCompFunc) consed onto the ArrowRes
                        // value applied to the Args segment; crossAppend with nil turns that
                        // result into the list tail, so its elements follow Id(StrCompFunc)
                        // directly as arguments.
                        return s.apply(t.apply(u, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    } else {
                        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // No shape matched: nil is returned as an ordinary value, so callers get
                        // an empty list rather than a failed stream.
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                }
            }
        }
        /// <summary>
        /// Checks exp with WfeHelper.wfeFunctorCheckExpression against ParamListType. A non-null
        /// return is taken as a Compound, and everything after its head goes to MatchArguments,
        /// which always succeeds; a null return gives the empty stream. exp is reassigned to the
        /// checked expression, so the cdr comes from what the check returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null) {
                return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp both as the list to bind and as BindSegment's second list argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Args to a SegmentAtom wrapping the whole argument list with a nil tail, keeping
        /// the arguments together as one value for DispatchRule's ArrowRes call; an empty argument
        /// list still succeeds, with Args wrapping nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Uses the same functor check as MatchFunctorForm, but hands the arguments to
        /// MatchTwoArguments, which fixes the count at three; that stricter check is why
        /// DispatchRule tries this form first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null) {
                return MatchTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks the argument list, binding P1 to the first element and P2 to the second, then
        /// requires exactly one element left and passes it to MatchRestArgument. For (a b c) the
        /// frame gets P1 = a and P2 = b, and c is matched next; (a), (a b) and (a b c d) all give
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                // Bindings are added as elements are found, so when a later count check fails the
                // partly filled frame is simply dropped along with the empty stream.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails on nil or when more than one element remains; the nil test short-circuits, so
            // exp.cdr is only read on a non-empty list.
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!a) {
                return MatchRestArgument(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the final argument in two ways. The first is equality with OneValue through
        /// MatchEllipsisKeyword. It is interleaved with a deferred alternative run as delayed call
        /// 15 on this object, with exp, the original frame, env and globals. Either branch can
        /// supply the frame that DispatchRule's list form then adjoins.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchEllipsisKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
            MatchClosureAtom e = this;
            int f = 15;
            object[] c = new object[4];
            c[0] = exp;
            c[1] = a;
            c[2] = env;
            c[3] = globals;
            return d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)e, f, c));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndCollect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // BindTypedExpression runs first on exp and cframe, and the stream it returns is
            // passed straight into ResumeMatch with the same env and globals; this method adds
            // nothing of its own to the result.
            return ResumeMatch(BindTypedExpression(exp, cframe, env, globals), env, globals);
        }
        /// <summary>
        /// Succeeds with cframe unchanged only when exp is equalp to VbFunctionMap.OneValue; any
        /// other value gives the empty stream, leaving MatchRestArgument's deferred branch as the
        /// other way to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.OneValue)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
    }
}
