/*
 * Evaluates a query by building an expression from environment values and matching it against a
 * fixed series of patterns; the first pattern that yields a non-empty stream of binding frames
 * decides which result expression is computed. Each matcher is a chain of methods. The chain
 * checks a functor with WfeHelper.wfeFunctorCheckExpression, walks the argument list one element
 * at a time, and adds Bindings to a Frame, returning that frame as a stream or
 * KStream.theEmptyStream on a mismatch. The conjunction loops run goals left to right and pass a
 * single frame along while each step yields one frame; they hand the rest of the list to a flatmap
 * once a step yields several. The chosen branch adjoins the head frame to the environment, so its
 * body can look up bound symbols such as ModName, Name, Params and TypeSym.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    using System;
    using Zenletia.VBUpgrade;


    public partial class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs the goals of list exp in order through ResolveFrame, starting from cframe; iseg is
        /// only carried into the flatmap continuation. Returns the final frame, the empty stream as
        /// soon as a goal fails, or a flatmapped stream when a goal yields more than one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
            // On an empty list the loop is skipped and FinishConjunction(nil, cframe) returns
            // cframe unchanged.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A goal counts as failed only when its result is KStream.theEmptyStream itself,
                // so every failing step must return exactly that value.
                if ((outcome = this.ResolveFrame(exp.car, currentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The list is advanced before branching, so the continuation built below
                    // captures only the goals after the one just matched.
                    exp = exp.cdr;
                    // With one frame the loop continues inline, using that frame as the context of
                    // the next goal, instead of building a stream per goal.
                    if (outcome.isSingletonStream())
                    {
                        currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead();
                    }
                    else
                    {
                        // Several frames: the remaining goals exp, iseg, env and globals are
                        // packed into a GenericInternalFunction and the stream is flatmapped
                        // through it; the result is returned at once, so this loop does not
                        // continue.
                        return outcome.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // Here exp still starts at the goal that failed, so it is non-nil and
                    // FinishConjunction yields the empty stream.
                    return this.FinishConjunction(exp, cframe, env, globals);
                }
            }
            return this.FinishConjunction(exp, cframe, env, globals);

        }
        /// <summary>
        /// Accepts every goal: returns the incoming frame as a one-frame result without looking at
        /// exp, so the conjunction above never fails through this step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;

        }
        /// <summary>
        /// Succeeds only when the whole goal list was consumed; a leftover list means a goal
        /// failed. For example, exp = nil gives cframe and exp = (g) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Tries the matchers in a fixed order, and the first one that yields a non-empty stream
        /// decides the result. Only that stream's first frame is used, so other solutions of the
        /// same matcher are dropped. Each branch adjoins the frame to env so lookupVariable in its
        /// body sees the variables the matcher bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Looks up the value bound to Epair and applies it to a two-element list made of the
            // values of ClassForDef and SymbolX; the head of the resulting stream is the
            // expression to match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ClassForDef).crossCons(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
            // Every matcher starts from the empty frame, so bindings made by a failed matcher
            // never carry over to the next one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First choice; its body applies Eval to two values: the result of applying
            // BuildUtFrame to (PairX Elems), and the value of TyperEnv.
            if ((outcome = this.EvaluateFirstGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.BuildUtFrame).apply(env.lookupVariable(SymbolCatalog.PairX).crossCons(env.lookupVariable(SymbolCatalog.Elems).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Second choice; its body applies ConvertType to the TypeSym value and to the
                // string built by StringAppend from ModNameInt, TyperConstants.DotString and
                // PairX, in that order.
                if ((outcome = this.EvaluateSixthGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                    return env.lookupVariable(SymbolCatalog.ConvertType).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModNameInt).crossCons(TyperConstants.DotString.crossCons(env.lookupVariable(SymbolCatalog.PairX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // Third choice: frames from EvaluateExpressionHead are flatmapped through a
                    // GenericInternalFunction holding env and globals before the emptiness test;
                    // the body is the same as the second branch's.
                    if ((outcome = this.EvaluateExpressionHead(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { env, globals }))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                        return env.lookupVariable(SymbolCatalog.ConvertType).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModNameInt).crossCons(TyperConstants.DotString.crossCons(env.lookupVariable(SymbolCatalog.PairX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else
                    {
                        // Fourth choice; the body is delegated to EvaluateConditional with the
                        // adjoined environment.
                        if ((outcome = this.EvaluateGoalExpression(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                            return this.EvaluateConditional(env, globals);
                        }
                        else
                        {
                            // Fifth choice; the body is delegated to RunTopLevel with the adjoined
                            // environment.
                            if ((outcome = this.EvaluateGuardedForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                                return this.RunTopLevel(env, globals);
                            }
                            else
                            {
                                // ProcessBodyForm and ProcessAssertForm both require the Epair
                                // functor, and ProcessBodyForm is tried first, so an expression
                                // matching both takes this branch. Its body applies FunType to
                                // TypeSym with the Args value appended by crossAppend, then passes
                                // that result and ModName, DotString and Name joined by
                                // StringAppend to ConvertType.
                                if ((outcome = this.ProcessBodyForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                {
                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                                    return env.lookupVariable(SymbolCatalog.ConvertType).apply(env.lookupVariable(SymbolCatalog.FunType).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossAppend(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(TyperConstants.DotString.crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                                }
                                else
                                {
                                    // Reached only when ProcessBodyForm failed. This matcher binds
                                    // ModName, Name, Params and TypeSym, which the body reads:
                                    // FunType is applied to the list (TypeSym Params) and combined
                                    // with the joined ModName, DotString and Name.
                                    if ((outcome = this.ProcessAssertForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                                        return env.lookupVariable(SymbolCatalog.ConvertType).apply(env.lookupVariable(SymbolCatalog.FunType).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(TyperConstants.DotString.crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                                    }
                                    else
                                    {
                                        // No matcher fit, so the empty frame is used instead,
                                        // adjoined like the others so that RunAllSolutions gets an
                                        // environment of the same shape.
                                        outcome = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead());
                                        return this.RunAllSolutions(env, globals);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Sets IgnoreMember to Globals.TRUE and calls forceAllSolutions on the object setVariable
        /// returns. It then applies the VariantKeyword value to an empty argument list and returns
        /// that stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolCatalog.IgnoreMember, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.VariantKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);

        }
        /// <summary>
        /// Matches an expression of the form (Epair ...). wfeFunctorCheckExpression returns null on
        /// a mismatch; otherwise its result is used as a compound whose cdr is the argument list
        /// passed to BindFirstArgument2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssertForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Epair)) != null)
            {
                return this.BindFirstArgument2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Expects exactly two arguments: the first is bound to ModName and the second must pass
        /// ProcessNestedForm. For example, (m x) binds ModName = m and checks x; (m) and (m x y)
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Negated test for "exactly one element left": exp must be non-nil and exp.cdr nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.ProcessNestedForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Second-level pattern: the argument must carry the VbInterfaceProp functor, and its own
        /// arguments go on to ProcessFormArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNestedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbInterfaceProp)) != null)
            {
                return this.ProcessFormArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Starts a sequence scan in which the argument list serves both as the cursor and as the
        /// initial segment iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ProcessSequence(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Skips a leading run of arguments that ProcessGoal accepts, which are RenamesTo forms. It
        /// then hands the rest, starting at the first rejected argument, to
        /// ProcessSegmentArguments. The loop has the same shape as EvaluateConjunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((outcome = this.ProcessGoal(exp.car, currentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (outcome.isSingletonStream())
                    {
                        currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead();
                    }
                    else
                    {
                        return outcome.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // exp still points at the rejected element, which becomes the first of the two
                    // elements ProcessSegmentArguments drops. For example, ((RenamesTo a) k s n p
                    // t) passes over the RenamesTo form, drops k and s, and binds Name = n.
                    return this.ProcessSegmentArguments(exp, cframe, env, globals);
                }
            }
            // If every argument was accepted, exp is nil here and ProcessSegmentArguments returns
            // the empty stream, so at least three arguments must follow the RenamesTo run.
            return this.ProcessSegmentArguments(exp, cframe, env, globals);

        }
        /// <summary>
        /// Each leading argument is tested only for the RenamesTo functor, through ProcessRuleHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ProcessRuleHead(exp, cframe, env, globals);

        }
        /// <summary>
        /// Needs at least three elements: the first two are dropped without binding, the third is
        /// bound to Name, and the tail goes to BindSegmentGoals. Any shorter list gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The tail is passed as both cursor and segment start, so Params begins right after
            // the Name element.
            return this.BindSegmentGoals(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Splits the tail into a parameter segment and a final type. Params is bound to a
        /// SegmentAtom starting at iseg, and the cursor moves right until exactly one element
        /// remains, which BindSingleGoal binds to TypeSym. For example, (p q t) fails at (p q t)
        /// and (q t), then at (t) binds TypeSym = t with the segment end at that cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the segment object itself; setEnd below changes that same object,
            // so the Params binding sees each new end without being rebuilt.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((outcome = this.BindSingleGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // On success the found frame is interleaved with a GenericPromise holding exp,
                    // iseg and currentFrame, the frame from before the Params binding, rather than
                    // being returned alone.
                    return outcome.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new object[] { exp, iseg, currentFrame, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
            }
            // Reached only when the tail was empty, since any non-empty list reaches a one-element
            // cell inside the loop; BindSingleGoal(nil) then gives the empty stream.
            return this.BindSingleGoal(exp, cframe, env, globals);

        }
        /// <summary>
        /// Succeeds only on a one-element list, binding its element to TypeSym and returning the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSym, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Accepts an expression with the RenamesTo functor and any arguments, because
        /// ProcessRuleGoals accepts every element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.RenamesTo)) != null)
            {
                return this.ProcessRuleArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ProcessRuleGoals(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Same loop as EvaluateConjunction with ReturnCurrentFrame2 as the step. Since that step
        /// returns the incoming frame, the loop walks to the end of the list and FinishRuleGoals
        /// returns cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((outcome = this.ReturnCurrentFrame2(exp.car, currentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (outcome.isSingletonStream())
                    {
                        currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outcome.getHead();
                    }
                    else
                    {
                        return outcome.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return this.FinishRuleGoals(exp, cframe, env, globals);
                }
            }
            return this.FinishRuleGoals(exp, cframe, env, globals);

        }
        /// <summary>
        /// Accepts any element and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCurrentFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;

        }
        /// <summary>
        /// Returns cframe when the list was consumed and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishRuleGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Epair pattern whose second argument must be an InterfaceSubDecl form; the Epair-level
        /// checks mirror those of ProcessAssertForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Epair)) != null)
            {
                return this.ProcessBodyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Same shape check as BindFirstArgument2: binds ModName to the first argument and requires
        /// exactly one more, which goes to ProcessInnerForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.ProcessInnerForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Requires the InterfaceSubDecl functor and passes that form's own arguments on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessInnerForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.InterfaceSubDecl)) != null)
            {
                return this.ProcessInnerArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Hands the argument list to EvaluateSequence as both cursor and initial segment, as
        /// ProcessFormArguments does for ProcessSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessInnerArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSequence(exp, exp, cframe, env, globals);
        }
    }
}
