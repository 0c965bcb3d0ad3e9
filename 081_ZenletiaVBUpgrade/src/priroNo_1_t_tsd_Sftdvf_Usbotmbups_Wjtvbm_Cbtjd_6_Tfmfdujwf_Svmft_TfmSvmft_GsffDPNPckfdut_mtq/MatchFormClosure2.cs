/*
 * Implements a closure whose behaviour is chosen by a numeric id. Each branch first destructures
 * the argument list into a fresh frame, then evaluates a body in the closure's environment
 * extended by that frame. Ids 3, 2 and 1 take exactly two arguments: 3 returns the first, while 2
 * and 1 return TRUE only when InitializedWithNew holds for the pair and a second predicate
 * (StoredElsewhere or IsUsedToAssign) does not. Id 0 binds a variable name and runs the nested
 * ListPatternMatcher over the second argument, accepting only an AssignKeyword form whose
 * IdKeyword part names that same variable and whose tail is an empty NothingKeyword form. When
 * destructuring fails, apply falls back on the caller's exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq
{
    /// <summary>
    /// Besides the inherited environment, closureid is the only state; it is set at construction,
    /// carried over by getcopy and switched on in apply.
    /// </summary>
    [System.Serializable]
    public class MatchFormClosure2 : ClosureAtom
    {
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base class, and the
        /// id picks the branch in apply.
        /// </summary>
        public MatchFormClosure2 (int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Destructures a two-element argument list into a new frame, binding Code to the first
        /// element and VarName to the second; e.g. (a b) gives Code=a, VarName=b. Any other length
        /// yields the empty stream, which apply treats as a failed match.
        /// </summary>
        public Flowable BindPairInOrder(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.Code, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Body for id 3: with the frame from BindPairInOrder adjoined, this returns the first
        /// argument passed to apply.
        /// </summary>
        public Flowable LookupFirstBinding(Environment env, Globals globals)
        
        {
            return env.lookupVariable(RuleSymbols.Code);
        }

        /// <summary>
        /// Same shape as BindPairInOrder with the order reversed: for (a b), VarName=a and Code=b.
        /// Used by id 2.
        /// </summary>
        public Flowable BindPairSwapped(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.Code, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Body for id 2. Both predicates are looked up as variables and applied to the list
        /// (VarName Code), which is the original arguments in their passed order; only the head of
        /// each result is compared with FALSE.
        /// </summary>
        public Flowable EvaluateNeitherHolds(Environment env, Globals globals)
        
        {
            // TRUE needs InitializedWithNew to give anything but FALSE and StoredElsewhere to give
            // exactly FALSE; && skips the second call when the first already gives FALSE.
            if (env.lookupVariable(RuleSymbols.InitializedWithNew).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE && env.lookupVariable(RuleSymbols.StoredElsewhere).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }

        }

        /// <summary>
        /// Binds exactly as BindPairSwapped does and serves as the destructuring step for id 1.
        /// </summary>
        public Flowable BindPairSwappedCopy(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.Code, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Body for id 1: the same test as EvaluateNeitherHolds with IsUsedToAssign in place of
        /// StoredElsewhere, so TRUE means the first predicate holds and IsUsedToAssign does not.
        /// </summary>
        public Flowable EvaluateNotEither(Environment env, Globals globals)
        
        {
            if (env.lookupVariable(RuleSymbols.InitializedWithNew).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE && env.lookupVariable(RuleSymbols.IsUsedToAssign).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }

        }

        /// <summary>
        /// Destructuring for id 0: binds VarName to the first argument, then requires exactly one
        /// more argument, the form to be matched. Example: (x f) binds VarName=x and matches f,
        /// while (x) or (x f g) give the empty stream.
        /// </summary>
        public Flowable MatchPattern(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // MatchSchArgs runs ListPatternMatcher on the second argument with the VarName
                // frame, and each resulting frame goes on through SchMatcherInternalFunction under
                // RuleSymbols.Sch, giving a stream of frames.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new ListPatternMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new ListPatternMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matcher for one fixed shape: an AssignKeyword form whose first argument is an IdKeyword
        /// form naming the variable already bound as VarName, and whose only other argument is a
        /// NothingKeyword form with no arguments. Each step returns either the incoming frame
        /// unchanged or the empty stream, adding no bindings.
        /// </summary>
        [System.Serializable]
        public class ListPatternMatcher : SchMatcherFunc
        {
            public ListPatternMatcher(Environment e)
            {
                env = e;
            }

            private Environment env = null;
            public Flowable MatchSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // A non-null result is cast to Compound and its cdr taken as the argument list of
                // the AssignKeyword form.
                Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword);


                if ((object)expr != null)
                {
                    return MatchList(((Compound)expr).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    // The first argument is checked by MatchFunctorArgs; for each frame it yields,
                    // GenericInternalFunction calls back into call with label 0, which hands the
                    // remaining arguments to MatchSingleElement. An empty argument list fails
                    // outright.
                    return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// Requires exactly one remaining argument, which must be the NothingKeyword form.
            /// </summary>
            public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    return MatchEmptyTail(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            public Flowable MatchEmptyTail(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingKeyword);


                if ((object)expr != null)
                {
                    return MatchEnd(((Compound)expr).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Last step: the NothingKeyword form must carry no arguments, and only then is the
            /// frame returned as the successful match.
            /// </summary>
            public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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

            /// <summary>
            /// Checks that the first argument of the AssignKeyword form is an IdKeyword form and
            /// passes its arguments to MatchLiteral.
            /// </summary>
            public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword);


                if ((object)expr != null)
                {
                    return MatchLiteral(((Compound)expr).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Succeeds only for a single argument equal, by equalp, to the first value bound
                // to VarName in the frame; with VarName=x, (IdKeyword x) matches and (IdKeyword y)
                // does not. VarName is present because MatchPattern binds it before the matcher
                // runs, and && keeps exp.car from being read on an empty list.
                if (exp != Compound.nil && 
                    exp.cdr == Compound.nil &&
                    cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSexp(exp, cframe, env, globals);
            }

            /// <summary>
            /// Continuation for flatmap: state holds the remaining arguments, environment and
            /// globals captured in MatchList, and arg is the frame from the previous step. Other
            /// labels return null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable Result = null;
                switch (label)
                {
                    case 0:
                        return MatchSingleElement((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
                }

                return Result;
            }
        }
        /// <summary>
        /// Each case destructures args; on success its body runs in env adjoined with the head of
        /// the destructuring result, otherwise the code after the switch decides the result from
        /// exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable func;

            func = null;
            Flowable testValueAux_1 = null;

            switch (closureid)
            {
                case 3:
                    testValueAux_1 = BindPairInOrder(args, env, globals);
                    if (testValueAux_1 != KStream.theEmptyStream)
                    {
                        func = LookupFirstBinding(env.adjoin((Frame)testValueAux_1.getHead()), globals);
                    }

                    break;
                case 2:
                    testValueAux_1 = BindPairSwapped(args, env, globals);
                    if (testValueAux_1 != KStream.theEmptyStream)
                    {
                        func = EvaluateNeitherHolds(env.adjoin((Frame)testValueAux_1.getHead()), globals);
                    }

                    break;
                case 1:
                    testValueAux_1 = BindPairSwappedCopy(args, env, globals);
                    if (testValueAux_1 != KStream.theEmptyStream)
                    {
                        func = EvaluateNotEither(env.adjoin((Frame)testValueAux_1.getHead()), globals);
                    }

                    break;
                case 0:
                    testValueAux_1 = MatchPattern(args, env, globals);
                    if (testValueAux_1 != KStream.theEmptyStream)
                    {
                        // For id 0, CallXOperator asks for the whole stream of matches, each
                        // mapped to TRUE through call label 0; any other exp only needs one match,
                        // so the first frame gives TRUE.
                        if (exp != RuleSymbols.CallXOperator)
                        {
                            func = ReturnTrue(env.adjoin((Frame)testValueAux_1.getHead()), globals);
                        }
                        else
                        {
                            func = testValueAux_1.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));

                        }
                    }

                    break;
            }

            // A failed destructuring is resolved by what the caller passed as exp: CallXOperator
            // gets the empty stream, a symbol is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
            if (testValueAux_1 == KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.CallXOperator)
                {
                    func = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    func = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }

            }

            return func;
        }

        /// <summary>
        /// Body for id 0; the adjoined environment is not consulted, since reaching this point
        /// already means the pattern matched.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals)
        
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Makes a closure with the same id over a new environment, so the same branch runs against
        /// different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchFormClosure2(this.closureid, env, null);
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable Result = null;
            switch (label)
            {
                case 0:
                    // Label 0 is the continuation set up in apply for CallXOperator: each matching
                    // frame is adjoined to the closure's environment, stored in the shared static
                    // InternalFunction.addjoinresult, and mapped to TRUE.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
            }
            return Result;
        }

        /// <summary>
        /// Chooses the branch in apply; only 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
    }
}
