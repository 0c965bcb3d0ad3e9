/*
 * Implements one closure class whose behaviour is chosen by a numeric id: apply routes each id to
 * a binder that checks the shape of the argument list and returns either a Frame of bindings or
 * KStream.theEmptyStream. On a match, the frame's head is adjoined to the closure's environment
 * and a body method reads the bound symbols back out of it. Id 1 goes through the stream matcher
 * and can continue through call with labels 0 and 1. Id 3 rewrites an expression headed by
 * VbArgKeywordSymbol, and id 2 hands a new id-3 closure to the function bound to MapSegmentSymbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
    /// <summary>
    /// Serializable closure; the closureid field, not the class, decides which binder and body
    /// apply runs, so ids 0 to 4 act as five separate functions sharing this code.
    /// </summary>
    [System.Serializable]
    public class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly two arguments; for (a b) it binds XSymbol to a and YSymbol to b in a
        /// fresh frame, otherwise it returns the empty stream so apply can fall back.
        /// </summary>
        public Flowable BindPairArgs(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                newframe = newframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                newframe = newframe.addBinding(new Binding(SymbolRegistry.YSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 4: of the two bound arguments, only the first is returned.
        /// </summary>
        public Flowable ReturnFirstBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.XSymbol);
        }
        
        /// <summary>
        /// Accepts a list of exactly one element, checked as non-nil with a nil cdr, and binds it
        /// to ArgsSymbol.
        /// </summary>
        public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                newframe = newframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the list (closure3 Args) with crossCons and applies the function bound to
        /// MapSegmentSymbol to it, so each use of id 2 passes a new id-3 closure over the current
        /// environment.
        /// </summary>
        public Flowable ApplyCollectedArgs(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new PatternClosure(3, env, globals).crossCons(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BindSingleArg, but binds ArgSymbol, the name
        /// EvaluateMatchResult reads.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                newframe = newframe.addBinding(new Binding(SymbolRegistry.ArgSymbol, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            return EvaluateMatchResult(env, globals);
        }
        
        /// <summary>
        /// Tries two cases in order on the head of the Arg value; the functor rewrite must come
        /// first because the fallback branch binds any expression.
        /// </summary>
        public Flowable EvaluateMatchResult(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolRegistry.ArgSymbol).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Matched case: for (VbArgKeyword TRUE t n) the result is the VbArgKeyword function
            // applied to (FALSE t n), keeping Type and Name and flipping the leading flag.
            if ((result = MatchFunctorBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolRegistry.VbArgKeywordSymbol).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else if ((result = AddExpressionBinding(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolRegistry.XSymbol);
            }
            else
            {
                throw new OutOfTheLanguageException((Flowable)WellKnownAtoms.MatchCaseMarker);
            }
        }
        
        /// <summary>
        /// Binds XSymbol to the expression with no shape check, so this step matches any input.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)expr));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields non-null only for an expression headed by
        /// VbArgKeywordSymbol; its cdr, the operands, is then checked by BindConditionalPair.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbArgKeywordSymbol)) != null)
            {
                return BindConditionalPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly three operands with the first equal (equalp) to Globals.TRUE; for (TRUE t
        /// n) it binds TypeSymbol to t and NameSymbol to n, and any other length or flag yields the
        /// empty stream.
        /// </summary>
        public Flowable BindConditionalPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                if (exp.car.equalp((Sexp)Globals.TRUE))
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Chains three stream steps: FunctorTailMatcher checks the first argument,
        /// SchMatcherInternalFunction binds it under SchSymbol, and the continuation with label 0
        /// re-enters call to bind the rest via BindSingleElement. Each step flatmaps, so a failure
        /// anywhere leaves an empty stream.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable result = new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new FunctorTailMatcher(env), (SchMatcherFuncList)null), exp.car, newframe, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolRegistry.SchSymbol, new SchMatcherFuncList((SchMatcherFunc)new FunctorTailMatcher(env), (SchMatcherFuncList)null), exp.car, env)).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached through call label 0 with the frame built so far; the remaining arguments must
        /// be a single element, which becomes TypeSymbol.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Order matters: ExitPropSymbol is defined from the ExitPropertyKeyword function called
        /// with no arguments, then given its return type from TypeSymbol, and only then passed with
        /// Sch to the Caret function. forceAllSolutions makes the first two steps run fully before
        /// the final call.
        /// </summary>
        public Flowable RunMatchedRule(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolRegistry.ExitPropSymbol, env.lookupVariable(SymbolRegistry.ExitPropertyKeywordSymbol).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
            MUtils.the_sexecuting(SymbolRegistry.SetReturnTypeSymbol, env.lookupVariable(SymbolRegistry.ExitPropSymbol)).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.ExitPropSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Accepts exactly two arguments and binds CodeSymbol to the first; the second is stepped
        /// past but never bound.
        /// </summary>
        public Flowable BindFirstSkipRest(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                newframe = newframe.addBinding(new Binding(SymbolRegistry.CodeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0: returns the first argument bound by BindFirstSkipRest.
        /// </summary>
        public Flowable ReturnSkippedBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.CodeSymbol);
        }
        
        /// <summary>
        /// Continuation entry used by GenericInternalFunction; the label picks the step and state
        /// carries the values captured when the continuation was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            
            switch (label)
            {
                
                // Label 1 handles one solution from the id-1 stream: its frame is adjoined to the
                // closure's environment, and the result is also kept in
                // InternalFunction.addjoinresult, before the matched rule runs.
                case 1:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = RunMatchedRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
                
                
                // Label 0 is the last step of MatchArgumentList; state holds the remaining
                // arguments, environment and globals, in that order, and arg is the frame from the
                // earlier matchers.
                case 0:
                {
                    result = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                
            }
            return result;
        }
        /// <summary>
        /// Chosen by the constructor and copied by getcopy; apply handles ids 0 to 4, and any other
        /// id leaves result null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored; only the environment goes to the base ClosureAtom.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Each case stores its binder result in checksignature so the shared check after the
        /// switch can tell whether any case matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable checksignature = null;
            switch (closureid)
            {
                
                case 4:
                {
                    checksignature = BindPairArgs(args, env, globals);
                    if (checksignature != KStream.theEmptyStream)
                    {
                        result = ReturnFirstBinding(env.adjoin((Frame)checksignature.getHead()), globals);
                    }
                    break;
                }
                
                
                case 3:
                {
                    checksignature = BindSingleValue(args, env, globals);
                    if (checksignature != KStream.theEmptyStream)
                    {
                        result = EvaluateBody(env.adjoin((Frame)checksignature.getHead()), globals);
                    }
                    break;
                }
                
                
                case 2:
                {
                    checksignature = BindSingleArg(args, env, globals);
                    if (checksignature != KStream.theEmptyStream)
                    {
                        result = ApplyCollectedArgs(env.adjoin((Frame)checksignature.getHead()), globals);
                    }
                    break;
                }
                
                
                case 1:
                {
                    checksignature = MatchArgumentList(args, env, globals);
                    if (checksignature != KStream.theEmptyStream)
                    {
                        // With an ordinary caller only the first solution's frame is used; with
                        // CallXOperatorSymbol every solution is run through call label 1, so the
                        // caller gets a stream of results.
                        if (exp != ((Flowable)SymbolRegistry.CallXOperatorSymbol))
                        {
                            result = RunMatchedRule(env.adjoin((Frame)checksignature.getHead()), globals);
                        }
                        else
                        {
                            Flowable stream = checksignature;
                            InternalFunction continuation = new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals });
                            result = stream.flatmap(continuation);
                        }
                    }
                    break;
                }
                
                
                case 0:
                {
                    checksignature = BindFirstSkipRest(args, env, globals);
                    if (checksignature != KStream.theEmptyStream)
                    {
                        result = ReturnSkippedBinding(env.adjoin((Frame)checksignature.getHead()), globals);
                    }
                    break;
                }
                
            }
            // No match: a CallXOperatorSymbol caller gets an empty stream and can backtrack, a
            // symbol caller gets its own symbol back, and any other caller gets
            // OutOfTheLanguageException.
            if (checksignature == KStream.theEmptyStream)
            {
                if (exp == ((Flowable)SymbolRegistry.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        [System.Serializable]
        public class FunctorTailMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public FunctorTailMatcher(Environment e)
            {
                env = e;
            }
            
            /// <summary>
            /// Uses the env parameter passed to match, not the one held in the field.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFunctorHead(exp, cframe, env, globals);
            }
            public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ExitPropertyKeywordSymbol)) != null)
                {
                    return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// For an empty tail the frame passes through with no new bindings; any remaining
            /// element makes the match fail.
            /// </summary>
            public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
        }
        
        /// <summary>
        /// Re-creates the closure with the same id over another environment; null for globals is
        /// enough, as the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure(closureid, env, null);
        }
    }
}
