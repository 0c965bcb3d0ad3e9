/*
 * Implements four interpreter closures, chosen by closureid. Each one matches its argument list
 * into a frame of bindings, then runs a body in the closure's environment extended with that
 * frame. Id 0 evaluates its single argument, and id 2 evaluates it depth-first. Id 1 splits a
 * single goal term into a functor and its remaining elements, evaluates each element depth-first
 * through a fresh id-2 closure, and applies the evaluated functor to the results. Id 3 takes no
 * arguments and, depending on a per-project hints value, may set CustomNamespaces. Matchers return
 * a frame or the shared empty stream, and apply treats that empty stream as no match; id 1
 * re-enters this object through call via GenericInternalFunction callbacks.
 */
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq {
	using SymbolCatalog = global::SymbolCatalog;
    /// <summary>
    /// A serializable closure atom whose behaviour comes from closureid. The env read in call and
    /// apply is the one passed to the base ClosureAtom by the constructor or by getcopy.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body of closure id 3. It binds Hint to the result of applying the function under
        /// GetUserHintsJustForCurrentProjectSymbol to a one-element list holding NamespacesKeyword.
        /// It then tests Hint with the function under NullQuerySymbol. Only when that test yields
        /// FALSE is CustomNamespaces set, from SplitString applied to Hint.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment scopeenv_251202 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom k251203 = SymbolCatalog.HintSymbol;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kval_251205 = env.lookupVariable(SymbolCatalog.GetUserHintsJustForCurrentProjectSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound k251206;
            // The argument list is built once and cached in the shared
            // UpgradeSymbolTable.CompoundSlotEight, so later calls reuse that same Compound
            // instance. The object cast makes this a reference comparison.
            if ((object)UpgradeSymbolTable.CompoundSlotEight != null) {
                k251206 = UpgradeSymbolTable.CompoundSlotEight;
            } else {
                k251206 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.NamespacesKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeSymbolTable.CompoundSlotEight = k251206;
            }
            (scopeenv_251202.defineVariable(k251203, kval_251205.apply(k251206, null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable k251209;
            // k251209 is the negation of the null test. Any head other than the FALSE object
            // (compared by reference) gives FALSE, and a FALSE head gives TRUE.
            if ((object)(env.lookupVariable(SymbolCatalog.NullQuerySymbol).apply(env.lookupVariable(SymbolCatalog.HintSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                k251209 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                k251209 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable k251211;
            // This negates again. If the null test gives TRUE, k251209 is FALSE and the body
            // returns TRUE with nothing assigned. If the null test gives FALSE, k251209 is TRUE
            // and the else branch sets CustomNamespaces.
            if ((object)k251209.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                k251211 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                // SplitString receives the one-element list (Hint). The stream returned by
                // setVariable is what this body returns.
                k251211 = env.setVariable(SymbolCatalog.CustomNamespacesSymbol, env.lookupVariable(SymbolCatalog.SplitStringSymbol).apply(env.lookupVariable(SymbolCatalog.HintSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
            }
            return k251211;
        }

        /// <summary>
        /// Head pattern for id 1, which accepts exactly one argument: (g) passes, while () and (g
        /// h) give the empty stream. A match is expanded from the empty PairFrame into a stream of
        /// goal frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_251471 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is non-nil and its cdr is nil, that is, a list of exactly one
            // element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ExpandQuery(exp.car, cframe_251471, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// CheckGoal yields frames holding Functor and Rest, and each frame is flatMapped through
        /// call label 0, which adds OriginalStructure. The state array is packed as exp, env,
        /// globals, and call reads state[0], state[1] and state[2] in that same order, so the two
        /// places must change together.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_251484 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction funct_251485 = (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] { exp, env, globals });
            solution_251484 = CheckGoal(exp, cframe, env, globals)
                    .flatmap(funct_251485);
            return solution_251484;
        }

        /// <summary>
        /// Label-0 step: adds OriginalStructure bound to exp, which is the goal as captured in
        /// ExpandQuery before wfeCheckExpression replaced CheckGoal's local copy. The extended
        /// frame is itself returned as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructureSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// wfeCheckExpression rejects with null, which gives the empty stream. A non-null result
        /// replaces exp locally and is cast to Compound for binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return BindFirstTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Functor to the first element of the checked goal; an empty compound gives the
        /// empty stream. Example: for (f a b), Functor is f and the rest (a b) goes on to
        /// BindSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctorSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom over the remaining elements, for example (a b) from (f a b),
        /// or nil for (f). The extended frame is both stored and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body of id 1, run in an env holding Functor, Rest and OriginalStructure. The order
        /// matters: NewRest must be defined before it is read as the argument list, and Result must
        /// be defined before it is looked up and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompileRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment scopeenv_251857 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom k251858 = SymbolCatalog.NewRestSymbol;
            // A new id-2 closure over the current env serves as the mapper, so each element of
            // Rest is evaluated through RunFirstMatch. The list (mapper Rest) is passed to the
            // function under MapSegmentSymbol.
            QueryClosure mapper_251875 = new QueryClosure(2, env, globals);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound k251859 = mapper_251875.crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            (scopeenv_251857.defineVariable(k251858, env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(k251859, null, globals))).forceAllSolutions();
            // Evaluates Functor through the function under EvalSymbol with the arguments (Functor,
            // optimized env). The resulting Flowable is then applied as the function to the mapped
            // arguments.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a251861 = env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // The value of NewRest is appended onto nil to form the argument list given to the
            // evaluated functor.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound k251862 = env.lookupVariable(SymbolCatalog.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            (scopeenv_251857.defineVariable(SymbolCatalog.ResultSymbol, a251861.apply(k251862, null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable k251860 = env.lookupVariable(SymbolCatalog.ResultSymbol);
            return k251860;
        }

        /// <summary>
        /// Head pattern for id 2: exactly one argument, bound to X in a fresh frame. Any other
        /// arity gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_252160 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe_252160 = cframe_252160.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe_252160;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of id 2: applies the function under EvalDepthFirstSymbol to the one-element list
        /// (X).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Head pattern for id 0, identical to MatchHead: one argument bound to X, otherwise the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_252402 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe_252402 = cframe_252402.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe_252402;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of id 0: evaluates X through EvalSymbol with the optimized env, defines Result with
        /// that stream, and returns the value looked up from Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompileClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment scopeenv_252494 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom k252495 = SymbolCatalog.ResultSymbol;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a252497 = env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            (scopeenv_252494.defineVariable(k252495, a252497)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable k252500 = env.lookupVariable(SymbolCatalog.ResultSymbol);
            return k252500;
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction instances created here. Label 0
        /// comes from ExpandQuery and label 1 from apply when closureid is 1. Any other label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_252510 = null;
            switch (label) {
                case 1:
                    // Label 1 extends this closure's env with the frame at arg's head. That
                    // environment is stored in the static InternalFunction.addjoinresult and read
                    // back on the next line to run CompileRule.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result_252510 = CompileRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // Here arg is a frame produced by CheckGoal, and the state entries are the
                    // exp, env and globals packed by ExpandQuery.
                    result_252510 = BindGoal((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result_252510;
        }

        /// <summary>
        /// Chooses which head pattern and body apply runs: 0, 1, 2 or 3. getcopy carries it into
        /// copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not kept; each body gets globals from the apply call instead.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Each case matches args and, on a non-empty match, runs its body in env adjoined with the
        /// frame at the match's head. Only that first frame is used, except for id 1 with exp equal
        /// to CallxOperatorSymbol, which flatMaps over every frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_252520 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_252521 = null;
            switch (closureid) {
                case 2:
                    match_252521 = MatchHead(args, env, globals);
                    // Failure is marked by reference equality with the shared theEmptyStream. The
                    // result stays null and is handled after the switch.
                    if ((object)match_252521 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result_252520 = RunFirstMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match_252521.getHead()), globals);
                    }
                    break;
                case 3:
                    // Id 3 accepts only an empty argument list. The empty PairFrame stands in as
                    // the match, and its head is adjoined to env.
                    if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        match_252521 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_252520 = EvaluateNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match_252521.getHead()), globals);
                    } else {
                        match_252521 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    match_252521 = StartQuery(args, env, globals);
                    if ((object)match_252521 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // exp is the second apply parameter and acts as a mode marker here. Any
                        // value other than CallxOperatorSymbol runs CompileRule on the first frame
                        // only; CallxOperatorSymbol runs it on each frame through call label 1.
                        if ((object)exp != (object)SymbolCatalog.CallxOperatorSymbol) {
                            result_252520 = CompileRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match_252521.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction funct_252522 = (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] { globals });
                            result_252520 = match_252521.flatmap(funct_252522);
                        }
                    }
                    break;
                case 0:
                    match_252521 = MatchFirstClause(args, env, globals);
                    if ((object)match_252521 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result_252520 = CompileClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match_252521.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a failed match: CallxOperatorSymbol gives the empty stream, any other
            // SymbolAtom is returned unchanged, and anything else throws
            // OutOfTheLanguageException. Example: id 0 applied to (a b) with exp a symbol s
            // returns s. A closureid outside 0 to 3 leaves match null, so this is skipped and null
            // is returned.
            if ((object)match_252521 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == (object)SymbolCatalog.CallxOperatorSymbol) {
                    result_252520 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    result_252520 = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result_252520;
        }

        /// <summary>
        /// Copies the closure with the same closureid but bound to the given env. globals is passed
        /// as null because the constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }

}
