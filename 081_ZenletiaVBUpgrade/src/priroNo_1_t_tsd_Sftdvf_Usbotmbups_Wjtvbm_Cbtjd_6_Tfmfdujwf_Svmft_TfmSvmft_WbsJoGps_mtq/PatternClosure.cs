/*
 * Implements four rewrite rules as one closure object whose apply method picks a rule by
 * closureid, matches the argument list against that rule's pattern and, on success, builds a
 * replacement expression from the bound variables. Matching produces frames of Binding entries,
 * and a frame or a lazy stream of frames is adjoined to the closure's environment so the builder
 * methods can read the bindings back with lookupVariable. Lazy alternatives, such as every split
 * point of a segment, are deferred through GenericPromise and GenericInternalFunction objects that
 * later call back into call with a numeric label and a saved state array. When nothing matches,
 * apply returns an empty stream for CallXOperatorSymbol, hands back a symbol exp unchanged, or
 * throws OutOfTheLanguageException for any other exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid. Id 3 rewrites a VbSubDecl argument list
    /// around a Seq element. Id 2 turns a matched form into a ChangeForEach call once its
    /// predicates pass. Id 1 rewrites a Seq around an element found by the Sch search for a
    /// ForEach. Id 0 returns the sixth element of a six-element list. Several methods are reached
    /// only as continuation targets through call, so a label number must match at both the site
    /// that creates the callback and the case that handles it.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches args of the form (name completeName result type group tail). The first five
        /// elements are bound in order to IteratorName, IteratorCompleteName, IteratorResult, Type
        /// and Group on a fresh frame, and the sixth is passed to MatchTail. A shorter list returns
        /// theEmptyStream at the step where it runs out, and a seventh element fails the final
        /// check, so exactly six elements are required. Example: a five-element list binds all five
        /// names, then meets the last check with exp nil and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveItemPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The search starts from the empty PairFrame. Each addBinding result is kept in
            // cframe, so later bindings build on earlier ones and the final frame holds all of
            // them.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // The cursor advances one element per binding. After five steps exp points at the
                // element that must be the tail.
                exp = exp.cdr;
            }
            else {
                // Running out of elements before all five names are bound means the pattern cannot
                // match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorCompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GroupSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The tail must be the last element: exp must be non-nil and its cdr must be nil.
            if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The frame with the five bindings is threaded into MatchTail, which extends it
                // with S1, Statements and S2 when the tail matches.
                return MatchTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp with VbSubDeclSymbol
        /// as the functor and returns non-null. The checked form is assigned back to exp inside the
        /// condition, cast to Compound, and its cdr (the arguments) is searched for a Seq element.
        /// Any other tail, atoms included, yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.VbSubDeclSymbol))))) != null) {
                return MatchSegmentTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment search starts with the scan position and the segment start both at the first
        /// argument, so S1 begins as an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each split point of the argument list from left to right. S1 is a SegmentAtom
        /// running from iseg to the current position exp, and exp.car must be a Seq form. At the
        /// first split that matches, the results are interleaved with a promise (label 10) that
        /// resumes the search one position later from initcframe, so later split points are
        /// produced lazily. Example: for args (a (Seq x) b), a fails and S1 widens to (a); (Seq x)
        /// matches with S2 = (b); the promise later tries b and the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so the deferred retry starts again from the frame without this call's S1
            // binding. Each retry builds and binds its own SegmentAtom.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound to the same SegmentAtom object that setEnd later moves, so the binding
            // widens as the loop advances. The method returns before moving it again once a match
            // is found, which keeps the returned frames pointing at the segment they matched.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
            while ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // A non-empty result means exp.car is a Seq element and S2 could be bound after
                // it. The result is compared with theEmptyStream by reference.
                if ((((object)(matchresult = MatchFirstItem(exp, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar2 = matchresult;
                    PatternClosure __expGenVar1 = this;
                    int __expGenVar3 = 10;
                    object[] __expGenVar0 = new object[] {
                            exp,
                            iseg,
                            initcframe,
                            env,
                            globals};
                    // Label 10 with state [exp, iseg, initcframe, env, globals]. call uses
                    // state[0].cdr, so the retry starts one element to the right of this match
                    // with the same segment start.
                    return __expGenVar2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__expGenVar1, __expGenVar3, __expGenVar0));
                }
                // On failure the scan moves one element right, and S1 is widened by the same
                // amount so that it covers every element skipped so far.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached with exp nil, so MatchFirstItem returns theEmptyStream: a split point with
            // nothing left to match gives no result.
            return MatchFirstItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches exp.car as a Seq form, binding Statements to all of its arguments. For every
        /// frame that produces, label 9 and BindSegmentRest then bind S2 to the elements after it.
        /// An empty exp gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar4 = MatchPrefixItem(exp.car, cframe, env, globals);
                PatternClosure __expGenVar5 = this;
                int __expGenVar6 = 9;
                object[] __expGenVar7 = new object[] {
                        exp.cdr,
                        env,
                        globals};
                // flatmap passes each frame as arg to call(9), with state [exp.cdr, env, globals],
                // so S2 starts right after the matched element.
                return __expGenVar4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar5, __expGenVar6, __expGenVar7));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation target for label 9. It binds S2 to everything after the matched Seq
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to a SegmentAtom from exp to the end of the list (Compound.nil), and
            // returns the extended frame as the single match result. When the Seq element is the
            // last one, S2 spans nothing.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Accepts only an element that wfeFunctorCheckExpression recognises as a SeqSymbol form.
        /// Anything else, a plain atom included, gives theEmptyStream, and the split search then
        /// moves on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.SeqSymbol))))) != null) {
                return MatchPrefixItems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the Statements segment at the first argument of the Seq form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindPrefixFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Statements covers every argument of the Seq form up to Compound.nil. A Seq with no
            // arguments gives a segment that starts at nil and spans nothing, rather than failing.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatementsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Rebuilds the VbSubDecl form. Its new argument list is S1, then one call of
        /// SelectiveRuleVarInForEach on IteratorName, IteratorCompleteName, IteratorResult, Type,
        /// Group and a Seq rebuilt from Statements, then S2. Every value comes from lookupVariable,
        /// so env must already include a frame from MatchFiveItemPattern. Segments are spliced in
        /// with crossAppend and single values are added with crossCons. Example: S1 = (a),
        /// Statements = (x y) and S2 = (b) give VbSubDecl applied to (a,
        /// SelectiveRuleVarInForEach(name completeName result type group Seq(x y)), b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.VbSubDeclSymbol).apply(env.lookupVariable(LispSymbols.S1Symbol).crossAppend(env.lookupVariable(LispSymbols.SelectiveRuleVarInForEachSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.IteratorCompleteNameSymbol).crossCons(env.lookupVariable(LispSymbols.IteratorResultSymbol).crossCons(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(env.lookupVariable(LispSymbols.GroupSymbol).crossCons(env.lookupVariable(LispSymbols.SeqSymbol).apply(env.lookupVariable(LispSymbols.StatementsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(LispSymbols.S2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Binds the same five leading elements as MatchFiveItemPattern, with the same length
        /// rules. The sixth and last element is then bound whole to Code, and the frame is filtered
        /// by SelectMatchResult, so the match survives only when TestTwoPredicates allows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorCompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GroupSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // BindSingleItem always returns a non-empty frame here, so whether this rule
                // matches is decided entirely by the predicates in SelectMatchResult.
                return SelectMatchResult(BindSingleItem(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates TestTwoPredicates in env extended with the candidate frame, and keeps the
        /// frame only for a non-FALSE answer. A single-value answer is tested directly. A
        /// multi-valued answer is flatmapped through label 7, so each non-FALSE value yields the
        /// frame and each FALSE value yields nothing. The cast to Frame relies on matchresult being
        /// the frame returned by BindSingleItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty candidate skips the predicates entirely.
            if ((((object)(matchresult)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionResult = null;
            // Adjoining the frame makes Code and the five bindings visible to lookupVariable
            // inside the predicates.
            actionResult = TestTwoPredicates(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)), globals);
            // An empty predicate stream counts as rejection.
            if ((((object)(actionResult)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                actionResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (((actionResult.isSingletonStream() != false))) {
                // Only the Globals.FALSE object rejects, compared by reference. TRUE or any other
                // value accepts the frame and returns it unchanged.
                if ((((object)(actionResult)) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    actionResult = matchresult;
                }
                else {
                    actionResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar18 = actionResult;
                PatternClosure __expGenVar19 = this;
                int __expGenVar20 = 7;
                object[] __expGenVar21 = new object[] {
                        matchresult};
                // Label 7 receives each predicate value as arg, with the candidate frame saved in
                // state[0].
                actionResult = __expGenVar18.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar19, __expGenVar20, __expGenVar21));
            }
            return actionResult;
        }
        
        /// <summary>
        /// Returns TRUE only when three checks pass in order. First, TestHeadBound must accept
        /// IteratorCompleteName. Second, VarUsedInCode must give a FALSE head for IteratorName and
        /// the result of RemoveForEach on Code. Third, VarModifiedInCode must give a FALSE head for
        /// IteratorName and the result of ExtractForEachContent on Code. Each later check runs only
        /// after the earlier ones passed, so a failing name test skips both calls. Only the head of
        /// each result stream is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestTwoPredicates(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult;
            // The name test comes first; its FALSE result returns FALSE at once without calling
            // either predicate.
            if ((((object)(TestHeadBound(env, globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                // Calls VarUsedInCode with IteratorName and RemoveForEach(IteratorName, Code). A
                // non-FALSE head sets the intermediate result to FALSE, and a FALSE head sets it
                // to TRUE.
                if ((((object)(env.lookupVariable(LispSymbols.VarUsedInCodeSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.RemoveForEachSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar11;
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar10 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        __expGenVar11 = __expGenVar10;
                    }
                    matchresult = __expGenVar11;
                }
                else {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                // The second predicate runs only when the first one left TRUE.
                if ((((object)(matchresult.getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    // Same shape as the first check, using VarModifiedInCode and
                    // ExtractForEachContent(IteratorName, Code). A non-FALSE head rejects, and a
                    // FALSE head lets the method return TRUE.
                    if ((((object)(env.lookupVariable(LispSymbols.VarModifiedInCodeSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.ExtractForEachContentSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar15;
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar14 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                            __expGenVar15 = __expGenVar14;
                        }
                        return __expGenVar15;
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Binds the whole sixth element to Code and returns the frame as the one-frame match
        /// result. No shape check is made on the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Looks at the first value of IteratorCompleteName and returns TRUE when MatchStringAtom
        /// accepts it, FALSE otherwise. Only whether the match is empty matters; its frame is
        /// discarded. Example: a string atom with a character equal to LiteralAtoms.DotCharacter
        /// gives FALSE, and so does any atom that is not a StringAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.IteratorCompleteNameSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The match starts from an empty frame because no bindings are needed, only success or
            // failure.
            if ((((object)(matchresult = MatchStringAtom(exp, initcframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Only a StringAtom can match. Its characters are turned into a list with toCharList and
        /// checked one by one; any other kind of Sexp gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
                        == true)) {
                return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the character scan with iseg and exp both at the first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchCharSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the character list and requires every character to pass MatchCharItem. At the
        /// first failing character, FinishCharMatch sees a non-nil rest and returns theEmptyStream.
        /// After the last character it returns initcframe. Example: characters (a b) pass both
        /// checks and end with exp nil, so the starting frame comes back; (a DotCharacter b) fails
        /// at the second character. An empty string skips the loop and succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // The frame present before the scan is what a successful scan returns; frames produced
            // per character are not part of the result.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initcframe = cframe;
            while ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                if ((((object)(matchresult = MatchCharItem(exp.car, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    // The cursor is advanced before the multi-valued branch, so the label 6
                    // continuation resumes after the matched character.
                    exp = exp.cdr;
                    if ((matchresult.isSingletonStream() != false)) {
                        // A single-frame result carries that frame into the next iteration without
                        // building a stream.
                        cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()));
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar6 = matchresult;
                        PatternClosure __expGenVar7 = this;
                        int __expGenVar8 = 6;
                        object[] __expGenVar9 = new object[] {
                                exp,
                                iseg,
                                env,
                                globals};
                        // A multi-valued result continues the scan once per frame through label 6.
                        // Each continuation becomes a fresh MatchCharSequence call with that
                        // frame.
                        return __expGenVar6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar7, __expGenVar8, __expGenVar9));
                    }
                }
                else {
                    // A failing character leaves exp non-nil, so FinishCharMatch rejects the whole
                    // string.
                    return FinishCharMatch(exp, initcframe, env, globals);
                }
            }
            // Reached only when every character passed, so exp is nil and initcframe is returned.
            return FinishCharMatch(exp, initcframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchEqualLiteral: a character equal to DotCharacter gives theEmptyStream, and
        /// any other character gives back cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(MatchEqualLiteral(exp, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with cframe only when the whole list has been consumed; any leftover element
        /// means an earlier character failed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishCharMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares exp against LiteralAtoms.DotCharacter with equalp rather than by reference. It
        /// returns cframe on a match and theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.DotCharacter)) != true)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Builds ChangeForEach applied to (IteratorName, ResArrow applied to (Type), Code, Group).
        /// The values come from the frame that MatchAlternativeForm produced, which includes Code.
        /// IteratorCompleteName and IteratorResult are matched but not placed in the output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.ChangeForEachSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.ResArrowSymbol).apply(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(env.lookupVariable(LispSymbols.GroupSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Rule 1's matcher binds the same five leading elements as the other rules. The sixth and
        /// last element must then be a Seq form whose arguments are split around an element found
        /// by the Sch search with ExceptMatcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorCompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GroupSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The frame with the five bindings is passed on, because ExceptMatcher later reads
                // IteratorResult from it.
                return MatchAlternativeTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a SeqSymbol form, as judged by wfeFunctorCheckExpression, and searches its
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.SeqSymbol))))) != null) {
                return MatchAlternativeItems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the split search with the scan position and the segment start both at the first
        /// Seq argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAlternativeSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same left-to-right split search as MatchSegmentItems, with MatchEachElement as
        /// the element test and label 4 as the lazy retry. S1 is again a single SegmentAtom that
        /// setEnd widens after each failed position, and the loop returns before widening it once a
        /// match exists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
            while ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                if ((((object)(matchresult = MatchEachElement(exp, cframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar4 = matchresult;
                    PatternClosure __expGenVar3 = this;
                    int __expGenVar5 = 4;
                    object[] __expGenVar2 = new object[] {
                            exp,
                            iseg,
                            initcframe,
                            env,
                            globals};
                    // Label 4 with state [exp, iseg, initcframe, env, globals]. call resumes from
                    // state[0].cdr, so later split points are tried lazily.
                    return __expGenVar4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__expGenVar3, __expGenVar5, __expGenVar2));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached with exp nil, so MatchEachElement gives theEmptyStream.
            return MatchEachElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs the library Sch matcher on exp.car with ExceptMatcher as the inner pattern.
        /// MatchSchArgs performs the match, and its results are flatmapped through
        /// SchMatcherInternalFunction with SchSymbol, which ExpandDefinition later looks up. Each
        /// resulting frame then gets S2 bound to the elements after exp.car through label 3. An
        /// empty exp gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // Two ExceptMatcher instances are built over the same env, one for MatchSchArgs
                // and one for SchMatcherInternalFunction.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar22 = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.ExceptMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.ExceptMatcher(env), null), exp.car, env));
                PatternClosure __expGenVar23 = this;
                int __expGenVar24 = 3;
                object[] __expGenVar25 = new object[] {
                        exp.cdr,
                        env,
                        globals};
                // Label 3 receives each frame as arg, with state [exp.cdr, env, globals].
                return __expGenVar22.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar23, __expGenVar24, __expGenVar25));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation target for label 3. S2 starts at the element after the one the Sch search
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRepeatedFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to a SegmentAtom running from exp to the end of the Seq's argument list,
            // and returns that frame as the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// First defines NewIteratorName in env as GetNewVarName applied to (IteratorName, Type),
        /// and calls forceAllSolutions on what defineVariable returns. This must happen before the
        /// build, because both the ForElem part and ExpandBindingList look NewIteratorName up. The
        /// method then returns SelectiveRuleVarInForEach applied to the five bound items and a Seq.
        /// That Seq holds S1, then a Caret form wrapping Sch and an inner Seq with the new ForEach
        /// and a BlankLine call, then S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(LispSymbols.NewIteratorNameSymbol, env.lookupVariable(LispSymbols.GetNewVarNameSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The new ForEach takes ForElem(Id(NewIteratorName), ResArrow(Type)), the matched
            // Collection, the body from ExpandBindingList and the EndIterator segment spliced in
            // with crossAppend. Inside the inner Seq it is followed by BlankLine applied to
            // NullCompound, a one-element list of LiteralAtoms.OneInteger that is built on first
            // use and cached in LiteralAtoms.NullCompound.
            return env.lookupVariable(LispSymbols.SelectiveRuleVarInForEachSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.IteratorCompleteNameSymbol).crossCons(env.lookupVariable(LispSymbols.IteratorResultSymbol).crossCons(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(env.lookupVariable(LispSymbols.GroupSymbol).crossCons(env.lookupVariable(LispSymbols.SeqSymbol).apply(env.lookupVariable(LispSymbols.S1Symbol).crossAppend(env.lookupVariable(LispSymbols.CaretSymbol).apply(env.lookupVariable(LispSymbols.SchSymbol).crossCons(env.lookupVariable(LispSymbols.SeqSymbol).apply(env.lookupVariable(LispSymbols.ForEachSymbol).apply(env.lookupVariable(LispSymbols.ForElemSymbol).apply(env.lookupVariable(LispSymbols.IdSymbol).apply(env.lookupVariable(LispSymbols.NewIteratorNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ResArrowSymbol).apply(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.CollectionSymbol).crossCons(ExpandBindingList(env, globals).crossCons(env.lookupVariable(LispSymbols.EndIteratorSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(LispSymbols.BlankLineSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((LiteralAtoms.NullCompound == null) 
                                            ? (LiteralAtoms.NullCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.OneInteger)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
                                            : (LiteralAtoms.NullCompound))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.S2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Rewrites the Body value captured by ExceptMatcher. When MatchStructure accepts it, only
        /// the first resulting frame is used. The result is a Seq of an Assign of IteratorResult to
        /// Id(NewIteratorName), then the Stats statements, then an Assign of IteratorResult to
        /// Nothing(). Example: Body (Seq s1 s2) gives Seq(Assign(result, Id(new)), s1, s2,
        /// Assign(result, Nothing())). When neither accepted form matches, Body's value is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBindingList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first value of Body is matched; any further values are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.BodySymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object)(matchresult = MatchStructure(exp, initcframe, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                // Adjoining the first frame makes Stats visible to the lookups that build the
                // replacement Seq.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()));
                // Stats is spliced between the two Assign calls with crossAppend. NewIteratorName
                // is found here because ExpandDefinition defined it before calling this method.
                return env.lookupVariable(LispSymbols.SeqSymbol).apply(env.lookupVariable(LispSymbols.AssignSymbol).apply(env.lookupVariable(LispSymbols.IteratorResultSymbol).crossCons(env.lookupVariable(LispSymbols.IdSymbol).apply(env.lookupVariable(LispSymbols.NewIteratorNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.StatsSymbol).crossAppend(env.lookupVariable(LispSymbols.AssignSymbol).apply(env.lookupVariable(LispSymbols.IteratorResultSymbol).crossCons(env.lookupVariable(LispSymbols.NothingSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()));
            // Fallback when Body matched neither a Seq form nor a bare Nop: the original body is
            // returned as it was.
            return env.lookupVariable(LispSymbols.BodySymbol);
        }
        
        /// <summary>
        /// Offers two alternatives for the body. A Seq form binds Stats to its arguments, and it is
        /// interleaved with a deferred Nop check (label 2). The Nop check starts from initcframe so
        /// that it does not see the Seq bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            matchresult = MatchOperatorHead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar9 = matchresult;
            PatternClosure __expGenVar8 = this;
            int __expGenVar10 = 2;
            object[] __expGenVar7 = new object[] {
                    exp,
                    initcframe,
                    env,
                    globals};
            // Label 2 saves [exp, initcframe, env, globals]; the promise ignores arg when it is
            // forced.
            return __expGenVar9.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__expGenVar8, __expGenVar10, __expGenVar7));
        }
        
        /// <summary>
        /// Entry point for the deferred Nop alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchTermItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches an argument-less Nop form and continues with ApplyTermFrame for each frame
        /// through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            matchresult = MatchTermHead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar1 = matchresult;
            PatternClosure __expGenVar0 = this;
            int __expGenVar2 = 1;
            object[] __expGenVar3 = new object[] {
                    exp,
                    env,
                    globals};
            // Label 1 receives the Nop frame as arg, with state [exp, env, globals].
            return __expGenVar1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar0, __expGenVar2, __expGenVar3));
        }
        
        /// <summary>
        /// Passes the frame on; exp is carried along but the rewrite depends only on the frame and
        /// env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTermFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ApplyFrameRewrite(cframe, env, globals);
        }
        
        /// <summary>
        /// Calls the value of SegmentSymbol with no arguments, in env extended with cframe. Stats
        /// is bound to each value it yields, through label 0 and BindTermFrame, so a bare Nop body
        /// takes its statements from that call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFrameRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env = env.adjoin(cframe);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar27 = env.lookupVariable(LispSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            PatternClosure __expGenVar26 = this;
            int __expGenVar28 = 0;
            object[] __expGenVar29 = new object[] {
                    cframe,
                    env,
                    globals};
            // Label 0 receives each value from the Segment call as arg, and saves cframe as
            // state[0] so every value gets its own extension of the same frame.
            return __expGenVar27.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar26, __expGenVar28, __expGenVar29));
        }
        
        /// <summary>
        /// Unlike BindOperatorFrame, this binds Stats to the single value passed in rather than to
        /// a SegmentAtom over a list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a NopSymbol form, as judged by wfeFunctorCheckExpression, and then requires
        /// it to have no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.NopSymbol))))) != null) {
                return CheckTermEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an empty argument list, so a Nop with any argument fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a SeqSymbol form and binds its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.SeqSymbol))))) != null) {
                return MatchOperatorArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the Stats segment at the first argument of the Seq form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindOperatorFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Stats to every argument of the Seq form as one segment, and returns the
            // extended frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Rule 0's matcher accepts only a list whose Length() is 6. It binds the elements in order
        /// to IteratorName, IteratorCompleteName, IteratorResult, Type, Group and Code, with no
        /// checks on their shape. A list of any other length gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSevenParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 6)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorCompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IteratorResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GroupSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The sixth element goes to Code, the only binding ReturnRemainder reads.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 0's result is the value bound to Code, the sixth element of the matched list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnRemainder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.CodeSymbol);
        }
        
        /// <summary>
        /// Dispatches continuations for the GenericPromise and GenericInternalFunction objects
        /// created in this class. label picks the target, state holds the values captured at
        /// creation in the order each case reads them, and arg is the element passed by flatmap,
        /// ignored by promise labels 10, 4 and 2. Labels 11, 8 and 5 adjoin arg's head frame to
        /// this closure's own env field, store the result in the static
        /// InternalFunction.addjoinresult and read it back, so that shared static is overwritten on
        /// each such call.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
            switch (label) {
                // Rule 3 over all frames: used when apply got CallXOperatorSymbol, and builds
                // BuildResult for each matching frame.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    returnvalue = BuildResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes the VbSubDecl split search one element to the right, starting again from
                // the saved initial frame and segment start.
                case 10:
                    returnvalue = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // arg is the frame from MatchPrefixItem; S2 is bound after the Seq element saved
                // in state[0].
                case 9:
                    returnvalue = BindSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Rule 2 over all frames: builds BuildPairExpansion for each frame that passed the
                // predicates.
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    returnvalue = BuildPairExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Filters one predicate value. A non-FALSE value yields the saved frame, while
                // FALSE returns theEmptyStream at once without reaching the shared return.
                case 7:
                    if ((((object)(arg)) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                        returnvalue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Continues the character scan from the saved position, with arg as the current
                // frame.
                case 6:
                    returnvalue = MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Rule 1 over all frames: runs ExpandDefinition for each frame, so each solution
                // defines NewIteratorName again in its own adjoined environment.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    returnvalue = ExpandDefinition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes the rule 1 split search one element to the right, from the saved initial
                // frame.
                case 4:
                    returnvalue = MatchAlternativeSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // arg is a frame from the Sch search; S2 is bound after the matched element.
                case 3:
                    returnvalue = MatchRepeatedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // The deferred Nop alternative of MatchStructure, restarted from the saved initial
                // frame; arg is ignored.
                case 2:
                    returnvalue = MatchTermEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // arg is the frame from a matched Nop form.
                case 1:
                    returnvalue = ApplyTermFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // arg is one value produced by the Segment call, and state[0] is the frame it is
                // bound into as Stats.
                case 0:
                    returnvalue = BindTermFrame(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return returnvalue;
        }
        
        /// <summary>
        /// Selects which rule apply runs, 3, 2, 1 or 0; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Passes only env to the base class and stores cid; the globals argument is not kept.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. On a match, exp decides how many solutions
        /// are used. Unless exp is CallXOperatorSymbol, the builder runs once on the first frame.
        /// With CallXOperatorSymbol, every frame is flatmapped through label 11, 8 or 5, so all
        /// rewrites are produced lazily. Rule 0 has no such split and always uses the first frame.
        /// The comparison with CallXOperatorSymbol is by reference.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnflowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frombody = null;
            switch (this.closureid) {
                case 3:
                    // Rule 3: the VbSubDecl rewrite.
                    frombody = MatchFiveItemPattern(args, env, globals);
                    if ((((object)(frombody)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        if ((((object)(exp)) != ((object)(LispSymbols.CallXOperatorSymbol)))) {
                            // Only the head frame is used here, so alternative split points of S1
                            // are never explored in this branch.
                            returnflowable = BuildResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frombody.getHead())), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar17 = frombody;
                            PatternClosure __expGenVar16 = this;
                            int __expGenVar18 = 11;
                            object[] __expGenVar19 = new object[] {
                                    globals};
                            returnflowable = __expGenVar17.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar16, __expGenVar18, __expGenVar19));
                        }
                    }
                    break;
                case 2:
                    // Rule 2: the predicate-guarded ChangeForEach rewrite.
                    frombody = MatchAlternativeForm(args, env, globals);
                    if ((((object)(frombody)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        if ((((object)(exp)) != ((object)(LispSymbols.CallXOperatorSymbol)))) {
                            returnflowable = BuildPairExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frombody.getHead())), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar21 = frombody;
                            PatternClosure __expGenVar20 = this;
                            int __expGenVar22 = 8;
                            object[] __expGenVar23 = new object[] {
                                    globals};
                            returnflowable = __expGenVar21.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar20, __expGenVar22, __expGenVar23));
                        }
                    }
                    break;
                case 1:
                    // Rule 1: the ForEach expansion inside a Seq.
                    frombody = MatchNamedPattern(args, env, globals);
                    if ((((object)(frombody)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        if ((((object)(exp)) != ((object)(LispSymbols.CallXOperatorSymbol)))) {
                            returnflowable = ExpandDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frombody.getHead())), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __expGenVar25 = frombody;
                            PatternClosure __expGenVar24 = this;
                            int __expGenVar26 = 5;
                            object[] __expGenVar27 = new object[] {
                                    globals};
                            returnflowable = __expGenVar25.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__expGenVar24, __expGenVar26, __expGenVar27));
                        }
                    }
                    break;
                case 0:
                    // Rule 0: returns the sixth element of a six-element list.
                    frombody = ExtractSevenParts(args, env, globals);
                    if ((((object)(frombody)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        returnflowable = ReturnRemainder(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frombody.getHead())), globals);
                    }
                    break;
            }
            // When no frame matched: with CallXOperatorSymbol the caller gets an empty stream, a
            // symbol exp is returned as it is, and any other exp raises OutOfTheLanguageException.
            // An id outside 0 to 3 leaves frombody null, skips this block and returns null.
            if ((((object)(frombody)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                if ((((object)(exp)) == ((object)(LispSymbols.CallXOperatorSymbol)))) {
                    returnflowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnflowable = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnflowable;
        }
        
        /// <summary>
        /// Creates a closure with the same closureid over the supplied environment. globals is
        /// passed as null, which the constructor does not store anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Inner matcher handed to the Sch search in MatchEachElement. It accepts a ForEach form
        /// whose first argument is equalp to the IteratorResult already bound in the incoming
        /// frame, and binds Collection, Body and EndIterator, the last holding the remaining
        /// arguments as a segment. It depends on cframe already holding IteratorResult, which the
        /// frame from MatchNamedPattern provides.
        /// </summary>
        [System.Serializable()]
        public class ExceptMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ExceptMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            /// <summary>
            /// Accepts only a ForEachSymbol form, as judged by wfeFunctorCheckExpression, and
            /// checks its arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExceptPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.ForEachSymbol))))) != null) {
                    return MatchExceptItems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Needs at least three arguments. The first is compared with IteratorResult's first
            /// value using equalp and is not bound. The second becomes Collection, the third
            /// becomes Body, and anything after them lands in EndIterator, which may be empty.
            /// Example: ForEach(r, c, b) with IteratorResult r binds Collection c, Body b and an
            /// empty EndIterator; ForEach(x, c, b) with x not equalp to r fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExceptItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The nil check comes first, so a ForEach with no arguments fails before the
                // binding lookup runs.
                if (((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
                            || ((cframe.getBinding(LispSymbols.IteratorResultSymbol).firstValue().equalp(exp.car) != true) == true))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exp = exp.cdr;
                }
                if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CollectionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if ((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.BodySymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return BindExceptSegment(exp, exp, cframe, env, globals);
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExceptSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Binds EndIterator to a SegmentAtom from the fourth argument to the end of the
                // list, and returns the extended frame as the match.
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.EndIteratorSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            }
            /// <summary>
            /// Entry point used by the Sch matching library; it delegates straight to the ForEach
            /// check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchExceptPattern(exp, cframe, env, globals);
            }
        }
    }
}
