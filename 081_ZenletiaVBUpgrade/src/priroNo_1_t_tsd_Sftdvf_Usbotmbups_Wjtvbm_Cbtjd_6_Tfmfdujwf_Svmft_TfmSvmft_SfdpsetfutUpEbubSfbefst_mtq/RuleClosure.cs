/*
 * Implements rule procedures for a Lisp-style matcher runtime in a single RuleClosure class, where
 * closureid picks which of five procedures apply runs. Each procedure first splits its argument
 * list into a Frame of bindings named by RuleSymbols. If the shape does not fit, it returns
 * KStream.theEmptyStream; otherwise it evaluates a body in the closure's environment adjoined with
 * that frame. When the expression is CallXOperatorSymbol, the body runs per frame through flatmap
 * with a GenericInternalFunction, whose label routes back into call. Procedure 2 maps a closure
 * with id 3 over a list of conditions, folding each outcome into a shared Result variable, while
 * procedures 1 and 0 test one condition and yield TRUE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq {
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    
    [System.SerializableAttribute()]
    public class RuleClosure : ClosureAtom {
        
        /// <summary>
        /// Accepts exactly two arguments, binding the first to RsRefSymbol and the second to
        /// OtherExpSymbol; for example, (r e) yields a frame with RsRef=r and OtherExp=e. Any other
        /// length yields theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.OtherExpSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of procedure 4: ignores the bound values and yields the empty list Compound.nil.
        /// </summary>
        public Flowable EmptyResult(Environment env, Globals globals) {
            return Compound.nil;
        }
        
        /// <summary>
        /// Expects exactly (rs form): the first element goes to RsRefSymbol, and the single
        /// remaining element must be an And-headed form, checked by MatchFunctorArgs. For (r (and a
        /// b)) the result is a frame with RsRef=r and Conditions over (a b); an empty list, one
        /// element, or three or more elements give theEmptyStream.
        /// </summary>
        public Flowable MatchPairArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            bool notEmptyResult = (exp != Compound.nil);
            if (notEmptyResult) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // Despite its name, notEmptyResult is true unless exactly one element remains after
            // the first, so only a two-element argument list continues.
            notEmptyResult = ((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil));
            if ((notEmptyResult == false)) {
                return this.MatchFunctorArgs(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when exp is not headed by the And symbol; on
            // success, the cdr of its result holds the condition arguments.
            Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.AndSymbol)));
            if ((expr != null)) {
                return this.ProcessSegment(((Compound)(expr)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ProcessSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ConditionsSymbol to a SegmentAtom built from exp and Compound.nil, so the whole
        /// remaining condition list travels as one value; iseg plays no part.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return (cframe = cframe.addBinding(new Binding(RuleSymbols.ConditionsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        
        /// <summary>
        /// Body of procedure 2. Result is defined as TRUE and forced so it exists before mapping.
        /// MapSegment is then applied to a new closure with id 3, which captures this env, and to
        /// the Conditions segment; this is forced so every condition runs before Result is read.
        /// Each run of closure 3 may overwrite Result, so the returned value is whatever the last
        /// update left.
        /// </summary>
        public Flowable EvaluateAndCollect(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.ResultSymbol, ((Flowable)(Globals.TRUE))))).forceAllSolutions();
            env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new RuleClosure(3, env, globals).crossCons(env.lookupVariable(RuleSymbols.ConditionsSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Matches exactly one argument and binds it to XSymbol; an empty or longer list gives
        /// theEmptyStream. Procedure 3 uses this, and MapSegment calls it once per condition.
        /// </summary>
        public Flowable BindSingleArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            bool notEmptyResult = ((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil));
            if ((notEmptyResult == false)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of procedure 3: applies IsEofNegativeCondition to (RsRef X), stores the outcome in
        /// PartialResult and forces it. RsRef and Result resolve through the environment captured
        /// when EvaluateAndCollect built this closure.
        /// </summary>
        public Flowable UpdateMatchResult(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.PartialResultSymbol, (env.lookupVariable(RuleSymbols.IsEofNegativeConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals))))).forceAllSolutions();
            // Once the head of Result is FALSE it stays FALSE; otherwise it takes PartialResult.
            // For conditions giving TRUE, FALSE, TRUE, Result goes TRUE, then FALSE, then stays
            // FALSE.
            return env.setVariable(RuleSymbols.ResultSymbol, ((object)(((Flowable)(env.lookupVariable(RuleSymbols.ResultSymbol)).getHead()))) == ((object)(Globals.FALSE)) ? Globals.FALSE : env.lookupVariable(RuleSymbols.PartialResultSymbol));
        }
        
        /// <summary>
        /// Same argument shape as MatchPairArgs, (rs form), but the form must be headed by
        /// ParenSymbol and carry exactly one condition, which is tested during matching.
        /// </summary>
        public Flowable MatchSingleArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            bool notEmptyResult = (exp != Compound.nil);
            if (notEmptyResult) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            notEmptyResult = ((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil));
            if ((notEmptyResult == false)) {
                return this.MatchFunctorSingle(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.ParenSymbol)));
            if ((expr != null)) {
                return this.MatchSingleFunctorArgs(((Compound)(expr)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continues only when exactly one argument follows the Paren functor. The frame with
        /// Condition bound is then checked by CheckMatchResult, so a failing condition makes the
        /// whole match fail.
        /// </summary>
        public Flowable MatchSingleFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                Flowable matchresult = this.BindSingleExpression(exp.car, cframe, env, globals);
                return this.CheckMatchResult(matchresult, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs ApplyMatchRule in env adjoined with the candidate frame. An empty outcome rejects
        /// the frame. A singleton outcome keeps the frame unless the outcome is Globals.FALSE by
        /// reference. A longer stream is flatmapped with label 2, which keeps the frame once per
        /// element that is not FALSE.
        /// </summary>
        public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable result = null;
                result = this.ApplyMatchRule(env.adjoin(((Frame)(matchresult))), globals);
                if ((result == KStream.theEmptyStream)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if (result.isSingletonStream()) {
                        if ((object.ReferenceEquals(result, Globals.FALSE) == false)) {
                            result = matchresult;
                        }
                        else {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else {
                        Flowable mr = matchresult;
                        result = result.flatmap(new GenericInternalFunction(this, 2, new object[] {
                                        mr}));
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Calls the IsEofNegativeCondition procedure bound in env with the list (RsRef Condition)
        /// and a null expression.
        /// </summary>
        public Flowable ApplyMatchRule(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.IsEofNegativeConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Extends the frame with Condition bound to the single argument; this step cannot fail, so
        /// CheckMatchResult always receives a frame.
        /// </summary>
        public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.ConditionSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Body of procedure 1, also reached through label 3 in call: once the match has succeeded,
        /// the answer is TRUE.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals) {
            return Globals.TRUE;
        }
        
        /// <summary>
        /// Mirror of MatchSingleArgs for procedure 0: the form must be headed by NotSymbol and hold
        /// exactly one condition, which is tested with IsEofCondition instead of
        /// IsEofNegativeCondition.
        /// </summary>
        public Flowable MatchListArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            bool notEmptyResult = (exp != Compound.nil);
            if (notEmptyResult) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            notEmptyResult = ((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil));
            if ((notEmptyResult == false)) {
                return this.MatchListFunctor(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.NotSymbol)));
            if ((expr != null)) {
                return this.MatchListFunctorArgs(((Compound)(expr)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchListFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                Flowable matchresult = this.BindListExpression(exp.car, cframe, env, globals);
                return this.CheckListMatch(matchresult, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filtering as CheckMatchResult, but a multi-element outcome is flatmapped with label
        /// 0, which call handles the same way as label 2.
        /// </summary>
        public Flowable CheckListMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else {
                Flowable result = null;
                result = this.ApplyListRule(env.adjoin(((Frame)(matchresult))), globals);
                if ((result == KStream.theEmptyStream)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if (result.isSingletonStream()) {
                        if ((object.ReferenceEquals(result, Globals.FALSE) == false)) {
                            result = matchresult;
                        }
                        else {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else {
                        Flowable mr = matchresult;
                        result = result.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        mr}));
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Applies the IsEofCondition procedure bound in env to (RsRef Condition), with a null
        /// expression.
        /// </summary>
        public Flowable ApplyListRule(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.IsEofConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable BindListExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.ConditionSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable ReturnTrueList(Environment env, Globals globals) {
            return Globals.TRUE;
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction: label is the number given when the
        /// function was made, and state is its captured array. Labels 4, 3 and 1 receive a frame
        /// stream, adjoin its head to env, and run the bodies of procedures 2, 1 and 0 with the
        /// Globals held in state[0]. Labels 2 and 0 receive one condition outcome and return the
        /// frame captured in state[0] unless that outcome is Globals.FALSE.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 4:
                    // The adjoined environment is stored in the static field
                    // InternalFunction.addjoinresult and passed on from there.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return this.EvaluateAndCollect(InternalFunction.addjoinresult, ((Globals)(state[0])));
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return this.ReturnTrue(InternalFunction.addjoinresult, ((Globals)(state[0])));
                case 2:
                    bool notEmptyResult = (arg != Globals.FALSE);
                    if (notEmptyResult) {
                        return ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return this.ReturnTrueList(InternalFunction.addjoinresult, ((Globals)(state[0])));
                case 0:
                    notEmptyResult = (arg != Globals.FALSE);
                    if (notEmptyResult) {
                        return ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
            }
            // Reached only for a label outside 0 to 4, and returns null.
            return result;
        }
        
        /// <summary>
        /// Selects the procedure apply runs: 0 tests a Not-headed condition, 1 a Paren-headed
        /// condition, 2 an And-headed list, 3 updates Result per condition, and 4 takes two
        /// arguments and yields the empty list.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not stored; only the environment is passed to ClosureAtom, which supplies the
        /// env field used throughout.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid: the matching method builds a frame or theEmptyStream, and on
        /// success the body runs in env adjoined with the head of that frame. For procedures 0 to
        /// 2, an exp of CallXOperatorSymbol makes the body run per frame through flatmap with
        /// labels 1, 3 or 4. Any other exp uses only the first frame, evaluated at once.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable evres = null;
            switch (this.closureid) {
                case 3:
                    evres = this.BindSingleArg(args, env, globals);
                    if ((evres != KStream.theEmptyStream)) {
                        result = this.UpdateMatchResult(env.adjoin(((Frame)(evres.getHead()))), globals);
                    }
                    break;
                case 4:
                    evres = this.BuildPairFrame(args, env, globals);
                    if ((evres != KStream.theEmptyStream)) {
                        result = this.EmptyResult(env.adjoin(((Frame)(evres.getHead()))), globals);
                    }
                    break;
                case 2:
                    evres = this.MatchPairArgs(args, env, globals);
                    if ((evres != KStream.theEmptyStream)) {
                        if ((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == false)) {
                            result = this.EvaluateAndCollect(env.adjoin(((Frame)(evres.getHead()))), globals);
                        }
                        else {
                            result = evres.flatmap(new GenericInternalFunction(this, 4, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 1:
                    evres = this.MatchSingleArgs(args, env, globals);
                    if ((evres != KStream.theEmptyStream)) {
                        if ((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == false)) {
                            result = this.ReturnTrue(env.adjoin(((Frame)(evres.getHead()))), globals);
                        }
                        else {
                            result = evres.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 0:
                    evres = this.MatchListArgs(args, env, globals);
                    if ((evres != KStream.theEmptyStream)) {
                        if ((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == false)) {
                            result = this.ReturnTrueList(env.adjoin(((Frame)(evres.getHead()))), globals);
                        }
                        else {
                            result = evres.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                            globals}));
                        }
                    }
                    break;
            }
            // On a failed match outside CallX mode, a symbol exp is returned unchanged and any
            // other exp raises OutOfTheLanguageException; in CallX mode, failure gives the empty
            // stream. An unknown closureid leaves evres null, skips this block and returns null.
            if ((evres == KStream.theEmptyStream)) {
                if ((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == false)) {
                    if ((exp is SymbolAtom)) {
                        return exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
                else {
                    result = KStream.theEmptyStream;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same procedure to the given environment; globals is passed as null because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(this.closureid, env, null);
        }
    }
}
