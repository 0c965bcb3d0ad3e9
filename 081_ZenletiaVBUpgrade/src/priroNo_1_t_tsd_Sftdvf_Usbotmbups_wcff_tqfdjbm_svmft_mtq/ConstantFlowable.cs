/*
 * Implements one closure type whose closureid picks one of four pattern rules, each pairing an
 * argument matcher with an action. apply checks that the call has exactly two arguments and binds
 * the first to VarName in a new frame. It then runs the rule's nested matcher class on the second
 * argument through MatchSchArgs, which gives a stream of frames. When that stream is non-empty,
 * the rule's action runs in env extended by the first frame, or, when exp is CallxOperator, once
 * per frame through flatmap and the label-dispatching call method. The nested SchMatcherFunc
 * classes build frames through chains of flatmap and interleave that re-enter their own call
 * method with a label and a state array, binding names such as Dim, Rest, Pres and TypeSymbol and
 * filtering frames with functions looked up in the environment. Each action returns Globals.TRUE,
 * so a rule's outcome depends on whether it matched, not on any value the action computes.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    /// <summary>
    /// Closure whose behaviour is fixed by closureid. The call override handles the labels that
    /// apply passes to GenericInternalFunction, so this one object is both the rule body and the
    /// callback target for its flatmaps.
    /// </summary>
    [Serializable()]
    public class ConstantFlowable
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule: 3 is AmpDim, 2 is DefKeyword, 1 is Redim and 0 is DimInit. apply
        /// passes the same number on as the flatmap label, so call can dispatch to the matching
        /// action; the two switches must agree.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only cid and env are kept, env through the base
        /// constructor. That is why getcopy can pass null for globals.
        /// </summary>
        public ConstantFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the selected rule against args. A match with exp other than CallxOperator gives the
        /// action's result for the first frame only. A match with CallxOperator gives the action's
        /// results for every frame. With no match, CallxOperator gives the empty stream, a
        /// SymbolAtom exp is returned as is, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable envbindings = null;
            // The four cases share one shape and differ only in their Match*Args method, their
            // action and the label they pass along. Keep each label equal to its case number,
            // because call switches on it.
            switch (closureid)
            {
                case 3:
                    envbindings = MatchAmpDimArgs(args, env, globals);
                    // No match is detected by comparing references with the shared
                    // KStream.theEmptyStream, so every matcher must return that exact instance to
                    // signal failure.
                    if (envbindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without CallxOperator only the head of the match stream is used, so
                        // later frames are never produced or acted on.
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            // adjoin puts the matched frame's bindings, such as VarName, in front
                            // of the closure environment, so the action can find them by name.
                            result = AmpDimAction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envbindings.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = envbindings;
                            ConstantFlowable inst = this;
                            int label = 3;
                            object[] states = { globals };
                            // The state array carries only globals; call reads it back as state[0]
                            // and receives each frame of the stream as arg.
                            result = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                        }
                    }
                    break;
                case 2:
                    envbindings = MatchDefKeywordArgs(args, env, globals);
                    if (envbindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            result = DefKeywordAction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envbindings.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = envbindings;
                            ConstantFlowable inst = this;
                            int label = 2;
                            object[] states = { globals };
                            result = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                        }
                    }
                    break;
                case 1:
                    envbindings = MatchRedimArgs(args, env, globals);
                    if (envbindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            result = RedimAction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envbindings.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = envbindings;
                            ConstantFlowable inst = this;
                            int label = 1;
                            object[] states = { globals };
                            result = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                        }
                    }
                    break;
                case 0:
                    envbindings = MatchDimInitArgs(args, env, globals);
                    if (envbindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            result = DimInitAction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envbindings.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = envbindings;
                            ConstantFlowable inst = this;
                            int label = 0;
                            object[] states = { globals };
                            result = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                        }
                    }
                    break;
            }
            // Reached after any case whose matcher returned the empty stream. In that case result
            // was never assigned in the switch, so it is still null here and gets replaced below.
            if (envbindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Under CallxOperator a failed match is an empty answer rather than an error,
                // which lets callers combine the result with other streams.
                if (exp == SymbolCatalog.CallxOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    result = exp;
                }
                else
                {
                    // Any other unmatched exp falls outside what this closure accepts, so the
                    // caller gets an exception that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure for the same rule bound to a new environment; null globals is harmless
        /// because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ConstantFlowable(closureid, env, null);
        }

        /// <summary>
        /// Accepts exactly two arguments. For args (x e), x is bound to VarName in a fresh frame
        /// and e goes to the AmpDim matcher. For (), (x) or (x e1 e2), the empty stream is returned
        /// before any matching starts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDimArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The first argument is bound as it stands, with no type check; later matchers compare
            // it with equalp.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarName, exp.car));
            exp = exp.cdr;
            // exp is now the list after the first argument and must hold exactly one element, so a
            // missing or extra argument fails here.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The matcher list holds one AmpDimMatcher and null as its second argument. The same
            // kind of list is built twice: once for MatchSchArgs.apply with the VarName frame, and
            // once for the SchMatcherInternalFunction that the resulting stream is flatmapped
            // through, together with SymbolCatalog.Sch and the second argument.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmpDimMatcher(env), null), exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmpDimMatcher(env), null), exp.car, env));
        }

        /// <summary>
        /// Ignores env and globals and yields Globals.TRUE, so whether this rule succeeds depends
        /// only on whether matching produced a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmpDimAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Same two-argument check and VarName binding as MatchAmpDimArgs, but the second argument
        /// is matched by DefKeywordMatcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarName, exp.car));
            exp = exp.cdr;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DefKeywordMatcher(env), null), exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DefKeywordMatcher(env), null), exp.car, env));
        }

        /// <summary>
        /// Constant TRUE result, like the other actions; the adjoined bindings are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefKeywordAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Same two-argument shape again, with RedimArrayMatcher as the matcher for the second
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarName, exp.car));
            exp = exp.cdr;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RedimArrayMatcher(env), null), exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RedimArrayMatcher(env), null), exp.car, env));
        }

        /// <summary>
        /// Constant TRUE; the bindings adjoined from the matched frame are available in env but
        /// this action does not look at them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RedimAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Same two-argument shape, with DimInitMatcher for the second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimInitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarName, exp.car));
            exp = exp.cdr;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DimInitMatcher(env), null), exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DimInitMatcher(env), null), exp.car, env));
        }

        /// <summary>
        /// Constant TRUE, matching the other three actions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DimInitAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Callback for the flatmaps built in apply. arg is one element of the match stream, label
        /// is the closureid that created the callback, and state[0] is the globals captured at that
        /// point.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 3:
                    // The adjoined environment is first stored in the static
                    // InternalFunction.addjoinresult, which every caller shares, and is then read
                    // straight back as the action's env. Between that write and that read, this
                    // method writes nothing else.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = AmpDimAction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Cases 2, 1 and 0 repeat the same two steps for the other actions; each label
                // must stay paired with the action that apply uses for the same closureid.
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = DefKeywordAction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = RedimAction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = DimInitAction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matches an AmpDim form whose arguments end with the variable named by VarName. It binds
        /// the whole form to Dim and keeps the frame only when CheckInitValue is TRUE. The path is
        /// match, then MatchPattern, then MatchAmpDim (functor check, MatchSegment, and BindDim
        /// through label 1), and finally the label 3 filter in call.
        /// </summary>
        [Serializable()]
        public class AmpDimMatcher
            : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public AmpDimMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }


            /// <summary>
            /// Returns TRUE only when the initial value of the bound Dim is both non-null and not a
            /// constant expression. A null init gives FALSE, a non-null constant init gives FALSE,
            /// and a non-null non-constant init gives TRUE. Dim must be reachable in env, which
            /// match arranges by adjoining the frame that BindDim extended.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInitValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull;
                // Looks up the function bound to NullPredicate and applies it to a one-element
                // argument list: the InitValue of Dim consed onto nil. Any head other than FALSE
                // counts as null.
                if (env.lookupVariable(SymbolCatalog.NullPredicate).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InitValue, env.lookupVariable(SymbolCatalog.Dim)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    notNull = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    notNull = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                // The constant test runs only for a non-null init value, so IsInitConstant is
                // never evaluated for a null one.
                if (notNull.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    if (IsInitConstant(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                }
                else
                {
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                return result;
            }

            /// <summary>
            /// Pattern part only, without the CheckInitValue filter that match adds on top.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchAmpDim(exp, cframe, env, globals);
            }

            /// <summary>
            /// Turns the frame-or-empty answer of MatchConstantExpression into Globals.TRUE or
            /// Globals.FALSE, which CheckInitValue compares with FALSE.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInitConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Only the head of the stream that the_sexecuting produces for InitValue on the
                // Dim value is examined; any further elements are ignored.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initValue = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InitValue, env.lookupVariable(SymbolCatalog.Dim)).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
                // PairFrame.nil is passed only as the value to hand back on success; all that
                // matters is whether the result is the empty stream.
                if ((matched = MatchConstantExpression(initValue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }

            /// <summary>
            /// Returns cframe unchanged when AMHelper.isType reports expr as a
            /// VbConstantExpression, and the empty stream otherwise; it binds nothing.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbConstantExpression, expr, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Runs the functor and argument match, then binds Dim to the original exp in every
            /// resulting frame through call label 1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
                matched = MatchAmpDimFunctor(exp, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
                AmpDimMatcher inst = this;
                int label = 1;
                // state[0] is the whole AmpDim form rather than its argument list, because BindDim
                // stores the entire form under Dim for CheckInitValue to read later.
                object[] states = { exp, env, globals };
                return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
            }

            /// <summary>
            /// Extends cframe with Dim bound to exp and returns the extended frame as the single
            /// result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim, exp));
                return cframe;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDimFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // wfeFunctorCheckExpression returns null when exp lacks the AmpDim functor.
                // Otherwise its result is treated as a Compound, and its cdr, the argument list,
                // is matched.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDim)) != null)
                {
                    return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // The scan starts with the whole argument list as both the current position and
                // the segment start, so the Rest segment begins empty.
                return MatchSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Splits the arguments into a leading Rest segment and a final element equal to
            /// VarName. MatchVarName succeeds only when exactly one element remains and it equals
            /// VarName, so only the last position can match. Example with VarName x and arguments
            /// (a b x): (a b x) and (b x) fail and the segment end moves twice; then (x) matches
            /// and the frame has Rest spanning a b.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // The frame without the Rest binding is kept, so the lazy continuation can start a
                // fresh segment from it instead of stacking a second Rest.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
                // The SegmentAtom is bound into cframe before the loop and then widened with
                // setEnd. The binding already in the frame therefore sees the final end by the
                // time a match succeeds.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, segment));
                while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if ((matched = MatchVarName(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
                        AmpDimMatcher inst = this;
                        int label = 0;
                        object[] states = { exp, iseg, startFrame, env, globals };
                        // On a match, the frame is returned interleaved with a promise (call label
                        // 0) that resumes the scan one element further on from startFrame. In the
                        // (x) example, that resumed scan starts at nil, skips the loop, and
                        // MatchVarName on nil gives the empty stream.
                        return source.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(inst, label, states));
                    }
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                // exp is nil after the loop, so this call returns the empty stream; it covers an
                // empty argument list and any list whose last element is not VarName.
                return MatchVarName(exp, cframe, env, globals);
            }

            /// <summary>
            /// Fails on nil, on more than one remaining element, or when the element differs from
            /// the VarName binding under equalp. On success it returns cframe, which already
            /// carries the Rest binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }

            /// <summary>
            /// Continuation dispatcher for this matcher. Label 3 is the CheckInitValue filter from
            /// match, 2 filters one element of a multi-valued condition, 1 binds Dim after the
            /// functor match, and 0 resumes the segment scan.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label)
                {
                    case 3:
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
                        // state[0] is the env captured in match and arg is one frame from
                        // MatchPattern; adjoining it makes Dim visible to CheckInitValue.
                        condition = CheckInitValue(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        // Three outcomes: an empty condition drops the frame, a singleton keeps
                        // arg unless it is FALSE, and a longer stream yields arg once for each
                        // non-FALSE element through label 2.
                        if (condition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else if (condition.isSingletonStream())
                        {
                            if (condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                            {
                                return arg;
                            }
                            else
                            {
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = condition;
                            AmpDimMatcher inst = this;
                            int label1 = 2;
                            object[] states = { arg };
                            return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label1, states));
                        }
                    case 2:
                        // Keeps the stored frame for each element that is not FALSE and
                        // drops the rest.
                        if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    // state holds exp, env and globals saved in MatchAmpDim, and arg is a frame
                    // produced by the functor and segment match.
                    case 1:
                        result = BindDim((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    // Resumes MatchSegment at the element after the saved position, using the
                    // saved segment start and the frame from before the Rest binding.
                    case 0:
                        result = MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                }
                return result;
            }

            /// <summary>
            /// Full AmpDim match: each frame from MatchPattern is filtered through label 3, with
            /// env and globals captured for CheckInitValue.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = MatchPattern(exp, cframe, env, globals);
                AmpDimMatcher inst = this;
                int label = 3;
                object[] states = { env, globals };
                return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
            }
        }

        /// <summary>
        /// Matches (DefKeyword name type value) where name equals VarName and value is not an
        /// RConstantExpression, and binds type to TypeSymbol. It returns either that single
        /// extended frame or the empty stream.
        /// </summary>
        [Serializable()]
        public class DefKeywordMatcher
            : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public DefKeywordMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // A null result means exp is not a DefKeyword form, so matching stops with the
                // empty stream.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefKeyword)) != null)
                {
                    return MatchDefArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly three arguments. With VarName x, the arguments (x T e), where e is
            /// not an RConstantExpression, give cframe plus TypeSymbol bound to T. The arguments (y
            /// T e), (x T), or (x T e) with a constant e give the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((exp.Length() == 3)))
                {
                    if ((!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car)))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        // The second argument is bound with no check on its shape or type.
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
                        exp = exp.cdr;
                        // A constant third argument rejects the match and a non-constant one
                        // accepts it. The extended frame passed in only serves as the success
                        // marker of the test.
                        if (MatchConstantExpression(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            return cframe;
                        }
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Returns cframe when exp is an RConstantExpression and the empty stream otherwise;
            /// here it serves only as a yes-or-no test.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RConstantExpression, exp, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// No extra filtering: the result of the functor and argument match is the answer.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchDefFunctor(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matches a VbPlusRedimArray form whose arguments are zero or more RPreserve items, then
        /// an IdKeyword form naming VarName, then anything. It binds Pres to the leading preserve
        /// items and Rest to the arguments after the identifier.
        /// </summary>
        [Serializable()]
        public class RedimArrayMatcher
            : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public RedimArrayMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Returns the empty stream when exp lacks the VbPlusRedimArray functor; otherwise
                // it matches the argument list, starting the preserve segment at its first
                // element.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VbPlusRedimArray)) != null)
                {
                    return MatchRedimArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchPreserveSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Walks the leading arguments while each is RPreserve, widening the Pres segment, and
            /// hands the first other argument to MatchIdentifier. With VarName x and p being
            /// RPreserve: (p (IdKeyword x) e1 e2) gives Pres spanning p and Rest spanning e1 e2;
            /// ((IdKeyword x)) gives an empty Pres and an empty Rest; (p p) gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreserveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
                // segmentFrame follows the frames returned by the preserve matches and lacks the
                // Pres binding, while cframe carries Pres and is the frame that MatchIdentifier
                // receives.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame segmentFrame = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pres, segment));
                while (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    if ((matched = MatchPreserveKeyword(exp.car, segmentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        // A single-frame match continues the loop in place. Otherwise the scan is
                        // restarted for each frame through call label 1, from the position after
                        // this item, and each frame becomes the new cframe with its own Pres
                        // binding.
                        if (matched.isSingletonStream())
                        {
                            segmentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead();
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
                            RedimArrayMatcher inst = this;
                            int label = 1;
                            object[] states = { exp, iseg, env, globals };
                            return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                        }
                    }
                    else
                    {
                        // The first non-preserve argument ends the scan. It must be the identifier
                        // form, so the match succeeds or fails right there, with no retry at a
                        // later position.
                        return MatchIdentifier(exp, cframe, env, globals);
                    }
                    // Moves the Pres segment end past the item just consumed, so the segment that
                    // is already bound covers every preserve item seen so far.
                    segment.setEnd(exp);
                }
                // Reached when the list is empty or every argument was a preserve item;
                // MatchIdentifier on nil returns the empty stream.
                return MatchIdentifier(exp, cframe, env, globals);
            }

            /// <summary>
            /// Type test only: returns cframe unchanged when exp is an RPreserve item, and the
            /// empty stream otherwise.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreserveKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RPreserve, exp, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// On a non-empty list, matches the head as (IdKeyword VarName) and then, for each
            /// resulting frame, binds Rest to the tail through call label 0.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = MatchIdKeyword(exp.car, cframe, env, globals);
                    RedimArrayMatcher inst = this;
                    int label = 0;
                    // exp.cdr is saved now, so MatchRest later sees exactly the arguments after
                    // the identifier.
                    object[] states = { exp.cdr, env, globals };
                    return source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return BindRest(exp, exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Binds Rest to a SegmentAtom running from exp to nil, that is, all remaining
                // arguments; when nothing follows the identifier, the segment starts at nil.
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Accepts only an IdKeyword form and passes its argument list on to
                // MatchIdVarName.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
                {
                    return MatchIdVarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly one argument, equal under equalp to the VarName binding. With
            /// VarName x, (x) passes, while (x y), (y) and () fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdVarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }

            /// <summary>
            /// Label 1 restarts the preserve scan with arg as the frame; label 0 binds Rest to the
            /// saved tail in arg.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label)
                {
                    case 1:
                        result = MatchPreserveSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    case 0:
                        result = MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                }
                return result;
            }

            /// <summary>
            /// No filter after the pattern match; the stream from MatchRedimFunctor is the answer.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchRedimFunctor(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matches any expression of type VbDimWithInitialization and binds it to Dim. It keeps the
        /// frame only when the function bound to VarUsedInCode, given the VarName value and the
        /// Dim's initial value, does not answer FALSE.
        /// </summary>
        [Serializable()]
        public class DimInitMatcher
            : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public DimInitMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }


            /// <summary>
            /// Filters the single frame from MatchDimWithInitialization. No match gives empty, and
            /// an empty answer gives empty. A FALSE singleton gives empty, and any other singleton
            /// gives the frame. A longer answer yields the frame once for each non-FALSE element
            /// through call label 0.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterVarUsed(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
                // matchresult can be cast straight to Frame because MatchDimWithInitialization
                // returns either its frame or the empty stream, and the empty case was handled
                // above.
                answer = IsVarUsedInCode(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (answer == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (answer.isSingletonStream())
                    {
                        if (answer != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            answer = matchresult;
                        }
                        else
                        {
                            answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Each element of a multi-valued answer is checked separately in call,
                        // with the matched frame saved as state[0].
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = answer;
                        DimInitMatcher inst = this;
                        int label = 0;
                        object[] states = { matchresult };
                        answer = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst, label, states));
                    }
                }
                return answer;
            }

            /// <summary>
            /// Looks up everything by name: the VarUsedInCode function is applied to a two-element
            /// list of the VarName value and the InitValue of Dim. Both VarName and Dim must
            /// therefore be bound in env or in the frame adjoined to it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsVarUsedInCode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.VarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InitValue, env.lookupVariable(SymbolCatalog.Dim)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }

            /// <summary>
            /// On a type match, binds Dim to the whole expression; no other binding is added.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimWithInitialization(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbDimWithInitialization, exp, env, globals)))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim, exp));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Label 0 is the only label used: it yields the saved frame for each non-FALSE element
            /// and the empty stream for FALSE.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label)
                {
                    case 0:
                        if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                return result;
            }

            /// <summary>
            /// Dim is bound before filtering so that FilterVarUsed can look it up when it evaluates
            /// the usage check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return FilterVarUsed(MatchDimWithInitialization(exp, cframe, env, globals), env, globals);
            }
        }
    }
}
