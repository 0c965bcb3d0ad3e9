/*
 * Rewrites one recognised expression shape into a new expression tree built from values found in
 * the environment. Evaluate3 reads the expression bound to Expression and tries two patterns in
 * turn. The first is a CallRef form whose first argument is DotRef(sheet, IdRef(Pictures)) and
 * whose remaining arguments go to continuations. The second is a bare DotRef(sheet,
 * IdRef(Pictures)). Each matcher passes a Frame down a chain of small methods, adds a Sheet
 * binding, and returns that frame on success or KStream.theEmptyStream on failure. On a match the
 * frame is adjoined to the environment and Sheet is rebuilt inside a Cast/Funcall/Dot/ArrowRes
 * tree; with no match the result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
    public partial class ExpressionClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns the rewritten expression for the first pattern that matches, or Compound.nil
        /// when neither matches. Matchers signal failure with the shared KStream.theEmptyStream
        /// instance, so the tests below compare by reference and need that exact object rather than
        /// any empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate3(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Expression holds a stream, and getHead takes its first element as the expression to
            // match; BindFirstArgument builds a frame with exactly this binding.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.Expression).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            // Each match attempt starts from an empty frame, so its only bindings are the ones the
            // matcher chain adds, which here means Sheet.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the matcher's result for the next line;
            // TryMatchHead is tried before TryMatchPair.
            if ((((global::System.Object)((frame) = TryMatchHead(sexp, cframe, env, globals))) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                // The result may be a stream produced by flatmap, so getHead takes its first
                // frame; adjoining it makes the matched Sheet visible to the lookups in the return
                // expression.
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead())));
                // Builds, innermost first, ArrowRes applied to (Sheet), then Dot applied to that
                // plus Id(Pictures), then Funcall applied to that plus Id(TypeMissing), then Cast
                // applied to that plus Constructor(InteropExcelPictures). Each one-element name
                // list is created once and cached in a static OfficeSymbolTable field that both
                // branches share. Every apply call passes null as its second argument together
                // with globals.
                return (env.lookupVariable(Symbols.Cast).apply(env.lookupVariable(Symbols.Funcall).apply(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Sheet).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Id).apply(((OfficeSymbolTable.CompoundCache26) != null ? OfficeSymbolTable.CompoundCache26 : (OfficeSymbolTable.CompoundCache26 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OfficeSymbolTable.PicturesName)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Id).apply(((OfficeSymbolTable.CompoundCache25) != null ? OfficeSymbolTable.CompoundCache25 : (OfficeSymbolTable.CompoundCache25 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OfficeSymbolTable.TypeMissingName)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Constructor).apply(((OfficeSymbolTable.CompoundCache24) != null ? OfficeSymbolTable.CompoundCache24 : (OfficeSymbolTable.CompoundCache24 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OfficeSymbolTable.InteropExcelPicturesName)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
            }
            else {
                // Runs only when the CallRef pattern failed; it tries the bare DotRef(sheet,
                // IdRef(Pictures)) shape with a fresh use of the same empty starting frame.
                if ((((global::System.Object)((frame) = TryMatchPair(sexp, cframe, env, globals))) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    // As in the first branch, the first frame of the result supplies the Sheet
                    // binding for the lookups that follow.
                    env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead())));
                    // Builds the same Cast/Funcall/Dot/ArrowRes tree as the first branch, reusing
                    // the same cached name lists, with Sheet taken from this pattern's frame.
                    return (env.lookupVariable(Symbols.Cast).apply(env.lookupVariable(Symbols.Funcall).apply(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Sheet).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Id).apply(((OfficeSymbolTable.CompoundCache26) != null ? OfficeSymbolTable.CompoundCache26 : (OfficeSymbolTable.CompoundCache26 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OfficeSymbolTable.PicturesName)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Id).apply(((OfficeSymbolTable.CompoundCache25) != null ? OfficeSymbolTable.CompoundCache25 : (OfficeSymbolTable.CompoundCache25 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OfficeSymbolTable.TypeMissingName)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Constructor).apply(((OfficeSymbolTable.CompoundCache24) != null ? OfficeSymbolTable.CompoundCache24 : (OfficeSymbolTable.CompoundCache24 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OfficeSymbolTable.InteropExcelPicturesName)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
                }
                else {
                    // Neither pattern matched, so the caller receives the empty compound rather
                    // than the empty stream sentinel.
                    return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Entry point of the bare pattern: checks that exp has the DotRef functor, then hands its
        /// argument list to MatchPairBody.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression means the functor matched; it
            // replaces exp and is then treated as a Compound whose cdr is the argument list.
            if (((global::System.Object)((exp) = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.DotRef)))) != ((global::System.Object)(null)))) {
                // Passes the arguments without the functor, so MatchPairBody sees (sheet,
                // IdRef(...)).
                return MatchPairBody(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                // Any other functor fails the whole pattern.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: the first is bound to Sheet and the second must match
        /// IdRef(Pictures). For example, (s, IdRef(Pictures)) binds Sheet to s and continues; (s)
        /// and (s, a, b) both fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((global::System.Object)(exp)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The frame returned by addBinding is the one kept, so the Sheet binding travels
                // with cframe into TryMatchTail.
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Sheet, exp.car));
                exp = exp.cdr;
            }
            else {
                // No arguments at all, so there is nothing to bind to Sheet.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when the second argument is missing or when a third one follows it; only a
            // list of length exactly two passes.
            if (((((global::System.Object)(exp)) == ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((((global::System.Object)(exp.cdr)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The frame already holding Sheet is passed on, so a successful tail match returns
                // it unchanged.
                return TryMatchTail(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Checks that the second argument carries the IdRef functor and passes its arguments to
        /// MatchTailEnd.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // As in TryMatchPair, a non-null result is the matched compound, and its cdr holds the
            // IdRef arguments.
            if (((global::System.Object)((exp) = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.IdRef)))) != ((global::System.Object)(null)))) {
                return MatchTailEnd(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a one-element list equal to PicturesName. The comparison uses equalp
        /// instead of reference identity, so an equal name from the parsed input matches.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The three conditions are checked left to right; the cdr and car reads happen only
            // after exp is known to be non-nil.
            if (((((global::System.Object)(exp)) == ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((((global::System.Object)(exp.cdr)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.car.equalp(OfficeSymbolTable.PicturesName)))))) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Success returns the accumulated frame, which is itself a Flowable that Evaluate3
                // can read with getHead.
                return cframe;
            }
        }
        
        /// <summary>
        /// Entry point of the call pattern: checks for the CallRef functor and passes the call's
        /// arguments to ProcessHeadList.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((global::System.Object)((exp) = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.CallRef)))) != ((global::System.Object)(null)))) {
                // The arguments without the functor go on, so the first one is expected to be the
                // DotRef head.
                return ProcessHeadList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first call argument with EvaluateHeadExpression, then uses flatmap to send
        /// each resulting frame to internal function 20 together with the remaining arguments, env
        /// and globals.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((global::System.Object)(exp)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The frames come from the flatmap stream and not from cframe, so every binding
                // made by the head match reaches the continuation; if the head match returns the
                // empty stream, the continuation never runs.
                return EvaluateHeadExpression(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                // A call with no arguments cannot have a head to match.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as ProcessHeadList one level deeper: matches the first remaining argument
        /// with TryMatchSecond and passes each resulting frame, the rest of the list, env and
        /// globals to internal function 19.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((global::System.Object)(exp)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // If TryMatchSecond fails, flatmap receives the empty stream and nothing further
                // is matched for this list.
                return TryMatchSecond(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates to AddSegmentBinding2, passing the same list for both compound parameters.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBinding2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds TAtom to a SegmentAtom that wraps exp with an empty compound as its second part,
        /// and returns the extended frame as the match result.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment and the return happen in one expression; the value returned is the
            // new frame from addBinding.
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TAtom, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Accepts an argument with the ParamListRef functor and requires its own argument list to
        /// be empty, as checked by MatchEmptyTail2.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSecond(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((global::System.Object)((exp) = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.ParamListRef)))) != ((global::System.Object)(null)))) {
                // The cdr holds whatever follows the ParamListRef functor; only an empty list lets
                // the frame through.
                return MatchEmptyTail2(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the frame unchanged when exp is the empty compound and fails otherwise. For
        /// example, ParamListRef() passes, while ParamListRef(x) fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail2(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The test is by reference against the Compound.nil singleton.
            if ((((global::System.Object)(exp)) == ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the call head with the same DotRef(sheet, IdRef(Pictures)) shape that
        /// TryMatchPair checks, starting from the frame given by ProcessHeadList.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((global::System.Object)((exp) = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.DotRef)))) != ((global::System.Object)(null)))) {
                // The cdr of the matched DotRef is its argument list (sheet, IdRef(...)).
                return ExtractSingleBinding(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Sheet to the first argument and requires exactly one more argument, which goes to
        /// TryMatchTailPair; its rules are the same as MatchPairBody.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((global::System.Object)(exp)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // Sheet is bound before the length check below, but on failure the extended frame
                // is discarded along with the empty-stream result.
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Sheet, exp.car));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A missing second argument or any extra argument ends the match; (s, IdRef(Pictures))
            // is the only length that passes.
            if (((((global::System.Object)(exp)) == ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((((global::System.Object)(exp.cdr)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Hands the second argument and the frame that now holds Sheet to the IdRef check.
                return TryMatchTailPair(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Checks for the IdRef functor on the head's second argument and passes its arguments to
        /// MatchSingleTail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchTailPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((global::System.Object)((exp) = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.IdRef)))) != ((global::System.Object)(null)))) {
                // The cdr of the IdRef compound is expected to hold just the Pictures name.
                return MatchSingleTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the frame through only for a one-element list whose element equals PicturesName
        /// by equalp.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Short-circuit order matters: the nil test comes first, so exp.cdr and exp.car are
            // never read on the empty compound.
            if (((((global::System.Object)(exp)) == ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((((global::System.Object)(exp.cdr)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.car.equalp(OfficeSymbolTable.PicturesName)))))) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Returns the frame that holds Sheet, which ProcessHeadList's flatmap feeds to its
                // continuation.
                return cframe;
            }
        }
        
        /// <summary>
        /// Builds a new frame that binds Expression to the only element of a one-element list; this
        /// is the variable Evaluate3 reads before matching. Any other list length gives the empty
        /// stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The empty list and lists of two or more elements both fail here.
            if (((((global::System.Object)(exp)) == ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((((global::System.Object)(exp.cdr)) != ((global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Starts from PairFrame.nil, so the returned frame holds exactly one binding.
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, exp.car));
                return frame;
            }
        }
        
        /// <summary>
        /// Delegates to Evaluate2 with the same environment and globals and returns its result
        /// unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run2(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Evaluate2(env, globals);
        }
    }
}
