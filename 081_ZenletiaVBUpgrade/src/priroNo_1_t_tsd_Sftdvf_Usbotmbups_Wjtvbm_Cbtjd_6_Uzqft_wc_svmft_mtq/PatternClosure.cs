/*
 * Four pattern rules over s-expression argument lists live here, and apply chooses one by
 * closureid. Each rule runs a backtracking matcher that splits the list into bound segments and
 * single elements and records them in frames. On success it rebuilds a TypeDecl form from those
 * bindings, using functions looked up in the environment. Every Match or Bind step either extends
 * a frame or returns KStream.theEmptyStream. Later steps are chained through flatmap continuations
 * and interleaved promises tagged with integer labels, which call routes back to the matching
 * method. The nested PatternMatcher supplies a sub-pattern used by BindPatternItem as a negative
 * test.
 */
#pragma warning disable 0108
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
    using System;
    using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;
    
    /// <summary>
    /// A closure atom whose closureid fixes which of the four rule bodies apply runs. The methods
    /// come in families, one per rule: a segment loop, a per-element check, a binder that adds one
    /// named binding to a frame, and a resolver that adjoins the frame to the environment and tests
    /// it. Every method takes the environment and globals explicitly, so none of them depends on
    /// mutable instance state except closureid and the inherited environment used inside call.
    /// </summary>
    [Serializable()]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Entry for rule 3. It starts from the empty PairFrame, so every binding in a solution
        /// comes from this match alone. It then searches every split of exp, which MatchAllSegments
        /// enumerates with exp as both the list start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchAllSegments(exp, exp, result, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // startFrame is kept without the segment binding. When a split succeeds, the deferred
            // retry for the next split must start from this clean frame and build its own
            // SegmentAtom. Otherwise the segment already captured in returned solutions would be
            // mutated again.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            // The segment runs from iseg up to, but not including, exp. It starts empty because
            // both point at the same cell. Example: for args (a b c), the prefix is () while
            // element a is tried, (a) while b is tried, and (a b) while c is tried.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // SubElements is bound to the segment object itself, not to a copy. The setEnd calls
            // further down therefore change what this binding shows to every later step that reads
            // cframe.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SubElements, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                // The whole remaining list is tried with the current prefix. Any non-empty stream
                // means at least one solution exists for this split point.
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchEachSolution(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatch;
                    // Label 23 routes in call back to MatchAllSegments with state[0].cdr. The
                    // deferred search therefore resumes one element further along, from
                    // startFrame, with a fresh segment. The five state slots must stay in the
                    // order call reads them: exp, iseg, startFrame, env, globals.
                    Zenletia.Kablok.Runtime.utils.GenericPromise delayed = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new System.Object[] {
                                exp, 
                                iseg, 
                                startFrame, 
                                env, 
                                globals});
                    // The current split's solutions are interleaved with the deferred later
                    // splits, so every split point can still contribute solutions. The remaining
                    // splits are only explored when the stream is consumed.
                    return matches.interleave(delayed);
                }
                // A failed split widens the prefix by one element before the next attempt. The
                // bound segment object is moved forward in place rather than rebuilt.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only when no split succeeded and exp is nil. MatchEachSolution returns the
            // empty stream for nil, so the whole search yields no solutions.
            return MatchEachSolution(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches exp.car as the ArgList element and hands each resulting frame, through label 22,
        /// to CollectMatchAll on exp.cdr. A nil list yields the empty stream, because this position
        /// must hold an element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachSolution(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                // flatmap applies continuation 22 to each frame produced by MatchFunctorItem. Only
                // frames that survive the whole ArgList sub-match go on to the tail search.
                result = MatchFunctorItem(exp.car, cframe, env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Continuation target for label 22. It starts a second segment search over the list after
        /// the ArgList element, again with exp as both start and position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMatchAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentsTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split loop as MatchAllSegments, with three differences. The prefix is bound to
        /// LabelStatements, the per-split test is MatchSingleItem, and the deferred retry uses
        /// label 21.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LabelStatements, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                // MatchSingleItem succeeds only when exactly one element remains. This loop
                // therefore effectively finds the single split where the prefix takes every
                // element but the last.
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchSingleItem(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatch;
                    Zenletia.Kablok.Runtime.utils.GenericPromise delayed = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new System.Object[] {
                                exp, 
                                iseg, 
                                startFrame, 
                                env, 
                                globals});
                    return matches.interleave(delayed);
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // With exp nil, MatchSingleItem returns the empty stream, so this tail call yields
            // nothing when no split matched.
            return MatchSingleItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires a one-element list: exp is not nil and exp.cdr is nil. Example: (x) matches and
        /// binds via x. Both () and (x y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                // The sole element goes first through BindPatternItem's negative test. The
                // surviving frame is then checked by ResolveSingleMatch against the environment.
                result = ResolveSingleMatch(BindPatternItem(exp.car, cframe, env, globals), env, globals);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// matchresult must be the empty stream or a Frame, since it is cast to Frame below. The
        /// frame is adjoined to env and MatchAdjoinedEnv runs there. An empty result rejects the
        /// frame. A multi-element result is filtered per element by label 20. A singleton result
        /// keeps the frame unless it is Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ret = null;
            // Adjoining makes the frame's bindings visible as variables, which is how the test
            // reads the values bound during matching.
            ret = MatchAdjoinedEnv(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // For a multi-valued test, label 20 maps each value back to matchresult when that
            // value is not FALSE. A value that is FALSE becomes the empty stream, so the frame
            // appears once per non-FALSE value.
            if (((bool)(!ret.isSingletonStream()))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new System.Object[] {
                            matchresult});
                ret = ret.flatmap(continuation);
            }
            else {
                // Singleton case. The test value decides acceptance, and only the reference
                // Globals.FALSE rejects.
                if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    ret = matchresult;
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Tail test for rule 3's last element. It delegates to ForceMatchResults with the adjoined
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdjoinedEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ForceMatchResults(env, globals);
        }
        
        /// <summary>
        /// Negative test. It binds Body to exp, then runs a search over exp with PatternMatcher
        /// sub-patterns. The extended frame is returned only when that search yields the empty
        /// stream. Any sub-match found makes this candidate fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Body is added before the search, so the returned frame carries it, but the search
            // itself is handed the frame with Body included.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Body, exp));
            // MatchSchArgs.apply explores exp with a SchMatcherFuncList holding a new
            // PatternMatcher. Each of its results is flatmapped through a
            // SchMatcherInternalFunction built with SymbolCatalog.Sch, a second PatternMatcher and
            // exp. Only the reference test against theEmptyStream is used. The stream's contents
            // are never read.
            if (((bool)(!object.ReferenceEquals(new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.PatternMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.PatternMatcher(env), null), exp, env)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Runs a looked-up function for its effect and always returns Globals.FALSE. The caller's
        /// acceptance therefore rests on how ResolveSingleMatch treats FALSE, not on what the
        /// forced call produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceMatchResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The one-element argument list holding Globals.FALSE is built on first use, stored in
            // the static MetadataAtoms.FalseArgs, and reused by later calls.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound falseArgs = MetadataAtoms.FalseArgs ?? (MetadataAtoms.FalseArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // MUtils.the_sexecuting combines SymbolCatalog.SetPrintByrefEwi with the current
            // TheParamArray value. The result is applied to (FALSE), and forceAllSolutions drives
            // the returned stream to completion, so every solution's effect happens before this
            // method returns.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetPrintByrefEwi, env.lookupVariable(SymbolCatalog.TheParamArray)).apply(falseArgs, null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression recognises it with the ArgList
        /// functor. That call returns a compound, and its cdr (the arguments) goes to
        /// MatchFunctorItems. A null from the check means no match and gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            // exp is reassigned to the checked form, so the cast below is applied to what the
            // helper returned rather than to the original argument.
            if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgList)), null)))) {
                ret = MatchFunctorItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ret;
        }
        
        /// <summary>
        /// Starts the split search over the ArgList arguments, with exp as both list start and
        /// position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split loop over ArgList's arguments. The prefix before the chosen element is bound to
        /// Args1, each split is tried with MatchFunctorTail, and later splits are deferred through
        /// label 19. startFrame plays the same role as in MatchAllSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args1, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                // A non-empty tail match at this split returns immediately, interleaved with the
                // deferred retry one element further on.
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchFunctorTail(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatch;
                    Zenletia.Kablok.Runtime.utils.GenericPromise delayed = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new System.Object[] {
                                exp, 
                                iseg, 
                                startFrame, 
                                env, 
                                globals});
                    return matches.interleave(delayed);
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchFunctorTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches exp.car as the head pattern, then binds everything after it through label 18,
        /// which reaches MatchRestPattern. An empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                result = MatchHeadPattern(exp.car, cframe, env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Label 18 target. It binds the remaining arguments after the chosen element, with exp as
        /// both start and position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestPattern(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Args2 to a segment from exp to nil, that is, all remaining elements. Example: with
        /// args (p q r) and q chosen, Args1 is (p) and Args2 is (r). This always succeeds and
        /// returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Checks exp against the ArgParamarray functor with one argument, then uses label 17 to
        /// bind and test the whole element through MatchHeadItem. The original exp is kept in state
        /// so the binding holds the full element, not just its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchHeadFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new System.Object[] {
                        exp, 
                        env, 
                        globals});
            return result.flatmap(continuation);
        }
        
        /// <summary>
        /// Binds TheParamArray to the element and passes the frame to ResolveHeadMatch, which
        /// decides whether to keep it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveHeadMatch(BindHeadValue(exp, cframe, env, globals), env, globals);
        }
        
        /// <summary>
        /// Same acceptance scheme as ResolveSingleMatch, with CheckHeadBinding as the test and
        /// label 16 as the per-value filter. matchresult must be a Frame or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ret = null;
            ret = CheckHeadBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((bool)(!ret.isSingletonStream()))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new System.Object[] {
                            matchresult});
                ret = ret.flatmap(continuation);
            }
            else {
                if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    ret = matchresult;
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Runs the function built from SymbolCatalog.PrintByrefEwiQuery and the bound
        /// TheParamArray, and inspects only the head of its result. A FALSE head yields
        /// Globals.FALSE, which rejects. Otherwise the value of the ApplyCodeImprovements variable
        /// is returned and becomes the acceptance value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((bool)(object.ReferenceEquals(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.PrintByrefEwiQuery, env.lookupVariable(SymbolCatalog.TheParamArray)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.ApplyCodeImprovements);
        }
        
        /// <summary>
        /// Binds TheParamArray to the whole matched element. It must run before CheckHeadBinding,
        /// which looks that variable up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheParamArray, exp));
            return cframe;
        }
        
        /// <summary>
        /// Recognises the ArgParamarray functor. Its argument list goes to MatchHeadArgs, and a
        /// failed check yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgParamarray)), null)))) {
                ret = MatchHeadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ret;
        }
        
        /// <summary>
        /// Requires exactly one argument and binds it to ArgName. Example: one argument x binds
        /// ArgName to x. No arguments or two arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Result builder for rule 3. It returns Compound.nil whatever the bindings are, so a
        /// successful rule-3 match rewrites to the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Entry for rule 2. It starts from the empty PairFrame and runs the greedy modifier scan
        /// over exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchGroupSegments(exp, exp, result, env, globals);
        }
        
        /// <summary>
        /// Unlike the other split loops, this one is greedy and never backtracks. Each leading
        /// element that passes MatchGroupType extends the Modifiers segment. The first element that
        /// fails becomes the TypeName candidate handed to MatchGroupRest. Example: (m1 m2 T d) with
        /// m1 and m2 passing gives Modifiers (m1 m2) and rest (T d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                // MatchGroupType is tested against startFrame, which carries no Modifiers binding.
                // Its frame result replaces startFrame so that later tests see any bindings it
                // made.
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchGroupType(exp.car, startFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    // exp has already been advanced past the accepted element. A non-singleton
                    // result is therefore continued per frame through label 14, which resumes
                    // MatchGroupSegments from that frame on the rest.
                    if (((bool)(!((pred = firstMatch)).isSingletonStream()))) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = pred;
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new System.Object[] {
                                    exp, 
                                    iseg, 
                                    env, 
                                    globals});
                        return matches.flatmap(continuation);
                    }
                    else {
                        // Single-result case: the loop continues in place with the head frame as
                        // the new base for the next element's test.
                        startFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(pred.getHead()));
                    }
                }
                else {
                    // The first non-passing element ends the scan. cframe still holds the
                    // Modifiers segment, widened to just before this element.
                    return MatchGroupRest(exp, cframe, env, globals);
                }
                // setEnd runs only after an accepted element, so the segment covers exactly the
                // consumed modifiers.
                segment.setEnd(exp);
            }
            // Reached when every element passed. MatchGroupRest then gets nil and yields the empty
            // stream, because a TypeName element is required.
            return MatchGroupRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes an element only when AMHelper.isType holds for SymbolCatalog.RModifier. It adds
        /// no binding and returns cframe unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((bool)(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RModifier, exp, env, globals)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds TypeName to exp.car and checks it with ResolveSequenceMatch. Each accepted frame
        /// continues through label 13 to MatchGroupItems on the elements after it. A nil list
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                result = ResolveSequenceMatch(BindSequenceValue(exp.car, cframe, env, globals), env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Label 13 target. It starts the split search over the elements following TypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchGroupSegmentsTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split loop with backtracking. The prefix is bound to T1, each split is tried with
        /// MatchGroupAnyItems, and later splits are deferred through label 12. It finds every
        /// position of a DefList element that satisfies the nested checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupSegmentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T1, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchGroupAnyItems(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatch;
                    Zenletia.Kablok.Runtime.utils.GenericPromise delayed = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new System.Object[] {
                                exp, 
                                iseg, 
                                startFrame, 
                                env, 
                                globals});
                    return matches.interleave(delayed);
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchGroupAnyItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches exp.car as the optional DefList element. Label 11 then binds the elements after
        /// it through MatchOptionalItems. An empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupAnyItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                result = MatchOptionalItem(exp.car, cframe, env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Label 11 target. It binds the remainder after the DefList element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindOptionalRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds T2 to every element from exp to nil. This always succeeds, so T1, the DefList
        /// element and T2 together cover the whole list after TypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Checks the DefList shape through MatchOptionalFunctor. Label 10 then binds the whole
        /// original element, kept in state, to DefListVbFixedString on each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchOptionalFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new System.Object[] {
                        exp, 
                        env, 
                        globals});
            return result.flatmap(continuation);
        }
        
        /// <summary>
        /// Binds DefListVbFixedString to the full DefList element so MatchTripleGroup can put it
        /// back unchanged in the rebuilt form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DefListVbFixedString, exp));
            return cframe;
        }
        
        /// <summary>
        /// Recognises the DefList functor and passes its arguments to MatchOptionalArgs. A failed
        /// check yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefList)), null)))) {
                result = MatchOptionalArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// The first DefList argument must match MatchSequenceItem. Label 9 then binds the
        /// remaining DefList arguments through MatchSequenceItems. A DefList with no arguments
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                result = MatchSequenceItem(exp.car, cframe, env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Label 9 target. It binds the DefList arguments after the first one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSequenceRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SymbolD to the segment from exp to nil. This is always accepted, and the segment
        /// is empty when the VbFixedString argument was last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolD, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Requires the VbFixedString functor and passes its arguments to MatchSequenceArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VbFixedString)), null)))) {
                ret = MatchSequenceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ret;
        }
        
        /// <summary>
        /// Requires exactly one VbFixedString argument and binds it to S. Zero or several arguments
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same acceptance scheme as ResolveSingleMatch, using MatchSequenceTail as the test and
        /// label 8 as the per-value filter. Here it decides whether the TypeName element bound by
        /// BindSequenceValue is kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequenceMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ret = null;
            ret = MatchSequenceTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((bool)(!ret.isSingletonStream()))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new System.Object[] {
                            matchresult});
                ret = ret.flatmap(continuation);
            }
            else {
                if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    ret = matchresult;
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Applies the StringQuery function from the environment to the one-element list
        /// (TypeName). Its result is the acceptance value: FALSE rejects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.StringQuery).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds TypeName to the element after the modifiers. It must run before
        /// ResolveSequenceMatch, whose test looks TypeName up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Rebuilds rule 2's output from the adjoined environment as TypeDecl(Modifiers...,
        /// AttributeList(Attribute(Id 1), Attribute(Funcall(Id 2, Id 3,
        /// AttributeObjectInitializer(Id 4, Id 5)))), TypeName, T1..., DefListVbFixedString,
        /// T2...). Each Id entry takes its argument from the matching cached list. Each keyword is
        /// a function looked up in env and applied to its argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleGroup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The five one-atom argument lists are built on first use and stored in MetadataAtoms.
            // MatchPairGroup and MatchPairCombined reuse the same cached IdArgs1 to IdArgs3.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs1 = MetadataAtoms.IdArgs1 ?? (MetadataAtoms.IdArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom1)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs2 = MetadataAtoms.IdArgs2 ?? (MetadataAtoms.IdArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom2)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs3 = MetadataAtoms.IdArgs3 ?? (MetadataAtoms.IdArgs3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom3)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs4 = MetadataAtoms.IdArgs4 ?? (MetadataAtoms.IdArgs4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom4)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs5 = MetadataAtoms.IdArgs5 ?? (MetadataAtoms.IdArgs5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom5)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // crossAppend splices segment bindings (Modifiers, T1, T2) element by element, while
            // crossCons adds single values (TypeName, DefListVbFixedString). Example: Modifiers
            // (m1 m2), T1 (a) and T2 () give TypeDecl(m1, m2, AttributeList(...), TypeName, a,
            // DefListVbFixedString).
            return env.lookupVariable(SymbolCatalog.TypeDecl).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.AttributeListKeyword).apply(env.lookupVariable(SymbolCatalog.AttributeKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AttributeKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs2, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs3, null, globals).crossCons(env.lookupVariable(SymbolCatalog.AttributeObjectInitializer).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs4, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs5, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.T1).crossAppend(env.lookupVariable(SymbolCatalog.DefListVbFixedString).crossCons(env.lookupVariable(SymbolCatalog.T2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 1. It runs the same greedy modifier scan as rule 2 from an empty
        /// PairFrame, but ends with a single TypeName check followed by a Rest binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuadGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchQuadSegments(exp, exp, result, env, globals);
        }
        
        /// <summary>
        /// The loop mirrors MatchGroupSegments: greedy acceptance through MatchQuadType, label 6
        /// for multi-frame continuation, and the first failing element going to MatchQuadRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuadSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                // The test runs on startFrame, and exp advances before any continuation is built,
                // so label 6 resumes after the accepted element.
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchQuadType(exp.car, startFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    if (((bool)(!((pred = firstMatch)).isSingletonStream()))) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = pred;
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[] {
                                    exp, 
                                    iseg, 
                                    env, 
                                    globals});
                        return matches.flatmap(continuation);
                    }
                    else {
                        startFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(pred.getHead()));
                    }
                }
                else {
                    return MatchQuadRest(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchQuadRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only elements for which AMHelper.isType holds with SymbolCatalog.RModifier, and
        /// leaves the frame as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuadType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((bool)(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RModifier, exp, env, globals)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds TypeName to exp.car and tests it with ResolveQuadMatch. Label 5 then binds every
        /// element after it to Rest. A nil list, meaning every element was a modifier, yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuadRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                result = ResolveQuadMatch(BindQuadValue(exp.car, cframe, env, globals), env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Label 5 target. It binds the remainder after TypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindQuadSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to the segment from exp to nil. This always succeeds, including with an empty
        /// remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same acceptance scheme as ResolveSingleMatch, using QuadFallback as the test and label 4
        /// as the per-value filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQuadMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ret = null;
            ret = QuadFallback(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((bool)(!ret.isSingletonStream()))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[] {
                            matchresult});
                ret = ret.flatmap(continuation);
            }
            else {
                if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    ret = matchresult;
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Rejects with Globals.FALSE when the head of the ProcessingNativeTypeDecl variable is
        /// FALSE. Otherwise it returns StringQuery applied to (TypeName), so both conditions must
        /// pass for the TypeName candidate to be kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QuadFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((bool)(object.ReferenceEquals(env.lookupVariable(SymbolCatalog.ProcessingNativeTypeDecl).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.StringQuery).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds TypeName before QuadFallback reads it through the adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Builds rule 1's output, and rule 1's CallxOperator path reaches it through label 7. The
        /// form is TypeDecl(Modifiers..., AttributeList(Attribute(Id 1), Attribute(Funcall(Id 2, Id
        /// 3))), TypeName, Rest...).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairGroup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs1 = MetadataAtoms.IdArgs1 ?? (MetadataAtoms.IdArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom1)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs2 = MetadataAtoms.IdArgs2 ?? (MetadataAtoms.IdArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom2)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs3 = MetadataAtoms.IdArgs3 ?? (MetadataAtoms.IdArgs3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom3)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // As in MatchTripleGroup, Modifiers and Rest are spliced with crossAppend and TypeName
            // is added as one element. Example: Modifiers (m), TypeName T and Rest (x y) give
            // TypeDecl(m, AttributeList(...), T, x, y).
            return env.lookupVariable(SymbolCatalog.TypeDecl).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.AttributeListKeyword).apply(env.lookupVariable(SymbolCatalog.AttributeKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AttributeKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs2, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs3, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 0. It uses the same greedy modifier scan and TypeName-plus-Rest shape as
        /// rule 1, but checks TypeName with PairFallback instead of QuadFallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchPairSegments(exp, exp, result, env, globals);
        }
        
        /// <summary>
        /// Same loop as MatchQuadSegments, with MatchPairType as the test, label 2 for multi-frame
        /// continuation and MatchPairRest for the first non-modifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, segment));
            for (
            ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
            ) {
                if (((bool)(!object.ReferenceEquals((firstMatch = MatchPairType(exp.car, startFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    if (((bool)(!((pred = firstMatch)).isSingletonStream()))) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = pred;
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[] {
                                    exp, 
                                    iseg, 
                                    env, 
                                    globals});
                        return matches.flatmap(continuation);
                    }
                    else {
                        startFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(pred.getHead()));
                    }
                }
                else {
                    return MatchPairRest(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchPairRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only elements passing AMHelper.isType with SymbolCatalog.RModifier, and adds no
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((bool)(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RModifier, exp, env, globals)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds TypeName to exp.car and tests it with ResolvePairMatch. Label 1 then binds Rest to
        /// the elements after it. A nil list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {
                            exp.cdr, 
                            env, 
                            globals});
                result = ResolvePairMatch(BindPairValue(exp.car, cframe, env, globals), env, globals).flatmap(continuation);
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Label 1 target. It binds the remainder after TypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindPairSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to every element from exp to nil. This always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Binds TypeName before PairFallback reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Same acceptance scheme as ResolveSingleMatch, using PairFallback as the test and label 0
        /// as the per-value filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolvePairMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
            if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ret = null;
            ret = PairFallback(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((bool)(!ret.isSingletonStream()))) {
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {
                            matchresult});
                ret = ret.flatmap(continuation);
            }
            else {
                if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    ret = matchresult;
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// The acceptance value is StringQuery applied to (TypeName). Unlike QuadFallback, there is
        /// no ProcessingNativeTypeDecl precondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PairFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.StringQuery).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Builds rule 0's output as TypeDecl(Modifiers..., AttributeList(Attribute(Id 1)),
        /// TypeName, Rest...). This is the shortest of the three rebuilt forms, with a single
        /// attribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairCombined(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs1 = MetadataAtoms.IdArgs1 ?? (MetadataAtoms.IdArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MetadataAtoms.IdAtom1)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return env.lookupVariable(SymbolCatalog.TypeDecl).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.AttributeListKeyword).apply(env.lookupVariable(SymbolCatalog.AttributeKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(idArgs1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Dispatcher for every continuation and promise this class creates. label selects the
        /// target method. state holds the values captured when the continuation was created, in
        /// creation order. arg is the stream element being mapped, usually a Frame. Each label is
        /// produced at exactly one creation site, so renumbering a site requires changing its case
        /// here as well.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable call_result = null;
            switch (label) {
                // Label 24 is rule 3's per-solution builder. arg's head frame is adjoined to env,
                // and the result is passed on. env is not a parameter of call, so it resolves to
                // the environment inherited from ClosureAtom, set through the constructor's base
                // call.
                case 24:
                    {
                        // addjoinresult is a static field of InternalFunction, written here and
                        // read on the next line. Every case of this kind overwrites the same
                        // field.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        call_result = EmptyMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    }
                    break;
                // Label 23 is the deferred next split of MatchAllSegments. Taking cdr of state[0]
                // moves one element past the split that already produced solutions.
                case 23:
                    {
                        call_result = MatchAllSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    }
                    break;
                // Label 22 continues after the ArgList element with arg as the current frame.
                case 22:
                    {
                        call_result = CollectMatchAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                case 21:
                    {
                        call_result = MatchSegmentsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    }
                    break;
                // Label 20 is ResolveSingleMatch's filter. A non-FALSE test value yields the saved
                // frame state[0], and FALSE yields the empty stream.
                case 20:
                    {
                        if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                            call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
                // Label 19 is the deferred next split of MatchFunctorSegments, advanced by cdr.
                case 19:
                    {
                        call_result = MatchFunctorSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    }
                    break;
                // Label 18 binds Args2 after the chosen ArgList argument.
                case 18:
                    {
                        call_result = MatchRestPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 17 binds and checks the ArgParamarray element kept in state[0].
                case 17:
                    {
                        call_result = MatchHeadItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 16 is ResolveHeadMatch's filter, with the same FALSE rule as label 20.
                case 16:
                    {
                        if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                            call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
                // Label 15 is rule 2's per-solution builder, applying MatchTripleGroup to each
                // solution frame adjoined to the closure's environment.
                case 15:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        call_result = MatchTripleGroup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    }
                    break;
                // Label 14 resumes the greedy modifier scan from each frame of a multi-frame
                // MatchGroupType result.
                case 14:
                    {
                        call_result = MatchGroupSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    }
                    break;
                // Label 13 moves on to the T1 split search after the TypeName element.
                case 13:
                    {
                        call_result = MatchGroupItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 12 is the deferred next split of MatchGroupSegmentsTail.
                case 12:
                    {
                        call_result = MatchGroupSegmentsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    }
                    break;
                // Label 11 binds T2 after the DefList element.
                case 11:
                    {
                        call_result = MatchOptionalItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 10 binds the whole DefList element to DefListVbFixedString.
                case 10:
                    {
                        call_result = BindOptionalValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 9 binds SymbolD to the DefList arguments after VbFixedString.
                case 9:
                    {
                        call_result = MatchSequenceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 8 is ResolveSequenceMatch's filter, with the same FALSE rule as label 20.
                case 8:
                    {
                        if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                            call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
                // Label 7 is rule 1's per-solution builder, applying MatchPairGroup to each
                // adjoined solution frame.
                case 7:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        call_result = MatchPairGroup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    }
                    break;
                // Label 6 resumes MatchQuadSegments's modifier scan from each frame.
                case 6:
                    {
                        call_result = MatchQuadSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    }
                    break;
                // Label 5 binds Rest after TypeName for rule 1.
                case 5:
                    {
                        call_result = BindQuadRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 4 is ResolveQuadMatch's filter, with the same FALSE rule as label 20.
                case 4:
                    {
                        if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                            call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
                // Label 3 is rule 0's per-solution builder, applying MatchPairCombined to each
                // adjoined solution frame.
                case 3:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        call_result = MatchPairCombined(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    }
                    break;
                // Label 2 resumes MatchPairSegments's modifier scan from each frame.
                case 2:
                    {
                        call_result = MatchPairSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    }
                    break;
                // Label 1 binds Rest after TypeName for rule 0.
                case 1:
                    {
                        call_result = BindPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    }
                    break;
                // Label 0 is ResolvePairMatch's filter, with the same FALSE rule as label 20.
                case 0:
                    {
                        if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                            call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
            }
            // Any label without a case leaves call_result null, and null is returned.
            return call_result;
        }
        
        /// <summary>
        /// Selects the rule body in apply: 3, 2, 1 or 0. getcopy copies it into new instances.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores the rule selector and passes env to ClosureAtom. The globals argument is not
        /// kept, which is why getcopy can pass null for it.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// args is the list to match. exp is compared by reference with
        /// SymbolCatalog.CallxOperator. With CallxOperator, every solution is rewritten lazily.
        /// Otherwise only the first solution is rewritten, and a failed match either returns exp
        /// when it is a SymbolAtom or throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reslist = null;
            // Rule pairs by closureid: 3 is MatchAllSolutions then EmptyMatch, 2 is MatchGroupAll
            // then MatchTripleGroup, 1 is MatchQuadGroup then MatchPairGroup, and 0 is
            // MatchPairAll then MatchPairCombined. Any other value leaves reslist null. Neither
            // later branch then runs, and null is returned.
            switch (closureid) {
                case 3:
                    {
                        // reslist is the full lazy solution stream. Only its head, or the flatmap,
                        // is forced below.
                        reslist = MatchAllSolutions(args, env, globals);
                        if (((bool)(!object.ReferenceEquals(reslist, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                            // Without CallxOperator, only the first solution frame is adjoined to
                            // the closure's environment and rewritten, so later solutions are
                            // never computed.
                            if (((bool)(!object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))) {
                                res = EmptyMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(reslist.getHead()))), globals);
                            }
                            else {
                                // With CallxOperator, every solution is rewritten through label
                                // 24. globals is captured in state[0] because call receives no
                                // globals parameter.
                                res = reslist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new System.Object[] {
                                                    globals}));
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        // Rule 2: the greedy modifier scan, then DefList search. It rewrites via
                        // MatchTripleGroup directly or through label 15.
                        reslist = MatchGroupAll(args, env, globals);
                        if (((bool)(!object.ReferenceEquals(reslist, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                            if (((bool)(!object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))) {
                                res = MatchTripleGroup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(reslist.getHead()))), globals);
                            }
                            else {
                                res = reslist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[] {
                                                    globals}));
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        // Rule 1: the modifier scan with the QuadFallback check. It rewrites via
                        // MatchPairGroup directly or through label 7.
                        reslist = MatchQuadGroup(args, env, globals);
                        if (((bool)(!object.ReferenceEquals(reslist, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                            if (((bool)(!object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))) {
                                res = MatchPairGroup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(reslist.getHead()))), globals);
                            }
                            else {
                                res = reslist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[] {
                                                    globals}));
                            }
                        }
                        break;
                    }
                case 0:
                    {
                        // Rule 0: the modifier scan with the PairFallback check. It rewrites via
                        // MatchPairCombined directly or through label 3.
                        reslist = MatchPairAll(args, env, globals);
                        if (((bool)(!object.ReferenceEquals(reslist, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                            if (((bool)(!object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))) {
                                res = MatchPairCombined(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(reslist.getHead()))), globals);
                            }
                            else {
                                res = reslist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[] {
                                                    globals}));
                            }
                        }
                        break;
                    }
            }
            // No solutions. With CallxOperator the answer is the empty stream, so the caller sees
            // no rewrite rather than an error.
            if (((bool)(object.ReferenceEquals(reslist, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                if (((bool)(object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Otherwise a SymbolAtom exp is returned as it is, giving the caller back the
                    // symbol it passed.
                    if (((bool)(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) {
                        res = exp;
                    }
                    else {
                        // Any other non-matching exp ends with OutOfTheLanguageException carrying
                        // exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Makes a closure with the same rule selector bound to a different environment. globals is
        /// passed as null because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Sub-pattern matcher used by BindPatternItem, which fails the outer candidate if anything
        /// here matches. Its match accepts either of two shapes, interleaved. One is Call(_,
        /// ParamList(P1..., Call(IdRef(n), ParamList(x)), P2...), Rest...). The other is
        /// AssignOp(Call(IdRef(n), ParamList(x)), y). In both, n must satisfy EqualQuery against
        /// ArgName.
        /// </summary>
        [Serializable()]
        public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Environment given at construction. Every method below takes its own env argument,
            /// which shadows this field inside those methods.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
            
            /// <summary>
            /// Captures the environment from BindPatternItem.
            /// </summary>
            public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            
            /// <summary>
            /// Tries the Call-with-ParamList shape now and defers the AssignOp shape through label
            /// 8. Both alternatives are tried from the same startFrame, so bindings made by one
            /// never leak into the other.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
                matches = null;
                matches = MatchPatternSeqStart(exp, cframe, env, globals);
                // The promise stores exp and the untouched startFrame. Label 8 routes to
                // MatchPatternExpr, which runs the AssignOp check only when the interleaved stream
                // asks for more solutions.
                Zenletia.Kablok.Runtime.utils.GenericPromise delayed = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[] {
                            exp, 
                            startFrame, 
                            env, 
                            globals});
                return matches.interleave(delayed);
            }
            
            /// <summary>
            /// Label 8 target. It starts the AssignOp alternative.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPatternCheck(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Recognises the AssignOp functor and passes its arguments to MatchPatternArgs.
            /// Anything else yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.AssignOp)), null)))) {
                    result = MatchPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// The first AssignOp argument must match MatchPatternFunctor. Label 7 then requires
            /// exactly one further argument through MatchPatternEnd. No arguments yields the empty
            /// stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[] {
                                exp.cdr, 
                                env, 
                                globals});
                    result = MatchPatternFunctor(exp.car, cframe, env, globals).flatmap(continuation);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Checks only the count: exactly one remaining element, whose value is not inspected
            /// or bound. Example: (y) keeps the frame, while () or (y z) rejects.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires the Call functor on the AssignOp target. Its arguments then go to
            /// MatchPatternHeadArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.Call)), null)))) {
                    result = MatchPatternHeadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// The first Call argument must be an IdRef that passes the name test. Label 6 then
            /// checks that exactly one ParamList follows.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[] {
                                exp.cdr, 
                                env, 
                                globals});
                    result = MatchPatternFirst(exp.car, cframe, env, globals).flatmap(continuation);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Requires exactly one remaining Call argument, which must pass MatchPatternHeadExpr.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return MatchPatternHeadExpr(exp.car, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires the ParamList functor. MatchPatternFirstEnd then checks its argument count.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHeadExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.ParamList)), null)))) {
                    result = MatchPatternFirstEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Accepts a ParamList with exactly one argument, whose value is not bound. Zero or
            /// several arguments reject.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFirstEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires the IdRef functor. Its arguments go to MatchPatternTerms.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.IdRef)), null)))) {
                    result = MatchPatternTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Requires exactly one IdRef argument. It binds that argument to Name, then tests the
            /// frame with ResolvePatternMatch.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return ResolvePatternMatch(BindPatternTerm(exp.car, cframe, env, globals), env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Same acceptance scheme as the outer resolvers. The frame is adjoined,
            /// PatternFallback is the test, and label 5 filters multi-valued results, keeping the
            /// frame for each non-FALSE value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolvePatternMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
                if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                ret = null;
                ret = PatternFallback(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((bool)(!ret.isSingletonStream()))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[] {
                                matchresult});
                    ret = ret.flatmap(continuation);
                }
                else {
                    if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                        ret = matchresult;
                    }
                    else {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                return ret;
            }
            
            /// <summary>
            /// Applies EqualQuery from the environment to (Name ArgName). Name is bound here, and
            /// ArgName comes from the outer frame bound by MatchHeadArgs. The frame is kept only
            /// when the result is not FALSE.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PatternFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            
            /// <summary>
            /// Binds Name so that PatternFallback can compare it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp));
                return cframe;
            }
            
            /// <summary>
            /// First alternative: requires the Call functor. Its arguments go to MatchPatternSeq.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSeqStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.Call)), null)))) {
                    result = MatchPatternSeq(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Skips the first Call argument without looking at it, then requires a second argument
            /// matching MatchPatternNext. Label 4 binds everything after the second argument to
            /// Rest. A Call with fewer than two arguments yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSeq(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    // Only the presence of a first argument is required. Its value is never
                    // matched or bound.
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[] {
                                exp.cdr, 
                                env, 
                                globals});
                    result = MatchPatternNext(exp.car, cframe, env, globals).flatmap(continuation);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Label 4 target. It binds the arguments after the ParamList.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindPatternSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds Rest to the segment from exp to nil. This always succeeds.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            
            /// <summary>
            /// Requires the ParamList functor. Its arguments go to the split search in
            /// MatchPatternPairs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.ParamList)), null)))) {
                    result = MatchPatternPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Starts the split search over the ParamList arguments, with exp as both list start
            /// and position.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPatternSegments(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Split loop with backtracking. The prefix is bound to P1, each split is tried with
            /// MatchPatternSegmentType, and later splits are deferred through label 3. startFrame
            /// again lets each retry build its own segment. Example: for (a b c) with only b
            /// matching, P1 is (a) and P2 is (c).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, segment));
                for (
                ; ((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
                ) {
                    if (((bool)(!object.ReferenceEquals((firstMatch = MatchPatternSegmentType(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatch;
                        Zenletia.Kablok.Runtime.utils.GenericPromise delayed = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new System.Object[] {
                                    exp, 
                                    iseg, 
                                    startFrame, 
                                    env, 
                                    globals});
                        return matches.interleave(delayed);
                    }
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                return MatchPatternSegmentType(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// The element at the split must match MatchPatternWrapped. Label 2 then binds the
            /// elements after it to P2. An empty list yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[] {
                                exp.cdr, 
                                env, 
                                globals});
                    result = MatchPatternWrapped(exp.car, cframe, env, globals).flatmap(continuation);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Label 2 target. It binds the ParamList arguments after the chosen element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindPatternWrapped(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds P2 to the segment from exp to nil. This always succeeds.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            
            /// <summary>
            /// The chosen ParamList element must itself be a Call. Its arguments go to
            /// MatchPatternWrappedArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.Call)), null)))) {
                    result = MatchPatternWrappedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// The inner Call's first argument must be an IdRef that passes the name test. Label 1
            /// then requires exactly one ParamList after it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {
                                exp.cdr, 
                                env, 
                                globals});
                    result = MatchPatternWrappedItem(exp.car, cframe, env, globals).flatmap(continuation);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Requires exactly one remaining inner Call argument, checked by
            /// MatchPatternWrappedTail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return MatchPatternWrappedTail(exp.car, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires the ParamList functor. MatchPatternWrappedEnd then checks its argument
            /// count.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.ParamList)), null)))) {
                    result = MatchPatternWrappedEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Accepts exactly one ParamList argument, without binding it. Any other count rejects.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires the IdRef functor on the inner Call's first argument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                if (((bool)(!object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                    SymbolCatalog.IdRef)), null)))) {
                    result = MatchPatternWrappedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return result;
            }
            
            /// <summary>
            /// Requires exactly one IdRef argument. It binds that argument to Name and tests it
            /// through ResolveWrappedMatch.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWrappedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((bool)((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                    return ResolveWrappedMatch(BindWrappedValue(exp.car, cframe, env, globals), env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Same acceptance scheme as ResolvePatternMatch, using WrappedFallback as the test and
            /// label 0 as the filter.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveWrappedMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret;
                if (((bool)(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                ret = null;
                ret = WrappedFallback(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if (((bool)(object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((bool)(!ret.isSingletonStream()))) {
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {
                                matchresult});
                    ret = ret.flatmap(continuation);
                }
                else {
                    if (((bool)(!object.ReferenceEquals(ret, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                        ret = matchresult;
                    }
                    else {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                return ret;
            }
            
            /// <summary>
            /// Same test as PatternFallback: EqualQuery applied to (Name ArgName) through the
            /// adjoined environment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            
            /// <summary>
            /// Binds Name for WrappedFallback.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWrappedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp));
                return cframe;
            }
            
            /// <summary>
            /// Dispatcher for this matcher's own labels, 0 to 8. These are separate from
            /// PatternClosure's labels because each continuation is created with this matcher as
            /// its target. State slots are read in the order each creation site stores them.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable call_result = null;
                switch (label) {
                    case 8:
                        {
                            // Label 8 runs the deferred AssignOp alternative from the saved frame.
                            call_result = MatchPatternExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        }
                        break;
                    case 7:
                        {
                            // Label 7 requires exactly one element after the AssignOp target.
                            call_result = MatchPatternEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        }
                        break;
                    case 6:
                        {
                            // Label 6 requires exactly one ParamList after the IdRef.
                            call_result = MatchPatternHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        }
                        break;
                    case 5:
                        {
                            // Label 5 is ResolvePatternMatch's filter. It keeps state[0] for a
                            // non-FALSE value and yields the empty stream for FALSE.
                            if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                                call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                            }
                            else {
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        break;
                    case 4:
                        {
                            // Label 4 binds Rest after the outer ParamList.
                            call_result = MatchPatternSegmentAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        }
                        break;
                    case 3:
                        {
                            // Label 3 is the deferred next split of MatchPatternSegments, one
                            // element further on.
                            call_result = MatchPatternSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        }
                        break;
                    case 2:
                        {
                            // Label 2 binds P2 after the chosen inner Call.
                            call_result = MatchPatternWrappedAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        }
                        break;
                    case 1:
                        {
                            // Label 1 requires exactly one ParamList after the inner IdRef.
                            call_result = MatchPatternWrappedHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        }
                        break;
                    case 0:
                        {
                            // Label 0 is ResolveWrappedMatch's filter, with the same FALSE rule as
                            // label 5.
                            if (((bool)(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                                call_result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                            }
                            else {
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        break;
                }
                // Labels without a case yield null.
                return call_result;
            }
            
            /// <summary>
            /// Entry point called by the matcher framework. It runs both alternatives through
            /// MatchPatternItem, with the frame, environment and globals it is given.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPatternItem(exp, cframe, env, globals);
            }
        }
    }
}
