/*
 * Implements four numbered closure bodies on the Kablok runtime, chosen by closureid when apply
 * runs. Each body matches a one-element argument list against a pattern and produces a stream of
 * results. Matching yields a stream of frames, and each continuation step is packed into a
 * GenericInternalFunction that carries a label and a state array; flatmap later calls back into
 * call, which sends each label to its step. Bodies 1 and 3 match a form headed by
 * Symbols.IdSymbol, while bodies 0 and 2 return FALSE for any single argument. Adjoined
 * environments in call pass through the static InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using Zenletia.Kablok.Runtime.utils;

    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Each instance is a ClosureAtom whose behaviour is fixed by closureid, and getcopy rebinds
    /// that same body to another environment.
    /// </summary>
    [System.SerializableAttribute()]
    public class LogicalFormClosure : ClosureAtom
    {

        /// <summary>
        /// flatmap invokes this through GenericInternalFunction, passing the label and state chosen
        /// when the continuation was built, with arg set to one element of the stream being mapped.
        /// Each state layout must match its creator: labels 0 and 4 expect exp, env and globals
        /// with arg as a frame, labels 2 and 3 expect env and globals, and labels 1 and 5 expect
        /// only globals. A label outside 0 to 5 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            {
                switch (label)
                {
                    case 5:
                        {
                            // Label 5 is built by apply for body 3 under CallXOperator. Each
                            // matched frame is adjoined to the closure env, and the module check
                            // runs in that env. The adjoined env is written to the static
                            // addjoinresult and read back at once.
                            InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                            result = (Flowable)RunIteration(InternalFunction.addjoinresult, (Globals)state[0]);
                            break;
                        }
                    case 4:
                        {
                            // Label 4 follows CheckFunctorAndBind: arg is a frame already binding
                            // IdName, and this adds Ref bound to the whole matched form.
                            result = (Flowable)BindArgument((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                            break;
                        }
                    case 3:
                        {
                            // Label 3 receives each answer of the DoYouHaveThisEvent call made in
                            // RunIteration.
                            result = (Flowable)ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
                            break;
                        }
                    case 2:
                        {
                            // Label 2 receives each result of EvaluateBranchPair.
                            result = (Flowable)SimplifyConstant(arg, (Environment)state[0], (Globals)state[1]);
                            break;
                        }
                    case 1:
                        {
                            // Label 1 is the CallXOperator path of body 1; it mirrors label 5 but
                            // ends in ExecuteLookup.
                            InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                            result = (Flowable)ExecuteLookup(InternalFunction.addjoinresult, (Globals)state[0]);
                            break;
                        }
                    case 0:
                        {
                            // Label 0 follows MatchFunctorTail and binds Id to the whole form.
                            result = (Flowable)BindHead((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                            break;
                        }
                }
            }
            return result;
        }
        /// <summary>
        /// Selects the body apply runs, from 0 to 3.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept and globals is not stored, which is why getcopy can pass null
        /// for it.
        /// </summary>
        public LogicalFormClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            {
                closureid = cid;
            }
        }

        /// <summary>
        /// Each body first matches args into x17, a stream of frames in which theEmptyStream means
        /// no match. With a match, an ordinary call uses only the first frame. When exp is
        /// Symbols.CallXOperator, the body is mapped over every frame and all results come back as
        /// one stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable x = (Flowable)null;
            Flowable result;
            // start a checking cond/case for closure code match
            Flowable x17 = null;
            object[] ObjectArray2;
            switch (closureid)
            {
                case 3:
                    {
                        // Body 3 needs one argument headed by IdSymbol that has exactly one
                        // argument of its own; the frame binds IdName to that inner argument and
                        // Ref to the whole form.
                        x17 = (Flowable)EvaluateSingle(args, env, globals);
                        if (x17 != KStream.theEmptyStream)
                        {
                            if (exp != Symbols.CallXOperator)
                            {
                                x = (Flowable)RunIteration(env.adjoin(x17.getHead()), globals);
                            }
                            else
                            {
                                Flowable x15 = x17;
                                LogicalFormClosure z14 = this;
                                int argint = 5;
                                ObjectArray2 = new object[] { globals };
                                // The continuation carries label 5 and only globals, and call
                                // supplies each frame as arg.
                                x = (Flowable)x15.flatmap((InternalFunction)new GenericInternalFunction(z14, argint, ObjectArray2));
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        // Body 2 accepts any single argument without inspecting it and answers
                        // FALSE.
                        x17 = (Flowable)EmptyFrameForArgs(args, env, globals);
                        if (x17 != KStream.theEmptyStream)
                        {
                            x = (Flowable)ReturnFalseInEnvironment(env.adjoin(x17.getHead()), globals);
                        }
                        break;
                    }
                case 1:
                    {
                        // Body 1 matches the same one-argument IdSymbol form as body 3 but binds
                        // only Id, to the whole form, and then yields the IsInDot executing for
                        // it.
                        x17 = (Flowable)DispatchFirstArgument(args, env, globals);
                        if (x17 != KStream.theEmptyStream)
                        {
                            if (exp != Symbols.CallXOperator)
                            {
                                x = (Flowable)ExecuteLookup(env.adjoin(x17.getHead()), globals);
                            }
                            else
                            {
                                Flowable x16 = x17;
                                LogicalFormClosure z15 = this;
                                int argint = 1;
                                ObjectArray2 = new object[] { globals };
                                x = (Flowable)x16.flatmap((InternalFunction)new GenericInternalFunction(z15, argint, ObjectArray2));
                            }
                        }
                        break;
                    }
                case 0:
                    {
                        // Body 0, like body 2, accepts any single argument and answers FALSE.
                        x17 = (Flowable)ExtractEmptyFrame(args, env, globals);
                        if (x17 != KStream.theEmptyStream)
                        {
                            x = (Flowable)ReturnFalse(env.adjoin(x17.getHead()), globals);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // On no match, a CallXOperator call yields the empty stream, so the caller sees no
            // solutions. Otherwise a symbol exp is returned unchanged, and any other exp throws
            // OutOfTheLanguageException.
            if (x17 == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                        result = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
                }
            }
            else
            {
                result = x;
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but binds to the given env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LogicalFormClosure(closureid, env, null);
        }

        /// <summary>
        /// Example: an argument list of length zero or two gives theEmptyStream at once, while
        /// length one passes its sole element on with a fresh empty PairFrame.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Environment env, Globals globals)
        {
            Frame x = (Frame)PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return this.EvaluateThenContinue(exp.car, x, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The state order exp, env, globals is exactly what call reads for label 4.
        /// </summary>
        public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable x20 = CheckFunctorAndBind(exp, cframe, env, globals);
            LogicalFormClosure z19 = this;
            int argint = 4;
            object[] ObjectArray6 = new object[] { exp, env, globals };
            return x20.flatmap((InternalFunction)new GenericInternalFunction(z19, argint, ObjectArray6));
        }

        /// <summary>
        /// Defines Module in env from GetModule, executed on SymbolTable with Ref as its one
        /// argument, and forces all solutions of it. The result is FALSE when GenerateCsharp is not
        /// FALSE, or when Equal finds Module equal to CurrentModuleName. Otherwise it asks
        /// DoYouHaveThisEvent about the type of CurrentModuleName, IdName and nil, and reduces each
        /// answer through label 3. env must already bind Ref and IdName, which body 3's frame
        /// supplies.
        /// </summary>
        public Flowable RunIteration(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.Module, MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            Flowable x;
            Flowable x25;
            // x25 negates GenerateCsharp: it is FALSE when GenerateCsharp is set and TRUE
            // otherwise.
            if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Globals.FALSE)
            {
                x = (Flowable)Globals.FALSE;
                x25 = x;
            }
            else
                x25 = Globals.TRUE;
            Flowable x27;
            if (x25.getHead() != Globals.FALSE)
            {
                Flowable x26;
                // x26 likewise negates the Equal test, so a module equal to the current one stops
                // here with FALSE.
                if (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE)
                {
                    x = (Flowable)Globals.FALSE;
                    x26 = x;
                }
                else
                    x26 = Globals.TRUE;
                if (x26.getHead() != Globals.FALSE)
                {
                    Flowable x28 = env.lookupVariable(Symbols.DoYouHaveThisEvent).apply(env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.IdName).crossCons(((Sexp)Compound.nil).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                    LogicalFormClosure z16 = this;
                    int argint = 3;
                    object[] ObjectArray3 = new object[] { env, globals };
                    x27 = (Flowable)x28.flatmap((InternalFunction)new GenericInternalFunction(z16, argint, ObjectArray3));
                }
                else
                    x27 = Globals.FALSE;
            }
            else
                x27 = Globals.FALSE;
            return x27;
        }

        /// <summary>
        /// Called through label 4 with the frame from BindFirstArgument; the returned frame serves
        /// as a one-element stream.
        /// </summary>
        public Flowable BindArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not headed by the given functor;
        /// otherwise the cdr of its result holds the arguments.
        /// </summary>
        public Flowable CheckFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
                return this.BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument is accepted, and it becomes IdName; any other count gives
        /// theEmptyStream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.IdName, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// A symbolic answer cannot be decided here, so it throws. A non-FALSE answer is returned
        /// as the result, while FALSE falls back to checking the current class definition for
        /// IdName.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                Flowable x21 = EvaluateBranchPair(env, globals);
                LogicalFormClosure z20 = this;
                int argint = 2;
                object[] ObjectArray5 = new object[] { env, globals };
                // state holds env and globals so that label 2 can call SimplifyConstant with them.
                return x21.flatmap((InternalFunction)new GenericInternalFunction(z20, argint, ObjectArray5));
            }
            else
                return arg;
        }

        /// <summary>
        /// Inspects the head of CurrentClassDefinition. A ShiftMultipleHashtable form binds B to
        /// all its arguments and asks the Get executing on the definition for IdName. A
        /// HashTableEqual form with no arguments asks GetHash for IdName in the definition. In both
        /// cases TRUE means the lookup is not null and FALSE means it is; any other definition
        /// gives FALSE.
        /// </summary>
        public Flowable EvaluateBranchPair(Environment env, Globals globals)
        {
            Sexp definition = env.lookupVariable(Symbols.CurrentClassDefinition).getHead();
            Flowable match = null;
            Frame x = (Frame)PairFrame.nil;
            if ((match = MatchFirstForm(definition, x, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match makes B visible in env before the Get and IsNull calls.
                env = env.adjoin(match.getHead());
                if (env.lookupVariable(Symbols.IsNull).apply(MUtils.the_sexecuting(Symbols.Get, env.lookupVariable(Symbols.CurrentClassDefinition)).apply(env.lookupVariable(Symbols.IdName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE)
                    return Globals.FALSE;
                else
                    return Globals.TRUE;
            }
            else if ((match = ExtractBodyFrame(definition, x, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(match.getHead());
                if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.IdName).crossCons(env.lookupVariable(Symbols.CurrentClassDefinition).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE)
                    return Globals.FALSE;
                else
                    return Globals.TRUE;
            }
            else
                return Globals.FALSE;
        }

        public Flowable ExtractBodyFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.HashTableEqual)) != null)
                return this.ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for an empty argument list, so HashTableEqual must appear with no
        /// arguments.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the same symbolic check as ReduceCondition; on both branches the returned value
        /// equals arg.
        /// </summary>
        public Flowable SimplifyConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg != Globals.FALSE)
                return arg;
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Only checks that exactly one argument is present; the argument itself is not matched,
        /// and the frame stays empty.
        /// </summary>
        public Flowable EmptyFrameForArgs(Compound exp, Environment env, Globals globals)
        {
            Frame x = (Frame)PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return x;
            else
                return KStream.theEmptyStream;
        }

        public Flowable ReturnFalseInEnvironment(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        public Flowable DispatchFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame x = (Frame)PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return this.EvaluateAndJoin(exp.car, x, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 extends each frame from MatchFunctorTail with Id bound to the whole form.
        /// </summary>
        public Flowable EvaluateAndJoin(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable x22 = MatchFunctorTail(exp, cframe, env, globals);
            LogicalFormClosure z21 = this;
            int argint = 0;
            object[] ObjectArray7 = new object[] { exp, env, globals };
            return x22.flatmap((InternalFunction)new GenericInternalFunction(z21, argint, ObjectArray7));
        }

        public Flowable BindHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Id, exp));
            return cframe;
        }

        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
                return this.ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds when the list has exactly one element and returns cframe unchanged; zero, two
        /// or more elements give theEmptyStream.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShiftMultipleHashtable)) != null)
                return this.BindSegment(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// B is bound to a SegmentAtom running from exp to nil, which covers the whole argument
        /// list.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.B, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Requires Id in env, which BindHead supplies through label 0; the IsInDot executing
        /// itself is returned as the result.
        /// </summary>
        public Flowable ExecuteLookup(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(Symbols.IsInDot, env.lookupVariable(Symbols.Id));
        }

        /// <summary>
        /// Applies the same single-argument check as EmptyFrameForArgs and leaves the frame empty.
        /// </summary>
        public Flowable ExtractEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame x = (Frame)PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return x;
            else
                return KStream.theEmptyStream;
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }
    }
}
