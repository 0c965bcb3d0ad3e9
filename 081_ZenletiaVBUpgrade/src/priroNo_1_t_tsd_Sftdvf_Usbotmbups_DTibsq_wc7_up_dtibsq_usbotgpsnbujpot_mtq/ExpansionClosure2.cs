/*
 * Implements four rewrite rules as one closure, and closureid picks which rule apply runs: a
 * ForEach form whose body Seq holds an assignment of Nothing to the loop variable, a two-argument
 * decrement, a minus-assign, and a two-argument increment. Each rule first matches its argument
 * list into a stream of binding frames, starting from PairFrame.nil. It then builds the
 * replacement by looking up the bound names in the closure's environment with one frame adjoined.
 * Steps that depend on earlier results are chained with flatmap or interleave over
 * GenericInternalFunction and GenericPromise objects, each carrying an integer label and a state
 * array, and the matching switch in call resumes the step. The nested SegmentMatcher does the same
 * for the Seq form inside the ForEach body, splitting its arguments around that assignment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
    /// <summary>
    /// Rule closure whose behaviour is fixed by closureid. Its matchers return a frame for one
    /// success, a stream of frames for several, or KStream.theEmptyStream for failure, and the
    /// Expand methods read those frames back through env.
    /// </summary>
    [System.Serializable]
    public class ExpansionClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches the ForEach argument list. The first element must be a ForElemMarker form, the
        /// next two are a group and a body, and anything after them is bound as Next. Returns one
        /// frame per way the whole list matches, or the empty stream when the list is nil or any
        /// part fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every match of this rule starts from the empty frame, so the first bindings come
            // from the ForElemMarker element.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Only the first element is matched here; the rest of the list is handled for each
                // resulting frame by label 7.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchForElemMarker(exp.car, frame, env, globals);
                ExpansionClosure2 target = this;
                // Label 7 in call resumes with MatchForEachGroupAndBody; state must hold the
                // remaining list, env and globals in this order because call casts them by index.
                int label = 7;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Each frame produced by matches is handed to call with label 7 and that frame as
                // arg, through flatmap.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
            } else {
                // A nil argument list cannot hold the ForElemMarker element, so the rule fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continues after the ForElemMarker element with the frame it produced. Binds Group to the
        /// next element without inspecting it, matches the element after that through the Sch
        /// machinery with a SegmentMatcher, and defers the rest to label 6. Fails if fewer than two
        /// elements remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachGroupAndBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                // Group accepts any element as it stands; no shape is checked.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Group, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Checked again after advancing, so a list holding only the group fails instead of
            // reading car of nil.
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                // MatchSchArgs gets a one-entry SchMatcherFuncList whose SegmentMatcher shares
                // env. cframe already holds VarName here, and SegmentMatcher.MatchSameVarName
                // compares against it. The resulting frames then pass, via flatmap, through a
                // SchMatcherInternalFunction built with Sch, a fresh SegmentMatcher list and the
                // same element.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ExpansionClosure2.SegmentMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(TransformationSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ExpansionClosure2.SegmentMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
                ExpansionClosure2 target = this;
                // Label 6 continues with BindForEachNext on whatever follows the body element.
                int label = 6;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Each frame from the body match is routed back to call with label 6 and the saved
                // rest, env and globals.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds every remaining element, including none, as the Next segment. It never fails, so
        /// any number of trailing arguments is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForEachNext(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindNextSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps exp from its start to nil in a SegmentAtom so ExpandForEach can splice it back
        /// with crossAppend; the extended frame itself is the single successful result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Next, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression, checking it against
        /// ForElemMarker, returns a non-null compound. Its cdr, the argument list, is then matched
        /// by MatchForElemMarkerArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForElemMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.ForElemMarker);
            if (exp != null) {
                return MatchForElemMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects exactly two arguments. The first is an Id form, matched by MatchIdPattern, which
        /// binds VarName. The second is a type keyword handled by label 5 (BindTypeKeyword), which
        /// also requires that nothing follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForElemMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchIdPattern(exp.car, cframe, env, globals);
                ExpansionClosure2 target = this;
                // Label 5 resumes with BindTypeKeyword on the arguments after the Id form, for
                // each frame MatchIdPattern produced.
                int label = 5;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TypeKeyword to the last remaining argument of the ForElemMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only for a one-element list: nil fails, and so does any list whose cdr is
            // not nil. For example (k) binds TypeKeyword to k, while (k j) fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.TypeKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor check as MatchForElemMarker but against Id; the argument list goes to
        /// BindVarName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.Id);
            if (exp != null) {
                return BindVarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds VarName, the name that SegmentMatcher.MatchSameVarName later compares against and
        /// that ExpandForEach writes back twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // One argument only: (Id v) binds VarName to v, while (Id) or (Id v w) yields the
            // empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the ForEach replacement from names looked up in env, so the frame adjoined by the
        /// caller must supply every match variable used here. The result has the form
        /// ForEach(ForElemMarker(Id(VarName), TypeKeyword), Group, Caret(Sch, Seq(SOne...,
        /// ResFrom(LogAndGetEwi(LogmCommentLine)), BlockCommentOpen(AssignmentOp(Id(VarName),
        /// Nothing())), STwo...)), Next...), where the dots mark segments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForEach(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment-bound variables SOne, STwo and Next are joined with crossAppend and
            // single values with crossCons. Compared with the matched body, the assignment of
            // Nothing to the loop variable now sits inside BlockCommentOpen and is preceded by a
            // ResFrom element, while SOne and STwo keep the other body elements in their original
            // order.
            return env.lookupVariable(TransformationSymbols.ForEach).apply(env.lookupVariable(TransformationSymbols.ForElemMarker).apply(env.lookupVariable(TransformationSymbols.Id).apply(env.lookupVariable(TransformationSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.Group).crossCons(env.lookupVariable(TransformationSymbols.Caret).apply(env.lookupVariable(TransformationSymbols.Sch).crossCons(env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.ResFrom).apply(env.lookupVariable(TransformationSymbols.LogAndGetEwi).apply(env.lookupVariable(TransformationSymbols.LogmCommentLine).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.BlockCommentOpen).apply(env.lookupVariable(TransformationSymbols.AssignmentOp).apply(env.lookupVariable(TransformationSymbols.Id).apply(env.lookupVariable(TransformationSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.Nothing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.Next).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Accepts exactly two arguments. The first is bound as Ref with no check, and the second
        /// must be minus one in one of the two shapes MatchMinusOneValue allows.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecrementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each decrement match starts from the empty frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch) {
                // Ref takes the first argument as is, whatever its shape.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining part must be a single element: (r x) passes this test, while (r) and
            // (r x y) fail.
            noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!noMatch) {
                // For example, (r (MinusOp 1)) and (r NegativeOneInteger) both yield a frame with
                // only Ref bound to r.
                return MatchMinusOneValue(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Offers two alternatives for the same element: a MinusOp form whose only operand equals
        /// one, and the literal NegativeOneInteger. The first is tried immediately, and the second
        /// is a GenericPromise (label 3) that interleave forces only when needed, so frames from
        /// both can appear in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOneValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Saved before matching so the label 3 alternative starts from the same frame as the
            // first alternative, not from one it extended.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
            firstMatches = MatchMinusOpOne(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatches;
            ExpansionClosure2 target = this;
            // Label 3 in call runs MatchNegativeOneLiteral; state holds exp, the saved frame, env
            // and globals in that order.
            int label = 3;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
        }
        /// <summary>
        /// Succeeds with the unchanged frame when exp is equalp to NegativeOneInteger; nothing is
        /// bound because the value is fixed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegativeOneLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.NegativeOneInteger)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// MinusOp functor check; its argument list goes to MatchOneOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOpOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.MinusOp);
            if (exp != null) {
                return MatchOneOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Passes only for exactly one operand equal to OneInteger: (1) succeeds, while nil, (1
            // 2) and (2) fail. Nothing is bound.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.OneInteger))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rewrites the matched decrement to PosDecrement(Ref); Ref must be bound in env through
        /// the adjoined frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPosDecrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(TransformationSymbols.PosDecrement).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same two-argument shape as MatchDecrementArgs, but the second element goes to
        /// MatchNegatedValue, which binds ValueName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // As in MatchDecrementArgs, exactly one element must follow Ref.
            noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!noMatch) {
                return MatchNegatedValue(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two alternatives for the second argument. The first is a MinusOp form with one operand,
        /// which binds ValueName to that operand. It is interleaved with a promise (label 1) that
        /// binds ValueName to the whole element and keeps the frame only if IsNegativeNumber
        /// agrees. Both start from initialFrame, so neither sees the other's binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
            firstMatches = MatchMinusOpValue(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatches;
            ExpansionClosure2 target = this;
            // Label 1 in call runs MatchNegativeNumber with the saved exp, frame, env and globals.
            int label = 1;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
        }
        /// <summary>
        /// Binds first and tests afterwards, because IsNegativeNumber reads ValueName from the
        /// environment rather than taking exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegativeNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return FilterNegativeNumber(BindValueName(exp, cframe, env, globals), env, globals);
        }
        /// <summary>
        /// Keeps the frame matchresult when the IsNegativeNumber test, evaluated with that frame
        /// adjoined to env, is not FALSE. An empty test result drops the frame and a single result
        /// decides directly. A longer result stream is checked element by element through label 0,
        /// which repeats matchresult once for each element that is not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterNegativeNumber(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // A failed binding step leaves no frame to test, so the empty stream passes straight
            // through.
            bool condition = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // Adjoining the frame makes the ValueName binding visible to the lookups inside
                // IsNegativeNumber.
                result = IsNegativeNumber(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                condition = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A single test value is decided here without scheduling anything.
                    condition = !result.isSingletonStream();
                    if (!condition) {
                        // Globals.FALSE is compared by reference against the whole result, so only
                        // that exact object rejects the frame; any other single value keeps it.
                        condition = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!condition) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        // With several test values, each goes to call with label 0, so the same
                        // frame can appear in the output more than once.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tests = result;
                        ExpansionClosure2 target = this;
                        int label = 0;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = tests.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Applies NumberP to ValueName. Only when the head of that result is not FALSE does it
        /// apply LessThan to ValueName and ZeroInteger, so LessThan never sees a value NumberP
        /// rejected. On that first failure it returns the Globals.FALSE object itself, which
        /// FilterNegativeNumber detects by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNegativeNumber(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (object)env.lookupVariable(TransformationSymbols.NumberP).apply(env.lookupVariable(TransformationSymbols.ValueName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(TransformationSymbols.LessThan).apply(env.lookupVariable(TransformationSymbols.ValueName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.ZeroInteger).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds ValueName to exp itself with no check; the negativity test runs afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ValueName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// MinusOp functor check; its argument list goes to BindMinusOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOpValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.MinusOp);
            if (exp != null) {
                return BindMinusOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the sole MinusOp operand as ValueName, the same name the bare-value path binds, so
        /// ExpandMinusAssign reads one variable either way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinusOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one operand: (x) binds ValueName to x, while nil or (x y) fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ValueName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds MinusAssign(Ref, v). v is ValueName itself when the inline test has a FALSE head,
        /// and Multiply(NegativeOneInteger, ValueName) otherwise. The inline test is the same
        /// NumberP-then-LessThan-zero check as IsNegativeNumber.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMinusAssign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The choice is made again here from ValueName alone, not from which match path
            // produced it. After MinusOp(x), x goes in unchanged unless x also passes the test,
            // and a bare value that passed the test is always multiplied by minus one.
            return env.lookupVariable(TransformationSymbols.MinusAssign).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons(((object)((object)env.lookupVariable(TransformationSymbols.NumberP).apply(env.lookupVariable(TransformationSymbols.ValueName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(TransformationSymbols.LessThan).apply(env.lookupVariable(TransformationSymbols.ValueName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.ZeroInteger).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(TransformationSymbols.ValueName) : env.lookupVariable(TransformationSymbols.Multiply).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.NegativeOneInteger).crossCons(env.lookupVariable(TransformationSymbols.ValueName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Accepts a list of exactly two elements whose second is equalp to OneInteger, binding Ref
        /// to the first. For example (r 1) yields a frame with Ref = r, while (r 2) and (r 1 3)
        /// yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIncrementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is read from exp directly, so the two-element shape is settled before any car
            // or cdr is taken.
            bool noMatch = !(exp.Length() == 2);
            if (!noMatch) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame is returned when this equality holds; any other second element ends in
                // the empty stream.
                noMatch = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.OneInteger);
                if (!noMatch) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    return frame;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rewrites the matched increment to ConvertUpdate(Ref).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandIncrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(TransformationSymbols.ConvertUpdate).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Resumes deferred steps by label. Each label's state layout must match what its creator
        /// stored, because entries are cast by index. Labels 8, 4 and 2 expand one frame taken from
        /// the head of arg, and 7, 6 and 5 continue matching with arg as the frame. Labels 3 and 1
        /// are promise alternatives that ignore arg, and 0 filters on a test value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 8:
                // env here is this closure's own environment; the adjoined result is stored in the
                // static InternalFunction.addjoinresult and read back on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ExpandForEach(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Continues after the ForElemMarker element matched; scheduled from MatchForEachArgs.
            case 7:
                result = MatchForEachGroupAndBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Continues after the body element matched; scheduled from MatchForEachGroupAndBody.
            case 6:
                result = BindForEachNext((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Continues after the Id form matched; scheduled from MatchForElemMarkerArgs.
            case 5:
                result = BindTypeKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Decrement expansion for one frame, scheduled from apply case 2 under CallXOperator.
            case 4:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ExpandPosDecrement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Literal minus-one alternative of MatchMinusOneValue, started from its saved
            // initialFrame.
            case 3:
                result = MatchNegativeOneLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // Minus-assign expansion for one frame, scheduled from apply case 1 under
            // CallXOperator.
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ExpandMinusAssign(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Negative-number alternative of MatchNegatedValue, started from its saved
            // initialFrame.
            case 1:
                result = MatchNegativeNumber((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // Test value from FilterNegativeNumber: anything but the FALSE object keeps the stored
            // frame.
            case 0:
                if (!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule apply runs: 3 ForEach, 2 decrement, 1 minus-assign, 0 increment.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; env goes to the base constructor and is the
        /// environment that apply and call adjoin frames onto.
        /// </summary>
        public ExpansionClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. When exp is CallXOperator, every matching
        /// frame is expanded through flatmap; otherwise only the head frame is. When nothing
        /// matches, CallXOperator gets the empty stream, a SymbolAtom exp is returned unchanged,
        /// and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            bool condition;
            object[] state;
            switch (closureid) {
            // ForEach rule; label 8 expands each frame when exp is CallXOperator.
            case 3:
                matches = MatchForEachArgs(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    condition = (object)exp == (object)TransformationSymbols.CallXOperator;
                    if (!condition) {
                        // Only the first frame is used on this path, so other ways the arguments
                        // could match are dropped.
                        result = ExpandForEach(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable forEachMatches = matches;
                        ExpansionClosure2 forEachTarget = this;
                        int forEachLabel = 8;
                        state = new object[1];
                        state[0] = globals;
                        // Expands every matching frame through call with label 8; globals is the
                        // only state that label needs.
                        result = forEachMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)forEachTarget, forEachLabel, state));
                    }
                }
                break;
            // Decrement rule; label 4 is its per-frame expansion under CallXOperator.
            case 2:
                matches = MatchDecrementArgs(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    condition = (object)exp == (object)TransformationSymbols.CallXOperator;
                    if (!condition) {
                        result = ExpandPosDecrement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable decrementMatches = matches;
                        ExpansionClosure2 decrementTarget = this;
                        int decrementLabel = 4;
                        state = new object[1];
                        state[0] = globals;
                        result = decrementMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decrementTarget, decrementLabel, state));
                    }
                }
                break;
            // Minus-assign rule; label 2 is its per-frame expansion under CallXOperator.
            case 1:
                matches = MatchMinusAssignArgs(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    condition = (object)exp == (object)TransformationSymbols.CallXOperator;
                    if (!condition) {
                        result = ExpandMinusAssign(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable minusMatches = matches;
                        ExpansionClosure2 minusTarget = this;
                        int minusLabel = 2;
                        state = new object[1];
                        state[0] = globals;
                        result = minusMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)minusTarget, minusLabel, state));
                    }
                }
                break;
            // The increment rule has no CallXOperator branch: whatever exp is, only the head frame
            // is expanded.
            case 0:
                matches = MatchIncrementArgs(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ExpandIncrement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                }
                break;
            }
            // Fallback for a failed match. A closureid outside 0 to 3 leaves matches null, which
            // is not the empty stream, so this block is skipped and null is returned.
            condition = !((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // Under CallXOperator a failed match is reported as an empty result rather than an
                // error.
                condition = !((object)exp == (object)TransformationSymbols.CallXOperator);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A symbol exp is handed back as the result unchanged.
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the rule id into a new closure over the given env; globals is passed as null,
        /// which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ExpansionClosure2(closureid, env, null);
        }
        /// <summary>
        /// Matcher for the Seq form inside the ForEach body. It splits Seq's arguments into a
        /// prefix SOne, one assignment of Nothing to the variable already bound as VarName, and a
        /// suffix STwo, and yields a frame for each position where that assignment occurs. Its call
        /// uses its own labels 0 to 2, separate from the outer class.
        /// </summary>
        [System.Serializable]
        public class SegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            /// <summary>
            /// Set by the constructor; the methods below each take an env parameter, which shadows
            /// this field inside them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// Seq functor check; the argument list goes to MatchSeqArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.Seq);
                if (exp != null) {
                    return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Starts the split search with the segment start and the current position both at the
            /// head of the list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentAt(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Walks positions from exp onward, with SOne bound to the elements from iseg up to the
            /// current position. At the first position where MatchAssignmentAndRest succeeds, it
            /// returns those frames interleaved with a promise (label 2) that restarts the search
            /// one element later from initialFrame. If no position matches, the result is the empty
            /// stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Kept so the label 2 restart begins without this call's SOne binding.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
                // One SegmentAtom is bound before the loop and widened in place by setEnd, so the
                // binding in cframe always covers the prefix up to the position being tried.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SOne, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
                while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // Example: for arguments (a b (AssignmentOp (Id v) (Nothing)) c) with VarName
                    // v, positions a and b fail and the third succeeds, giving SOne = a b and STwo
                    // = c.
                    bool noMatch = (object)(matches = MatchAssignmentAndRest(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!noMatch) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                        ExpansionClosure2.SegmentMatcher target = this;
                        // Label 2 reruns MatchSegmentAt from the cdr of the matched position, with
                        // the original iseg, frame, env and globals.
                        int nextLabel = 2;
                        object[] state = new object[5];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = initialFrame;
                        state[3] = env;
                        state[4] = globals;
                        // Returning here ends the loop; later positions are explored only if the
                        // promise is forced.
                        return found.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, nextLabel, state));
                    }
                    // Advance one element and widen SOne to cover the element that just failed.
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                // exp is nil here, so this yields the empty stream; an empty argument list also
                // ends here.
                return MatchAssignmentAndRest(exp, cframe, env, globals);
            }
            /// <summary>
            /// The element at the current position must be an AssignmentOp form accepted by
            /// MatchNothingAssignment. Each resulting frame then binds the rest of the list as STwo
            /// through label 1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchNothingAssignment(exp.car, cframe, env, globals);
                    ExpansionClosure2.SegmentMatcher target = this;
                    int nextLabel = 1;
                    object[] state = new object[3];
                    state[0] = exp.cdr;
                    state[1] = env;
                    state[2] = globals;
                    return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, nextLabel, state));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds the whole remaining list, possibly empty, as STwo; it never fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSTwoRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindSTwoSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// STwo is a SegmentAtom from exp to nil, spliced back by crossAppend in ExpandForEach.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSTwoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.STwo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// AssignmentOp functor check; its arguments go to MatchAssignmentArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNothingAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.AssignmentOp);
                if (exp != null) {
                    return MatchAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first argument must be an Id form naming the VarName variable, and the remaining
            /// arguments go to label 0, MatchSingleNothing.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchSameVarId(exp.car, cframe, env, globals);
                    ExpansionClosure2.SegmentMatcher target = this;
                    int nextLabel = 0;
                    object[] state = new object[3];
                    state[0] = exp.cdr;
                    state[1] = env;
                    state[2] = globals;
                    return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, nextLabel, state));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one more argument, which must be a Nothing form: (x) goes on to
            /// MatchNothing, while nil or (x y) fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleNothing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return MatchNothing(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Nothing functor check; the form must have no arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNothing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.Nothing);
                if (exp != null) {
                    return MatchNoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Succeeds only when the argument list is nil, so (Nothing) matches and (Nothing z)
            /// does not.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Id functor check; unlike MatchIdPattern, the name is compared rather than bound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameVarId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.Id);
                if (exp != null) {
                    return MatchSameVarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires one argument equalp to the first value of the VarName binding already in
            /// cframe, so the assignment must target the loop variable bound by MatchIdPattern.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameVarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Nothing new is bound: with VarName v, (v) succeeds while (w) or (v w) fails.
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(TransformationSymbols.VarName).firstValue().equalp(exp.car))) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Resumes SegmentMatcher steps by label. Label 2 retries the split one element further
            /// along, 1 binds STwo after an assignment matched, and 0 checks the Nothing argument
            /// after the Id matched. Labels 1 and 0 take arg as the frame, while 2 ignores arg and
            /// uses the saved initialFrame.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) {
                case 2:
                    // state[0] is the position where a match was found, so the search continues
                    // from its cdr with the original segment start iseg.
                    result = MatchSegmentAt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 1:
                    result = BindSTwoRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    result = MatchSingleNothing((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                return result;
            }
            /// <summary>
            /// Override of SchMatcherFunc.match; it matches exp as a Seq form.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSeq(exp, cframe, env, globals);
            }
        }
    }
}
