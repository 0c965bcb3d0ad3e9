/*
 * Implements a family of compiled closures whose apply method picks one of four bodies by
 * closureid. Each body first matches the argument list against a pattern, which builds a frame of
 * bindings or returns theEmptyStream on a mismatch, and then adjoins that frame to the closure's
 * environment and evaluates in it. Id 0 evaluates its single argument, id 2 passes it to
 * EvalDepthFirst, and id 3 takes two arguments and yields false. Id 1 splits a single goal into
 * functor and argument segment, maps a fresh id-2 closure over the segment through MapSegment, and
 * applies the evaluated functor to the results, resuming deferred steps through call labels 0 and
 * 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    [System.Serializable()]
    public class RelationClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches an argument list of exactly two elements, binding Type1 to the first and Type2
        /// to the second; for (int string) the frame holds Type1=int and Type2=string. Any other
        /// length returns theEmptyStream, which apply treats as no match. The frame itself is
        /// returned as the Flowable, and apply casts its getHead to Frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame; addBinding returns the extended frame, so each result
            // is reassigned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame offsetqueryres_pos78 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                offsetqueryres_pos78 = offsetqueryres_pos78.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type1, exp.car));
                // Steps to the second element before binding Type2.
                exp = exp.cdr;
                offsetqueryres_pos78 = offsetqueryres_pos78.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type2, exp.car));
                exp = exp.cdr;
                return offsetqueryres_pos78;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 3: it ignores the bound Type1 and Type2 and always yields
        /// Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Accepts only a one-element list: the test rejects nil and any list whose cdr is non-nil,
        /// so (g) passes while () and (g h) return theEmptyStream. The single element is then
        /// decomposed by ProcessGoal, starting from an empty PairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame offsetqueryres_pos84 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return ProcessGoal(exp.car, offsetqueryres_pos84, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the Functor and Rest bindings through CheckExpression, then flatmaps over the
        /// result with a deferred call labelled 0. The call method routes that label to AddBinding
        /// and reads state[0] as the goal, state[1] as env and state[2] as globals, so the array
        /// order here must match that.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var b = CheckExpression(exp, cframe, env, globals);
            return b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Runs for label 0 on each frame from CheckExpression and adds OriginalStructure. It is
        /// bound to the goal as it was passed to ProcessGoal, not the value wfeCheckExpression
        /// returned, because CheckExpression reassigns only its own parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OriginalStructure, exp));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from wfeCheckExpression yields theEmptyStream. Otherwise its result replaces
            // exp and is cast to Compound for BindHead, so a non-compound result would fail the
            // cast.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null))
            {
                return BindHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Functor to the head of the goal; for (f a b), Functor is f and the remaining (a b)
        /// goes on to BindSegment. An empty goal yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Functor, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom over the remaining arguments with a nil tail, so for (f a b)
        /// Rest holds the segment (a b). The extended frame is returned as the stream result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body of closure id 1, run where Functor and Rest are bound. It first defines NewRest by
        /// applying the MapSegment value to a new id-2 closure and Rest. It then defines Result by
        /// evaluating Functor against env.optimize() and applying that value to the NewRest list.
        /// Each definition is forced with forceAllSolutions before the next line looks up what it
        /// defined, so NewRest is present when Result is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.NewRest, env.lookupVariable(SymbolAtoms.MapSegment).apply(new RelationClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.Eval).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolAtoms.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.Result);
        }

        /// <summary>
        /// Pattern for closure id 2, the closure RunQuery hands to MapSegment: exactly one
        /// argument, bound to X, while other lengths give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame offsetqueryres_pos88 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                offsetqueryres_pos88 = offsetqueryres_pos88.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp.car));
                return offsetqueryres_pos88;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the one-element list (X) to the procedure bound to EvalDepthFirst and returns its
        /// stream directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.EvalDepthFirst).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Same one-argument check as BindFirstElement, used by closure id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElementOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame offsetqueryres_pos89 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                offsetqueryres_pos89 = offsetqueryres_pos89.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp.car));
                return offsetqueryres_pos89;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 0: evaluates X against env.optimize() through the Eval procedure,
        /// defines Result, forces it, and returns the looked-up Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSimpleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.Eval).apply(env.lookupVariable(SymbolAtoms.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.Result);
        }

        /// <summary>
        /// Resumes deferred work scheduled through GenericInternalFunction. The label selects the
        /// continuation, and state holds the values captured when it was scheduled; any other label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,
                                                                                object[] state,
                                                                                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                case 1:
                    // Label 1, scheduled by apply for closure id 1, adjoins each frame to the
                    // closure's own environment. The adjoined environment passes through the
                    // shared static addjoinresult field before RunQuery receives it, and state[0]
                    // carries globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());

                    ret = RunQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;

                case 0:
                    // Label 0, scheduled by ProcessGoal: arg is a frame produced by
                    // CheckExpression, and state holds goal, env and globals in that order.
                    ret = AddBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Selects which pattern and body apply uses, 0 through 3; getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not kept and only the environment reaches the base class, which is why
        /// getcopy can pass null.
        /// </summary>
        public RelationClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the pattern for closureid and, when a frame results, adjoins the head
        /// frame to the captured env and runs the matching body. The exp argument acts as a mode
        /// marker, compared by reference against CallXOperator. An id outside 0 to 3 matches no
        /// case and leaves frames null, so neither a body nor the fallback runs and null is
        /// returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid)
            {
                case 2:
                    frames = BindFirstElement(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = ApplyBoundGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    }
                    break;

                case 3:
                    frames = BuildPairFrame(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    }
                    break;

                case 1:
                    frames = ProcessSingleGoal(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Outside CallXOperator mode only the first frame is used. In that mode
                        // every frame from ProcessSingleGoal is flatmapped through label 1, so
                        // each one gets its own RunQuery.
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            ret = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            ret = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals }));
                        }
                    }
                    break;

                case 0:
                    frames = BindFirstElementOnly(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = RunSimpleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    }
                    break;
            }
            // No pattern matched: in CallXOperator mode the result is an empty stream, a symbol
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
            if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperator)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    ret = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the closure with the same id over the given environment; passing null for
        /// globals is harmless because the constructor discards it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RelationClosure2(closureid, env, null);
        }
    }
}
