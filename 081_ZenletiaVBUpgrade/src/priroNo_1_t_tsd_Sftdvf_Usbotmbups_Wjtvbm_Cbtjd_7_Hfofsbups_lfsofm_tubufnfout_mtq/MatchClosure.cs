#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
    using System;
    using br = Zenletia.Kablok.Runtime;
    using sexps = Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid; each instance holds an id and the
    /// environment it captures, and getcopy keeps the id when rebinding to another environment.
    /// </summary>
    [Serializable()]
    public class MatchClosure : br.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects the branch in apply and call's callers; only 0 to 4 have a case in apply, so any
        /// other value leaves newenv and the result null and apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only the id is kept here, and env is handed to the
        /// base constructor.
        /// </summary>
        public MatchClosure(int cid, br.evaluator.environments.Environment env, br.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Binder for rule 3: takes the first three list items in order as LineIfOptAtom, ExpAtom
        /// and StThenAtom, then hands the remainder to BindRestSegment. For (a b c d e) that gives
        /// a, b, c and a segment of (d e); a list shorter than three returns theEmptyStream, which
        /// apply reads as no match.
        /// </summary>
        public br.evaluator.streams.Flowable BindThreeArgs(sexps.compounds.Compound exp, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            // Bindings accumulate by reassigning cframe, so the frame returned by each addBinding
            // is the one carried forward.
            br.evaluator.environments.Frame cframe = br.evaluator.environments.PairFrame.nil;
            if ((exp != sexps.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.LineIfOptAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != sexps.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.ExpAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != sexps.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.StThenAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice; with exactly three items the remainder is nil and
            // ElseIfPairsAtom becomes an empty segment.
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps whatever is left of the list, nil included, in a SegmentAtom bound to
        /// ElseIfPairsAtom, so this step never fails; the frame itself is returned as the Flowable.
        /// </summary>
        public br.evaluator.streams.Flowable BindRestSegment(sexps.compounds.Compound exp, sexps.compounds.Compound iseg, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.ElseIfPairsAtom, ((br.evaluator.streams.Flowable)(new sexps.atoms.SegmentAtom(exp, sexps.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Body of rule 3, run where the four names from BindThreeArgs are bound. It computes a
        /// condition, defines FunctorAtom from it, builds the else-if part and the then part, and
        /// finally applies the evaluated functor to the rewritten ExpAtom, the then part and the
        /// else-if items.
        /// </summary>
        public br.evaluator.streams.Flowable SolveConstraints(br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            br.evaluator.streams.Flowable condition;
            // Outer test: LineIfOptAtom must equal a segment holding the result of applying
            // LineIfKeyword to no arguments.
            if ((env.lookupVariable(VbStatementSymbols.EqualPredicate).apply(env.lookupVariable(VbStatementSymbols.LineIfOptAtom).crossCons(env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(env.lookupVariable(VbStatementSymbols.LineIfKeyword).apply(sexps.compounds.Compound.nil, null, globals).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(sexps.compounds.Compound.nil)), null, globals).getHead() != br.evaluator.Globals.FALSE)) {
                // Second test: the StThenAtom value must pass NotHasUpgradeTodoPredicate.
                if ((env.lookupVariable(VbStatementSymbols.NotHasUpgradeTodoPredicate).apply(env.lookupVariable(VbStatementSymbols.StThenAtom).crossCons(sexps.compounds.Compound.nil), null, globals).getHead() != br.evaluator.Globals.FALSE)) {
                    // Compares ElseIfPairsAtom with a segment holding only the NopKeyword result;
                    // the same comparison is made again below when elseIfPart is chosen.
                    br.evaluator.streams.Flowable elseIfCheck = env.lookupVariable(VbStatementSymbols.EqualPredicate).apply(env.lookupVariable(VbStatementSymbols.ElseIfPairsAtom).crossCons(env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(env.lookupVariable(VbStatementSymbols.NopKeyword).apply(sexps.compounds.Compound.nil, null, globals).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(sexps.compounds.Compound.nil)), null, globals);
                    condition = elseIfCheck.flatmap(new br.utils.GenericInternalFunction(this, 3, new object[] {
                                    env,
                                    globals}));
                }
                else {
                    // Either earlier test failing makes the condition FALSE without running the
                    // else-if checks.
                    condition = br.evaluator.Globals.FALSE;
                }
            }
            else {
                condition = br.evaluator.Globals.FALSE;
            }
            ((br.parser.sexpressions.Sexp)(env.defineVariable(VbStatementSymbols.FunctorAtom, ((condition.getHead() == br.evaluator.Globals.FALSE) ? env.lookupVariable(VbStatementSymbols.IfMarker) : env.lookupVariable(VbStatementSymbols.LineIfMarker))))).forceAllSolutions();
            // When ElseIfPairsAtom is not the Nop segment, its items go to a fresh rule-4 closure
            // through MapSegmentAtom; when it is, the else part is ElseMarker applied to an empty
            // SeqMarker form.
            br.evaluator.streams.Flowable elseIfPart = ((env.lookupVariable(VbStatementSymbols.EqualPredicate).apply(env.lookupVariable(VbStatementSymbols.ElseIfPairsAtom).crossCons(env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(env.lookupVariable(VbStatementSymbols.NopKeyword).apply(sexps.compounds.Compound.nil, null, globals).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(sexps.compounds.Compound.nil)), null, globals).getHead() == br.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(VbStatementSymbols.MapSegmentAtom).apply(new MatchClosure(4, env, globals).crossCons(env.lookupVariable(VbStatementSymbols.ElseIfPairsAtom).crossCons(sexps.compounds.Compound.nil)), null, globals) 
                        : env.lookupVariable(VbStatementSymbols.ElseMarker).apply(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(sexps.compounds.Compound.nil, null, globals).crossCons(sexps.compounds.Compound.nil), null, globals));
            // The then part is SeqMarker applied to the ResRewrite of StThenAtom, passed with
            // crossAppend rather than crossCons.
            br.evaluator.streams.Flowable thenPart = env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StThenAtom).crossCons(sexps.compounds.Compound.nil), null, globals).crossAppend(sexps.compounds.Compound.nil), null, globals);
            // The functor is FunctorAtom's value evaluated against env.optimize(), which is why
            // FunctorAtom has to be defined first.
            br.evaluator.streams.Flowable functor = env.lookupVariable(VbStatementSymbols.EvalAtom).apply(env.lookupVariable(VbStatementSymbols.FunctorAtom).crossCons(((br.parser.sexpressions.Sexp)(env.optimize())).crossCons(sexps.compounds.Compound.nil)), null, globals);
            // Arguments in order: rewritten ExpAtom, the then part as one element, then elseIfPart
            // joined with crossAppend.
            return functor.apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExpAtom).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(thenPart.crossCons(elseIfPart.crossAppend(sexps.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Binder for rule 4: accepts exactly one argument and binds it to XAtom; () or (a b) give
        /// theEmptyStream. The frame is returned as the Flowable and apply reads it back with
        /// getHead.
        /// </summary>
        public br.evaluator.streams.Flowable BindSingleArg(sexps.compounds.Compound exp, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            br.evaluator.environments.Frame cframe = br.evaluator.environments.PairFrame.nil;
            if (((exp == sexps.compounds.Compound.nil) 
                        || (exp.cdr != sexps.compounds.Compound.nil))) {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.XAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Continuation for label 3, called per result of the Nop-segment comparison. A symbolic
        /// result cannot be decided and raises UnknownErrorException; FALSE triggers the fallback
        /// test on ElseIfPairsAtom, whose results go to label 2; any other value passes through as
        /// the condition.
        /// </summary>
        public br.evaluator.streams.Flowable ReduceCondition(br.parser.sexpressions.Sexp arg, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new br.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == br.evaluator.Globals.FALSE)) {
                return ((br.evaluator.streams.Flowable)(env.lookupVariable(VbStatementSymbols.NotHasUpgradeTodoPredicate).apply(env.lookupVariable(VbStatementSymbols.ElseIfPairsAtom).crossCons(sexps.compounds.Compound.nil), null, globals).flatmap(new br.utils.GenericInternalFunction(this, 2, new object[] {
                                env,
                                globals}))));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Continuation for label 2: the same symbolic check, after which FALSE or any other value
        /// is returned unchanged.
        /// </summary>
        public br.evaluator.streams.Flowable ReduceConditionConstant(br.parser.sexpressions.Sexp arg, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new br.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == br.evaluator.Globals.FALSE)) {
                return br.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Binder for rule 2: with exactly one argument, runs MatchSchArgs with PairMatcher against
        /// it and flatmaps a SchMatcherInternalFunction built from SchAtom and the same matcher
        /// list; the frames produced become newenv in apply. Zero or several arguments give
        /// theEmptyStream.
        /// </summary>
        public br.evaluator.streams.Flowable MatchArguments(sexps.compounds.Compound exp, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            br.evaluator.environments.Frame cframe = br.evaluator.environments.PairFrame.nil;
            if (((exp == sexps.compounds.Compound.nil) 
                        || (exp.cdr != sexps.compounds.Compound.nil))) {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return new br.matcher.MatchSchArgs().apply(new br.matcher.SchMatcherFuncList(new MatchClosure.PairMatcher(env), null), exp.car, cframe, env, globals).flatmap(new br.matcher.SchMatcherInternalFunction(VbStatementSymbols.SchAtom, new br.matcher.SchMatcherFuncList(new MatchClosure.PairMatcher(env), null), exp.car, env));
            }
        }
        
        /// <summary>
        /// Body of rule 2: the bindings are ignored and FALSE is returned for every match.
        /// </summary>
        public br.evaluator.streams.Flowable ReturnFalse(br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            return br.evaluator.Globals.FALSE;
        }
        
        public br.evaluator.streams.Flowable MatchPattern(sexps.compounds.Compound exp, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            br.evaluator.environments.Frame cframe = br.evaluator.environments.PairFrame.nil;
            if (((exp == sexps.compounds.Compound.nil) 
                        || (exp.cdr != sexps.compounds.Compound.nil))) {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return new br.matcher.MatchSchArgs().apply(new br.matcher.SchMatcherFuncList(new MatchClosure.RestMatcher(env), null), exp.car, cframe, env, globals).flatmap(new br.matcher.SchMatcherInternalFunction(VbStatementSymbols.SchAtom, new br.matcher.SchMatcherFuncList(new MatchClosure.RestMatcher(env), null), exp.car, env));
            }
        }
        
        /// <summary>
        /// Body of rule 1: returns FALSE whatever RestMatcher bound.
        /// </summary>
        public br.evaluator.streams.Flowable ReturnFalseNoBindings(br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            return br.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Binder for rule 0: only checks that there is exactly one argument and returns an empty
        /// frame, binding nothing.
        /// </summary>
        public br.evaluator.streams.Flowable EmptyFrame(sexps.compounds.Compound exp, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            br.evaluator.environments.Frame cframe = br.evaluator.environments.PairFrame.nil;
            if (((exp == sexps.compounds.Compound.nil) 
                        || (exp.cdr != sexps.compounds.Compound.nil))) {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Body of rule 0: TRUE for any single argument.
        /// </summary>
        public br.evaluator.streams.Flowable TrueResult(br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            return br.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Continuation dispatcher reached through GenericInternalFunction; label is the number
        /// given when the continuation was built and state is its object array. Labels 4, 1 and 0
        /// receive a frame in arg and extend this.env with it; labels 3 and 2 receive a value and
        /// take env from state[0] and globals from state[1]. An unknown label returns null.
        /// </summary>
        public override br.evaluator.streams.Flowable call(int label, object[] state, br.parser.sexpressions.Sexp arg) {
            br.evaluator.streams.Flowable resultFlowable = null;
            switch (label) {
                case 4:
                    // addjoinresult is a static field written here and read on the next line, so
                    // its value is shared by every instance and holds only until the next write.
                    br.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((br.evaluator.environments.Frame)(arg.getHead())));
                    // Deferred rule-3 body, reached once per frame when apply saw
                    // CallxOperatorAtom.
                    resultFlowable = this.SolveConstraints(br.evaluator.streams.InternalFunction.addjoinresult, ((br.evaluator.Globals)(state[0])));
                    break;
                case 3:
                    resultFlowable = this.ReduceCondition(arg, ((br.evaluator.environments.Environment)(state[0])), ((br.evaluator.Globals)(state[1])));
                    break;
                case 2:
                    resultFlowable = this.ReduceConditionConstant(arg, ((br.evaluator.environments.Environment)(state[0])), ((br.evaluator.Globals)(state[1])));
                    break;
                case 1:
                    // Labels 1 and 0 only extend the environment before returning FALSE, so each
                    // frame yields one FALSE.
                    br.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((br.evaluator.environments.Frame)(arg.getHead())));
                    resultFlowable = this.ReturnFalse(br.evaluator.streams.InternalFunction.addjoinresult, ((br.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    br.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((br.evaluator.environments.Frame)(arg.getHead())));
                    resultFlowable = this.ReturnFalseNoBindings(br.evaluator.streams.InternalFunction.addjoinresult, ((br.evaluator.Globals)(state[0])));
                    break;
            }
            return resultFlowable;
        }
        
        /// <summary>
        /// Body of rule 4; Evaluate only forwards to EvaluateClauses.
        /// </summary>
        public br.evaluator.streams.Flowable Evaluate(br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            return this.EvaluateClauses(env, globals);
        }
        
        /// <summary>
        /// Reads the head of XAtom and tries to match it as an EpairAtom form with exactly two
        /// arguments. Epair(c s) becomes ElseIfMarker applied to ResRewrite of c and ResRewrite of
        /// s; anything else becomes ElseMarker applied to ResRewrite of the whole item.
        /// </summary>
        public br.evaluator.streams.Flowable EvaluateClauses(br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            br.parser.sexpressions.Sexp carE = env.lookupVariable(VbStatementSymbols.XAtom).getHead();
            br.evaluator.streams.Flowable newenv = null;
            br.evaluator.environments.Frame cframe = br.evaluator.environments.PairFrame.nil;
            // The assignment inside the test keeps MatchFunctor's frame for the adjoin below.
            if (((newenv = this.MatchFunctor(carE, cframe, env, globals)) != br.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead())));
                return ((br.evaluator.streams.Flowable)(env.lookupVariable(VbStatementSymbols.ElseIfMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CondAtom).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StatAtom).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(sexps.compounds.Compound.nil)), null, globals)));
            }
            else {
                // The no-match path still extends env with an empty frame before looking up
                // ElseMarker and XAtom.
                newenv = br.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead())));
                return ((br.evaluator.streams.Flowable)(env.lookupVariable(VbStatementSymbols.ElseMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.XAtom).crossCons(sexps.compounds.Compound.nil), null, globals).crossCons(sexps.compounds.Compound.nil), null, globals)));
            }
        }
        
        /// <summary>
        /// A non-null result of the functor check is treated as a compound whose cdr holds the
        /// arguments; null means the functor was not EpairAtom.
        /// </summary>
        public br.evaluator.streams.Flowable MatchFunctor(br.parser.sexpressions.Sexp exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            if (((exp = br.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.EpairAtom)) != null)) {
                return this.BindTwoArgs(((sexps.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments, bound in order to CondAtom and StatAtom; Epair(c s)
        /// gives Cond=c and Stat=s, while one or three arguments give theEmptyStream.
        /// </summary>
        public br.evaluator.streams.Flowable BindTwoArgs(sexps.compounds.Compound exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.CondAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.StatAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return br.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point: closureid chooses the binder and body. For ids 3, 2 and 1, when exp is
        /// CallxOperatorAtom the body is flatmapped over every frame from the binder via
        /// continuation labels 4, 1 and 0; otherwise only the first frame, taken with getHead, is
        /// used.
        /// </summary>
        public override br.evaluator.streams.Flowable apply(sexps.compounds.Compound args, br.evaluator.streams.Flowable exp, br.evaluator.Globals globals) {
            br.evaluator.streams.Flowable resultFlowable = null;
            br.evaluator.streams.Flowable newenv = null;
            switch (this.closureid) {
                case 4:
                    newenv = this.BindSingleArg(args, this.env, globals);
                    if ((newenv != br.evaluator.streams.KStream.theEmptyStream)) {
                        // Ids 4 and 0 ignore exp and run the body on the first frame.
                        resultFlowable = this.Evaluate(this.env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead()))), globals);
                    }
                    break;
                case 3:
                    newenv = this.BindThreeArgs(args, this.env, globals);
                    if ((newenv != br.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != VbStatementSymbols.CallxOperatorAtom)) {
                            resultFlowable = this.SolveConstraints(this.env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead()))), globals);
                        }
                        else {
                            // Label 4 runs SolveConstraints once per frame, with globals as the
                            // only state entry.
                            resultFlowable = newenv.flatmap(new br.utils.GenericInternalFunction(this, 4, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 2:
                    newenv = this.MatchArguments(args, this.env, globals);
                    if ((newenv != br.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != VbStatementSymbols.CallxOperatorAtom)) {
                            resultFlowable = this.ReturnFalse(this.env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead()))), globals);
                        }
                        else {
                            resultFlowable = newenv.flatmap(new br.utils.GenericInternalFunction(this, 1, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 1:
                    newenv = this.MatchPattern(args, this.env, globals);
                    if ((newenv != br.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != VbStatementSymbols.CallxOperatorAtom)) {
                            resultFlowable = this.ReturnFalseNoBindings(this.env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead()))), globals);
                        }
                        else {
                            resultFlowable = newenv.flatmap(new br.utils.GenericInternalFunction(this, 0, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 0:
                    newenv = this.EmptyFrame(args, this.env, globals);
                    if ((newenv != br.evaluator.streams.KStream.theEmptyStream)) {
                        resultFlowable = this.TrueResult(this.env.adjoin(((br.evaluator.environments.Frame)(newenv.getHead()))), globals);
                    }
                    break;
            }
            // Binding failed: under CallxOperatorAtom the result is empty; otherwise a symbol exp
            // is returned as is, and any other exp, null included, raises
            // OutOfTheLanguageException.
            if ((newenv == br.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == VbStatementSymbols.CallxOperatorAtom)) {
                    resultFlowable = br.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is br.parser.sexpressions.atoms.SymbolAtom)) {
                        resultFlowable = exp;
                    }
                    else {
                        throw new br.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return resultFlowable;
        }
        
        /// <summary>
        /// Copies keep closureid and take the new environment; globals is passed as null because
        /// the constructor does not keep it.
        /// </summary>
        public override br.parser.sexpressions.atoms.ClosureAtom getcopy(br.evaluator.environments.Environment env) {
            return new MatchClosure(this.closureid, env, null);
        }
        
        [Serializable()]
        public class PairMatcher : br.matcher.SchMatcherFunc {
            
            private br.evaluator.environments.Environment env = null;
            
            public PairMatcher(br.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public br.evaluator.streams.Flowable MatchFunctor(br.parser.sexpressions.Sexp exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                if (((exp = br.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.TodoKeyword)) != null)) {
                    return this.BindArgs(((sexps.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return br.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public br.evaluator.streams.Flowable BindArgs(sexps.compounds.Compound exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                if ((exp.Length() == 2)) {
                    cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.XAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.YAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return br.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Override the matcher calls; forwards to MatchFunctor so new bindings extend the
            /// cframe it is given.
            /// </summary>
            public override br.evaluator.streams.Flowable match(br.parser.sexpressions.Sexp exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                return this.MatchFunctor(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Matcher for rule 1: succeeds for an UpgradeTodoKeyword form with at least one argument.
        /// </summary>
        [Serializable()]
        public class RestMatcher : br.matcher.SchMatcherFunc {
            
            private br.evaluator.environments.Environment env = null;
            
            public RestMatcher(br.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public br.evaluator.streams.Flowable MatchFunctor(br.parser.sexpressions.Sexp exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                // A non-null result means the functor is UpgradeTodoKeyword and its cdr is the
                // argument list.
                if (((exp = br.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.UpgradeTodoKeyword)) != null)) {
                    return this.BindHead(((sexps.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return br.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// UpgradeTodo(a b c) gives X=a and Y the segment (b c); UpgradeTodo(a) gives Y an
            /// empty segment; with no arguments the match fails.
            /// </summary>
            public br.evaluator.streams.Flowable BindHead(sexps.compounds.Compound exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                if ((exp != sexps.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.XAtom, ((br.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return br.evaluator.streams.KStream.theEmptyStream;
                }
                return this.BindSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Always succeeds: the remaining list, even nil, is wrapped as a SegmentAtom bound to
            /// YAtom.
            /// </summary>
            public br.evaluator.streams.Flowable BindSegment(sexps.compounds.Compound exp, sexps.compounds.Compound iseg, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new br.evaluator.environments.Binding(VbStatementSymbols.YAtom, ((br.evaluator.streams.Flowable)(new sexps.atoms.SegmentAtom(exp, sexps.compounds.Compound.nil)))));
            }
            
            public override br.evaluator.streams.Flowable match(br.parser.sexpressions.Sexp exp, br.evaluator.environments.Frame cframe, br.evaluator.environments.Environment env, br.evaluator.Globals globals) {
                return this.MatchFunctor(exp, cframe, env, globals);
            }
        }
    }
}
