/*
 * Implements four rules of one closure chosen by closure id. Ids 1 and 2 take no arguments and
 * apply StringType or VoidType to an empty list. Id 3 also takes none and applies VoidType when
 * the head of GenerateCsharp is Globals.FALSE, otherwise VoidAtType. Id 0 takes exactly one
 * argument, which must equal Globals.TRUE. It is then guarded by the GenerateCsharp value before
 * UserTypeType is applied to a cached one-element list. ApplyGuard filters the matched frame
 * through the guard, directly for a single value or lazily through call label 0, and apply defers
 * through call label 1 under CallXOperator.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
    [System.Serializable]
    public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalVoidOrVoidAtType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The head of GenerateCsharp is read at each call. FALSE picks VoidType and any other
            // value picks VoidAtType; both are applied to an empty argument list.
            return env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(KeywordSymbols.VoidType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(KeywordSymbols.VoidAtType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalVoidType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.VoidType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStringType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument is required. Nil fails, and a non-nil cdr means two or more
            // arguments, so (TRUE x) fails while (TRUE) goes on.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The single argument is tested against TRUE first. ApplyGuard then receives
                // either the empty frame or the empty-stream sentinel.
                return ApplyGuard(MatchTrueConstant(exp.car, frame, env, globals), env, globals);
            }
        }

        /// <summary>
        /// Returns matchresult when the guard holds and the empty stream when it does not, so the
        /// guard never adds bindings of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retour = null;
            // A failed match skips the guard entirely.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                retour = null;
                // matchresult is adjoined as a frame so that the guard is looked up in an
                // environment that includes the matched bindings.
                retour = EvalGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (retour == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    retour = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (retour.isSingletonStream()) {
                    if (retour == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        retour = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        retour = matchresult;
                    }
                }
                else {
                    // For a guard with several values, each value goes through call label 0. That
                    // label yields matchresult for non-FALSE values and the empty stream for
                    // FALSE, turning a stream of guard values into a stream of matches.
                    retour = retour.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { matchresult }));
                }
                return retour;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The guard is the current binding of GenerateCsharp, returned as is without being
            // applied.
            return env.lookupVariable(KeywordSymbols.GenerateCsharp);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Compares the argument with Globals.TRUE by equalp. No bindings are added, so on
            // success the incoming frame is returned unchanged.
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else                 // EXP is some form of constant
            {
                return cframe;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUserTypeType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument list is built on first use and cached in
            // SexpressionConstants.CachedCompound02. Later calls reuse that same list holding
            // NullableUInt64Type.
            return env.lookupVariable(KeywordSymbols.UserTypeType).apply(SexpressionConstants.CachedCompound02 != null ? SexpressionConstants.CachedCompound02 : (SexpressionConstants.CachedCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.NullableUInt64Type, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isegRES = null;
            switch(label) {
                // Label 0 is the guard continuation from ApplyGuard, and label 1 is the deferred
                // evaluation from apply.
                case 0:
                {
                    // We are processing the argument. If it is false, returns immediately
                    if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        // state[0] holds the matchresult that ApplyGuard captured, so a non-FALSE
                        // guard value passes that match through.
                        isegRES = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else // If the argument is #f we propagate the empty stream
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    
                    
                    break;
                }
                case 1:
                {
                    // The extended environment is kept in the static field
                    // InternalFunction.addjoinresult, shared with every other writer of that
                    // field. It is then used to evaluate UserTypeType with the Globals from
                    // state[0].
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return EvalUserTypeType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                }
            }
            // Label 0 with a non-FALSE value breaks out to here and returns the stored match; any
            // unknown label returns null.
            return isegRES;
        }

        // This closure must have fields because arguments can differ from one another

        public int closureid = 0;// closure id

        public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env) {
            // Only the id is stored here; the environment goes to the base class, and globals is
            // not kept.
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reserror = null;
            switch (closureid) {
                case 3:
                // Ids 1 to 3 accept only an empty argument list. Any argument sets reserror to the
                // empty stream and falls to the failure handling.
                if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    ret = EvalVoidOrVoidAtType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                else
                {
                    reserror = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                case 2:
                if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    ret = EvalVoidType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                else
                {
                    reserror = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                case 1:
                if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    ret = EvalStringType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                else
                {
                    reserror = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                case 0:
                // A frame here means the single argument was TRUE and the GenerateCsharp guard did
                // not reject it.
                reserror = MatchGuardArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                if (!(reserror == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Outside CallXOperator, UserTypeType is evaluated at once. Under
                    // CallXOperator, the match is flatmapped through call label 1 with globals in
                    // the state array.
                    if (exp != KeywordSymbols.CallXOperator) {
                        ret = EvalUserTypeType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reserror.getHead()), globals);
                    }
                    else {
                        ret = reserror.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals }));
                    }
                }
                break;
            }
            // Failure handling. A CallXOperator exp yields the empty stream, a symbol exp is
            // returned unchanged, and any other exp throws OutOfTheLanguageException.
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
            return new PatternMatchClosure(closureid, env, null);
        }

    }
}
