/*
 * Rewrites argument lists by pattern matching, with closureid choosing one of four routines inside
 * apply. Id 0 scans a list for an element that WfeHelper accepts as a SeqKeyword call and binds S1
 * (the elements before it), Stats (that call's arguments) and S2 (the elements after it).
 * ComposeClauses then sorts Stats into Declarations and NonDeclarations and rebuilds a
 * ClassKeyword form. Id 1 sorts one element, id 2 binds OtherType and Rest and calls VariantRef,
 * and id 3 evaluates VariantRef for the SetIsCreateObjectType call. Matches come back as lazy
 * streams of frames, and call() is the re-entry point for the continuations those streams run.
 * ComposeClauses must define Declarations and NonDeclarations before mapping the id-1 closures
 * that update them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
    [System.Serializable()]
    public class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Picks the branch of apply; only 0 to 3 have branches, and getcopy carries the value into
        /// the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored, so getcopy can pass null.
        /// </summary>
        public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is the list to match; exp is compared with CallxOperator and becomes the result
        /// when no match exists and it is a SymbolAtom.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = null;
            bool tempCondition;
            switch (this.closureid) {
                case 1:
                    // Matches only a list of exactly one element, binding X to it.
                    exp1 = MatchSingleElement(args, this.env, globals);
                    tempCondition = (object)exp1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tempCondition) {
                        // getHead takes the first frame of the stream; adjoining it puts X in
                        // scope for ProcessHead.
                        result = ProcessHead(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp1.getHead()))), globals);
                    }
                    break;
                case 3:
                    // Accepts only an empty argument list; the empty PairFrame is then the single
                    // match, with no bindings.
                    tempCondition = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!tempCondition) {
                        exp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = EvaluateQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp1.getHead()))), globals);
                    }
                    else {
                        // Any argument makes the match fail, so control reaches the fallback after
                        // the switch.
                        exp1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Binds OtherType to the first element and Rest to the remainder; fails only
                    // on an empty list.
                    exp1 = MatchHead(args, this.env, globals);
                    tempCondition = (object)exp1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tempCondition) {
                        // With CallxOperator every matched frame goes through flatmap, and call()
                        // re-enters with label 3; otherwise only the first frame is used.
                        tempCondition = (object)exp == (object)SymbolCatalog.CallxOperator;
                        if (!tempCondition) {
                            result = ApplyStoredGoal(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp1.getHead()))), globals);
                        } else {
                            result = exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // For (a (SeqKeyword p q) c) the first match has S1 = (a), Stats = (p q) and
                    // S2 = (c).
                    exp1 = StartSegments(args, this.env, globals);
                    tempCondition = (object)exp1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tempCondition) {
                        // With CallxOperator all segmentations feed ComposeClauses through call()
                        // label 2; otherwise only the first one does.
                        tempCondition = (object)exp == (object)SymbolCatalog.CallxOperator;
                        if (!tempCondition) {
                            result = ComposeClauses(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp1.getHead()))), globals);
                        } else {
                            result = exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Runs only when the chosen match produced the empty stream.
            tempCondition = !((object)exp1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!tempCondition) {
                tempCondition = !((object)exp == (object)SymbolCatalog.CallxOperator);
                if (!tempCondition) {
                    // Under CallxOperator a failed match yields no solutions rather than an error.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    tempCondition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!tempCondition) {
                        // A symbol is handed back unchanged when nothing matched.
                        result = exp;
                    } else {
                        // Anything else that fails to match is rejected with
                        // OutOfTheLanguageException.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps closureid but binds the copy to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ClauseClosure(closureid, env, null);
        }
        /// <summary>
        /// Resumes the continuations built in this class; label and state layout must match the
        /// GenericInternalFunction and GenericPromise objects constructed below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 3:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult before ApplyStoredGoal reads it; state[0]
                    // holds globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = ApplyStoredGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    // Same as label 3, but each matched frame goes to ComposeClauses.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = ComposeClauses(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    // State is {exp, iseg, save, env, globals} from MatchSegments; taking exp.cdr
                    // restarts the scan one element past the match just returned, from the frame
                    // saved before S1 was bound.
                    result = MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 0:
                    // State is {rest of list, env, globals} from MatchEachGoal; arg is the frame
                    // from MatchFunctorCall, to which S2 is added.
                    result = MatchFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Delegates with no extra work.
            return ProcessHeadAndRest(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadAndRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // X is the single element bound by MatchSingleElement.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp x = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(SymbolCatalog.X)).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = null;
            // Passing the empty PairFrame means success yields that frame, so adjoining it adds no
            // bindings.
            if (!((object)(c = CheckIsType(x, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(c.getHead())));
                // Appends X to Declarations through Segment and writes it back with setVariable to
                // the Declarations that ComposeClauses defined; with Declarations = (d1) and X =
                // d2, Segment receives (d1 d2).
                return env.setVariable(SymbolCatalog.Declarations, env.lookupVariable(SymbolCatalog.Segment).apply((env.lookupVariable(SymbolCatalog.Declarations).crossAppend((env.lookupVariable(SymbolCatalog.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
            } else {
                // Failed type check: the empty frame is adjoined so both branches have the same
                // environment shape.
                c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(c.getHead())));
                // Same append, but into NonDeclarations.
                return env.setVariable(SymbolCatalog.NonDeclarations, env.lookupVariable(SymbolCatalog.Segment).apply((env.lookupVariable(SymbolCatalog.NonDeclarations).crossAppend((env.lookupVariable(SymbolCatalog.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
            }
        }
        /// <summary>
        /// Returns cframe when AMHelper.isType says expr is an RModuleDeclaration, otherwise the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RModuleDeclaration, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Succeeds only when exp is non-empty and its cdr is nil: (a) binds X to a, while ()
            // and (a b) fail.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStoredGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls whatever is bound to VariantRef in env, with an empty argument list.
            return env.lookupVariable(SymbolCatalog.VariantRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Steps run in a fixed order: both accumulators are defined empty, the id-1 closures then
        /// fill them, and only afterwards is the result assembled from them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Declarations, env.lookupVariable(SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.NonDeclarations, env.lookupVariable(SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.MapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq.ClauseClosure(1, env, (globals)).crossCons((env.lookupVariable(SymbolCatalog.Stats).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // Builds ClassKeyword over S1 ++ Declarations ++
            // (RemKeyword(SeqKeyword(NonDeclarations...)) . S2); for S1 = (a), Declarations = (d)
            // and NonDeclarations = (n), S2 = (c), the arguments are (a d RemKeyword-result c).
            return env.lookupVariable(SymbolCatalog.ClassKeyword).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.Declarations).crossAppend(env.lookupVariable(SymbolCatalog.RemKeyword).apply(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.NonDeclarations).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Tries each position from exp onward, binding S1 to the prefix from iseg up to that
        /// position, until MatchEachGoal finds a SeqKeyword call there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rt = null;
            // high is bound into cframe and then widened in place by setEnd as the scan moves past
            // failed positions.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom high = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(high))));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool tempCondition = !((object)(rt = (MatchEachGoal(exp, cframe, env, globals))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (tempCondition) {
                    // Returns this match first and interleaves the later matches, which label 1
                    // computes lazily from the frame saved before S1 was bound.
                    return rt.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, save, env, globals }));
                } else {
                    exp = exp.cdr;
                    // Extends S1 to include the element just skipped.
                    high.setEnd(exp);
                }
            }
            // exp is nil here, so this yields the empty stream: no element matched.
            return MatchEachGoal(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The scan starts with S1 empty, since iseg and exp are the same list.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchSegments(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to everything after the matched call.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 runs from exp to the end of the list; iseg plays no part in the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from the WfeHelper check counts as a match against SeqKeyword; the
            // returned expression is then treated as a Compound.
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.SeqKeyword)))) == (object)null)) {
                // The cdr holds the call's arguments, which become Stats.
                return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Stats to the whole argument list.
            return BindArgumentSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Adds Stats as a segment from exp to the list end to the frame being built.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stats, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Matches the element at this position and extends each resulting frame with S2
                // through call() label 0.
                return MatchFunctorCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                // No element is left to test, so there is no match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first element goes to OtherType; Rest gets the remaining elements.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest spans exp to the end; for (t u v) it is (u v).
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// Defines V from VariantRef, runs the SetIsCreateObjectType call from
        /// MUtils.the_sexecuting on it with argument TRUE, and returns V.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.V, env.lookupVariable(SymbolCatalog.VariantRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // rt is bound to V's current value, which the define just above must supply first.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rt = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsCreateObjectType, env.lookupVariable(SymbolCatalog.V));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound it;
            // The one-element list (TRUE) is built once and then reused from
            // MetadataAtoms.TrueArguments.
            if ((object)global::Zenletia.VBUpgrade.TypeRules.MetadataAtoms.TrueArguments == (object)null) {
                it = global::Zenletia.VBUpgrade.TypeRules.MetadataAtoms.TrueArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            } else {
                it = global::Zenletia.VBUpgrade.TypeRules.MetadataAtoms.TrueArguments;
            }
            // Forced for its effect; its solutions are discarded.
            rt.apply(it, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // Looks V up again, so the result is whatever V holds after the call above.
            return env.lookupVariable(SymbolCatalog.V);
        }
    }
}
