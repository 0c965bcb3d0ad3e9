/*
 * Implements a closure atom whose apply runs one of four pattern-matching routines, picked by
 * closureid; each checks the argument list against a fixed shape and binds its parts in a fresh
 * frame. The closure's own env, adjoined with that frame, is then used to evaluate a body that
 * looks up the bound names and calls functions found in the environment, building argument lists
 * with crossCons. Matching helpers return a Frame on success and KStream.theEmptyStream on
 * failure. Multi-step matches chain through flatmap with GenericInternalFunction continuations,
 * whose integer labels come back through call and are dispatched to the next step. When apply's
 * exp argument is the symbol SymbolCatalog.m82258, ids 0 and 2 run their body over every matching
 * frame, and a failed match yields the empty stream; otherwise only the first frame is used, and a
 * failed match returns exp if it is a symbol or throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{




    /// <summary>
    /// Serializable closure; all behaviour depends on closureid, which getcopy carries over to
    /// copies bound to another environment.
    /// </summary>
    [System.Serializable()]
    public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matcher for closure id 3: succeeds only on exactly eight arguments and binds each one,
        /// by position, to a fixed symbol in a new frame, which apply then adjoins to env before
        /// calling ExecuteBody.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEightArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings start from the empty PairFrame, so the frame holds only this call's eight
            // names, layered on env later by adjoin.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length must equal 8 exactly. For (a b c d e f g h) the frame binds z182875=a,
            // z182475=b, z182883=c, m82866=d, z182865=e, m82832=f, m82838=g, m82880=h; seven or
            // nine arguments give the empty stream.
            if (exp.Length() == 8)
            {
                // Each step binds the current car and then moves exp to its cdr, so the order of
                // these pairs fixes which position each symbol receives.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182875, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182883, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // Fourth argument goes to m82866, the value that HasSolution inspects and that
                // ExecuteBody may replace or reset.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82866, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // Fifth argument goes to z182865, which is read only by ResetAccumulator.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82832, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82838, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // Eighth argument goes to m82880; ExecuteBody's return value chooses between two
                // computations depending on whether it is Globals.FALSE.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82880, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable result; apply casts its getHead()
                // back to a Frame.
                return cframe;
            }
            else
            {
                // The empty stream signals a failed match; apply compares against this exact
                // instance.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for closure id 3: first updates m82866 for its side effects, then returns the
        /// result of calling m82874 on an argument list built from the bound names. The first
        /// statement is a nested conditional: if m82866 does not match the form HasSolution checks,
        /// it only yields TRUE; if m82868 applied to m82866 returns FALSE, it calls
        /// ResetAccumulator; otherwise it sets m82866 to z182867 applied to m82866. Its result is
        /// forced and then discarded.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (HasSolution(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE :
                    env.lookupVariable(SymbolCatalog.m82868).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
                    ResetAccumulator(env, globals) :
                    env.setVariable(SymbolCatalog.m82866, env.lookupVariable(SymbolCatalog.z182867).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // m82874 gets six arguments, in order: ResultKey of z182825(), a z182831 call over
            // m82832 and z182875, ResultKey(), ValueKey applied to (m82832 z182875 z182475
            // m82838), a value chosen by m82880, and z182789(). When m82880 is Globals.FALSE the
            // negated test yields TRUE, so the fifth argument is a plain z182789() call. Otherwise
            // it is the larger z182831 call, which builds a the_sexecuting call over
            // CopyStringToCharArrayName with z182475 and m82878().
            return env.lookupVariable(SymbolCatalog.m82874).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182831).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82832).crossCons(env.lookupVariable(SymbolCatalog.z182875).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueKey).apply(env.lookupVariable(SymbolCatalog.m82832).crossCons(env.lookupVariable(SymbolCatalog.z182875).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82838).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((env.lookupVariable(SymbolCatalog.m82880).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
                            env.lookupVariable(SymbolCatalog.z182831).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82876).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182875).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182877).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolCatalog.m82832).crossCons(env.lookupVariable(SymbolCatalog.m82878).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82778).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182843, env.lookupVariable(SymbolCatalog.m82844)).apply(KnownSymbols.ArraysHelperName.crossCons(KnownSymbols.CopyStringToCharArrayName.crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82878).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) :
                            env.lookupVariable(SymbolCatalog.z182789).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(env.lookupVariable(SymbolCatalog.z182789).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }


        /// <summary>
        /// Reports, as Globals.TRUE or Globals.FALSE, whether the current value of m82866 matches
        /// the one-argument functor form checked by MatchFunctorTail; ExecuteBody compares the head
        /// of this result against FALSE.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of m82866's value is tested, so a multi-valued stream is judged by its
            // first element.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82866).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any frame other than the empty stream counts as a match; the binding it made is not
            // used here.
            if (!((found = MatchFunctorTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }


        /// <summary>
        /// Tests exp against functor z182499 with WfeHelper.wfeFunctorCheckExpression; a null
        /// result means no match, and anything else is treated as a Compound whose cdr is the
        /// argument list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z182499)) != null)
            {
                // Only the arguments after the functor go on, so the functor itself is never
                // bound.
                return BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Succeeds only on a list of exactly one element, binding it to z182871 in the given
        /// frame. For (x) it binds z182871=x; for () or (x y) it returns the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The test reads as: nil fails, a list with a non-nil cdr fails, so only a
            // single-element list passes.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182871, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Calls m82864 on (z182865 m82866), forcing the result for its effects, and then sets
        /// m82866 to KnownSymbols.ZeroValue; the order matters because m82864 must see m82866
        /// before it is overwritten.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetAccumulator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list pairs the fifth bound argument (z182865) with the current m82866.
            env.lookupVariable(SymbolCatalog.m82864).apply(env.lookupVariable(SymbolCatalog.z182865).crossCons(env.lookupVariable(SymbolCatalog.m82866).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
            // setVariable's result becomes ExecuteBody's conditional value, which is then only
            // forced.
            return env.setVariable(SymbolCatalog.m82866, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) KnownSymbols.ZeroValue);
        }


        /// <summary>
        /// Matcher for closure id 2: the first argument must match MatchHeadFunctor, and exactly
        /// three more arguments must follow. Bindings accumulate through flatmap into a single
        /// frame holding z182851, m82832, z182833, z182837 and m82838.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list fails at once with the empty stream, which sends apply to its
            // symbol-or-exception fallback.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Continuation label 3 receives each frame from ProcessHead and passes the
                // remaining arguments (exp.cdr) to BindThreeArguments; env and globals travel in
                // the state array.
                return ProcessHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Binds exactly three arguments, in order, to z182833, z182837 and m82838 on top of the
        /// incoming frame; any other count gives the empty stream, failing the whole clause-list
        /// match.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With the head already consumed, a total of four arguments to apply is the only count
            // that can reach this branch.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182833, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182837, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82838, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Matches the head argument, then for each resulting frame calls continuation label 2,
        /// which binds m82832 to the whole head expression.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = MatchHeadFunctor(exp, cframe, env, globals);
            // The state keeps this method's exp unchanged, so BindResult binds the full head form,
            // not the argument list MatchHeadFunctor extracted.
            return found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
        }


        /// <summary>
        /// Adds m82832 bound to exp on top of cframe; it cannot fail, so each incoming frame yields
        /// one frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82832, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }


        /// <summary>
        /// Tests exp against functor m82854; on a match its arguments go to BuildSegment, and
        /// otherwise the empty stream is returned.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m82854)) != null)
            {
                return BuildSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Passes the argument list as both parameters of AddSegmentBinding.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds z182851 to a new SegmentAtom built from exp and Compound.nil, and returns the
        /// extended frame; it never fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182851, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }


        /// <summary>
        /// Body for closure id 2. First it defines m82842 in env as the result of the callable from
        /// MUtils.the_sexecuting(z182843, m82844). That callable is applied to (ArraysHelperName
        /// CharArrayToStringName &lt;z182279 applied to z182837&gt;), and the define is forced. The
        /// method then returns z182831 applied to the same six-part list RunQuery builds. Here the
        /// innermost call is m82316 on (m82842 m82832), so m82842 must be defined before the return
        /// expression is evaluated.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineExecutingResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m82842, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182843, env.lookupVariable(SymbolCatalog.m82844)).apply(KnownSymbols.ArraysHelperName.crossCons(KnownSymbols.CharArrayToStringName.crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182837).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // Argument list is: ResultKey of z182825(), m82832, z182833, ResultKey(), ResultKey(),
            // and m82778 of m82834 of m82316(m82842, m82832).
            return env.lookupVariable(SymbolCatalog.z182831).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82832).crossCons(env.lookupVariable(SymbolCatalog.z182833).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82778).apply(env.lookupVariable(SymbolCatalog.m82834).apply(env.lookupVariable(SymbolCatalog.m82316).apply(env.lookupVariable(SymbolCatalog.m82842).crossCons(env.lookupVariable(SymbolCatalog.m82832).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }


        /// <summary>
        /// Matcher for closure id 1: exactly four arguments, bound by position to m82832, z182833,
        /// z182837 and m82838. These are the same four names the id 2 match binds, so both bodies
        /// read identical variables.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (p q r s) this binds m82832=p, z182833=q, z182837=r, m82838=s; any other length
            // returns the empty stream.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82832, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182833, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182837, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82838, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for closure id 1: returns z182831 applied to (ResultKey(z182825()) m82832 z182833
        /// ResultKey() ResultKey() m82778(...)). Inside m82778 and m82834 is z182835 on m82832 and
        /// an m82836 call. That m82836 call takes z182279 of z182837 followed by m82838;
        /// crossAppend splices m82838's elements in rather than nesting it as one element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.z182831).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82832).crossCons(env.lookupVariable(SymbolCatalog.z182833).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82778).apply(env.lookupVariable(SymbolCatalog.m82834).apply(env.lookupVariable(SymbolCatalog.z182835).apply(env.lookupVariable(SymbolCatalog.m82832).crossCons(env.lookupVariable(SymbolCatalog.m82836).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182837).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82838).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }


        /// <summary>
        /// Matcher for closure id 0: accepts exactly one argument and matches it with
        /// MatchGoalFunctor, starting from an empty frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element test as BindSingleItem: () and lists of two or more elements return
            // the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchGoalFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Tests exp against functor m82282; its arguments go on to ProcessGoalList.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m82282)) != null)
            {
                return ProcessGoalList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Requires the first argument of the m82282 form to pass MatchTermFunctor; each resulting
        /// frame then goes, through continuation label 0, to BindGoalItem with the remaining
        /// arguments. In effect the form needs exactly two arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An m82282 form with no arguments fails here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchTermFunctor adds no binding, so the frame that reaches label 0 is still the
                // empty one from ProcessGoals.
                return MatchTermFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Binds m82272 to the single remaining argument; the list must hold exactly one element,
        /// so a form with three or more arguments fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82272, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Tests exp against functor z182279 and hands its arguments to ValidateEmptyTerm.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z182279)) != null)
            {
                return ValidateEmptyTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Succeeds, returning cframe without adding a binding, only when exp has exactly one
        /// element and that element is equalp to KnownSymbols.ConvertToInt32Reference.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateEmptyTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // For a non-empty list, the cdr must be nil and the car must match. A list holding
            // only that reference passes; (), a two-element list, or a different single element
            // all return the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.ConvertToInt32Reference)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for closure id 0: its result is simply the value bound to m82272, the second
        /// argument of the matched form.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.m82272);
        }

        /// <summary>
        /// Dispatches flatmap continuations by label: 0 from ProcessGoalList, 1 and 4 from apply, 2
        /// from ProcessHead, and 3 from ProcessClauseList. arg is the frame or stream element
        /// produced by the previous step, and state carries what the step needs.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rslt = null;
            // An unknown label matches no case and returns null.
            switch (label)
            {
                case (4):
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult and is read on the next line, so that field
                    // is shared state between all closures using it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    rslt = DefineExecutingResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case (3):
                    // Label 3 state is {remaining args, env, globals}, and arg is the frame built
                    // so far.
                    rslt = BindThreeArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case (2):
                    // Label 2 state holds the head expression, which BindResult binds to m82832.
                    rslt = BindResult((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case (1):
                    // Label 1 adjoins the matched frame to the closure's env, as label 4 does, and
                    // reads m82272 from it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    rslt = LookupGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case (0):
                    // Label 0 state is {remaining goal args, env, globals}.
                    rslt = BindGoalItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            return rslt;
        }

        /// <summary>
        /// Selects which matcher and body apply uses; only values 0 to 3 have cases.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored; each apply and continuation receives globals
        /// separately.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// For the chosen closureid, matches args, then runs the body in env adjoined with the
        /// matched frame. exp serves both as a mode flag, when it is SymbolCatalog.m82258, and as
        /// the fallback result when matching fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rslt = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            // An id outside 0 to 3 leaves found null; since null is not the empty-stream instance,
            // apply then returns null.
            switch (closureid)
            {
                case (3):
                    // The eight-argument match yields one frame, and ExecuteBody runs once,
                    // whatever exp is.
                    if ((found = BindEightArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        rslt = ExecuteBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) found.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                    }
                    break;
                case (2):
                    // Clause-list matching can yield a stream of frames.
                    if ((found = ProcessClauseList(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Unless exp is m82258, only the first matched frame is used.
                        if (exp != SymbolCatalog.m82258)
                        {
                            rslt = DefineExecutingResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) found.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        }
                        else
                        {
                            // Under m82258, continuation label 4 runs DefineExecutingResult once
                            // per matched frame and concatenates the results through flatmap.
                            rslt = found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {globals}));
                        }
                    }
                    break;
                case (1):
                    // The four-argument match yields one frame, so RunQuery runs once.
                    if ((found = BindFourArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        rslt = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) found.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                    }
                    break;
                case (0):
                    // Goal matching uses ProcessGoals and then follows the same first-frame or
                    // all-frames split as id 2.
                    if ((found = ProcessGoals(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.m82258)
                        {
                            // Returns the first match's m82272 value directly.
                            rslt = LookupGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) found.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        }
                        else
                        {
                            // Label 1 adjoins each frame and reads m82272, giving one result per
                            // frame.
                            rslt = found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}));
                        }
                    }
                    break;
            }
            // This runs after the switch for every id, so a failed match from any matcher falls
            // through to here.
            if (found == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Under m82258 a failed match is an empty stream rather than an error.
                if (exp == SymbolCatalog.m82258)
                {
                    rslt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol exp is returned as the result when no pattern matched.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        rslt = exp;
                    }
                    else
                    {
                        // Any other non-matching call is rejected with OutOfTheLanguageException
                        // carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // rslt stays null only for an unknown closureid.
            return rslt;
        }
        /// <summary>
        /// Makes a closure with the same closureid bound to the given env; passing null globals is
        /// harmless because the constructor ignores that parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RelationClosure(closureid, env, null);
        }

    }


}
