/*
 * Rewrites a single argument expression by structural pattern matching, using one of four rule
 * variants chosen by closureid. apply binds the lone argument to InputSymbol in a fresh frame. The
 * variant's Evaluate*Body then reads that argument back and tries two patterns in order. The first
 * is a PairFunctor term with two arguments. The second is a ListFunctor term whose first element
 * is such a pair and whose tail holds exactly one more element. The result comes from applying
 * function values looked up in the environment: JoinFunction, ConvertFunction, ConstantFunction,
 * WrapFunction and DefaultFunction. The list tail is matched through a stream flatmap that
 * re-enters this object via call, with a label equal to the variant's closureid. The four variants
 * differ only in which CachedLists constant list they hand to ConstantFunction.
 */
using System;
using Kablok = Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
    using Kablok = Zenletia.Kablok.Runtime;
    [Serializable]
    public class ProductClosure : Kablok.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Dispatches on closureid to one of four variants, and each variant first checks that args
        /// holds exactly one element. The env used here is the environment captured by the base
        /// ClosureAtom when the closure was constructed. The returned Flowable is whatever the
        /// chosen body produces. When the argument-count check fails, the result comes from the
        /// fallback below.
        /// </summary>
        public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals)
        {
            // Holds the result. It is assigned either by a variant's Evaluate method or by the
            // fallback.
            Kablok.evaluator.streams.Flowable v_tailcall = default(Kablok.evaluator.streams.Flowable);
            // Receives either a one-binding frame from a Build*Frame method or theEmptyStream. The
            // fallback test after the switch compares against theEmptyStream.
            Kablok.evaluator.streams.Flowable v_partial_environment = default(Kablok.evaluator.streams.Flowable);
            // Each case pairs a Build*Frame with an Evaluate method, and the ids do not follow the
            // method names. closureid 3 uses BuildFirstFrame and EvaluateFirst, 2 uses
            // BuildSingleFrame and EvaluateSecond, 1 uses BuildThirdFrame and EvaluateThird, and 0
            // uses BuildFifthFrame and EvaluateSixth. The labels in call must stay aligned with
            // these ids.
            switch (this.closureid)
            {
                case 3:{
                        // Returns a frame binding InputSymbol to the lone argument. For args with
                        // zero elements, or with two or more, it returns theEmptyStream.
                        v_partial_environment = BuildFirstFrame(args, env, globals);
                        if ((v_partial_environment != Kablok.evaluator.streams.KStream.theEmptyStream))
                        {
                            // Runs only after a successful bind. The frame's head is cast back to
                            // a Frame and adjoined to the captured env, so the body finds
                            // InputSymbol on top of the closure's own bindings.
                            v_tailcall = EvaluateFirst(env.adjoin((Kablok.evaluator.environments.Frame)v_partial_environment.getHead()), globals);
                        }
                        break;
                    }
                case 2:{
                        // Uses the same one-element rule as case 3. On success EvaluateSecond
                        // runs, which builds its constant from the Second entries in CachedLists.
                        v_partial_environment = BuildSingleFrame(args, env, globals);
                        if ((v_partial_environment != Kablok.evaluator.streams.KStream.theEmptyStream))
                        {
                            v_tailcall = EvaluateSecond(env.adjoin((Kablok.evaluator.environments.Frame)v_partial_environment.getHead()), globals);
                        }
                        break;
                    }
                case 1:{
                        // One-element check for closureid 1. Its body uses the Third entries in
                        // CachedLists.
                        v_partial_environment = BuildThirdFrame(args, env, globals);
                        if ((v_partial_environment != Kablok.evaluator.streams.KStream.theEmptyStream))
                        {
                            v_tailcall = EvaluateThird(env.adjoin((Kablok.evaluator.environments.Frame)v_partial_environment.getHead()), globals);
                        }
                        break;
                    }
                case 0:{
                        // One-element check for closureid 0. Its body uses the Fourth entries in
                        // CachedLists, despite the Fifth and Sixth method names.
                        v_partial_environment = BuildFifthFrame(args, env, globals);
                        if ((v_partial_environment != Kablok.evaluator.streams.KStream.theEmptyStream))
                        {
                            v_tailcall = EvaluateSixth(env.adjoin((Kablok.evaluator.environments.Frame)v_partial_environment.getHead()), globals);
                        }
                        break;
                    }
            }

            // Reached when the argument-count check produced theEmptyStream. The exp passed by the
            // caller then decides the result instead of args.
            if (v_partial_environment == Kablok.evaluator.streams.KStream.theEmptyStream)
            {
                // A NilSymbol exp gives the empty stream, so the caller receives no result values.
                if (exp == ClosureSymbols.NilSymbol)
                {
                    v_tailcall = Kablok.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Kablok.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol atom is handed back unchanged as the result.
                    v_tailcall = exp;
                }
                else
                {
                    // Any expression that is neither NilSymbol nor a symbol atom raises
                    // OutOfTheLanguageException carrying that exp.
                    throw new Kablok.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return v_tailcall;
        }

        /// <summary>
        /// Acts as the continuation run by GenericInternalFunction during the flatmap in the
        /// Apply*Tail methods. label picks the Bind*Single method to run. state carries the
        /// remaining list, the environment and the globals. arg is one frame produced by the pair
        /// match on the list's first element.
        /// </summary>
        public override Kablok.evaluator.streams.Flowable call(int label, object[] state, Kablok.parser.sexpressions.Sexp arg)
        {
            Kablok.evaluator.streams.Flowable v_tailcall = default(Kablok.evaluator.streams.Flowable);
            // Labels equal the closureid of the variant that created them. For example,
            // ApplyFourthTail, reached from closureid 1, passes label 1, which lands on
            // BindFourthSingle. The casts expect state[0] to be a Compound, state[1] an
            // Environment and state[2] a Globals object, in the order the Apply*Tail arrays are
            // built.
            switch (label)
            {
                case 3:{
                        v_tailcall = BindFirstSingle(((Kablok.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.evaluator.environments.Frame)arg), ((Kablok.evaluator.environments.Environment)state[1]), ((Kablok.evaluator.Globals)state[2]));
                        break;
                    }
                case 2:{
                        v_tailcall = BindSecondSingle(((Kablok.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.evaluator.environments.Frame)arg), ((Kablok.evaluator.environments.Environment)state[1]), ((Kablok.evaluator.Globals)state[2]));
                        break;
                    }
                case 1:{
                        v_tailcall = BindFourthSingle(((Kablok.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.evaluator.environments.Frame)arg), ((Kablok.evaluator.environments.Environment)state[1]), ((Kablok.evaluator.Globals)state[2]));
                        break;
                    }
                case 0:{
                        v_tailcall = BindSixthSingle(((Kablok.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.evaluator.environments.Frame)arg), ((Kablok.evaluator.environments.Environment)state[1]), ((Kablok.evaluator.Globals)state[2]));
                        break;
                    }
            }

            // For a label outside 0 to 3 no case matches, and the default null is returned.
            return v_tailcall;
        }

        /// <summary>
        /// Selects the rule variant inside apply. It is set by the constructor and carried into
        /// copies by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the base ClosureAtom, which is where apply reads it later. The globals
        /// argument is not kept, and the constructor only records cid.
        /// </summary>
        public ProductClosure(int cid, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Makes a closure of the same variant bound to a different environment. Passing null for
        /// globals changes nothing, since the constructor does not read that argument.
        /// </summary>
        public override Kablok.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.evaluator.environments.Environment env)
        {
            return new ProductClosure(closureid, env, null);
        }

        /// <summary>
        /// Argument check for closureid 3. For args (x) it starts from the empty PairFrame.nil and
        /// adds a single binding of InputSymbol to x. For () or (x y) it returns theEmptyStream,
        /// which apply treats as not applicable.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BuildFirstFrame(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            // Two tests are needed because a non-nil list with a nil cdr is exactly a one-element
            // list.
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                v_partial_environment = v_partial_environment.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.InputSymbol, exp.car));
                return v_partial_environment;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the closureid 3 body in an environment where InputSymbol is already bound to the
        /// argument.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateFirst(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            return EvaluateFirstBody(env, globals);
        }

        /// <summary>
        /// Tries the pair pattern first and the list pattern second, returning Compound.nil when
        /// neither matches. All functions applied here are looked up in env. This method only
        /// decides which of them are applied and to which values.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateFirstBody(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            // getHead takes the first value bound to InputSymbol, which is the argument that
            // BuildFirstFrame bound.
            Kablok.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.InputSymbol).getHead();
            Kablok.evaluator.streams.Flowable v_tailcall = null;
            // Every pattern attempt starts from an empty frame. Bindings reach env only through
            // the adjoin after a match succeeds, so a failed first pattern leaves nothing behind
            // for the second.
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            // The assignment inside the test keeps the matched frame in v_tailcall, so the adjoin
            // below can use it. For the input (pair a b), LeftOperand is bound to a and
            // RightOperand to b.
            if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchFirstFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_arg0 = env.lookupVariable(ClosureSymbols.JoinFunction);
                // ConvertFunction receives a one-element argument list holding LeftOperand.
                // Combining a value with crossCons and Compound.nil is how every argument list in
                // these bodies is formed.
                Kablok.evaluator.streams.Flowable v_arg1 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                Kablok.evaluator.streams.Flowable v_arg20 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                Kablok.parser.sexpressions.compounds.Compound v_arg21;
                // The one-element list holding FirstConstant is created on the first call and
                // stored in CachedLists.FirstArguments. After that every call, from either branch,
                // passes that same stored list to ConstantFunction.
                if ((CachedLists.FirstArguments != null))
                    v_arg21 = CachedLists.FirstArguments;
                else
                {
                    v_arg21 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.FirstConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.FirstArguments = v_arg21;
                }

                // The constant's value becomes the second argument. So, with input (pair a b), the
                // result is Join applied to Convert(a) and Constant(FirstConstant).
                Kablok.evaluator.streams.Flowable v_arg2 = v_arg20.apply(v_arg21, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                return v_arg0.apply(v_arg1.crossCons(v_arg2), null, globals);
            }
            else if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchFirstTailFunctor(exp, v_partial_environment, env, globals))))
            {
                // The flatmap in ApplyFirstTail yields a stream of frames, and only its first
                // frame is adjoined here.
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_tailcall2 = null;
                // Neither pattern binds SkipFlag, so its value comes from the environment the
                // closure was created with. Any head other than Globals.FALSE counts as set, and
                // the result is DefaultFunction applied to an empty argument list.
                if ((env.lookupVariable(ClosureSymbols.SkipFlag).getHead() != Kablok.evaluator.Globals.FALSE))
                    v_tailcall2 = env.lookupVariable(ClosureSymbols.DefaultFunction).apply(Kablok.parser.sexpressions.compounds.Compound.nil, null, globals);
                else
                {
                    // When SkipFlag is FALSE, the result is Wrap applied to two arguments. The
                    // first is the same Join of converted LeftOperand and constant used in the
                    // pair branch. The second is ConvertFunction applied to RestOperand.
                    Kablok.evaluator.streams.Flowable v_arg00 = env.lookupVariable(ClosureSymbols.WrapFunction);
                    Kablok.evaluator.streams.Flowable v_arg30 = env.lookupVariable(ClosureSymbols.JoinFunction);
                    Kablok.evaluator.streams.Flowable v_arg31 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Kablok.evaluator.streams.Flowable v_arg40 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                    Kablok.parser.sexpressions.compounds.Compound v_arg41;
                    if ((CachedLists.FirstArguments != null))
                        v_arg41 = CachedLists.FirstArguments;
                    else
                    {
                        v_arg41 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.FirstConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                        CachedLists.FirstArguments = v_arg41;
                    }

                    Kablok.evaluator.streams.Flowable v_arg32 = v_arg40.apply(v_arg41, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    // RestOperand is converted the same way as LeftOperand and then wrapped into a
                    // one-element list, so that it becomes Wrap's second argument.
                    Kablok.evaluator.streams.Flowable v_arg1 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.RestOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    v_tailcall2 = v_arg00.apply(v_arg30.apply(v_arg31.crossCons(v_arg32), null, globals).crossCons(v_arg1), null, globals);
                }

                return v_tailcall2;
            }
            else
            {
                // When no pattern matches, the empty compound is returned rather than
                // theEmptyStream, so apply still passes back a value.
                return Kablok.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Checks for ListFunctor and passes the arguments after the functor to ApplyFirstTail. A
        /// null from wfeFunctorCheckExpression means the functor differs, and the result is
        /// theEmptyStream.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchFirstTailFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.ListFunctor)) != null))
            {
                // A non-null check result is treated as a compound, and its cdr holds the list's
                // elements.
                return ApplyFirstTail(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first list element as a pair, then flatmaps every resulting frame through
        /// call with label 3. That call runs BindFirstSingle on the remaining elements. An empty
        /// element list fails at once with theEmptyStream.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ApplyFirstTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp != Kablok.parser.sexpressions.compounds.Compound.nil))
            {
                // For elements ((pair a b) r), exp.car is the pair and exp.cdr, which is (r),
                // travels as state[0]. The array order of rest, env and globals must match the
                // casts in call.
                return MatchFirstOperand(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 3, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Completes the list pattern by requiring exactly one element after the pair and adding it
        /// as RestOperand to the frame from the pair match. The remainder (r) succeeds. The
        /// remainders () or (r s) return theEmptyStream, so the flatmap contributes no frame and
        /// the list branch fails.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindFirstSingle(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RestOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the list's first element to be a PairFunctor term, then binds that term's two
        /// arguments through BindFirstPair.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchFirstOperand(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindFirstPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exactly two arguments are present. For (a b), LeftOperand is bound to
        /// a and RightOperand to b, added to cframe in that order. For (a) or (a b c),
        /// theEmptyStream is returned.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindFirstPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                // Advances to the second argument before binding RightOperand.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair test applied to the whole input for the first branch of EvaluateFirstBody, rather
        /// than to a list element.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchFirstFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindOperandPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same exactly-two rule as BindFirstPair. The frame it returns is adjoined
        /// straight to env by EvaluateFirstBody.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindOperandPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument check for closureid 2. It applies the same one-element rule and the same
        /// InputSymbol binding as BuildFirstFrame.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BuildSingleFrame(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                v_partial_environment = v_partial_environment.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.InputSymbol, exp.car));
                return v_partial_environment;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the closureid 2 body in an environment where InputSymbol is already bound.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateSecond(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            return EvaluateSecondBody(env, globals);
        }

        /// <summary>
        /// Uses the same two patterns and the same result shapes as EvaluateFirstBody, but
        /// ConstantFunction receives SecondConstant through CachedLists.SecondArguments. The pair
        /// test goes through MatchThirdFunctor and the list test through MatchSecondFunctor.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateSecondBody(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.InputSymbol).getHead();
            Kablok.evaluator.streams.Flowable v_tailcall = null;
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            // Pair pattern on the whole input. Success binds LeftOperand and RightOperand in a
            // frame that is then adjoined to env.
            if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchThirdFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_arg00 = env.lookupVariable(ClosureSymbols.JoinFunction);
                Kablok.evaluator.streams.Flowable v_arg10 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                Kablok.evaluator.streams.Flowable v_arg20 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                Kablok.parser.sexpressions.compounds.Compound v_arg21;
                // SecondArguments is filled on the first call and reused on every later call, by
                // this branch and by the list branch below.
                if ((CachedLists.SecondArguments != null))
                    v_arg21 = CachedLists.SecondArguments;
                else
                {
                    v_arg21 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.SecondConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.SecondArguments = v_arg21;
                }

                Kablok.evaluator.streams.Flowable v_arg2 = v_arg20.apply(v_arg21, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                // For input (pair a b), the result is Join applied to Convert(a) and
                // Constant(SecondConstant).
                return v_arg00.apply(v_arg10.crossCons(v_arg2), null, globals);
            }
            else if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchSecondFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_tailcall2 = null;
                // A SkipFlag whose head is not FALSE bypasses the rewrite and returns
                // DefaultFunction applied to no arguments.
                if ((env.lookupVariable(ClosureSymbols.SkipFlag).getHead() != Kablok.evaluator.Globals.FALSE))
                    v_tailcall2 = env.lookupVariable(ClosureSymbols.DefaultFunction).apply(Kablok.parser.sexpressions.compounds.Compound.nil, null, globals);
                else
                {
                    Kablok.evaluator.streams.Flowable v_arg01 = env.lookupVariable(ClosureSymbols.WrapFunction);
                    Kablok.evaluator.streams.Flowable v_arg30 = env.lookupVariable(ClosureSymbols.JoinFunction);
                    Kablok.evaluator.streams.Flowable v_arg31 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Kablok.evaluator.streams.Flowable v_arg40 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                    Kablok.parser.sexpressions.compounds.Compound v_arg41;
                    if ((CachedLists.SecondArguments != null))
                        v_arg41 = CachedLists.SecondArguments;
                    else
                    {
                        v_arg41 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.SecondConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                        CachedLists.SecondArguments = v_arg41;
                    }

                    Kablok.evaluator.streams.Flowable v_arg32 = v_arg40.apply(v_arg41, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    Kablok.evaluator.streams.Flowable v_arg1 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.RestOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    // Wrap receives two arguments: the joined and converted LeftOperand with the
                    // constant, and the converted RestOperand.
                    v_tailcall2 = v_arg01.apply(v_arg30.apply(v_arg31.crossCons(v_arg32), null, globals).crossCons(v_arg1), null, globals);
                }

                return v_tailcall2;
            }
            else
            {
                // When neither pattern matches, the result is Compound.nil, not the empty stream.
                return Kablok.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Checks for ListFunctor before passing the list's elements to ApplySecondTail.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchSecondFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.ListFunctor)) != null))
            {
                return ApplySecondTail(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Flatmaps the frames from the pair match through call label 2, so BindSecondSingle sees
        /// the elements after the pair. An empty element list fails immediately.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ApplySecondTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp != Kablok.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchSecondOperand(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 2, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds RestOperand only when exactly one element remains after the pair. Any other count
        /// returns theEmptyStream, which removes that frame from the flatmap result.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindSecondSingle(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RestOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair check on the first list element in the closureid 2 variant. Success hands the
        /// pair's arguments to BindSecondPair.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchSecondOperand(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindSecondPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds LeftOperand and then RightOperand when the pair has exactly two arguments.
        /// Otherwise it returns theEmptyStream, and this branch yields nothing.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindSecondPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair test on the whole input used by the first branch of EvaluateSecondBody.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchThirdFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindThirdPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly-two rule for the whole-input pair in the closureid 2 body. For (a b), it binds
        /// LeftOperand to a and RightOperand to b.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindThirdPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument check for closureid 1. A one-element args binds InputSymbol, and any other
        /// length returns theEmptyStream.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BuildThirdFrame(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                v_partial_environment = v_partial_environment.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.InputSymbol, exp.car));
                return v_partial_environment;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the closureid 1 body in an environment where InputSymbol is already bound.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateThird(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            return EvaluateThirdBody(env, globals);
        }

        /// <summary>
        /// Uses the same two-pattern rewrite as the other bodies, with ThirdConstant supplied
        /// through CachedLists.ThirdArguments. The pair test goes through MatchFifthFunctor and the
        /// list test through MatchFourthFunctor.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateThirdBody(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.InputSymbol).getHead();
            Kablok.evaluator.streams.Flowable v_tailcall = null;
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            // Whole-input pair match for this variant. The returned frame is adjoined to env
            // before any lookups happen.
            if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchFifthFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_arg00 = env.lookupVariable(ClosureSymbols.JoinFunction);
                Kablok.evaluator.streams.Flowable v_arg10 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                Kablok.evaluator.streams.Flowable v_arg20 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                Kablok.parser.sexpressions.compounds.Compound v_arg21;
                // ThirdArguments is built on first use and then shared by both branches of this
                // body on later calls.
                if ((CachedLists.ThirdArguments != null))
                    v_arg21 = CachedLists.ThirdArguments;
                else
                {
                    v_arg21 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.ThirdConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.ThirdArguments = v_arg21;
                }

                Kablok.evaluator.streams.Flowable v_arg2 = v_arg20.apply(v_arg21, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                // The result is Join applied to converted LeftOperand and Constant(ThirdConstant).
                return v_arg00.apply(v_arg10.crossCons(v_arg2), null, globals);
            }
            else if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchFourthFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_tailcall2 = null;
                // A SkipFlag head other than FALSE makes the result DefaultFunction applied to an
                // empty argument list.
                if ((env.lookupVariable(ClosureSymbols.SkipFlag).getHead() != Kablok.evaluator.Globals.FALSE))
                    v_tailcall2 = env.lookupVariable(ClosureSymbols.DefaultFunction).apply(Kablok.parser.sexpressions.compounds.Compound.nil, null, globals);
                else
                {
                    Kablok.evaluator.streams.Flowable v_arg01 = env.lookupVariable(ClosureSymbols.WrapFunction);
                    Kablok.evaluator.streams.Flowable v_arg30 = env.lookupVariable(ClosureSymbols.JoinFunction);
                    Kablok.evaluator.streams.Flowable v_arg31 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Kablok.evaluator.streams.Flowable v_arg40 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                    Kablok.parser.sexpressions.compounds.Compound v_arg41;
                    if ((CachedLists.ThirdArguments != null))
                        v_arg41 = CachedLists.ThirdArguments;
                    else
                    {
                        v_arg41 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.ThirdConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                        CachedLists.ThirdArguments = v_arg41;
                    }

                    Kablok.evaluator.streams.Flowable v_arg32 = v_arg40.apply(v_arg41, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    Kablok.evaluator.streams.Flowable v_arg1 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.RestOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    // Otherwise the result is Wrap applied to the joined pair and the converted
                    // RestOperand.
                    v_tailcall2 = v_arg01.apply(v_arg30.apply(v_arg31.crossCons(v_arg32), null, globals).crossCons(v_arg1), null, globals);
                }

                return v_tailcall2;
            }
            else
            {
                // When no pattern matches, the result is Compound.nil.
                return Kablok.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Checks for ListFunctor and passes the list's elements to ApplyFourthTail. A different
        /// functor gives theEmptyStream.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchFourthFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.ListFunctor)) != null))
            {
                return ApplyFourthTail(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair-matches the first element and flatmaps each frame through call label 1, with the
        /// remaining elements in state[0]. An empty element list fails at once.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ApplyFourthTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp != Kablok.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchFourthOperand(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 1, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds RestOperand only when exactly one element remains after the pair. For example, the
        /// remainder (r) binds r, while () fails.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindFourthSingle(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RestOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair check on the first list element for the closureid 1 variant.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchFourthOperand(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindFourthPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds LeftOperand and RightOperand from exactly two pair arguments, and returns
        /// theEmptyStream for any other count.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindFourthPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair test on the whole input used by the first branch of EvaluateThirdBody.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchFifthFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindFifthPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly-two rule for the whole-input pair in the closureid 1 body. For (a b), it binds
        /// LeftOperand to a and RightOperand to b.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindFifthPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument check for closureid 0. It binds InputSymbol for a one-element args and returns
        /// theEmptyStream otherwise.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BuildFifthFrame(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                v_partial_environment = v_partial_environment.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.InputSymbol, exp.car));
                return v_partial_environment;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the closureid 0 body in an environment where InputSymbol is already bound.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateSixth(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            return EvaluateSixthBody(env, globals);
        }

        /// <summary>
        /// Uses the same two-pattern rewrite, with FourthConstant supplied through
        /// CachedLists.FourthArguments. The pair test goes through MatchSeventhFunctor and the list
        /// test through MatchSixthFunctor.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateSixthBody(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            Kablok.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.InputSymbol).getHead();
            Kablok.evaluator.streams.Flowable v_tailcall = null;
            Kablok.evaluator.environments.Frame v_partial_environment = Kablok.evaluator.environments.PairFrame.nil;
            // Whole-input pair match for closureid 0. Success binds LeftOperand and RightOperand
            // for the Join below.
            if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchSeventhFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_arg00 = env.lookupVariable(ClosureSymbols.JoinFunction);
                Kablok.evaluator.streams.Flowable v_arg10 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                Kablok.evaluator.streams.Flowable v_arg20 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                Kablok.parser.sexpressions.compounds.Compound v_arg21;
                // FourthArguments is created once and then reused by both branches of this body.
                if ((CachedLists.FourthArguments != null))
                    v_arg21 = CachedLists.FourthArguments;
                else
                {
                    v_arg21 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.FourthConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.FourthArguments = v_arg21;
                }

                Kablok.evaluator.streams.Flowable v_arg2 = v_arg20.apply(v_arg21, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                // The result is Join applied to converted LeftOperand and
                // Constant(FourthConstant).
                return v_arg00.apply(v_arg10.crossCons(v_arg2), null, globals);
            }
            else if ((Kablok.evaluator.streams.KStream.theEmptyStream != (v_tailcall = MatchSixthFunctor(exp, v_partial_environment, env, globals))))
            {
                env = env.adjoin((Kablok.evaluator.environments.Frame)v_tailcall.getHead());
                Kablok.evaluator.streams.Flowable v_tailcall2 = null;
                // A SkipFlag head other than FALSE gives DefaultFunction applied to no arguments
                // instead of the rewrite.
                if ((env.lookupVariable(ClosureSymbols.SkipFlag).getHead() != Kablok.evaluator.Globals.FALSE))
                    v_tailcall2 = env.lookupVariable(ClosureSymbols.DefaultFunction).apply(Kablok.parser.sexpressions.compounds.Compound.nil, null, globals);
                else
                {
                    Kablok.evaluator.streams.Flowable v_arg01 = env.lookupVariable(ClosureSymbols.WrapFunction);
                    Kablok.evaluator.streams.Flowable v_arg30 = env.lookupVariable(ClosureSymbols.JoinFunction);
                    Kablok.evaluator.streams.Flowable v_arg31 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.LeftOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Kablok.evaluator.streams.Flowable v_arg40 = env.lookupVariable(ClosureSymbols.ConstantFunction);
                    Kablok.parser.sexpressions.compounds.Compound v_arg41;
                    if ((CachedLists.FourthArguments != null))
                        v_arg41 = CachedLists.FourthArguments;
                    else
                    {
                        v_arg41 = new Kablok.parser.sexpressions.compounds.Compound(CachedLists.FourthConstant, Kablok.parser.sexpressions.compounds.Compound.nil);
                        CachedLists.FourthArguments = v_arg41;
                    }

                    Kablok.evaluator.streams.Flowable v_arg32 = v_arg40.apply(v_arg41, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    Kablok.evaluator.streams.Flowable v_arg1 = env.lookupVariable(ClosureSymbols.ConvertFunction).apply(env.lookupVariable(ClosureSymbols.RestOperand).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil);
                    // Otherwise Wrap receives the joined LeftOperand and constant as its first
                    // argument and the converted RestOperand as its second.
                    v_tailcall2 = v_arg01.apply(v_arg30.apply(v_arg31.crossCons(v_arg32), null, globals).crossCons(v_arg1), null, globals);
                }

                return v_tailcall2;
            }
            else
            {
                // When neither pattern matches, the result is Compound.nil.
                return Kablok.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Checks for ListFunctor and passes the list's elements to ApplySixthTail. A different
        /// functor gives theEmptyStream.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchSixthFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.ListFunctor)) != null))
            {
                return ApplySixthTail(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair-matches the first element and flatmaps each frame through call label 0, carrying
        /// the rest, env and globals in that order. An empty element list fails.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ApplySixthTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp != Kablok.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchSixthOperand(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 0, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Completes the closureid 0 list pattern by binding RestOperand when exactly one element
        /// is left, and returns theEmptyStream otherwise.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindSixthSingle(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp != Kablok.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RestOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair check on the first list element for the closureid 0 variant.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchSixthOperand(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindSixthPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds LeftOperand and RightOperand when the pair has exactly two arguments. For (a), it
        /// returns theEmptyStream.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindSixthPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair test on the whole input used by the first branch of EvaluateSixthBody.
        /// </summary>
        public Kablok.evaluator.streams.Flowable MatchSeventhFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if (((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.PairFunctor)) != null))
            {
                return BindSeventhPair(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly-two rule for the whole-input pair in the closureid 0 body. For (a b), it binds
        /// LeftOperand to a and then RightOperand to b on cframe.
        /// </summary>
        public Kablok.evaluator.streams.Flowable BindSeventhPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.LeftOperand, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(ClosureSymbols.RightOperand, exp.car));
                return cframe;
            }
            else
            {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
