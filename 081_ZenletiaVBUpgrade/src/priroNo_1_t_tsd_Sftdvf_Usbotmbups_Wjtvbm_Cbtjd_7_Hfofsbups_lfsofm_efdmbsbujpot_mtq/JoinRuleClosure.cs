/*
 * Implements four rules of one closure, and the closure id given at construction picks the rule.
 * Ids 3 and 1 take exactly two arguments and bind them as Init and End. Each is evaluated through
 * the ResResult function, and the pair is passed to CaseTo or Range. Id 2 takes no arguments and
 * calls EmptyRange, while id 0 binds its whole argument list as a Parametros segment and passes it
 * to ResResult. Each Match method returns a frame of bindings or the empty-stream sentinel, and
 * apply adjoins that frame onto the closure's environment before the matching Eval method looks
 * the names up. Under the CallXOperator marker, id 0 defers evaluation by flatmapping the match
 * result through call with label 0, carrying globals in the state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
    [System.Serializable]
    public class JoinRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseToArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts as the empty PairFrame, and the result of each addBinding is kept
            // as the new frame, so both bindings end up in the frame returned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a list of exactly two elements matches. For example, (a b) binds Init to a and
            // End to b, while (a) or (a b c) yields the empty-stream sentinel that apply treats as
            // a failed match.
            if (exp.Length() == 2) {
                // EXP ok, right number of arguments
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Init, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Step to the second element so that End is bound to it rather than to the first.
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.End, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // The empty stream is the failure signal that apply compares against by reference,
                // not an empty result.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the one-element lists (Init) and (End) by crossCons onto nil and applies
        /// ResResult to each. The two results are consed into a two-element argument list for
        /// CaseTo. Init and End must already be bound in env, which apply ensures by adjoining the
        /// frame from MatchCaseToArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCaseTo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.CaseTo).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Init).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.End).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// EmptyRange is applied to the empty argument list and needs no bindings from the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEmptyRange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.EmptyRange).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Same two-argument shape as MatchCaseToArgs, binding Init and End for EvalRange; any
        /// other length returns the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRangeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                // EXP ok, right number of arguments
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Init, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.End, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same composition as EvalCaseTo, with ResResult of Init and of End as the two arguments,
        /// but the outer function is Range.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.Range).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Init).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.End).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// There is no failure branch here: any argument list, including nil, is accepted and bound
        /// whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParametrosArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchParametrosSegment(exp, exp, frame, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParametrosSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The whole argument list is wrapped in a SegmentAtom ending at nil and bound to
            // Parametros. For example, (x y z) binds Parametros to a segment over x, y and z.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Parametros, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Applies ResResult to the one-element list holding the Parametros segment bound by
        /// MatchParametrosSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalParametros(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Parametros).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Continuation used by the deferred path of apply for id 0. Label 0 receives each element
        /// of the match stream, adjoins its head as a frame, and evaluates Parametros with the
        /// Globals that apply stored in state[0].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isegRES = null;
            switch(label) {
                case 0:
                {
                    // The extended environment is kept in the static field
                    // InternalFunction.addjoinresult, which every other writer of that field
                    // shares, and is then passed straight on.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return EvalParametros(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                }
            }
            // Any label other than 0 returns null.
            return isegRES;
        }

        // This closure must have fields because arguments can differ from one another

        public int closureid = 0;// closure id

        public JoinRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env) {
            // Only the id is stored here; the environment goes to the base class, and globals is
            // not kept.
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reserror = null;
            // Each case either sets ret from an Eval method or leaves reserror as the empty stream
            // for the shared failure handling below.
            switch (closureid) {
                case 3:
                // A returned frame means both arguments matched, and its head is adjoined to env
                // so that Init and End resolve in EvalCaseTo.
                reserror = MatchCaseToArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                if (!(reserror == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    ret = EvalCaseTo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reserror.getHead()), globals);
                }
                break;
                case 2:
                // Only an empty argument list matches. The head of the empty PairFrame is still
                // adjoined, as in the other cases.
                if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    ret = EvalEmptyRange(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                else
                {
                    reserror = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                case 1:
                reserror = MatchRangeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                if (!(reserror == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    ret = EvalRange(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reserror.getHead()), globals);
                }
                break;
                case 0:
                reserror = MatchParametrosArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                if (!(reserror == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Outside CallXOperator, the frame is evaluated at once. Under CallXOperator,
                    // the match result is flatmapped through call with label 0, and globals
                    // travels in the state array.
                    if (exp != KeywordSymbols.CallXOperator) {
                        ret = EvalParametros(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reserror.getHead()), globals);
                    }
                    else {
                        ret = reserror.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { globals }));
                    }
                }
                break;
            }
            // Failure handling. For example, id 2 called with (x) sets reserror to the empty
            // stream. Then a CallXOperator exp yields the empty stream, a symbol exp is returned
            // unchanged, and any other exp throws OutOfTheLanguageException.
            if (reserror == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == KeywordSymbols.CallXOperator) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    ret = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // Rebuilds the closure with the same id over the given environment; globals is passed
            // as null because the constructor does not store it.
            return new JoinRuleClosure(closureid, env, null);
        }

    }
}
