/*
 * QueryClosure8 is a closure that pattern-matches its argument list and then evaluates a result
 * expression against the matched bindings. closureid picks one of four rules in apply. Each rule
 * runs a matcher chain that builds frames of bindings as a stream of solutions, then adjoins a
 * frame to the closure's environment and calls a builder that looks up and applies named closures.
 * Stream steps that must resume later (flatmap continuations and interleave promises) carry a
 * numeric label and a state array back into call, which routes each label to the matching method.
 * The exp argument of apply sets the mode: SymbolAtoms.Callxoperator asks for every solution,
 * while any other value uses the first solution or falls back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using System;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime.utils;
    using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

    /// <summary>
    /// Besides closureid, the only state is the environment given to ClosureAtom, read back as
    /// this.env. GenericInternalFunction and GenericPromise hold a reference to this instance and
    /// re-enter it through call.
    /// </summary>
    [Serializable]
    public class QueryClosure8 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs, 0 to 3. getcopy carries it over, so a copy keeps the
        /// same behaviour in a new environment.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored. Methods that need globals get them as arguments or
        /// from the state arrays built in apply and the matchers.
        /// </summary>
        public QueryClosure8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the matcher for closureid on args, then builds the result from the bindings. When
        /// exp is Callxoperator, every solution is mapped through flatmap into a stream of results.
        /// Otherwise only the head solution is adjoined and evaluated once.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both locals start as null. If closureid is outside 0 to 3, no case runs,
            // expsl_solutions stays null and never equals theEmptyStream, so apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expsl_solutions = null;
            switch (this.closureid)
            {
                // Rule 3 only checks that there is exactly one argument and returns the
                // KnownNameAtoms.EmptyString atom. It has no Callxoperator branch, so even in that
                // mode a match gives that single atom and not a stream.
                case 3:
                    expsl_solutions = this.MatchSingleArgument(args, this.env, globals);
                    // The empty stream is compared by reference to the shared
                    // KStream.theEmptyStream instance. Any other stream counts as at least one
                    // solution.
                    if (expsl_solutions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = this.ReturnFailure(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expsl_solutions.getHead()), globals);
                    }
                    break;
                // Rule 2 matches one argument shaped as a dot marker followed by exactly two
                // items, the first of which passes a type check, and evaluates the second through
                // GetTypedotCompleteName.
                case 2:
                    expsl_solutions = this.ProcessSingleArgument(args, this.env, globals);
                    if (expsl_solutions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Any exp other than Callxoperator takes the first frame only. adjoin
                        // extends this.env with that frame, so the bindings are visible to
                        // lookupVariable in ApplyDefaultFrame.
                        if (exp != SymbolAtoms.Callxoperator)
                        {
                            result = this.ApplyDefaultFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expsl_solutions.getHead()), globals);
                        }
                        else
                        {
                            // Label 6 makes call adjoin each solution frame and run
                            // ApplyDefaultFrame. Only globals goes in the state array, because the
                            // frame arrives as the flatmap argument.
                            result = expsl_solutions.flatmap(new GenericInternalFunction(this, 6, new object[]
                            {
                                globals
                            }));
                        }
                    }
                    break;
                // Rule 1 matches one argument of the form (AmpersandId N) or (AmpersandType N),
                // binds IdName to N and Exp to the whole form, then evaluates EvaluateRuleSet.
                case 1:
                    expsl_solutions = this.ProcessSingleQuery(args, this.env, globals);
                    if (expsl_solutions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.Callxoperator)
                        {
                            result = this.EvaluateRuleSet(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expsl_solutions.getHead()), globals);
                        }
                        else
                        {
                            // Label 3 routes each solution frame back through call to
                            // EvaluateRuleSet in a freshly adjoined environment.
                            result = expsl_solutions.flatmap(new GenericInternalFunction(this, 3, new object[]
                            {
                                globals
                            }));
                        }
                    }
                    break;
                // Rule 0 matches one argument shaped (AmpersandTypeDot L (AmpersandId R)), binding
                // LeftExp to L and RightName to R, then evaluates ProcessMainQuery.
                case 0:
                    expsl_solutions = this.ProcessQueryArgument(args, this.env, globals);
                    if (expsl_solutions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.Callxoperator)
                        {
                            result = this.ProcessMainQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expsl_solutions.getHead()), globals);
                        }
                        else
                        {
                            // Label 0 makes call adjoin each frame and run ProcessMainQuery, so in
                            // Callxoperator mode every match gives one result in the flatmapped
                            // stream.
                            result = expsl_solutions.flatmap(new GenericInternalFunction(this, 0, new object[]
                            {
                                globals
                            }));
                        }
                    }
                    break;
            }
            // Fallback when the matcher found nothing. Callxoperator mode gets an empty stream. A
            // symbol exp is returned unchanged. Any other exp raises OutOfTheLanguageException.
            // This check runs after the switch, so it applies to every rule, rule 3 included.
            if (expsl_solutions == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.Callxoperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Succeeds only for a one-element list. For example, (x) gives the empty PairFrame.nil as
        /// the single solution, while () or (x y) gives the empty stream. The frame is returned
        /// directly as the solution stream, with no bindings added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Ignores env and globals and always yields the same atom, whatever the matched argument
        /// was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return KnownNameAtoms.EmptyString;
        }

        /// <summary>
        /// Same one-argument guard as MatchSingleArgument, but the lone element is passed on,
        /// starting from the empty frame, to the rule 2 matcher chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.ProcessExpression(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is replaced by what wfeCheckExpression returns. A null return means the form was
            // rejected and yields no solutions. Otherwise the result is cast to Compound for the
            // list walk.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.ProcessConjunction((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the head element as a dot marker. Each frame from that match is then handed,
        /// through label 5, to BindTypedPair along with the remaining elements. An empty list has
        /// no head and yields no solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.ProcessAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The tail must hold exactly two items, and the first must pass AMHelper.isType against
        /// SymbolAtoms.Vb6RefToCurrentProject. For example, tail (P Q) with P accepted binds
        /// LeftSide to Q. A tail of one or three items fails before any type check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2 && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.Vb6RefToCurrentProject, exp.car, env, globals))
            {
                exp = exp.cdr;
                // addBinding returns the frame that is kept and returned. The incoming frame is
                // not reassigned in place, so other branches of the stream keep their own frames.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.LeftSide, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            // The two marker tests are merged with interleave. The MatchMarker branch is wrapped
            // in a label 4 promise, so it runs only when the stream asks for more solutions.
            // frame0 is the incoming frame stored in that promise's state.
            return this.MatchOperatorKeyword(exp, cframe, env, globals).interleave(new GenericPromise(this, 4, new object[]
            {
                exp,
                frame0,
                env,
                globals
            }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts exp when it equals AmpersandTypeDot, or when it is a typed expression whose
            // inner expression equals AmpersandTypeDot. It adds no binding and passes cframe
            // through as the single solution.
            if (!exp.equalp(SymbolAtoms.AmpersandTypeDot) && (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolAtoms.AmpersandTypeDot)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same test as MatchMarker but for AmpersandDot. Together the two give the
            // alternatives that ProcessAlternative merges.
            if (!exp.equalp(SymbolAtoms.AmpersandDot) && (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolAtoms.AmpersandDot)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefaultFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads LeftSide from the adjoined environment and wraps it with crossCons onto
            // Compound.nil to build a one-element argument list. It then applies the
            // GetTypedotCompleteName closure to that list, passing null as exp.
            return env.lookupVariable(SymbolAtoms.GetTypedotCompleteName).apply(env.lookupVariable(SymbolAtoms.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Guards for exactly one argument and starts rule 1's matching from the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.ProcessSubquery(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSubquery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // After the head form matches, label 2 sends each resulting frame to BindSubquery with
            // the original exp, so the whole form is recorded next to IdName.
            return this.ProcessFirstSubquery(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]
            {
                exp,
                env,
                globals
            }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubquery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Adds the Exp binding to each frame. Since only the frame changes, one solution goes
            // in and one comes out.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Exp, exp));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstSubquery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            // Tries the AmpersandId form first and interleaves the AmpersandType form through a
            // label 1 promise. Both alternatives bind the same IdName, so either shape leads to
            // the same EvaluateRuleSet path.
            return this.ProcessFunctorHead(exp, cframe, env, globals).interleave(new GenericPromise(this, 1, new object[]
            {
                exp,
                frame0,
                env,
                globals
            }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQueryExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Label 1 lands here from call. This simply forwards to ProcessFunctorQuery with the
            // stored exp and frame.
            return this.ProcessFunctorQuery(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression with AmpersandType returns null for a mismatch. On success
            // its cdr is the argument list, which must then hold exactly one item.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandType)) != null)
            {
                return this.BindFunctorArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // For example, the arguments (N) bind IdName to N. An empty list or one with two or
            // more items gives the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The AmpersandId alternative of the rule 1 head match. It binds IdName the same way
            // through BindFunctorHead.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) != null)
            {
                return this.BindFunctorHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Like BindFunctorArgument, this takes exactly one argument and binds IdName to it.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First defines TheType in env as the AmpersandType closure applied to (IdName), and
        /// forces all solutions of the value defineVariable returns. TheType is defined before the
        /// lookups below, which read it. The call can only run after the frame holding IdName has
        /// been adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.TheType, env.lookupVariable(SymbolAtoms.AmpersandType).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Builds the two-element list (GetCompleteName of TheType, IsMapping of TheType). Each
            // element comes from a callable that MUtils.the_sexecuting makes from the named symbol
            // and the SymbolTable value. The list is then passed to the Epair closure.
            return env.lookupVariable(SymbolAtoms.Epair).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.TheType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.IsMapping, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.TheType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Guards for exactly one argument and begins rule 0's match from the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.ProcessBinaryQuery(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBinaryQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires the functor AmpersandTypeDot. The cdr of the checked form, holding the
            // remaining items, goes to ProcessPairQuery.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandTypeDot)) != null)
            {
                return this.ProcessPairQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds LeftExp to the first item before checking the rest. An empty list fails at
            // once and never reaches the second check.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.LeftExp, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After LeftExp is consumed, exactly one item must remain. For example, (L
            // (AmpersandId R)) continues with (AmpersandId R), while (L) or (L X Y) gives the
            // empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.ProcessSecondQuery(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The second item must itself be an AmpersandId form whose single argument becomes
            // RightName.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) != null)
            {
                return this.BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // For example, the arguments (R) bind RightName to R. Any other count gives no
            // solution.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightName, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMainQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Evaluates from the inside out: TypeDotToDot applied to (LeftExp), AmpersandId
            // applied to (RightName), AmpersandDot applied to that pair, and
            // GetTypedotCompleteName applied to the result. All four closures come from the
            // adjoined environment.
            return env.lookupVariable(SymbolAtoms.GetTypedotCompleteName).apply(env.lookupVariable(SymbolAtoms.AmpersandDot).apply(env.lookupVariable(SymbolAtoms.TypeDotToDot).apply(env.lookupVariable(SymbolAtoms.LeftExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.RightName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Re-entry point for every continuation and promise created above. The label picks the
        /// method and the state array is unpacked in the order it was packed. Flatmap labels get
        /// the current solution as arg, while promise labels 1 and 4 ignore arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 6:
                    // The adjoined environment passes through the shared static
                    // InternalFunction.addjoinresult and is read back on the next line. The two
                    // steps must stay together.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ApplyDefaultFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 5:
                    // state holds the tail list, env and globals from ProcessConjunction. arg is
                    // the frame from the marker match.
                    result = this.BindTypedPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    // Runs the delayed second alternative with the exp and frame0 stored when the
                    // interleave was built.
                    result = this.MatchMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.EvaluateRuleSet(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    // state holds the matched form, env and globals from ProcessSubquery. arg is
                    // the frame produced by the head match.
                    result = this.BindSubquery((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = this.ProcessQueryExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 0:
                    // Same adjoin-then-evaluate step as labels 3 and 6, finishing rule 0 for one
                    // solution of the Callxoperator flatmap.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ProcessMainQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Copies keep closureid but take the supplied environment. globals is passed as null,
        /// which the constructor ignores anyway.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure8(this.closureid, env, null);
        }
    }
}
