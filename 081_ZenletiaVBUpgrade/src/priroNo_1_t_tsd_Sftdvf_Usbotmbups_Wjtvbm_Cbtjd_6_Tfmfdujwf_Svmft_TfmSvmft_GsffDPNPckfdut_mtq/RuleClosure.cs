/*
 * Implements four rewrite rules as one closure type, with closureid picking the rule: 0 evaluates
 * its single argument, 1 rewrites a compound's operands depth-first and then applies the evaluated
 * functor, 2 hands its argument to EvalDepthFirst, and 3 rewrites a SetRef form with two operands.
 * Each rule runs in two phases. A Match method checks the arguments and builds a Frame of
 * bindings, or returns the empty stream. A body method then runs in the closure's environment
 * adjoined with that frame and reads the bindings back by symbol. When given CallXOperator, rules
 * 1 and 3 defer their body through flatmap, which returns through call by label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    
    [System.Serializable()]
    public class RuleClosure : ClosureAtom {
        
        /// <summary>
        /// Accepts exactly one argument: (x) goes on to the SetRef pattern with an empty frame,
        /// while () or (x y) yields the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchSetRefArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                return MatchSetRefPattern(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSetRefPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null unless exp passes its check for the SetRef
            // functor; on success only the operands after the functor are bound.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SetRef);
            if ((exp != null)) {
                return BindSetRefOperands(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSetRefOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly two operands: for (SetRef a b) the list (a b) binds ComObj to a and
            // Value to b, and the frame itself is the result; any other count yields the empty
            // stream.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.ComObj, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.Value, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs in three steps. It defines ComObjUpgraded as ArrowResult applied to ComObj, then
        /// passes a four-element list to the UseRule call on SelectiveRulesManager, and finally
        /// returns what AddPreStats on StatementsControl gives for the free-objects call.
        /// </summary>
        public Flowable FreeComObjectsBody(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.ComObjUpgraded, env.lookupVariable(RuleSymbols.ArrowResult).apply(env.lookupVariable(RuleSymbols.ComObj).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // The nested crossCons build (BlockAtom SymplifyFreeComObjAssignmentsAtom t
            // ComObjUpgraded), where t is GetOnlyType applied to ComObj; forceAllSolutions makes
            // this run fully before the next step.
            MUtils.the_sexecuting(RuleSymbols.UseRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager)).apply(((Sexp)(CleanupAtoms.BlockAtom)).crossCons(((Sexp)(CleanupAtoms.SymplifyFreeComObjAssignmentsAtom)).crossCons(env.lookupVariable(RuleSymbols.GetOnlyType).apply(env.lookupVariable(RuleSymbols.ComObj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.ComObjUpgraded).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            // GetFreeComObjectsCall receives (ComObjUpgraded FALSE), and its result is wrapped in
            // a one-element list for AddPreStats; this value is returned unforced.
            return MUtils.the_sexecuting(RuleSymbols.AddPreStats, env.lookupVariable(RuleSymbols.StatementsControl)).apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(env.lookupVariable(RuleSymbols.ComObjUpgraded).crossCons(Globals.FALSE.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable MatchStructureArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                return MatchStructurePattern(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Functor and Rest first, then adds OriginalStructure to each resulting frame
        /// through call label 0; the state order exp, env, globals is the order call reads back as
        /// state[0], state[1], state[2].
        /// </summary>
        public Flowable MatchStructurePattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable exp0 = null;
            exp0 = MatchFunctorExpression(exp, cframe, env, globals);
            return exp0.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Adds the whole expression as OriginalStructure to a frame that already holds Functor and
        /// Rest.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructure, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeCheckExpression returns null when exp fails its check; a non-null result is
            // treated as a Compound.
            exp = WfeHelper.wfeCheckExpression(exp);
            if ((exp != null)) {
                return BindFunctor(((Compound)(exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Splits a non-empty list: for (f a b), Functor is f and the remainder (a b) goes to
        /// BindRest, while nil yields the empty stream.
        /// </summary>
        public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.Functor, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Rest is a SegmentAtom over the remaining operands, ending at nil; the assignment to
            // cframe doubles as the return value.
            return cframe = cframe.addBinding(new Binding(RuleSymbols.Rest, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Maps a new rule 2 closure over each Rest element to get NewRest, evaluates Functor in
        /// env.optimize(), and applies that value to NewRest as its argument list. Both definitions
        /// are forced before Result is read, so for (f a b), Result is the evaluated f applied to
        /// the rewritten a and b.
        /// </summary>
        public Flowable EvalStructureBody(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.NewRest, env.lookupVariable(RuleSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.Rest).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(RuleSymbols.Result, env.lookupVariable(RuleSymbols.Eval).apply(env.lookupVariable(RuleSymbols.Functor).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRest).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.Result);
        }
        
        /// <summary>
        /// Rule 2 takes exactly one argument, bound as XSymbol.
        /// </summary>
        public Flowable MatchDepthFirstArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the argument to whatever EvalDepthFirst is bound to in the environment, returning
        /// that result unforced.
        /// </summary>
        public Flowable EvalDepthFirstBody(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.EvalDepthFirst).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Rule 0 uses the same single-argument check and binds XSymbol.
        /// </summary>
        public Flowable MatchEvalArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates XSymbol with Eval in env.optimize(), forcing the definition before Result is
        /// looked up.
        /// </summary>
        public Flowable EvalBody(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.Result, env.lookupVariable(RuleSymbols.Eval).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.Result);
        }
        
        /// <summary>
        /// Callback for GenericInternalFunction. Labels 1 and 2 take a stream element whose head is
        /// a Frame and run the structure or FreeComObjects body in env adjoined with it, while
        /// label 0 takes the frame itself. Labels differ from closure ids: label 2 serves rule 3.
        /// The adjoined environment goes into the static InternalFunction.addjoinresult field
        /// before the body runs.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = FreeComObjectsBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = EvalStructureBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    result = BindOriginalStructure(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Chooses the rule that apply and getcopy use; set by the constructor.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the rule chosen by closureid and runs the body with the first
        /// matching frame. exp is a mode marker: with CallXOperator, rules 1 and 3 return a lazily
        /// flatmapped stream, while rules 0 and 2 always run their body immediately.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable aux = null;
            switch (this.closureid) {
                case 2:
                    aux = MatchDepthFirstArgs(args, env, globals);
                    if ((aux != KStream.theEmptyStream)) {
                        result = EvalDepthFirstBody(env.adjoin(((Frame)(aux.getHead()))), globals);
                    }
                    break;
                case 3:
                    aux = MatchSetRefArgs(args, env, globals);
                    if ((aux != KStream.theEmptyStream)) {
                        if ((exp != RuleSymbols.CallXOperator)) {
                            result = FreeComObjectsBody(env.adjoin(((Frame)(aux.getHead()))), globals);
                        }
                        else {
                            result = aux.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    aux = MatchStructureArgs(args, env, globals);
                    if ((aux != KStream.theEmptyStream)) {
                        if ((exp != RuleSymbols.CallXOperator)) {
                            result = EvalStructureBody(env.adjoin(((Frame)(aux.getHead()))), globals);
                        }
                        else {
                            result = aux.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    aux = MatchEvalArgs(args, env, globals);
                    if ((aux != KStream.theEmptyStream)) {
                        result = EvalBody(env.adjoin(((Frame)(aux.getHead()))), globals);
                    }
                    break;
            }
            // On no match, CallXOperator gets the empty stream as failure, a SymbolAtom exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException; for example,
            // rule 0 applied to () hands back exp.
            if ((aux == KStream.theEmptyStream)) {
                if ((exp == RuleSymbols.CallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment; passing null globals has no effect because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(this.closureid, env, null);
        }
    }
}
