/*
 * Implements four rewrite behaviours over s-expression trees, chosen in apply by closureid. Id 0
 * returns its single argument, and id 3 passes its single argument to the procedure bound to
 * NestedDimRuleSymbol. Ids 1 and 2 match a VbSubDeclKeywordSymbol form whose last argument is a
 * SeqKeywordSymbol form, then rebuild it from a template. Matching runs through chains of small
 * methods. Each one checks a single functor or list shape and returns either the empty stream or a
 * stream of binding frames. Split searches try each position of a list and chain later positions
 * through GenericPromise continuations, which come back in through call with a numeric label. The
 * nested BindingMatcher and SegmentMatcher match the inner element given to MatchSchArgs, and a
 * VarUsedInCodeSymbol guard filters frames before any template is built.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OftufeEjnt_mtq {
    /// <summary>
    /// Closure atom whose closureid picks one of four behaviours in apply. The public Match*,
    /// Bind*, Evaluate* and Expand* methods are the steps of those behaviours, and they are also
    /// the targets that call reaches when deferred continuations fire.
    /// </summary>
    [System.Serializable]
    public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry check for closureid 3. It accepts exactly one argument, meaning a non-nil list
        /// whose cdr is nil, and returns a new frame that binds XSymbol to that argument. apply
        /// then adjoins this frame to the closure's environment. With zero arguments, or with two
        /// or more, it returns the empty stream, and apply goes to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up XSymbol in the environment that ReadSingleArgument's frame extended, wraps the
        /// value as a one-element list, and applies whatever procedure NestedDimRuleSymbol is bound
        /// to. null is passed as the second apply argument. The stream that procedure returns is
        /// returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.NestedDimRuleSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry for closureid 2. It requires exactly one argument and matches it against the
        /// VbSubDeclKeywordSymbol pattern, starting from an empty frame. The result is a stream
        /// with one frame for each way the pattern fits, or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchFunctorTail(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a compound whose car is
        /// the VbSubDeclKeywordSymbol functor. Only its cdr, the argument list, goes on to the
        /// split search. Any other shape, including an atom, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclKeywordSymbol)) != null) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                return MatchSequenceTail(compound.cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with the segment start and the current position both at the head
        /// of the argument list, so the prefix bound to SubDeclSymbol begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SubDeclSymbol to the arguments before exp and tries MatchSegmentHead on each
        /// suffix in turn. MatchSegmentHead accepts only a one-element suffix, so only the last
        /// argument can match. For arguments (n p body) it tries (n p body) and then (p body), both
        /// of which give nothing, and then (body), with SubDeclSymbol covering (n p).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept unchanged so that the resume continuation restarts from the caller's frame, not
            // from one that already holds this call's SubDeclSymbol binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
            // The segment runs from iseg up to exp. setEnd below widens this same atom in place as
            // exp advances, so the binding added on the next line always shows the current split.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom unconsumed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDeclSymbol, unconsumed));
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first position that yields any frame ends the loop. Those frames are
                // returned at once, interleaved with a promise that continues the search later.
                // Because the method returns here, setEnd is never called again on this atom, so
                // frames already produced keep their prefix.
                if((object)(s = MatchSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 10 resumes at state[0].cdr with originalFrame and builds a fresh
                    // SegmentAtom for the next split. It does not reuse the atom bound above.
                    return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] {
                        exp,
                        iseg,
                        originalFrame,
                        env,
                        globals
                    }));
                }
                // Advances one element; setEnd then stretches the prefix to cover the element that
                // was just skipped.
                exp = exp.cdr;
                unconsumed.setEnd(exp);
            }
            // exp is nil here, and MatchSegmentHead returns the empty stream for nil, so a search
            // that runs to the end yields no frames.
            return MatchSegmentHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when exactly one element remains. That element must match the
        /// SeqKeywordSymbol pattern. Each frame it produces goes through label 9, which runs
        /// EvaluateSegmentGuard and either keeps the frame or drops it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in the environment extended with a candidate frame. The SegmentSymbol procedure is
        /// applied to a list of the Segment2Symbol and ChSymbol values. The VarUsedInCodeSymbol
        /// procedure is then applied to the VarNameSymbol value followed by that result. Label 9
        /// reads the returned stream: an empty stream or FALSE rejects the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.VarUsedInCodeSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.Segment2Symbol).crossCons(env.lookupVariable(RuleSymbols.ChSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only delegates; closureid 2 applies no extra check before the functor test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchExpressionChecked(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires a compound headed by SeqKeywordSymbol and passes its element list to the split
        /// search. Any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeywordSymbol)) != null) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                return MatchSequenceBody(compound.cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchSegmentSequence at the head of the Seq body with an empty Segment1Symbol
        /// prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same split search as MatchSegmentLoop, but over the Seq body, and here
        /// MatchAlternatives may succeed at any position, not only the last. For a body (s1 t s2)
        /// in which only t matches, position (s1 t s2) fails, then (t s2) succeeds with
        /// Segment1Symbol covering (s1). Label 7 reaches later positions when the promise is
        /// forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom unconsumed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment1Symbol, unconsumed));
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if((object)(s = MatchAlternatives(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 7 re-enters this method at the next element with the caller's original
                    // frame, so each later split gets its own Segment1Symbol atom.
                    return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {
                        exp,
                        iseg,
                        originalFrame,
                        env,
                        globals
                    }));
                }
                exp = exp.cdr;
                unconsumed.setEnd(exp);
            }
            // Reached only once exp is nil, and MatchAlternatives answers nil with the empty
            // stream.
            return MatchAlternatives(exp, cframe, env, globals);
        }
        /// <summary>
        /// Hands the element at the current position to MatchSchArgs with a BindingMatcher. It then
        /// flatmaps the frames through SchMatcherInternalFunction, tied to SchSymbol with the same
        /// matcher and element; ExpandRuleTemplate later reads SchSymbol. Finally it flatmaps
        /// through label 6, carrying the elements after this one so they can be bound to
        /// Segment2Symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.BindingMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.BindingMatcher(env), null), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                    exp.cdr,
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from label 6 with the elements that follow the matched element and the frame
        /// from the BindingMatcher step. It binds those elements to Segment2Symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the extended frame itself as a one-frame result. The segment runs from exp to
        /// the end of the list, so remaining elements (s2 s3) are both covered, and nil gives an
        /// empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Builds the closureid 2 output from one matched frame. It first defines AssignInitSymbol
        /// as the SegmentSymbol procedure applied to an empty list. Then, if the
        /// EmptySegmentPredicateSymbol procedure returns FALSE for the InitSymbol value, it sets
        /// AssignInitSymbol to the AssignOperatorSymbol procedure applied to the IdKeywordSymbol
        /// form of VarNameSymbol followed by the Init elements. The rebuilt form is then passed to
        /// the NestedDimRuleSymbol procedure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.AssignInitSymbol, env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // r inverts the predicate: a non-FALSE answer makes r FALSE, and a FALSE answer makes
            // r TRUE. Only the head of the predicate's stream is looked at.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
            // When r is FALSE the conditional yields TRUE and AssignInitSymbol keeps its
            // definition from above. Either way, forceAllSolutions is called on the chosen result
            // before the template reads AssignInitSymbol.
            if((object)env.lookupVariable(RuleSymbols.EmptySegmentPredicateSymbol).apply(env.lookupVariable(RuleSymbols.InitSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) r = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else r = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object)r.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(RuleSymbols.AssignInitSymbol, env.lookupVariable(RuleSymbols.AssignOperatorSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.InitSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // The template is VbSubDecl with the SubDecl elements appended, then one Seq. That Seq
            // holds the Segment1 elements; then a DefList of Mods and a Segment of Def(VarName,
            // Type) with no Init; then a Caret of Sch and a Try; then the Segment2 elements. The
            // Try's Seq is Segment11, AssignInit and Segment12, and its Catches holds the Ch
            // elements. Compared with the matched input, the Def now sits outside the Try, and its
            // Init appears only through AssignInit.
            return env.lookupVariable(RuleSymbols.NestedDimRuleSymbol).apply(env.lookupVariable(RuleSymbols.VbSubDeclKeywordSymbol).apply(env.lookupVariable(RuleSymbols.SubDeclSymbol).crossAppend(env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.Segment1Symbol).crossAppend(env.lookupVariable(RuleSymbols.DefListKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ModsSymbol).crossCons(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.DefKeywordSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.TryKeywordSymbol).apply(env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.Segment11Symbol).crossAppend(env.lookupVariable(RuleSymbols.AssignInitSymbol).crossAppend(env.lookupVariable(RuleSymbols.Segment12Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ChSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.Segment2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry for closureid 1. It requires one argument with the same outer
        /// VbSubDeclKeywordSymbol and final Seq shape as closureid 2. The element inside that Seq
        /// is matched by SegmentMatcher, and a different guard is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadRuleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRuleFunctor(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for closureid 1. A compound headed by VbSubDeclKeywordSymbol passes its
        /// argument list on, and anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclKeywordSymbol)) != null) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                return MatchRuleTail(compound.cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchRuleSequence at the head of the argument list with an empty SubDeclSymbol
        /// prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRuleSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same last-argument split search as MatchSegmentLoop, resumed through label 4.
        /// SubDeclSymbol receives every argument before the final Seq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom unconsumed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDeclSymbol, unconsumed));
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if((object)(s = MatchRuleSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 4 restarts at the next argument from the caller's frame, with a new
                    // SubDeclSymbol atom.
                    return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {
                        exp,
                        iseg,
                        originalFrame,
                        env,
                        globals
                    }));
                }
                exp = exp.cdr;
                unconsumed.setEnd(exp);
            }
            // exp is nil here, so MatchRuleSegmentHead returns the empty stream.
            return MatchRuleSegmentHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Only a single remaining element is tried. It must match as a Seq, and each resulting
        /// frame is filtered through label 3, which runs EvaluateRuleGuard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRuleExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the VarUsedInCodeSymbol procedure to the VarNameSymbol value and the
        /// Segment2Symbol value directly. EvaluateSegmentGuard, by contrast, first combines
        /// Segment2 with Ch through SegmentSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.VarUsedInCodeSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.Segment2Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only delegates to the checked form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRuleExpressionChecked(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires a compound headed by SeqKeywordSymbol. Its elements go on to the split search
        /// with Segment1Symbol, and other shapes yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpressionChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeywordSymbol)) != null) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                return MatchRuleSequenceTail(compound.cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchRuleSegmentLoop with the Segment1Symbol prefix empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRuleSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of the Seq body with MatchRuleBody. Segment1Symbol covers the
        /// elements before that position and grows through setEnd. Label 1 resumes at the next
        /// element from the caller's original frame, so every matching position is eventually
        /// produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom unconsumed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment1Symbol, unconsumed));
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if((object)(s = MatchRuleBody(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                        exp,
                        iseg,
                        originalFrame,
                        env,
                        globals
                    }));
                }
                // Moves to the next position and widens the Segment1Symbol prefix to include the
                // element that was passed over.
                exp = exp.cdr;
                unconsumed.setEnd(exp);
            }
            // exp is nil here, so MatchRuleBody returns the empty stream.
            return MatchRuleBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Works like MatchAlternatives but with a SegmentMatcher, so the element at this position
        /// must itself be a Seq that contains a DefList declaration. Label 0 then binds the
        /// elements that follow it to Segment2Symbol, however many there are.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.SegmentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.SegmentMatcher(env), null), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                    exp.cdr,
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from label 0 with the elements after the matched one; binds them through
        /// BindRuleFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRuleFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame extended with Segment2Symbol spanning exp to the end of the list, and
        /// an empty segment when exp is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Rebuilds a closureid 1 match as VbSubDecl with the SubDecl elements, then a Seq. That
        /// Seq holds the Segment1 elements, then a Caret of Sch, a DefList of Mods with
        /// Segment(Def(VarName, Type, Init...)) and a Seq of Segment11 and Segment12, and then the
        /// Segment2 elements. The declaration is lifted out of the inner Seq with its Init kept.
        /// Unlike ExpandRuleTemplate, this method defines no variables and does not call
        /// NestedDimRuleSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.VbSubDeclKeywordSymbol).apply(env.lookupVariable(RuleSymbols.SubDeclSymbol).crossAppend(env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.Segment1Symbol).crossAppend(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.DefListKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ModsSymbol).crossCons(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.DefKeywordSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.TypeSymbol).crossCons(env.lookupVariable(RuleSymbols.InitSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.Segment11Symbol).crossAppend(env.lookupVariable(RuleSymbols.Segment12Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Segment2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry check for closureid 0. A single argument is bound to CodeSymbol in a new frame,
        /// and any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTemplateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the CodeSymbol value, so closureid 0 gives back its single argument unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTemplateArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.CodeSymbol);
        }
        /// <summary>
        /// Dispatches deferred work created with GenericPromise and GenericInternalFunction, keyed
        /// by the label given when each one was built. state holds the values captured at that
        /// time, and arg is the frame or value flowing through. Labels 1, 4, 7 and 10 resume split
        /// searches. Labels 0 and 6 bind the trailing segment, 3 and 9 run guards, 2 and 8 filter
        /// guard values, and 5 and 11 expand a template for each frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label) {
                case 11:
                    // Uses this closure's own environment, not one taken from state, extended with
                    // the head of arg. The static addjoinresult is written and then read
                    // immediately as the argument.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = ExpandRuleTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 10:
                    // state[0] is the position that already matched. Restarting at its cdr keeps
                    // the same split from being produced twice.
                    result = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentGuard = null;
                    // arg is a candidate frame from MatchExpression. The guard runs in the
                    // environment held in state[0], extended with that frame.
                    segmentGuard = EvaluateSegmentGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    // An empty guard stream rejects the frame.
                    if((segmentGuard == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    }
                    // A single-valued guard result is compared with FALSE directly. Any other
                    // single value keeps arg, the frame, unchanged.
                    if((segmentGuard.isSingletonStream() != false)) {
                        if((segmentGuard != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            return arg;
                        }
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    }
                    // A guard with several values is mapped through label 8 with the frame
                    // captured, so the frame comes out once for each non-FALSE value.
                    return segmentGuard.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {
                        arg
                    }));
                // Passes the stored frame on for any non-FALSE value and drops the
                // candidate on FALSE.
                case 8:
                    if((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 7:
                    // Resumes the Seq-body search for closureid 2 at the element after the one
                    // that matched, from the original frame.
                    result = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 6:
                    // arg is the frame produced by the BindingMatcher and SchSymbol steps, and
                    // state[0] holds the elements after the matched one.
                    result = MatchExpressionBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    // Same as label 11 but for closureid 1: each frame, adjoined to this closure's
                    // environment, is expanded with ExpandTemplateBody.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = ExpandTemplateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:
                    // Resumes the closureid 1 argument-list search at the next argument.
                    result = MatchRuleSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleGuard = null;
                    // Guard step for closureid 1. The candidate frame in arg is tested with
                    // EvaluateRuleGuard in the environment held in state[0].
                    ruleGuard = EvaluateRuleGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    // An empty guard stream drops the candidate.
                    if((ruleGuard == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    }
                    // A single guard value decides directly: FALSE drops the frame and anything
                    // else passes arg through.
                    if((ruleGuard.isSingletonStream() != false)) {
                        if((ruleGuard != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            return arg;
                        }
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    }
                    // Several guard values are filtered through label 2 with the frame captured.
                    return ruleGuard.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                        arg
                    }));
                // Same filtering as label 8, reached from the closureid 1 guard: the captured
                // frame comes out for each non-FALSE value.
                case 2:
                    if((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Resumes the closureid 1 Seq-body search at the next element.
                    result = MatchRuleSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    // arg is the frame from the SegmentMatcher and SchSymbol steps, and state[0]
                    // holds the elements after the matched one, which become Segment2Symbol.
                    result = MatchRuleHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects what apply does: 0 returns the argument, 1 and 2 run the two VbSubDecl rewrites,
        /// and 3 forwards to NestedDimRuleSymbol. getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the environment is passed to the base class. For apply to produce a non-null
        /// result, cid must be one of 0 to 3.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the behaviour chosen by closureid. The exp argument steers two outcomes. When exp
        /// is the CallXOperatorSymbol object, every matching frame is expanded, and a failed match
        /// gives the empty stream. Otherwise only the first frame is expanded, and a failed match
        /// returns exp if it is a SymbolAtom or throws OutOfTheLanguageException. So in this method
        /// a null exp means first match only, and a failed match with null exp ends in an
        /// exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            switch(closureid) {
                case 3:
                    // For ids 3 and 0 the match is only the one-argument check, and only the head
                    // frame is used.
                    tmp = ReadSingleArgument(args, env, globals);
                    if((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EvaluateSingleArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()), globals);
                    }
                    break;
                case 2:
                    tmp = MatchFirstArgument(args, env, globals);
                    if((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Reference comparison with the CallXOperatorSymbol object; an equal but
                        // separate value does not count.
                        if((exp != RuleSymbols.CallXOperatorSymbol)) {
                            // Only the first frame of the match stream is expanded here; the rest
                            // of the stream, including later splits held in promises, is not
                            // consumed.
                            result = ExpandRuleTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()), globals);
                        } else {
                            // Each frame is expanded through label 11, and the expansions are
                            // merged by flatmap.
                            result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
                                globals
                            }));
                        }
                    }
                    break;
                case 1:
                    // Same structure as closureid 2, with the closureid 1 matcher and template.
                    tmp = ReadRuleArgument(args, env, globals);
                    if((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if((exp != RuleSymbols.CallXOperatorSymbol)) {
                            // Only the head frame is adjoined and expanded, so later matching
                            // positions are not used in this branch.
                            result = ExpandTemplateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()), globals);
                        } else {
                            // All frames are expanded through label 5.
                            result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                globals
                            }));
                        }
                    }
                    break;
                case 0:
                    // Entry for closureid 0, which only checks for a single argument.
                    tmp = ReadTemplateArgument(args, env, globals);
                    if((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EvaluateTemplateArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a failed match under every id. For example, if exp is a symbol and args
            // holds two elements, every id returns exp unchanged. A match that succeeds but whose
            // expansion yields nothing does not come here, because only tmp is tested.
            if((tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if((exp == RuleSymbols.CallXOperatorSymbol)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same behaviour to another environment. closureid is copied and globals is
        /// not needed by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure(closureid, env, null);
        }
        /// <summary>
        /// Matcher that MatchAlternatives hands to MatchSchArgs. It accepts TryKeyword(Seq(...,
        /// DefList(mods, segment of one Def(name, type, init...)), ...), Catches(...)) with exactly
        /// those two Try arguments. It binds Segment11Symbol and Segment12Symbol around the
        /// DefList, ModsSymbol, VarNameSymbol, TypeSymbol and InitSymbol from the declaration, and
        /// ChSymbol to the Catches arguments. match is the entry point, and call is its
        /// continuation dispatch.
        /// </summary>
        [System.Serializable]
        public class BindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public BindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// Requires a compound headed by TryKeywordSymbol and matches its argument list; any
            /// other shape gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TryKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchSequenceItems(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first Try argument must be a Seq containing a declaration. Label 2 then requires
            /// exactly one more argument, which is matched as Catches. A Try with no arguments
            /// gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchItemSequence(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                        exp.cdr,
                        env,
                        globals
                    }));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Reached from label 2 with the Try arguments after the Seq. Exactly one must remain,
            /// so Try(S) and Try(S, C, D) both fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemsHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchItemExpression(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The remaining Try argument must be headed by CatchesKeywordSymbol; its arguments go
            /// on to be bound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CatchesKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchItemTail(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds all Catches arguments, possibly none, to ChSymbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindItemFrame(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// ChSymbol spans exp to the end of the list, so Catches(a b) gives the segment (a b)
            /// and Catches() gives an empty segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ChSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// The first Try argument must be headed by SeqKeywordSymbol; its body is then searched
            /// for the declaration.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchItemSequenceTail(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Starts the search with Segment11Symbol empty, at the head of the Seq body.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchItemSegmentLoop(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Tries each element of the Seq body as the DefList declaration. Segment11Symbol
            /// covers the elements before it and grows through setEnd. Label 1 resumes at the next
            /// element, so a body with two matching DefList elements yields a frame for each.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom unconsumed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment11Symbol, unconsumed));
                while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // The first position with any frame ends the loop, and the rest of the search
                    // is deferred through the promise.
                    if((object)(s = MatchItemSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                            exp,
                            iseg,
                            originalFrame,
                            env,
                            globals
                        }));
                    }
                    // Moves forward one element and extends Segment11Symbol to cover the element
                    // just passed.
                    exp = exp.cdr;
                    unconsumed.setEnd(exp);
                }
                // exp is nil here, so MatchItemSegmentHead returns the empty stream.
                return MatchItemSegmentHead(exp, cframe, env, globals);
            }
            /// <summary>
            /// Unlike the outer head checks, any number of elements may follow the one tried here.
            /// Those elements reach label 0 and are bound to Segment12Symbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchItemValue(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                        exp.cdr,
                        env,
                        globals
                    }));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Reached from label 0 with the elements after the declaration; binds them as
            /// Segment12Symbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindItemRemainder(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Segment12Symbol spans exp to the end of the list; it is empty when the declaration
            /// was the last element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment12Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// The element must be headed by DefListKeywordSymbol; its arguments then go to
            /// MatchPairBody.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefListKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchPairBody(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires exactly two DefList arguments. The first is bound to ModsSymbol whatever
            /// its shape, and the second must be a SegmentAtom. DefList(m) and DefList(m, s, x)
            /// give the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ModsSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchSegmentValue(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The second DefList argument must already be a SegmentAtom object. Its segmentValue
            /// list is what gets matched, and a plain list in that place does not qualify.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                    return MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The segment must hold exactly one element, so a DefList with two Def entries is not
            /// matched.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchSegmentItem(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That single element must be headed by DefKeywordSymbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchPairItems(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds the first two Def arguments, in order, to VarNameSymbol and TypeSymbol, and
            /// all further arguments, possibly none, to InitSymbol. Def(x, t, e) gives VarName x,
            /// Type t and Init (e). Def(x, t) gives an empty Init, and Def(x) fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return BindPairRemainder(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Returns the frame with InitSymbol spanning exp to the end of the Def argument list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.InitSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Labels are local to this matcher. 2 checks for a single Catches after the Seq, 1
            /// resumes the Seq-body search, and 0 binds the elements after the declaration to
            /// Segment12Symbol.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch(label) {
                    case 2:
                        result = MatchItemsHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    case 1:
                        result = MatchItemSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    case 0:
                        result = MatchItemBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                }
                return result;
            }
            /// <summary>
            /// Entry point called through the matcher list that MatchSchArgs receives; it starts at
            /// the TryKeywordSymbol check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchInput(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Matcher that MatchRuleBody hands to MatchSchArgs. It accepts Seq(..., DefList(mods,
        /// segment of one Def(name, type, init...)), ...) directly. It applies the same DefList and
        /// Def checks as BindingMatcher but has no Try or Catches layer. It binds Segment11Symbol,
        /// Segment12Symbol, ModsSymbol, VarNameSymbol, TypeSymbol and InitSymbol.
        /// </summary>
        [System.Serializable]
        public class SegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// The element must be headed by SeqKeywordSymbol; its body is searched for a
            /// declaration.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchSegmentTail(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Starts the search with Segment11Symbol empty.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return SegmentMatchLoop(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Tries each body position as the DefList declaration, with Segment11Symbol covering
            /// the earlier elements. Label 1 resumes at the next element from the caller's frame
            /// with a new atom.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentMatchLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom unconsumed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment11Symbol, unconsumed));
                while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    if((object)(s = SegmentMatchHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                            exp,
                            iseg,
                            originalFrame,
                            env,
                            globals
                        }));
                    }
                    // Moves forward one element and widens Segment11Symbol.
                    exp = exp.cdr;
                    unconsumed.setEnd(exp);
                }
                // exp is nil here, so SegmentMatchHead returns the empty stream.
                return SegmentMatchHead(exp, cframe, env, globals);
            }
            /// <summary>
            /// Any number of elements may follow the candidate; label 0 binds them to
            /// Segment12Symbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchSegmentElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                        exp.cdr,
                        env,
                        globals
                    }));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Reached from label 0; binds the elements after the declaration as Segment12Symbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentMatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindSegmentRemainder(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Segment12Symbol spans exp to the end of the list; it is empty when nothing follows.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Segment12Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// The candidate must be headed by DefListKeywordSymbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefListKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchSegmentPair(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly two DefList arguments: ModsSymbol takes the first, and the second must be a
            /// SegmentAtom.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ModsSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchSegmentAtom(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Only a SegmentAtom object qualifies; its segmentValue list is matched next.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                    return MatchSegmentAtomItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The segment must hold a single element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchSegmentAtomItem(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That element must be headed by DefKeywordSymbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefKeywordSymbol)) != null) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp;
                    return MatchSegmentPairItems(compound.cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds VarNameSymbol and TypeSymbol from the first two Def arguments, and InitSymbol
            /// from the rest. Def(x, t) leaves Init empty, and Def(x) fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return BindSegmentPairRemainder(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Returns the frame with InitSymbol spanning the remaining Def arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPairRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.InitSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Label 1 resumes the Seq-body search, and label 0 binds the trailing elements to
            /// Segment12Symbol.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch(label) {
                    case 1:
                        result = SegmentMatchLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    case 0:
                        result = SegmentMatchBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                }
                return result;
            }
            /// <summary>
            /// Entry point called through the matcher list that MatchSchArgs receives; it starts at
            /// the SeqKeywordSymbol check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentInput(exp, cframe, env, globals);
            }
        }
    }
}
