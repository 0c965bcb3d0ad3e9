/*
 * Implements four rewrite rules over s-expressions in one closure class, and closureid picks which
 * rule apply runs. Each rule first checks that the argument list holds exactly one expression and
 * binds it to UpgradeSymbols.Expression in a fresh frame. A Run*Core method then looks that
 * expression up again and matches it against functor patterns through
 * WfeHelper.wfeFunctorCheckExpression, binding operands to SymbolX, SymbolY and, for the
 * AmpAssignOp form, SymbolZ. On a match, the bound frame is adjoined to the environment and a
 * replacement expression is built by applying operator values looked up there. Two-step
 * AmpAssignOp matches continue through flatmap with a GenericInternalFunction whose label and
 * state array lead back into call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq {
    /// <summary>
    /// A closure atom whose behaviour depends only on closureid. Cases 3 and 2 rewrite DotRef and
    /// AmpAssignOp-over-DotRef forms around AddItemName and DefaultName. Case 1 turns a DotRef form
    /// into a FuncallOp over a dotted System.Windows.Forms Screen chain. Case 0 turns a DotRef form
    /// into a FuncallOp over TwipsPerPixelYName.
    /// </summary>
    [System.Serializable()]
    public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry binding for closureid 3. It returns a frame that binds Expression to the single
        /// argument, or the empty stream when the argument count is not exactly one. apply compares
        /// the result against KStream.theEmptyStream to decide whether RunBindings runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame, so the resulting frame holds only the Expression
            // binding. Bindings already in env are added later by adjoin in apply.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a one-element list, meaning a non-nil head with a nil tail. For args
            // (e) the test passes and Expression is bound to e. For () the first disjunct is true
            // and for (a b) the second is true, so both go to the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr
                            != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // addBinding's return value is kept, so the frame that comes back is the one that
                // carries the new binding.
                frame =
                    frame.
                        addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                            exp.car));
                // The frame itself is returned as the Flowable result. apply later reads it back
                // with getHead and a cast to Frame.
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Public entry for closureid 3 after Expression has been bound. It only forwards to
        /// RunBindingsCore with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunBindingsCore(env, globals);
        }
        /// <summary>
        /// Tries two patterns on the bound expression, in order. First is a bare DotRef with two
        /// operands, through CollectFromFunctorC. Second is AmpAssignOp whose first operand is such
        /// a DotRef and which has exactly one further operand, through CollectFromFunctorA. The
        /// first pattern whose result is not the empty stream decides the rewrite, and both
        /// rewrites wrap the matched shape with AddItemName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBindingsCore (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads the expression that apply bound under UpgradeSymbols.Expression. This only
            // works when env was adjoined with the frame from BindSingleArgument; otherwise the
            // lookup depends on whatever Expression means in the outer environment.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            // Each pattern attempt receives this empty frame as its starting frame. Any frame that
            // comes back therefore holds only the operand bindings from that match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.
                    Kablok.
                    Runtime.
                    evaluator.
                    environments.
                    PairFrame.nil;
            // DotRef(X, Y) is tested first. For a subject shaped like (DotRef a b),
            // BindTwoArgumentsPair binds X=a and Y=b and returns that frame.
            if ((matched = CollectFromFunctorC(subject, frame, env, globals)) !=
                            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the match result is the operand frame. Adjoining it makes SymbolX
                // and SymbolY visible to the lookups that build the replacement.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.
                                                getHead())));
                // Builds PowerpacksNoMapIntegerProperty applied to the list (AddItemName,
                // DotRef(X, Y)). Each operator and operand is the value looked up in the adjoined
                // env, and each apply call receives null for its expression argument. Every
                // argument list is assembled with crossCons onto Compound.nil.
                return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMemberAtoms.
                                        AddItemName)).crossCons(env.lookupVariable(UpgradeSymbols.DotRef).apply((env.lookupVariable(UpgradeSymbols.SymbolX).
                                        crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        null)), globals);
            }
            else
                if ((matched = CollectFromFunctorA(subject, frame, env, globals)) !=
                                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The frame here was built in two steps, with X and Y bound by
                    // CollectFromFunctorB and Z added by BindNamedArgument. Adjoining it exposes
                    // all three names.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.
                                                    getHead())));
                    // Builds PowerpacksNoMapIntegerProperty(AddItemName, AmpAssignOp(DotRef(X, Y),
                    // Z)). This is the same wrapper as the DotRef branch, with the assignment form
                    // kept in place of the bare reference.
                    return (((env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty)).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMemberAtoms.
                                            AddItemName)).crossCons(env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply((env.lookupVariable(UpgradeSymbols.
                                            DotRef).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).
                                            crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                                            Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).
                                            crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),
                                            globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.
                                            compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)));
                }
                else
                {
                    // Neither pattern matched, and the method returns Compound.nil instead of the
                    // empty stream. apply has already seen a successful Expression binding, so it
                    // skips its fallback and hands this nil back as the result.
                    matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
        }
        /// <summary>
        /// Recognises an AmpAssignOp form. It hands the operand list, with the functor removed, to
        /// FlatMapArguments. Anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorA (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp does not have the AmpAssignOp
            // functor. Otherwise the value it returns is treated as a compound whose cdr is the
            // operand list.
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.AmpAssignOp))) !=
                            null)
            {
                // Passes the operands only, so for (AmpAssignOp (DotRef a b) c) FlatMapArguments
                // receives ((DotRef a b) c).
                return FlatMapArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Matches the first operand as a two-operand DotRef. It then uses flatmap so that each
        /// frame from that match is carried on to BindNamedArgument with the remaining operands.
        /// Continuing in this way through call, with label 1, is how the second half of the pattern
        /// gets the frame that the first half built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An AmpAssignOp with no operands cannot match, so it yields the empty stream without
            // touching the frame.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state array order, made of the remaining operands, env and globals, must
                // match the casts in call's label 1 case. Label 1 must also stay paired with
                // BindNamedArgument there. Changing either side alone would send the operands to
                // the wrong binder or fail the casts.
                return CollectFromFunctorB(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this), 1, new object []{exp.cdr,
                                    env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Second step of the AmpAssignOp pattern for closureid 3, reached only through call with
        /// label 1. cframe is the frame from the DotRef match, and exactly one remaining operand is
        /// bound to SymbolZ on top of it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same one-element test as the entry binders. After (DotRef a b), a remainder of (c)
            // binds Z=c. A remainder of () or (c d) makes the whole AmpAssignOp match yield the
            // empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr
                            != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Binding onto cframe instead of a new frame keeps X and Y from the first step.
                // RunBindingsCore needs all three names after adjoin.
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolZ, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Checks that the first AmpAssignOp operand is a DotRef form and binds its two operands
        /// through BindTwoArguments. A different functor yields the empty stream, which flatmap in
        /// FlatMapArguments then carries forward.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorB (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.DotRef))) !=
                            null)
            {
                // Only the operands after the DotRef functor are passed on, so (DotRef a b)
                // becomes (a b).
                return BindTwoArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Binds a two-element operand list to SymbolX and SymbolY, in order, on top of cframe. Any
        /// other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length must be exactly 2. For (a b) X=a and Y=b. For (a) or (a b c) nothing is bound
            // and the match fails.
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolX, exp.car));
                // Advances to the second operand so the next binding takes it as Y.
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolY, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Recognises a bare DotRef subject for the first pattern of RunBindingsCore. It applies
        /// the same functor test as CollectFromFunctorB, but on the whole bound expression instead
        /// of an AmpAssignOp operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorC (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.DotRef))) !=
                            null)
            {
                return BindTwoArgumentsPair((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Binds the two DotRef operands to SymbolX and SymbolY for the bare-DotRef pattern of
        /// closureid 3. The length and order rules are the same as in BindTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A DotRef with any operand count other than two does not match. RunBindingsCore then
            // moves on to the AmpAssignOp pattern.
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolX, exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolY, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Entry binding for closureid 2. It accepts exactly one argument and binds it to
        /// Expression in a fresh frame, exactly as BindSingleArgument does, and feeds
        /// RunFirstBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.
                    Runtime.evaluator.environments.PairFrame.nil;
            // One-element test. (e) passes, while () and (a b) return the empty stream, which
            // sends apply to its fallback.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr
                            != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame =
                    frame.
                        addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                            exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Public entry for closureid 2 after Expression has been bound. It forwards to
        /// RunFirstBindingsCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunFirstBindingsCore(env, globals);
        }
        /// <summary>
        /// Same two patterns and order as RunBindingsCore: a bare two-operand DotRef first, then
        /// AmpAssignOp over such a DotRef plus one operand. The difference is that both rewrites
        /// put DefaultName in the wrapper instead of AddItemName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstBindingsCore (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.
                    Kablok.
                    Runtime.
                    evaluator.
                    environments.
                    PairFrame.nil;
            // The bare DotRef form is tried first, through CollectFromFunctorF and BindPairFrame.
            if ((matched = CollectFromFunctorF(subject, frame, env, globals)) !=
                            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Makes SymbolX and SymbolY from the DotRef match visible to the lookups below.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.
                                                getHead())));
                // Builds PowerpacksNoMapIntegerProperty(DefaultName, DotRef(X, Y)) from values
                // looked up in the adjoined env.
                return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMemberAtoms.
                                        DefaultName)).crossCons(env.lookupVariable(UpgradeSymbols.DotRef).apply((env.lookupVariable(UpgradeSymbols.
                                        SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                                        null)), globals);
            }
            else
                if ((matched = CollectFromFunctorD(subject, frame, env, globals)) !=
                                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Adjoins the frame that holds X, Y and Z from the two-step AmpAssignOp match.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.
                                                    getHead())));
                    // Builds PowerpacksNoMapIntegerProperty(DefaultName, AmpAssignOp(DotRef(X, Y),
                    // Z)). The nesting mirrors the subject, with only the wrapper and name added.
                    return (((env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty)).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMemberAtoms.
                                            DefaultName)).crossCons(env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply((env.lookupVariable(UpgradeSymbols.
                                            DotRef).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).
                                            crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                                            Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).
                                            crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),
                                            globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.
                                            compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)));
                }
                else
                {
                    // No pattern matched. As in RunBindingsCore, Compound.nil is returned instead
                    // of the empty stream, so apply returns it as-is.
                    matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
        }
        /// <summary>
        /// AmpAssignOp recogniser for closureid 2. Its operands go to FlatMapRestChain, and a
        /// non-matching functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorD (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.AmpAssignOp))) !=
                            null)
            {
                return FlatMapRestChain((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Counterpart of FlatMapArguments for closureid 2. It uses continuation label 0 so that
        /// call routes the remaining operands to BindSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestChain (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 0 here must stay paired with the BindSecondArgument case in call. The
                // state array order is the remaining operands, env and globals.
                return CollectFromFunctorE(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this), 0, new object []{exp.cdr,
                                    env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Second step of the AmpAssignOp pattern for closureid 2, reached through call with label
        /// 0. Exactly one remaining operand is bound to SymbolZ onto the DotRef frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A remainder of (c) binds Z=c. An empty remainder, or one with more than one element,
            // ends the match with the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr
                            != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolZ, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Checks that the first AmpAssignOp operand is a DotRef for closureid 2, then binds its
        /// operands through BindPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorE (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.DotRef))) !=
                            null)
            {
                return BindPairArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Binds exactly two operands to SymbolX and SymbolY on cframe. For (a b) X=a and Y=b, and
        /// any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolX, exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolY, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Bare-DotRef recogniser used first by RunFirstBindingsCore. It passes the operands to
        /// BindPairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorF (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.DotRef))) !=
                            null)
            {
                return BindPairFrame((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Binds the two DotRef operands to SymbolX then SymbolY. An operand count other than two
        /// makes RunFirstBindingsCore try the AmpAssignOp pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolX, exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolY, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Entry binding for closureid 1. It binds a single argument to Expression in a fresh
        /// frame, or returns the empty stream for any other count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.
                    Runtime.evaluator.environments.PairFrame.nil;
            // Only a list with one element passes. For example (e) binds Expression=e, and ()
            // fails.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr
                            != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame =
                    frame.
                        addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                            exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Public entry for closureid 1 after Expression has been bound. It forwards to
        /// RunSecondBindingsCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunSecondBindingsCore(env, globals);
        }
        /// <summary>
        /// Matches only a two-operand DotRef subject. On a match it builds
        /// FuncallOp(Id(PixelsToTwipsXName), DotOp(Id(SystemNamespaceName),
        /// DotOp(Id(WindowsFormsNamespaceName), DotOp(Id(ScreenName), DotOp(Id(PrimaryScreenName),
        /// DotOp(Id(BoundsName), Id(WidthName))))))). The result does not look up SymbolX or
        /// SymbolY, so only the success of the match affects the output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondBindingsCore (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.
                    Kablok.
                    Runtime.
                    evaluator.
                    environments.
                    PairFrame.nil;
            // CollectFromFunctorG requires the DotRef functor and exactly two operands.
            if ((matched = CollectFromFunctorG(subject, frame, env, globals)) !=
                            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.
                                                    getHead())));
                // Each operator is looked up in the adjoined env separately, before the result is
                // assembled. The nested apply calls below then use these local values.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallOp = env.lookupVariable(UpgradeSymbols.
                                FuncallOp);
                // The IdOp value wraps each name atom into an identifier expression. Every Id
                // below is built the same way from a one-element argument list.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pixelsToTwipsId = env.lookupVariable(UpgradeSymbols.
                               IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pixelsToTwipsArgs;
                // The one-element argument lists live in static VbMemberAtoms slots. Each is built
                // on first use and reused by later calls, and this method only reads and fills the
                // slot.
                if (VbMemberAtoms.CompoundSlot045 != null)
                    pixelsToTwipsArgs = VbMemberAtoms.CompoundSlot045;
                else
                {
                    pixelsToTwipsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.PixelsToTwipsXName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot045 = pixelsToTwipsArgs;
                }
                // Wraps PixelsToTwipsXName with IdOp. The null expression argument matches how
                // every other apply in this class is called.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pixelsToTwips = pixelsToTwipsId.apply(pixelsToTwipsArgs, null, globals);
                // First link of the dotted chain, which joins the System name with everything to
                // its right.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemDot = env.lookupVariable(UpgradeSymbols.
                               DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemId = env.lookupVariable(UpgradeSymbols.
                               IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs;
                // Same lazy caching as above, for the SystemNamespaceName argument list.
                if (VbMemberAtoms.CompoundSlot098 != null)
                    systemArgs = VbMemberAtoms.CompoundSlot098;
                else
                {
                    systemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.SystemNamespaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot098 = systemArgs;
                }
                // The identifier for the System namespace, used as the left operand of the
                // outermost DotOp.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemId.apply(systemArgs, null, globals);
                // Second DotOp, which joins the Windows.Forms namespace name with the Screen
                // chain.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsDot = env.lookupVariable(UpgradeSymbols.
                               DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsId = env.lookupVariable(UpgradeSymbols.
                                IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound formsArgs;
                // Cached one-element list for WindowsFormsNamespaceName, built once and reused.
                if (VbMemberAtoms.CompoundSlot097 != null)
                    formsArgs = VbMemberAtoms.CompoundSlot097;
                else
                {
                    formsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.WindowsFormsNamespaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot097 = formsArgs;
                }
                // The identifier for the Windows.Forms namespace.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsName = formsId.apply(formsArgs, null, globals);
                // DotOp that joins ScreenName with the PrimaryScreen chain.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable screenDot = env.lookupVariable(UpgradeSymbols.
                                DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable screenId = env.lookupVariable(UpgradeSymbols.
                               IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound screenArgs;
                // Cached one-element list for ScreenName.
                if (VbMemberAtoms.CompoundSlot056 != null)
                    screenArgs = VbMemberAtoms.CompoundSlot056;
                else
                {
                    screenArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.ScreenName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot056 = screenArgs;
                }
                // The identifier for Screen.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable screenName = screenId.apply(screenArgs, null, globals);
                // DotOp that joins PrimaryScreenName with the Bounds chain.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryDot = env.lookupVariable(UpgradeSymbols.
                                DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryId = env.lookupVariable(UpgradeSymbols.
                              IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound primaryArgs;
                // Cached one-element list for PrimaryScreenName.
                if (VbMemberAtoms.CompoundSlot055 != null)
                    primaryArgs = VbMemberAtoms.CompoundSlot055;
                else
                {
                    primaryArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.PrimaryScreenName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot055 = primaryArgs;
                }
                // The identifier for PrimaryScreen.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryName = primaryId.apply(primaryArgs, null, globals);
                // Innermost DotOp, which joins BoundsName with WidthName.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundsDot = env.lookupVariable(UpgradeSymbols.
                               DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundsId = env.lookupVariable(UpgradeSymbols.
                              IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound boundsArgs;
                // Cached one-element list for BoundsName.
                if (VbMemberAtoms.CompoundSlot054 != null)
                    boundsArgs = VbMemberAtoms.CompoundSlot054;
                else
                {
                    boundsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.BoundsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot054 = boundsArgs;
                }
                // The identifier for Bounds.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundsName = boundsId.apply(boundsArgs, null, globals);
                // Width is the last element of the chain, so it gets an IdOp but no DotOp of its
                // own.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable widthId = env.lookupVariable(UpgradeSymbols.
                              IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound widthArgs;
                // Cached one-element list for WidthName.
                if (VbMemberAtoms.CompoundSlot044 != null)
                    widthArgs = VbMemberAtoms.CompoundSlot044;
                else
                {
                    widthArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.WidthName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot044 = widthArgs;
                }
                // The nesting is right-associative. boundsDot joins Bounds and Width, and each
                // outer DotOp takes its own name plus the inner result, up to System. FuncallOp
                // then receives the pair made of the PixelsToTwipsXName identifier and that chain.
                // Each argument list ends in Compound.nil.
                return funcallOp.apply(pixelsToTwips.crossCons(systemDot.apply(systemName.crossCons(formsDot.apply(formsName.
                                        crossCons(screenDot.apply(screenName.crossCons(primaryDot.apply(primaryName.crossCons(boundsDot.
                                        apply(boundsName.crossCons(widthId.apply(widthArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null,
                                        globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.
                                        compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null,
                                        globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.
                                        Kablok.
                                        Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                                    Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else
            {
                // A non-DotRef subject returns Compound.nil, which apply passes through without
                // using its fallback.
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// DotRef recogniser for closureid 1. It sends the operands to BindTwoFrames, and any other
        /// functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorG (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.DotRef))) !=
                            null)
            {
                return BindTwoFrames((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Binds exactly two operands to SymbolX and SymbolY on cframe. Other lengths give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFrames (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolX, exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolY, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Entry binding for closureid 0. It accepts exactly one argument and binds it to
        /// Expression in a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.
                    Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element test as the other entry binders. For example (e) passes, while ()
            // and (a b) fall back in apply.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr
                            != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame =
                    frame.
                        addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                            exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Public entry for closureid 0 after Expression has been bound. It forwards to
        /// RunThirdBindingsCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunThirdBindingsCore(env, globals);
        }
        /// <summary>
        /// Matches a two-operand DotRef subject and rewrites it to FuncallOp applied to the single
        /// identifier built from TwipsPerPixelYName. As in case 1, the bound X and Y are not looked
        /// up for the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdBindingsCore (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.
                    Kablok.
                    Runtime.
                    evaluator.
                    environments.
                    PairFrame.nil;
            // CollectFromFunctorH requires the DotRef functor with exactly two operands.
            if ((matched = CollectFromFunctorH(subject, frame, env, globals)) !=
                            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.
                                                    getHead())));
                // The FuncallOp value is looked up after adjoin, so it resolves in the environment
                // that includes the match frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallOp = env.lookupVariable(UpgradeSymbols.
                                FuncallOp);
                // IdOp is applied once, to the TwipsPerPixelYName name.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable twipsId = env.lookupVariable(UpgradeSymbols.
                               IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound twipsArgs;
                // Lazily built and cached one-element argument list in the static CompoundSlot046
                // field.
                if (VbMemberAtoms.CompoundSlot046 != null)
                    twipsArgs = VbMemberAtoms.CompoundSlot046;
                else
                {
                    twipsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            VbMemberAtoms.TwipsPerPixelYName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot046 = twipsArgs;
                }
                // Builds FuncallOp(Id(TwipsPerPixelYName)): the call's argument list holds only
                // the identifier.
                return funcallOp.apply(twipsId.apply(twipsArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
                // No DotRef match, so Compound.nil is returned and apply passes it through.
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// DotRef recogniser for closureid 0. It hands the operand list to BindPairSlot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFromFunctorH (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((
                        (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            UpgradeSymbols.DotRef))) !=
                            null)
            {
                return BindPairSlot((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).
                            cdr), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Binds two operands to SymbolX then SymbolY. For (a b) X=a and Y=b, and any other count
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSlot (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolX, exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                            UpgradeSymbols.SymbolY, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                        theEmptyStream;
        }
        /// <summary>
        /// Continuation target for the flatmap steps. label selects the second-step binder, state
        /// carries the remaining operands, env and globals in that order, and arg is the frame
        /// produced by the first step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fromif = null;
            // The labels in use are 1 and 0. Any other label leaves fromif null, which is returned
            // as it stands.
            switch (label)
            {
                // Label 1 comes from FlatMapArguments (closureid 3), and its remaining operands go
                // to BindNamedArgument.
                case 1:
                    fromif = (BindNamedArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),
                                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg),
                                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),
                                    (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                // Label 0 comes from FlatMapRestChain (closureid 2), and its remaining operands go
                // to BindSecondArgument.
                case 0:
                    fromif = (BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),
                                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg),
                                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),
                                    (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
            }
            return fromif;
        }
        /// <summary>
        /// Selects which of the four rules apply runs: 3, 2, 1 or 0. getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env are kept. globals is accepted but not stored, since every method
        /// receives globals as a parameter instead.
        /// </summary>
        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. A successful single-argument binding returns
        /// whatever the matching Run* method produced, which is Compound.nil when its patterns
        /// fail. When the binding fails, the expression exp decides the result: the empty stream
        /// for CallXOperator, exp itself when it is a symbol, and otherwise an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_changed = null;
            bool brancher;

            // Each case binds Expression and, only on success, evaluates its Run* method in env
            // extended by that frame.
            switch(closureid)
            {
                // closureid 3 pairs BindSingleArgument with RunBindings.
                case 3:
                env_changed = (BindSingleArgument(args, env, globals));
    // The empty stream from the binder is the failure signal. In that case result stays null here
    // and the fallback below decides.
    brancher = env_changed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(brancher)
    {
    // Adjoining the new frame before RunBindings is what lets RunBindingsCore find the Expression
    // binding.
    result = (RunBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_changed.getHead())),globals));
    }
    
                break;
                
                // closureid 2 pairs BindFirstArgument with RunFirstBindings.
                case 2:
                env_changed = (BindFirstArgument(args, env, globals));
    brancher = env_changed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(brancher)
    {
    result = (RunFirstBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_changed.getHead())),globals));
    }
    
                break;
                
                // closureid 1 pairs BindFirstFrame with RunSecondBindings.
                case 1:
                env_changed = (BindFirstFrame(args, env, globals));
    brancher = env_changed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(brancher)
    {
    result = (RunSecondBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_changed.getHead())),globals));
    }
    
                break;
                
                // closureid 0 pairs BindSingleFrame with RunThirdBindings.
                case 0:
                env_changed = (BindSingleFrame(args, env, globals));
    brancher = env_changed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(brancher)
    {
    result = (RunThirdBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_changed.getHead())),globals));
    }
    
                break;
                
            }
            // Recomputed outside the switch so the fallback test covers every case. When closureid
            // is outside 0 to 3, env_changed stays null, which is not equal to the empty stream,
            // so the fallback is skipped and null is returned.
            brancher = env_changed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
            theEmptyStream;
            if (!(brancher)) 
            {
            // Reference comparison of exp with the CallXOperator symbol. A match makes the result
            // the empty stream.
            brancher = exp == UpgradeSymbols.CallXOperator;
            if (brancher) 
            {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.
            theEmptyStream;}
            else
            {
            // A symbol expression is returned unchanged as the result.
            brancher = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
            if(brancher)
            {
            result = exp;
            } else
            { 
                // Any other expression is outside what this closure handles and raises
                // OutOfTheLanguageException carrying exp.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure with the same closureid bound to the given environment. Passing null for
        /// globals has no effect because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
        {
        return new SequenceClosure(closureid,env,null);
        }
    }
}
