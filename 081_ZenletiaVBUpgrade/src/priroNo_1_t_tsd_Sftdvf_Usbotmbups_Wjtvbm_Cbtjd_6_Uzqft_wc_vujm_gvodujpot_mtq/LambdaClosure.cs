/*
 * Runs four pattern-matching rule closures chosen by closureid. Each apply first matches the
 * argument list against a shape and binds its pieces in a fresh frame. It then evaluates a body in
 * the closure environment extended with that frame, calling functions looked up by symbol such as
 * SplitGenerations, Segment and RelocateArgs. A match yields a Frame, which also serves as a
 * one-result stream, or KStream.theEmptyStream on failure. Where a match can succeed in several
 * ways, flatmap and interleave receive GenericInternalFunction and GenericPromise objects carrying
 * a label and a state array, and the runtime calls back into call, whose label switch resumes the
 * right step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// One class serves all four rules; closureid decides which matcher and body apply runs, and
    /// getcopy keeps that id when rebinding to another environment.
    /// </summary>
    [System.Serializable()]
    public class LambdaClosure : ClosureAtom {
        /// <summary>
        /// Rule 3 pattern: the arguments must be a one-element list, and that element is bound to
        /// Generations; for example (g) matches, while () and (g h) give the empty stream.
        /// </summary>
        public Flowable MatchGenerationsArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Symbols.Generations, ((Flowable)exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls SplitGenerations with Generations followed by two fresh empty segments, so for
        /// Generations = (a b) the call gets (a b &lt;empty seg&gt; &lt;empty seg&gt;); crossAppend
        /// and crossCons build that argument list.
        /// </summary>
        public Flowable SplitEmptyGenerations(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.SplitGenerations).apply(env.lookupVariable(Symbols.Generations).crossAppend(env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 2 pattern: the first argument must be an epair form, which binds Declaration and
        /// Initialization; flatmap then hands each resulting frame to call label 2, which matches
        /// the remaining arguments with MatchRestSegment. An empty argument list fails.
        /// </summary>
        public Flowable MatchSplitArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable expcons = this.MatchEpair(exp.car, cframe, env, globals);
                return expcons.flatmap(new GenericInternalFunction(this, 2, new Object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the search with an empty Rest segment that begins and ends at the head of the
        /// list.
        /// </summary>
        public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchRestSegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each split point in turn: Rest covers the elements from iseg up to exp, and the
        /// element at exp must begin a decls/inits segment pair. The first success is returned
        /// interleaved with a promise (call label 1) that resumes the search one element further
        /// on, so later splits are produced lazily. For args (x y D I), Rest grows from () to (x y)
        /// before MatchSegmentPair succeeds at D.
        /// </summary>
        public Flowable MatchRestSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame without the Rest binding, so the resumed search adds its own Rest
            // instead of stacking a second one.
            Frame next = cframe;
            Flowable matched = null;
            // The same SegmentAtom object stays bound in the frame while the loop moves its end
            // with setEnd, so Rest always spans the elements skipped so far.
            SegmentAtom segm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Rest, segm));
            while ((exp != Compound.nil)) {
                bool condaux = (matched = this.MatchSegmentPair(exp, cframe, env, globals)) == KStream.theEmptyStream;
                if ((condaux == false)) {
                    return matched.interleave(new GenericPromise(this, 1, new Object[] {
                                exp,
                                iseg,
                                next,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                segm.setEnd(exp);
            }
            // Reached only with exp at nil, where MatchSegmentPair returns the empty stream.
            return this.MatchSegmentPair(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs the current element to be a SegmentAtom, bound as Decls, and then, via call label
        /// 0, the rest of the list to be exactly one more SegmentAtom, bound as Inits.
        /// </summary>
        public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable expcons = this.MatchDeclsSegment(exp.car, cframe, env, globals);
                return expcons.flatmap(new GenericInternalFunction(this, 0, new Object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when exactly one element remains, so the inits segment must be the last
        /// argument.
        /// </summary>
        public Flowable MatchLastInits(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.MatchInitsSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchInitsSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Any element that is not a SegmentAtom fails the match.
            if ((exp is SegmentAtom)) {
                return this.BindInitsSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindInitsSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindInitsSegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Inits to a new SegmentAtom over the whole of exp, ending at nil; iseg is not used.
        /// The assignment to cframe also returns the new frame as the match result.
        /// </summary>
        public Flowable BindInitsSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Inits, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchDeclsSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return this.BindDeclsSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindDeclsSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindDeclsSegmentFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindDeclsSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Same shape as the inits binding, but under Decls.
            return cframe = cframe.addBinding(new Binding(Symbols.Decls, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as a compound headed by
            // Epair, and its cdr holds the arguments that are matched next.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null) {
                return this.MatchEpairArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two arguments: the first becomes Declaration and the second Initialization; any
        /// other count fails.
        /// </summary>
        public Flowable MatchEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(Symbols.Declaration, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Initialization, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the next SplitGenerations call: Rest, then a segment of Decls with Declaration
        /// appended, then a segment of Inits with Initialization appended. With Rest = (x), Decls =
        /// (d1) and Inits = (i1), the call gets (x &lt;seg d1 D&gt; &lt;seg i1 I&gt;), moving the
        /// epair's two halves onto the ends of the two segments.
        /// </summary>
        public Flowable SplitWithEpair(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.SplitGenerations).apply(env.lookupVariable(
                            Symbols.Rest).crossAppend(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Decls).crossAppend(env.lookupVariable(Symbols.Declaration).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Inits).crossAppend(env.lookupVariable(Symbols.Initialization).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 1 pattern: exactly two arguments, bound to Declarations and Initializations.
        /// </summary>
        public Flowable MatchSegmentArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(Symbols.Declarations, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Initializations, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls Segment with the two bound values as its argument list.
        /// </summary>
        public Flowable BuildSegment(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Declarations).crossCons(env.lookupVariable(Symbols.Initializations).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 0 pattern: exactly two arguments, the function reference and the argument values.
        /// </summary>
        public Flowable MatchRelocateArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Values, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable RelocateFunctionArgs(Environment env, Globals globals) {
            return this.RelocateFunctionArgsBody(env, globals);
        }
        public Flowable RelocateFunctionArgsBody(Environment env, Globals globals) {
            // Calls RelocateArgs with four arguments: Values, the argument types from GetArgTypes,
            // the IsVbNative result for the name that the symbol table's GetCompleteName gives for
            // FunctionRef, and the IsToActivex result for FunctionRef. Only the head of the result
            // stream is kept.
            Sexp steps = env.lookupVariable(Symbols.RelocateArgs).apply(env.lookupVariable(Symbols.Values).crossCons(this.GetArgTypes(env, globals).crossCons(env.lookupVariable(Symbols.IsVbNative).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IsToActivex).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).getHead();
            Flowable matched = null;
            Frame cframe = PairFrame.nil;
            // A nil result means there are no steps, so the incoming Values are returned
            // unchanged.
            bool condaux = (matched = this.MatchNoSteps(steps, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
            if ((condaux == false)) {
                env = env.adjoin(((Frame)(matched.getHead())));
                return env.lookupVariable(Symbols.Values);
            }
            // Otherwise the result itself is bound as Result and returned.
            condaux = (matched = this.BindResult(steps, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
            if ((condaux == false)) {
                env = env.adjoin(((Frame)(matched.getHead())));
                return env.lookupVariable(Symbols.Result);
            }
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
        }
        /// <summary>
        /// Always succeeds, binding the whole expression as Result.
        /// </summary>
        public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Result, ((Flowable)expr)));
            return cframe;
        }
        /// <summary>
        /// Succeeds, with the frame unchanged, only when expr is nil.
        /// </summary>
        public Flowable MatchNoSteps(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable GetArgTypes(Environment env, Globals globals) {
            // Asks the symbol table's GetType for the type of FunctionRef and keeps only the head
            // of the answer.
            Sexp steps2 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(Compound.nil), null, globals).getHead();
            Flowable matched = null;
            Frame cframe = PairFrame.nil;
            // When that answer is a FunTypeSymbol form with return and argument types, the
            // argument types are returned.
            if (((matched = this.MatchFunType(steps2, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(matched.getHead())));
                return env.lookupVariable(Symbols.ArgTypes);
            }
            matched = PairFrame.nil;
            env = env.adjoin(((Frame)(matched.getHead())));
            // Any other answer yields an empty segment from calling Segment with no arguments.
            return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
        }
        public Flowable MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null) {
                return this.MatchFunTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments: ReturnType first, then ArgTypes.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(Symbols.ReturnType, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.ArgTypes, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Resumes the lazy steps queued by flatmap and interleave. State holds the values captured
        /// when a step was queued, and arg is the frame from the preceding match, except in label
        /// 1, a promise, which uses only state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                case 3:
                    // Label 3 adjoins each rule-2 frame onto the closure's own env rather than a
                    // captured one, and stores the result in InternalFunction.addjoinresult, a
                    // static field and so shared by every caller.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    ret = this.SplitWithEpair(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    ret = this.MatchRestSegment(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Label 1 steps past the split point just tried and restarts from the frame
                    // that lacks Rest.
                    ret = this.MatchRestSegmentFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    ret = this.MatchLastInits(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Selects the rule that apply runs: 3 uses MatchGenerationsArgs with
        /// SplitEmptyGenerations, 2 uses MatchSplitArgs with SplitWithEpair, 1 uses
        /// MatchSegmentArgs with BuildSegment, and 0 uses MatchRelocateArgs with
        /// RelocateFunctionArgs.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Globals is not stored; only env goes to the base closure.
        /// </summary>
        public LambdaClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Matches args for the rule picked by closureid and, when a frame results, runs the body
        /// in env extended with that frame. Only the first frame is used, except in rule 2 when exp
        /// is CallXOperator, where every frame is run through call label 3 and a stream is
        /// returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable ret2 = null;
            switch (closureid) {
                case 3:
                    ret2 = this.MatchGenerationsArgs(args, env, globals);
                    if ((ret2 != KStream.theEmptyStream)) {
                        ret = this.SplitEmptyGenerations(env.adjoin(((Frame)(ret2.getHead()))), globals);
                    }
                    break;
                case 2:
                    ret2 = this.MatchSplitArgs(args, env, globals);
                    if ((ret2 != KStream.theEmptyStream)) {
                        if ((exp != Symbols.CallXOperator)) {
                            ret = this.SplitWithEpair(env.adjoin(((Frame)(ret2.getHead()))), globals);
                        }
                        else {
                            ret = ret2.flatmap(new GenericInternalFunction(this, 3, new Object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    ret2 = this.MatchSegmentArgs(args, env, globals);
                    if ((ret2 != KStream.theEmptyStream)) {
                        ret = this.BuildSegment(env.adjoin(((Frame)(ret2.getHead()))), globals);
                    }
                    break;
                case 0:
                    ret2 = this.MatchRelocateArgs(args, env, globals);
                    if ((ret2 != KStream.theEmptyStream)) {
                        ret = this.RelocateFunctionArgs(env.adjoin(((Frame)(ret2.getHead()))), globals);
                    }
                    break;
            }
            // On a failed match, a CallXOperator caller gets the empty stream, a symbol exp is
            // returned as is, and any other exp raises OutOfTheLanguageException.
            if ((ret2 == KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperator)) {
                    ret = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        ret = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Keeps closureid so the copy runs the same rule against the new environment; the
        /// constructor does not use globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new LambdaClosure(this.closureid, env, null);
        }
    }
}
