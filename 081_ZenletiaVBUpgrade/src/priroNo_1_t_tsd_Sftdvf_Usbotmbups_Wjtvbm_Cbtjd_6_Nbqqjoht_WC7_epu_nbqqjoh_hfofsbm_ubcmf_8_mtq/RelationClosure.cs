/*
 * Runs one of four interpreted rule bodies, chosen by closureid in apply. Each body first matches
 * its argument list against a pattern that accepts exactly one element, which yields a frame
 * binding a variable to that element. The body then runs in the closure's environment extended
 * with that frame. Id 1 splits a goal into functor and rest, maps a fresh id-2 closure over the
 * rest through MapSegment, and applies the evaluated functor to the mapped arguments; call resumes
 * that work for each frame when the caller passes CallXOperator. When no pattern matches, the exp
 * argument decides between an empty stream, echoing a symbol, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    [Serializable]
    public class RelationClosure : ClosureAtom {
        /// <summary>
        /// Accepts only a list of exactly one element, because the condition rejects nil and any
        /// list with a second cell. For (a) it returns a frame binding Exp to a. For () or (a b) it
        /// returns the shared empty stream, which apply tests by reference.
        /// </summary>
        public Flowable CreateArgumentFrame(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                newframe = newframe.addBinding(new Binding(LispSymbols.Exp, (Flowable) exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable RunPairRules(Environment env, Globals globals) {
            return RunPairRulesCore(env, globals);
        }
        public Flowable RunPairRulesCore(Environment env, Globals globals) {
            // RsSetObjectName is called with the cached name list before the LogWasNotUpgradedFunc
            // call and with the cleared name list after it, so the name is set only around that
            // call. Res is the function that LogWasNotUpgradedFunc returns for NotUpgradedArgs,
            // applied to (Exp). Each cached argument list is built on first use and reused
            // afterwards.
            env.lookupVariable(LispSymbols.RsSetObjectName).apply((CachedLists.ObjectNameArgs != null) ? CachedLists.ObjectNameArgs : (CachedLists.ObjectNameArgs = new Compound((Sexp) CachedLists.ObjectNameSymbol, Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp) env.defineVariable(LispSymbols.Res, env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc).apply((CachedLists.NotUpgradedArgs != null) ? CachedLists.NotUpgradedArgs : (CachedLists.NotUpgradedArgs = new Compound((Sexp) CachedLists.NotUpgradedSymbol, Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            env.lookupVariable(LispSymbols.RsSetObjectName).apply((CachedLists.ClearedObjectNameArgs != null) ? CachedLists.ClearedObjectNameArgs : (CachedLists.ClearedObjectNameArgs = new Compound((Sexp) CachedLists.ClearedObjectName, Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(LispSymbols.Res);
        }
        /// <summary>
        /// Uses the same one-element rule as CreateArgumentFrame, but starts goal matching from an
        /// empty frame instead of binding a variable.
        /// </summary>
        public Flowable ProcessFirstGoal(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ProcessGoalSolutions(exp.car, newframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Evaluates the goal into a stream of frames. Through label 0 of call, each frame also
        /// gets an OriginalStructure binding that holds the whole goal.
        /// </summary>
        public Flowable ProcessGoalSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable candidates = null;
            
            candidates = EvaluateGoal(exp, cframe, env, globals);

            return candidates.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        public Flowable BindGoalTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(LispSymbols.OriginalStructure, (Flowable) exp));
            return cframe;
        }
        public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // When wfeCheckExpression yields null, matching fails with the empty stream; otherwise
            // its result is taken as a compound goal.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindGoalHead((Compound) exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindGoalHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                // For a goal (f a b), Functor is bound to f and (a b) is passed on. A nil goal has
                // no functor and fails.
                cframe = cframe.addBinding(new Binding(LispSymbols.Functor, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Rest holds the arguments as a segment atom over (a b), which ComposeAppendResults
            // later maps over.
            return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable ComposeAppendResults(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(LispSymbols.NewRest, env.lookupVariable(LispSymbols.MapSegment).apply((new RelationClosure(2, env, globals)).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            // NewRest is what MapSegment produces by applying a new id-2 closure to each element
            // of Rest. Result is Functor evaluated in the optimized environment, then applied to
            // NewRest. Both are defined in the adjoined environment before Result is read back
            // here.
            return env.lookupVariable(LispSymbols.Result);
        }
        /// <summary>
        /// Binds X to the single argument; any other list shape gives the empty stream.
        /// </summary>
        public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                newframe = newframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchRemainingGoals(Environment env, Globals globals) {
            // This is the per-element step that MapSegment runs for id 1: X goes to EvalDepthFirst
            // as a one-element argument list.
            return env.lookupVariable(LispSymbols.EvalDepthFirst).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Matches the same pattern as ExtractFirstArgument; id 0 uses this copy.
        /// </summary>
        public Flowable ExtractFirstElement(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                newframe = newframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable ApplyOptimizedGoal(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Result is X evaluated with the optimized current environment, then read back after
            // being defined.
            return env.lookupVariable(LispSymbols.Result);
        }
        /// <summary>
        /// Selects which body apply runs; getcopy carries it into the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base class.
        /// </summary>
        public RelationClosure(int cid, Environment env, Globals globals)
            :
        base(env) {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable x = null;
            // Ids 2, 3 and 0 each adjoin the single frame of a successful match before running
            // their body.
            switch (closureid) {
                case 2:
                    x = ExtractFirstArgument(args, env, globals);
                    // A failed argument pattern is detected by comparing against the shared empty
                    // stream by reference.
                    if (x != KStream.theEmptyStream) {
                        result = MatchRemainingGoals(env.adjoin(x.getHead() as Frame), globals);
                    }
                    break;
                case 3:
                    x = CreateArgumentFrame(args, env, globals);
                    if (x != KStream.theEmptyStream) {
                        result = RunPairRules(env.adjoin(x.getHead() as Frame), globals);
                    }
                    break;
                case 1:
                    x = ProcessFirstGoal(args, env, globals);
                    if (x != KStream.theEmptyStream) {
                        // Without CallXOperator, only the head frame of the goal stream is used.
                        // With it, every frame is processed lazily through call label 1.
                        if (exp != LispSymbols.CallXOperator) {
                            result = ComposeAppendResults(env.adjoin(x.getHead() as Frame), globals);
                        }
                        else {
                            result = x.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    x = ExtractFirstElement(args, env, globals);
                    if (x != KStream.theEmptyStream) {
                        result = ApplyOptimizedGoal(env.adjoin(x.getHead() as Frame), globals);
                    }
                    break;
            }
            #region Condition part
            // A failed pattern is settled by exp: CallXOperator gets no solutions, a symbol is
            // returned unchanged, and anything else raises OutOfTheLanguageException.
            if (x == KStream.theEmptyStream) {
                if (exp == LispSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    result = exp;
                }
                else throw new OutOfTheLanguageException(exp);
            }
            #endregion
            return result;
        }
        
        /// <summary>
        /// The copy keeps closureid but binds the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return
                new RelationClosure(closureid, env, null);
        }
        /// <summary>
        /// Continuation entry for the stream flatmaps. Label 0 comes from ProcessGoalSolutions, and
        /// label 1 from apply when CallXOperator is passed.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                
                case 1:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field, which all closures share.
                    InternalFunction.addjoinresult =
                    env.adjoin(
                        arg.getHead() as Frame
                    );
                    result = ComposeAppendResults(
                        InternalFunction.addjoinresult,
                        state[0] as Globals
                    );
                    break;
                
                
                case 0:
                    // state holds the goal, environment and globals captured in
                    // ProcessGoalSolutions, in that order. arg is one frame produced by the goal.
                    result = BindGoalTerm(
                        state[0] as Sexp,
                        arg as Frame,
                        state[1] as Environment,
                        state[2] as Globals
                    );
                    break;
                
                
            }
            return result;
        }
    }
}
