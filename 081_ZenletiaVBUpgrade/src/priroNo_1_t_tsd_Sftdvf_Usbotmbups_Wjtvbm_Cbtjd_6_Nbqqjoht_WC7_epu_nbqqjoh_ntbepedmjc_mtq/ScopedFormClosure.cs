/*
 * Rewrites a single argument expression by pattern, in four variants chosen by closureid when
 * apply runs. apply checks that args holds exactly one element, binds it under
 * PreludeNames.z1236281 and passes the extended captured environment to a Build*Expansion method,
 * which tries one or two nested patterns through chains of small matchers. Each matcher returns
 * either a Frame of bindings or KStream.theEmptyStream, and callers test for failure by reference
 * against that instance. Sequence matchers continue through flatmap and a labelled
 * GenericInternalFunction that re-enters call. A match applies environment functions to the bound
 * values, and no match yields Compound.nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {
    [System.Serializable()]
    public class ScopedFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for variant 3. It succeeds when args is a list of exactly one element and
        /// returns a fresh frame that binds PreludeNames.z1236281 to that element. Any other
        /// length, including an empty list, yields KStream.theEmptyStream, which apply treats as a
        /// failed call and answers through its fallback on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil marks the empty list, so the two checks together mean exactly one
            // element: (a) passes, while () and (a b) fail.
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Starting from PairFrame.nil keeps the frame free of earlier bindings.
                // BuildHeadExpansion later reads the argument back under this same name, so the
                // two must stay in step.
                newBNDS = newBNDS.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newBNDS;
            }
            else {
                // Returning the shared empty stream instance matters because apply compares cframe
                // with it by reference, not by content.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Thin wrapper that apply calls after adjoining the argument frame. env must already bind
        /// PreludeNames.z1236281, or the lookup in BuildHeadExpansion has nothing to read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BuildHeadExpansion(env, globals);
        }
        
        /// <summary>
        /// Rewrites the bound argument for variant 3 by trying two patterns in order, and the first
        /// success wins. Pattern one is z1236285(X, z1236287(ShowFocusRectKey)). Pattern two is
        /// m236306 whose first element has that same shape and whose second and last element is any
        /// Y. With neither match the result is Compound.nil rather than the empty stream, so
        /// apply's caller receives an empty list instead of a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the binding's Flowable, which here is the single
            // argument that MatchHeadBinding stored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newBNDS = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both attempts start from the same empty frame tmpBNDS. newBNDS holds whatever the
            // matcher returns, and a reference compare with theEmptyStream decides whether this
            // branch applies.
            if((newBNDS = this.MatchHeadFourthFunctor(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The head of the match result is cast to Frame and adjoined, so the template
                // lookups below see X under m236248. env is the local parameter, so reassigning it
                // leaves the caller's variable untouched.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                // Builds the replacement: z1236291 is applied to two arguments, the result of
                // m236292 applied to X and the result of z1236293 applied to the one-element list
                // holding HotTrackKey. For example, z1236285(a, z1236287(ShowFocusRectKey)) binds
                // X=a and yields z1236291 over m236292(a) and z1236293(HotTrackKey).
                // PendingCompound074 is built on first use and then reused by both branches of
                // this method.
                return env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound074 != null) ? SstabConstantMappings.PendingCompound074 : ((SstabConstantMappings.PendingCompound074 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.HotTrackKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // The second pattern is reached only when the first returned the empty stream. It
                // is m236306 over a sequence whose first element has the pattern-one shape and
                // whose remaining part is exactly one element Y, bound to z1236481.
                if((newBNDS = this.MatchHeadFunctor(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                    // Wraps two pieces in z1236307: the same z1236291 expression as the first
                    // branch, built from X, and m236292 applied to Y. Example: m236306(z1236285(a,
                    // z1236287(ShowFocusRectKey)), b) gives z1236307 over [z1236291(m236292(a),
                    // z1236293(HotTrackKey)), m236292(b)].
                    return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound074 != null) ? SstabConstantMappings.PendingCompound074 : ((SstabConstantMappings.PendingCompound074 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.HotTrackKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // No pattern matched, so this returns the empty list Compound.nil, not
                    // KStream.theEmptyStream. apply therefore sees a successful call with an empty
                    // result and does not reach its fallback.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Checks that exp carries the functor m236306, since wfeFunctorCheckExpression returns
        /// null otherwise. On success the cdr of the returned expression, the part after its first
        /// cell, is handed on as the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null) {
                return this.MatchHeadSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the argument list of the m236306 form. The first element must pass
        /// MatchHeadSecondFunctor, and flatmap then continues through call with label 3, carrying
        /// the rest of the list, env and globals in the state array in that order. An m236306 form
        /// with no arguments fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Label 3 must stay in step with case 3 in call, and the state array order (rest
                // of list, env, globals) must match the casts made there.
                return this.MatchHeadSecondFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tail step for the m236306 form of variant 3. The remaining list must hold exactly one
        /// element Y, which is added under z1236481 to the frame produced by the first element. Two
        /// or more remaining elements, or none, fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // cframe arrives through call as the frame produced by the first element's match,
                // which already carries the X binding under m236248.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first element of the m236306 form against z1236285(X,
        /// z1236287(ShowFocusRectKey)), the same shape that MatchHeadFourthFunctor checks at top
        /// level. The two chains are copies, so a change to the inner shape of one needs the same
        /// change in the other to keep both branches of variant 3 consistent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchHeadSecondPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expects at least one argument after the functor. It binds the first argument to m236248
        /// as X, then requires exactly one further argument and passes it to MatchHeadThirdFunctor.
        /// For z1236285(a, z1236287(k)), the list (a, z1236287(k)) binds X=a and forwards
        /// z1236287(k); z1236285(a) and z1236285(a, b, c) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The binding is made before the second argument is checked. On a later failure
                // the whole result is the empty stream, so the partial frame never reaches the
                // expansion.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchHeadThirdFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the functor z1236287 on the second argument and forwards that form's own
        /// arguments to MatchHeadThirdEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchHeadThirdEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final test of the inner shape: exactly one argument, and it must be equalp to
        /// SstabConstantMappings.ShowFocusRectKey. Nothing new is bound, and the frame carrying X
        /// is returned unchanged as the success value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThirdEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.ShowFocusRectKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first pattern that BuildHeadExpansion tries on the whole argument: z1236285 at top
        /// level. It is checked down through MatchHeadFourthPair, MatchHeadFifthFunctor and
        /// MatchHeadFifthEmpty, with the same rules as the Second/Third chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchHeadFourthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same arity rule as MatchHeadSecondPair: X is bound to m236248 from the first argument,
        /// then exactly one more argument is required, and it must be the z1236287 form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchHeadFifthFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236287 on the second argument of the top-level form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchHeadFifthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame holding X when the z1236287 form has exactly one argument equalp
        /// to ShowFocusRectKey. A different key, extra arguments or no arguments all fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFifthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.ShowFocusRectKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry matcher for variant 2, with the same rules as MatchHeadBinding: exactly one
        /// argument is bound under z1236281 in a fresh frame, and any other length returns the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                newBNDS = newBNDS.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newBNDS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Wrapper that apply calls for variant 2 once the argument frame has been adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BuildTailExpansion(env, globals);
        }
        
        /// <summary>
        /// Variant 2 has a single pattern: m236476 whose first element is z1236285(X,
        /// z1236287(SetFocusKey)) and whose remaining part is exactly one z1236473 form with no
        /// arguments. Unlike variants 0, 1 and 3 there is no second pattern, so any mismatch
        /// returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newBNDS = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchTailFunctor drives the whole chain. Its head is the frame with X bound, because
            // the z1236473 tail adds no bindings.
            if((newBNDS = this.MatchTailFunctor(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                // Wraps a single argument in m236784: z1236291 applied to m236292(X) and to
                // z1236293 of the cached one-element list holding FocusKey (PendingCompound075,
                // built on first use). Example: m236476(z1236285(a, z1236287(SetFocusKey)),
                // z1236473()) yields m236784 over z1236291(m236292(a), z1236293(FocusKey)).
                return env.lookupVariable(PreludeNames.m236784).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound075 != null) ? SstabConstantMappings.PendingCompound075 : ((SstabConstantMappings.PendingCompound075 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.FocusKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No match, so the empty list is returned as a normal result rather than as a
                // failure.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Requires functor m236476 on the argument and passes the list after its first cell to
        /// MatchTailSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236476)) != null) {
                return this.MatchTailSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first element with MatchTailThirdFunctor, then continues through flatmap and
        /// label 2 in call with MatchTailSingle on the rest of the list. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Label 2 selects MatchTailSingle in call. state[0] is the rest of the list,
                // state[1] env and state[2] globals, matching the casts made there.
                return this.MatchTailThirdFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The rest of the m236476 list must be exactly one element, and that element must pass
        /// MatchTailSecondFunctor. Nothing is bound here, so the frame from the first element
        /// passes through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchTailSecondFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236473 and hands that form's arguments to MatchTailSecondEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236473)) != null) {
                return this.MatchTailSecondEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the z1236473 form only with no arguments. An empty list returns cframe
        /// unchanged, and any argument makes the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSecondEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First element of the m236476 form: z1236285, whose arguments are checked by
        /// MatchTailThirdPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchTailThirdPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument to m236248 as X, then requires exactly one more argument and
        /// sends it to MatchTailFourthFunctor. Fewer or more arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchTailFourthFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236287 on the second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchTailFourthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds when the z1236287 form has exactly one argument equalp to SetFocusKey. This key
        /// separates variant 2's input from the other variants, which check ShowFocusRectKey,
        /// PictureKey or ObjectKey at the same position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFourthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.SetFocusKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry matcher for variant 1, with the same rule as the other entry matchers: a
        /// one-element args list is bound under z1236281, and anything else returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                newBNDS = newBNDS.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newBNDS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Wrapper that apply calls for variant 1 once the argument frame has been adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMiddleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BuildMiddleExpansion(env, globals);
        }
        
        /// <summary>
        /// Same two-pattern layout as BuildHeadExpansion, with PictureKey as the required inner key
        /// and BackgroundImageKey in the output. It tries z1236285(X, z1236287(PictureKey)) first,
        /// then m236306 of that shape followed by exactly one Y. No match returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMiddleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newBNDS = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The plain form is tried first. Only if it returns the empty stream is
            // MatchMiddleAlternate tried, starting again from the empty tmpBNDS.
            if((newBNDS = this.MatchMiddleFunctor(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                // Produces z1236291 over m236292(X) and z1236293 of the cached one-element list
                // holding BackgroundImageKey (PendingCompound077). Example: z1236285(a,
                // z1236287(PictureKey)) gives z1236291(m236292(a), z1236293(BackgroundImageKey)).
                return env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound077 != null) ? SstabConstantMappings.PendingCompound077 : ((SstabConstantMappings.PendingCompound077 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.BackgroundImageKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // The second pattern is m236306(z1236285(X, z1236287(PictureKey)), Y), with Y
                // bound to z1236481 by MatchMiddleSingle.
                if((newBNDS = this.MatchMiddleAlternate(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                    // Wraps in z1236307 the first-branch expression and m236292(Y).
                    // PendingCompound077 is shared with the branch above, so whichever branch runs
                    // first creates it.
                    return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound077 != null) ? SstabConstantMappings.PendingCompound077 : ((SstabConstantMappings.PendingCompound077 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.BackgroundImageKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Requires functor m236306 and passes its arguments to MatchMiddleSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null) {
                return this.MatchMiddleSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the first element through MatchMiddleSecondFunctor, then uses flatmap with label 1
        /// so call runs MatchMiddleSingle on the rest. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Label 1 must match case 1 in call, and the state array order is rest of list,
                // env, globals.
                return this.MatchMiddleSecondFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one remaining element and adds it under z1236481 as Y to the frame
        /// received from call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first element of the m236306 form must be z1236285, and its arguments go to
        /// MatchMiddleSecondPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchMiddleSecondPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds X to m236248 from the first argument, then requires exactly one more argument for
        /// MatchMiddleThirdFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchMiddleThirdFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236287 on that second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchMiddleThirdEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Inner key check for the alternate pattern: exactly one argument, equalp to PictureKey,
        /// and the frame is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleThirdEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.PictureKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This is the first pattern that BuildMiddleExpansion tries: z1236285 at top level,
        /// checked further by MatchMiddleFourthPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchMiddleFourthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same arity rules as MatchMiddleSecondPair: X is bound from the first argument, and
        /// exactly one more argument is required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchMiddleFifthFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236287 on the second argument of the top-level form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchMiddleFifthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Top-level inner key check: exactly one argument equalp to PictureKey. It repeats
        /// MatchMiddleThirdEmpty, so both must agree for the two patterns to accept the same inner
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleFifthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.PictureKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry matcher for variant 0: exactly one argument is bound under z1236281, and any other
        /// length returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                newBNDS = newBNDS.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newBNDS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Wrapper that apply calls for variant 0 once the argument frame has been adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLeadTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BuildLeadExpansion(env, globals);
        }
        
        /// <summary>
        /// Variant 0 tries z1236285(X, z1236287(ObjectKey)) first, then m236306 of that shape
        /// followed by exactly one Y. Its second output differs from variants 1 and 3: Y is not
        /// passed through m236292 but combined under z1236493 with a zero-argument call of m236918.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLeadExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newBNDS = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((newBNDS = this.MatchLeadFunctor(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                // Produces z1236291 over m236292(X) and z1236293 applied to the cached one-element
                // list holding SelectedTabTabIndexKey (PendingCompound083). Example: z1236285(a,
                // z1236287(ObjectKey)) gives z1236291(m236292(a),
                // z1236293(SelectedTabTabIndexKey)).
                return env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound083 != null) ? SstabConstantMappings.PendingCompound083 : ((SstabConstantMappings.PendingCompound083 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.SelectedTabTabIndexKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // The fallback pattern runs through MatchLeadTail, and Y is bound under z1236481
                // by MatchLeadHead through label 0 in call.
                if((newBNDS = this.MatchLeadTail(expr, tmpBNDS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(newBNDS.getHead()))));
                    // Wraps in z1236307 the first-branch expression and z1236493 applied to two
                    // arguments: m236918 called with the empty list, that is with no arguments,
                    // and Y itself. Example: m236306(z1236285(a, z1236287(ObjectKey)), b) gives
                    // z1236307 over [z1236291(m236292(a), z1236293(SelectedTabTabIndexKey)),
                    // z1236493(m236918(), b)].
                    return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(((SstabConstantMappings.PendingCompound083 != null) ? SstabConstantMappings.PendingCompound083 : ((SstabConstantMappings.PendingCompound083 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.SelectedTabTabIndexKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.m236918).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236481).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    newBNDS = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Requires functor m236306 and passes its arguments to FlatMapLeadSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null) {
                return this.FlatMapLeadSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the first element through MatchLeadFlatFunctor, then uses flatmap with label 0 so
        /// call runs MatchLeadHead on the rest of the list. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapLeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Label 0 selects MatchLeadHead in call, and the state array must stay in the
                // order rest of list, env, globals.
                return this.MatchLeadFlatFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tail step for variant 0's m236306 form: exactly one remaining element, added under
        /// z1236481 as Y to the frame that call supplies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first element must be z1236285, and its arguments go to MatchLeadFlatPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadFlatFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchLeadFlatPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds X to m236248, then requires exactly one more argument for MatchLeadFlatSecond.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadFlatPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchLeadFlatSecond(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236287 on the second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadFlatSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchLeadFlatEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Inner key check: exactly one argument equalp to ObjectKey, and the frame with X is
        /// returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadFlatEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.ObjectKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This is the first pattern that BuildLeadExpansion tries: z1236285 at top level.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null) {
                return this.MatchLeadPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds X to m236248 from the first argument, then requires exactly one more argument for
        /// MatchLeadSecondFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchLeadSecondFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires functor z1236287 on the second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287)) != null) {
                return this.MatchLeadSecondEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Top-level key check against ObjectKey. It repeats MatchLeadFlatEmpty, so both patterns
        /// of variant 0 accept the same inner form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadSecondEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.ObjectKey)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher reached through the GenericInternalFunction objects built in the
        /// four sequence matchers. label chooses the tail matcher, state holds the rest of the
        /// list, env and globals, and arg is the frame produced by the first element's match, cast
        /// to Frame. Labels 0 to 3 line up with the closureid values of the variants that create
        /// them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // A label outside 0 to 3 matches no case, so result stays null.
            switch (label) {
                case 3:
                    result = this.MatchHeadTailBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    result = this.MatchTailSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    result = this.MatchMiddleSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    result = this.MatchLeadHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which of the four variants apply runs. It is set by the constructor and carried
        /// over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only the environment goes to the base class, and only cid is stored here; the globals
        /// argument is not kept.
        /// </summary>
        public ScopedFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the variant named by closureid. Its entry matcher checks that args has exactly one
        /// element, and on success the body is built by the expansion method in env extended with
        /// the argument frame. When the entry match fails, the result depends on exp, as handled
        /// below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            // closureid 3 is the ShowFocusRectKey variant, 2 the SetFocusKey variant, 1 the
            // PictureKey variant and 0 the ObjectKey variant. Any other value matches no case and
            // leaves cframe and body null.
            switch (this.closureid) {
                case 3:
                    // args is matched first, and the expansion runs only when the returned frame
                    // is not the empty stream instance.
                    cframe = this.MatchHeadBinding(args, env, globals);
                    if((cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        body = this.ExpandHeadTemplate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(cframe.getHead())))), globals);
                    }
                    break;
                case 2:
                    cframe = this.MatchTailSingleBinding(args, env, globals);
                    if((cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        body = this.ExpandTailTemplate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(cframe.getHead())))), globals);
                    }
                    break;
                case 1:
                    cframe = this.MatchMiddleBinding(args, env, globals);
                    if((cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        body = this.ExpandMiddleTemplate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(cframe.getHead())))), globals);
                    }
                    break;
                case 0:
                    cframe = this.MatchLeadBinding(args, env, globals);
                    if((cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        body = this.ExpandLeadTemplate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(cframe.getHead())))), globals);
                    }
                    break;
            }
            // Fallback for an args list of the wrong length, detected by reference comparison with
            // the empty stream.
            if((cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // When exp is the very object PreludeNames.m236270, the call answers with the
                // empty stream.
                if((exp == PreludeNames.m236270)) {
                    body = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol exp is returned unchanged as the result.
                    if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        body = exp;
                    }
                    else {
                        // Any other exp raises OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // After a successful entry match, body is whatever the expansion produced, including
            // Compound.nil when no pattern fit.
            return body;
        }
        
        /// <summary>
        /// Rebinds the same variant to a new environment. Passing null for globals drops nothing,
        /// because the constructor does not store that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ScopedFormClosure(this.closureid, env, null);
        }
    }
}
