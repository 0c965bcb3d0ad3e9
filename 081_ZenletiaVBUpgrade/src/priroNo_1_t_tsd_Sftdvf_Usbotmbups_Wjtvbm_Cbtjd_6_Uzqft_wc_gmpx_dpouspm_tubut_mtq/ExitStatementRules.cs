/*
 * Defines the runtime objects for four Visual Basic statements: one that takes a single labelled
 * argument (built on GosubMarker), Stop, Exit Sub and Exit Function. Each type constructor
 * registers itself under a functor and also under PredefinedStatement. It matches an argument list
 * either to a binding frame or to the empty stream. When execbody runs on an environment that is
 * not yet initialized, it installs GetStr, Lprint and ToRes as closures with ids 0, 1 and 2. Each
 * closure's apply accepts only an empty argument list and dispatches on its id; any other list
 * falls back to returning the call expression itself, returning the empty stream, or throwing.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Type constructor that matches a single labelled argument and binds it to the line symbol.
    /// </summary>
    [System.Serializable]
    public class SingleArgTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// Creates a constructor, which also registers itself under PredefinedStatement, then binds
        /// it to the given functor in env and returns what defineVariable returns.
        /// </summary>
        public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleArgTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The guard keeps the three methods from being installed again once the environment
            // reports itself initialized; the ids 0, 1 and 2 choose which behavior each closure
            // runs.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolAtoms.GetStr, new ReduceClosure(0, env, globals));
                env.defineMethod(VbSymbolAtoms.Lprint, new ReduceClosure(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ToRes, new ReduceClosure(2, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Accepts only a one-element argument list, so (x) matches but () and (x y) do not;
            // the single element goes to MatchHead with an empty frame.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
                return MatchHead(exp.car, frame, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the LabelMarker check makes the match fail; otherwise the result
            // is cast to Compound and only its arguments (cdr) are passed on for binding.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbolAtoms.LabelMarker);
            if ((object)exp != null)
                return BindArgument(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The labelled form must carry exactly one argument, which becomes the value of
            // LineSymbol. A successful match therefore yields a frame with that one binding added
            // to cframe.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.LineSymbol, (Flowable)exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes GosubMarker to the base constructor, stores env and globals, and defines
        /// PredefinedStatement in the same environment to this instance.
        /// </summary>
        public SingleArgTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.GosubMarker)
        {
            env = e;
            globals = g;
            type = VbSymbolAtoms.PredefinedStatement;
            e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
        }
    }

    /// <summary>
    /// Closure set used by the Stop statement.
    /// </summary>
    [System.Serializable]
    public class ForkClosure : ClosureAtom
    {
        /// <summary>
        /// Selects what apply returns. Id 0 gives the blank placeholder, 1 gives the Stop token,
        /// and 2 gives the result of applying the Stop operator; execbody maps these ids to GetStr,
        /// Lprint and ToRes.
        /// </summary>
        public int closureid = 0;

        public Flowable InvokeLookup(Environment env, Globals globals)
        {
            // StopOperator is looked up in the local environment at call time and applied with an
            // empty argument list and a null expression.
            return env.lookupVariable(VbSymbolAtoms.StopOperator).apply((Compound)Compound.nil, null, globals);
        }

        public Flowable GetFirstResult(Environment env, Globals globals)
        {
            return VisualBasicTokens.StopAtom;
        }

        public Flowable GetDefaultResult(Environment env, Globals globals)
        {
            return VisualBasicTokens.BlankPlaceholderAtom;
        }

        /// <summary>
        /// globals is not stored; the closure keeps only its id and the environment handed to the
        /// base class.
        /// </summary>
        public ForkClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;

            // With an id outside 0..2, both result and frames stay null and apply returns null.
            if (closureid >= 0 && closureid <= 2)
            {
                // Only an empty argument list matches. The empty pair frame is adjoined to the
                // captured environment, and the chosen method runs in that extended environment.
                if ((object)args == (object)Compound.nil)
                {
                    frames = PairFrame.nil;
                    Environment local = env.adjoin((Frame)(object)frames.getHead());
                    switch (closureid)
                    {
                        case 0:
                            result = GetDefaultResult(local, globals);
                            break;
                        case 1:
                            result = GetFirstResult(local, globals);
                            break;
                        default:
                            result = InvokeLookup(local, globals);
                            break;
                    }
                }
                else
                    frames = KStream.theEmptyStream;
            }

            // This path handles a non-empty argument list. A CallXOperator expression yields the
            // empty stream, any other symbol is returned as the result, and anything else raises
            // OutOfTheLanguageException.
            if ((object)frames == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id but binds to the given environment. Passing null for globals
            // has no effect because the constructor does not keep it.
            return new ForkClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for the Stop statement; matches an empty argument list.
    /// </summary>
    [System.Serializable]
    public class BlankTypeConstructor : TypeConstructor
    {
        public static Flowable DefineBlank(SymbolAtom functor, Environment env, Globals globals)
        {
            // Same registration pattern as DefineType, using a constructor for the Stop statement.
            return env.defineVariable(functor, new BlankTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolAtoms.GetStr, new ForkClosure(0, env, globals));
                env.defineMethod(VbSymbolAtoms.Lprint, new ForkClosure(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ToRes, new ForkClosure(2, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Stop takes no operands. Only the empty list matches and yields an empty frame, so ()
            // succeeds while (x) gives the empty stream.
            if ((object)exp == (object)Compound.nil)
                return frame;

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses StopMarker for the base constructor and, like the other constructors here, defines
        /// PredefinedStatement to this instance.
        /// </summary>
        public BlankTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.StopMarker)
        {
            env = e;
            globals = g;
            type = VbSymbolAtoms.PredefinedStatement;
            e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
        }
    }

    /// <summary>
    /// Closure set used by the Exit Sub statement.
    /// </summary>
    [System.Serializable]
    public class LookupClosure : ClosureAtom
    {
        /// <summary>
        /// Id 0 gives the blank placeholder, 1 forces a line holding the Exit Sub token, and 2
        /// applies the Exit Sub operator.
        /// </summary>
        public int closureid = 0;

        public Flowable InvokeLookup(Environment env, Globals globals)
        {
            // ExitSubOperator is resolved at call time in the local environment and applied with
            // no arguments.
            return env.lookupVariable(VbSymbolAtoms.ExitSubOperator).apply((Compound)Compound.nil, null, globals);
        }

        public Flowable ApplyWithCachedArgs(Environment env, Globals globals)
        {
            Flowable forceLine = env.lookupVariable(VbSymbolAtoms.ForceLine);
            // The one-element list (ExitSubAtom) is built on the first call and kept in
            // VisualBasicTokens.CompoundSlot10, so every later call passes that same list object.
            Compound args = VisualBasicTokens.CompoundSlot10;
            if ((object)args == null)
            {
                args = new Compound((Sexp)VisualBasicTokens.ExitSubAtom, (Compound)Compound.nil);
                VisualBasicTokens.CompoundSlot10 = args;
            }
            // ForceLine is looked up at call time and applied to that list with a null expression;
            // its result is returned unchanged.
            return forceLine.apply(args, null, globals);
        }

        public Flowable GetDefaultResult(Environment env, Globals globals)
        {
            return VisualBasicTokens.BlankPlaceholderAtom;
        }

        public LookupClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Follows the same dispatch and fallback as ForkClosure.apply, except that id 1 runs
        /// ApplyWithCachedArgs and id 2 applies the Exit Sub operator.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;

            if (closureid >= 0 && closureid <= 2)
            {
                if ((object)args == (object)Compound.nil)
                {
                    frames = PairFrame.nil;
                    Environment local = env.adjoin((Frame)(object)frames.getHead());
                    switch (closureid)
                    {
                        case 0:
                            result = GetDefaultResult(local, globals);
                            break;
                        case 1:
                            result = ApplyWithCachedArgs(local, globals);
                            break;
                        default:
                            result = InvokeLookup(local, globals);
                            break;
                    }
                }
                else
                    frames = KStream.theEmptyStream;
            }

            if ((object)frames == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy has the same id and is bound to the supplied environment.
            return new LookupClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for the Exit Sub statement; matches an empty argument list.
    /// </summary>
    [System.Serializable]
    public class VoidTypeConstructor : TypeConstructor
    {
        public static Flowable DefineVoid(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new VoidTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolAtoms.GetStr, new LookupClosure(0, env, globals));
                env.defineMethod(VbSymbolAtoms.Lprint, new LookupClosure(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ToRes, new LookupClosure(2, env, globals));
            }
        }

        /// <summary>
        /// Exit Sub takes no operands, so only the empty list yields a frame.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil)
                return frame;

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses ExitSubMarker for the base constructor and registers under PredefinedStatement.
        /// </summary>
        public VoidTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.ExitSubMarker)
        {
            env = e;
            globals = g;
            type = VbSymbolAtoms.PredefinedStatement;
            e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
        }
    }

    /// <summary>
    /// Closure set used by the Exit Function statement.
    /// </summary>
    [System.Serializable]
    public class ConditionalClosure2 : ClosureAtom
    {
        /// <summary>
        /// Id 0 gives the blank placeholder, 1 forces a line with the Exit Function token, and 2
        /// runs EvaluateCondition.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Evaluates the Exit Function operator and, when generating C# for a known
        /// function of a VB type, sets the result's return type to the function's type.
        /// </summary>
        public Flowable EvaluateCondition(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbSymbolAtoms.Result, env.lookupVariable(VbSymbolAtoms.ExitFunctionOperator).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();

            // condition is TRUE only when C# generation is on, CurrentSub is not null, and its
            // type is a VB type. If any of these steps fails, condition is FALSE, and a FALSE
            // condition skips the SetReturnType call below and evaluates TRUE instead.
            Flowable condition;
            if ((object)env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != (object)Globals.FALSE)
            {
                // IsNull is applied to a list built from CurrentSub; notNull inverts its head, so
                // any non-FALSE answer from IsNull gives FALSE.
                Flowable isNull = env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.CurrentSub).crossCons((Flowable)Compound.nil), null, globals);
                Flowable notNull = (object)isNull.getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                // CheckExpressions runs only when notNull holds, so a null CurrentSub never
                // reaches the type lookup.
                condition = (object)notNull.getHead() == (object)Globals.FALSE ? Globals.FALSE : CheckExpressions(env, globals);
            }
            else
                condition = Globals.FALSE;

            ((object)condition.getHead() == (object)Globals.FALSE
                ? Globals.TRUE
                : MUtils.the_sexecuting(VbSymbolAtoms.SetReturnType, env.lookupVariable(VbSymbolAtoms.Result)).apply(MUtils.the_sexecuting(VbSymbolAtoms.TypeSymbol, env.lookupVariable(VbSymbolAtoms.CurrentSub)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();

            // Returns the Result binding defined by the first statement; when the SetReturnType
            // call runs, it is applied to that same value.
            return env.lookupVariable(VbSymbolAtoms.Result);
        }

        public Flowable CheckExpressions(Environment env, Globals globals)
        {
            // Takes the head of the TypeSymbol value obtained from CurrentSub through
            // MUtils.the_sexecuting.
            Sexp typeExpression = MUtils.the_sexecuting(VbSymbolAtoms.TypeSymbol, env.lookupVariable(VbSymbolAtoms.CurrentSub)).getHead();
            // RequireTypeMatch returns a frame for a VB type and the empty stream otherwise; this
            // comparison turns that outcome into TRUE or FALSE.
            if ((object)RequireTypeMatch(typeExpression, PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
                return Globals.TRUE;

            return Globals.FALSE;
        }

        public Flowable RequireTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // AMHelper.isType tests expr against VbType; on success the input frame is returned
            // unchanged, so an empty frame stays empty.
            if (!AMHelper.isType(VbSymbolAtoms.VbType, expr, env, globals))
                return KStream.theEmptyStream;

            return cframe;
        }

        public Flowable ApplyCachedLookup(Environment env, Globals globals)
        {
            Flowable forceLine = env.lookupVariable(VbSymbolAtoms.ForceLine);
            // The list is built around ExitFunctionAtom on first use and cached in CompoundSlot11,
            // separately from the Exit Sub list in CompoundSlot10.
            Compound args = VisualBasicTokens.CompoundSlot11;
            if ((object)args == null)
            {
                args = new Compound((Sexp)VisualBasicTokens.ExitFunctionAtom, (Compound)Compound.nil);
                VisualBasicTokens.CompoundSlot11 = args;
            }
            // The same ForceLine call as for Exit Sub, but with the Exit Function token as its
            // only argument.
            return forceLine.apply(args, null, globals);
        }

        public Flowable GetConstantResult(Environment env, Globals globals)
        {
            return VisualBasicTokens.BlankPlaceholderAtom;
        }

        public ConditionalClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Uses the same dispatch and fallback as the other closures; id 2 runs EvaluateCondition,
        /// which may set the return type.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;

            if (closureid >= 0 && closureid <= 2)
            {
                if ((object)args == (object)Compound.nil)
                {
                    frames = PairFrame.nil;
                    Environment local = env.adjoin((Frame)(object)frames.getHead());
                    switch (closureid)
                    {
                        case 0:
                            result = GetConstantResult(local, globals);
                            break;
                        case 1:
                            result = ApplyCachedLookup(local, globals);
                            break;
                        default:
                            result = EvaluateCondition(local, globals);
                            break;
                    }
                }
                else
                    frames = KStream.theEmptyStream;
            }

            if ((object)frames == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id so it dispatches to the same behavior in the new environment.
            return new ConditionalClosure2(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for the Exit Function statement; matches an empty argument list.
    /// </summary>
    [System.Serializable]
    public class NilTypeConstructor : TypeConstructor
    {
        public static Flowable DefineNil(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new NilTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolAtoms.GetStr, new ConditionalClosure2(0, env, globals));
                env.defineMethod(VbSymbolAtoms.Lprint, new ConditionalClosure2(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ToRes, new ConditionalClosure2(2, env, globals));
            }
        }

        /// <summary>
        /// Exit Function takes no operands; a non-empty list gives the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil)
                return frame;

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses ExitFunctionMarker for the base constructor and registers under
        /// PredefinedStatement.
        /// </summary>
        public NilTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.ExitFunctionMarker)
        {
            env = e;
            globals = g;
            type = VbSymbolAtoms.PredefinedStatement;
            e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
        }
    }
}
