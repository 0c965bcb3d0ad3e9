/*
 * Implements one rule closure and one matching property for the Kablok evaluator, both working on
 * argument lists as Compound chains. RuleClosure.apply chooses among four behaviours by closureid.
 * Each behaviour first matches its arguments into a Frame of bindings, where
 * KStream.theEmptyStream means no match. It then runs a body in env adjoined with that frame, and
 * the body reads the bindings back through lookupVariable. Deferred steps are packed into
 * GenericInternalFunction or GenericPromise objects with a label and a state array, and come back
 * through call(label, ...), so each label and its state order must stay in step with the matching
 * case there.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
    /// <summary>
    /// A ClosureAtom whose closureid picks the match method and the body that apply runs.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Starts the search for one accepted element in args with an empty frame. Each solution
        /// binds S1 to the elements before that element and S2 to the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passing the list as both exp and iseg makes the S1 segment start and end at the
            // head, so S1 begins empty.
            return EvaluateSegments(exp, exp, aframe, env, globals);
        }
        /// <summary>
        /// Walks exp one element at a time, keeping S1 as the segment from iseg up to the current
        /// position. Example with args [a, N, b], where only N is accepted: a fails, then S1 ends
        /// before N and N matches, so S2 becomes [b]. A promise then resumes at [b], with S1 from
        /// iseg to [b], that is [a, N], and that branch fails on b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Holds the frame from before S1 is added, so a resumed search binds a fresh S1
            // instead of stacking a second one onto this frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rframe = null;
            // The same complt object is bound as S1 and then has its end moved by setEnd in the
            // loop. A match returns before the next setEnd, so its S1 ends at the matched element.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom complt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)complt));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A non-empty result means the element at exp was accepted and S2 is bound in
                // every returned frame.
                if ((rframe = EvaluateEach(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The state order [exp, iseg, aframe, env, globals] is what call case 3 reads.
                    // That case resumes at exp.cdr, so the later positions are searched only
                    // through the promise.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)rframe).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, (object)exp, (object)iseg, (object)aframe, (object)env, (object)globals));
                }
                exp = exp.cdr;
                // Moves S1's end past the element that just failed, growing S1 by one element.
                complt.setEnd(exp);
            }
            // exp is nil at this point, so EvaluateEach returns the empty stream and the search
            // ends with no further solutions.
            return EvaluateEach(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests only exp.car. On success it flatmaps each resulting frame through label 2, which
        /// binds S2 to exp.cdr. A nil exp yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The state [exp.cdr, env, globals] matches the casts in call case 2, and the
                // frame arrives as arg.
                return EvaluateTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, (object)exp.cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 2: binds the elements after the accepted one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindAll(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to a SegmentAtom running from exp to nil, which is the whole remaining list,
        /// and returns the extended frame as a one-solution result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Accepts an element only when WfeHelper.wfeFunctorCheckExpression returns non-null for it
        /// against NopKeyword. The returned value is then treated as a Compound whose cdr must be
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NopKeyword)) != null) {
                return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds, returning the unchanged frame, only when nothing follows the keyword. A form
        /// with even one extra item yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rebuilds the argument list as S1 followed by S2, leaving out the accepted element. It
        /// then applies the value bound to ClassKeyword to that list, passing null as the second
        /// apply argument. Example: [a, N, b] becomes [a, b].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.ClassKeyword).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Match for closureid 1: requires exactly one argument and matches it against the compound
        /// pattern starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A nil list or a list with a second element fails, so zero or two or more arguments
            // give the empty stream.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return EvaluateHead(exp.car, aframe, env, globals);
            }
        }
        /// <summary>
        /// Matches exp as a compound, then flatmaps each resulting frame through label 0, which
        /// adds the OriginalStructure binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rframe = null;
            rframe = EvaluateChecked(exp, cframe, env, globals);
            // The state [exp, env, globals] lines up with call case 0, which binds exp itself, not
            // its parts.
            return rframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, (object)exp, (object)env, (object)globals));
        }
        /// <summary>
        /// Binds OriginalStructure to the whole matched argument, functor included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Proceeds only when WfeHelper.wfeCheckExpression returns non-null. The result is cast to
        /// Compound, so that call's non-null result must be a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Functor to the first item and Rest to the segment of all following items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                // An empty compound has no functor, so it fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the segment from exp to nil. For (f x y), Functor is f and Rest covers x
        /// and y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Body for closureid 1. It first defines NewRest by applying MapSegment to a new
        /// RuleClosure with id 2 and Rest, so each rest item goes through closureid 2's body. It
        /// then evaluates Functor with env.optimize() through Eval and applies the result to the
        /// NewRest elements. The first definition must come first because the second reads NewRest.
        /// forceAllSolutions is called on each definition before Result is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Returns Result as just defined.
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Match for closureid 2: binds X to the single argument, and fails on zero or several
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return aframe;
            }
        }
        /// <summary>
        /// Body for closureid 2: applies the value bound to EvalDepthFirst to the one-element list
        /// (X).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Match for closureid 0, with the same rule as CollectFirst: exactly one argument, bound
        /// to X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return aframe;
            }
        }
        /// <summary>
        /// Body for closureid 0: applies Eval to X and env.optimize(), defines Result from that,
        /// forces all its solutions, and returns the looked-up Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Continuation dispatcher that re-enters the methods above. Each label's state layout is
        /// fixed by the place that created it. Labels 4 and 1 take the frame from arg.getHead(),
        /// while labels 2 and 0 cast arg itself to a Frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null;
            switch(label) {
                case 4:
                // Adjoins the frame to this closure's own env field rather than to an environment
                // from state. The result passes through the static InternalFunction.addjoinresult.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                aresult = ApplyAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                case 3:
                // Resumes the search one element further on, with the start iseg and the frame
                // from before S1 was bound.
                aresult = EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 2:
                // Binds S2 after an accepted element, with the frame as arg.
                aresult = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 1:
                // Same pattern as label 4, but runs the closureid 1 body in each solution's
                // environment.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                aresult = DefineRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                case 0:
                // Records the whole matched argument as OriginalStructure.
                aresult = AddBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // An unknown label leaves aresult null.
            return aresult;
        }
        /// <summary>
        /// Selects the behaviour in apply: 0, 1, 2 or 3. Any other value matches no case, leaves
        /// spf null, and makes apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Keeps cid, and passes env to the base ClosureAtom, which apply and call read as env.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Matches args for the chosen behaviour and runs its body. When exp is CallxOperator,
        /// cases 3 and 1 flatmap the body over every matched frame. Otherwise, and in cases 2 and
        /// 0, only the first frame is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable spf = null;
            switch(closureid) {
                case 2:
                spf = CollectFirst(args, env, globals);
                if (spf != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Only the head frame is adjoined, so later solutions of the match are not run
                    // here.
                    aresult = ApplyCons(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)spf.getHead())), globals);
                }
                break;
                case 3:
                spf = Evaluate(args, env, globals);
                if (spf != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Compared by reference with the CallxOperator symbol from SymbolCatalog.
                    if (exp != SymbolCatalog.CallxOperator) {
                        aresult = ApplyAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)spf.getHead())), globals);
                    } else {
                        // Label 4 with state [globals] makes call run ApplyAppend once per matched
                        // frame.
                        aresult = spf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, (object)globals));
                    }
                }
                break;
                case 1:
                spf = EvaluateSingle(args, env, globals);
                if (spf != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != SymbolCatalog.CallxOperator) {
                        aresult = DefineRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)spf.getHead())), globals);
                    } else {
                        aresult = spf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, (object)globals));
                    }
                }
                break;
                case 0:
                spf = CollectHead(args, env, globals);
                if (spf != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    aresult = DefineOptimized(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)spf.getHead())), globals);
                }
                break;
            }
            // When no match is found, CallxOperator gets the empty stream. A symbol exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException.
            if (spf == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == SymbolCatalog.CallxOperator) {
                    aresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        // The symbol passed as exp becomes the result.
                        aresult = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return aresult;
        }
        /// <summary>
        /// Copies this closure into another environment with the same closureid.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// A Property that registers itself under RStatement and matches expressions by their functor.
    /// </summary>
    [System.Serializable]
    public class MatchProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for it
        /// against FuncallKeyword. It then binds the items after that keyword, and otherwise
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FuncallKeyword)) != null) {
                return EnterSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the argument list as both segment start and position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Params to the segment from exp to nil, so every argument after the keyword is
        /// covered, and returns the frame as one solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// The constructor also registers this instance under RStatement in the environment it
        /// receives. Creating a second one in the same environment adds it, tried first, alongside
        /// that definition.
        /// </summary>
        public MatchProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = e;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = g;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = SymbolCatalog.RStatement;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable(SymbolCatalog.RStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        /// <summary>
        /// Entry point for matching: starts from an empty PairFrame and returns either one frame
        /// binding Params or the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            aresult = MatchExpression(exp, aframe, env, globals);
            return aresult;
        }
    }
}
