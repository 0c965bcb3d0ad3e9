/*
 * Implements four rewrite rules, chosen by closureid, that each take one argument expression and
 * match it against two shapes: a DotRef form with exactly two operands, or an AssignRef form whose
 * first operand is such a DotRef form and which has exactly one more operand. apply binds the
 * argument to Expression, adjoins that frame to the closure's environment and hands off to the
 * rule's Evaluate method. If the argument count is wrong, apply falls back on the caller's
 * expression instead. Matching builds frames that bind X and Y, plus Z for the assignment shape;
 * the assignment shape passes its frame through flatmap into call, where an integer label picks
 * the rule's tail binder. The output is built by applying marker closures looked up in the
 * environment to the current connection name and to one of four one-element argument lists cached
 * in static fields of DataEnvironmentAtoms. Three of the rules also change their output when
 * IsDesignMode is bound to anything other than Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
    /// <summary>
    /// Serializable closure atom whose behaviour depends entirely on closureid, with 3, 2, 1 and 0
    /// selecting the Default, Alternate, Clause and Term rules; call uses the same four numbers as
    /// labels for the matching tail binders.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure:ClosureAtom
    {
        /// <summary>
        /// Rule selector read by apply. It is also passed on by getcopy, so a copy keeps the same
        /// rule and changes only its environment.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base class, and
        /// apply and call receive globals per call instead.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the argument list of the special form and exp is the form as the caller saw it.
        /// exp is used only when args cannot be bound, that is when it is not exactly one element
        /// long.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable fframe = null;
            // Every case follows the same two steps: bind the single argument, then evaluate the
            // rule body in env extended with that frame. A closureid outside 0 to 3 matches no
            // case, leaves both locals null, skips the fallback below and returns null.
            switch ( closureid)
            {
                // Rule 3 produces save-authentication access; the frame's head is adjoined so that
                // the body can look up Expression.
                case 3:
                    fframe = BindSingleOperand(args, env, globals);
                    // The empty-stream sentinel is compared by reference; the binders return that
                    // exact object when the argument list has the wrong length.
                    if (fframe != KStream.theEmptyStream)
                    {
                        // When binding succeeds, the body's result is returned as is, even if it
                        // is Compound.nil because neither pattern matched.
                        res = EvaluateDefault(env.adjoin((Frame) fframe.getHead()), globals);
                    }
                    break;
                case 2:
                    fframe = BindSingleParameter(args, env, globals);
                    if (fframe != KStream.theEmptyStream)
                    {
                        res = EvaluateAlternate(env.adjoin((Frame) fframe.getHead()), globals);
                    }
                    break;
                case 1:
                    fframe = BindSingleClause(args, env, globals);
                    if (fframe != KStream.theEmptyStream)
                    {
                        res = EvaluateClause(env.adjoin((Frame) fframe.getHead()), globals);
                    }
                    break;
                case 0:
                    fframe = BindSingleTerm(args, env, globals);
                    if (fframe != KStream.theEmptyStream)
                    {
                        res = EvaluateTerm(env.adjoin((Frame) fframe.getHead()), globals);
                    }
                    break;
            }
            // The fallback runs only when binding failed, not when the body found no pattern. For
            // example, args (a b) has a non-nil cdr, so the binder returns the empty stream and
            // this branch decides the result.
            if (fframe == KStream.theEmptyStream)
            {
                // The CallXOperator symbol yields the empty stream, telling the caller there is no
                // result rather than handing back the operator itself.
                if (exp == LispSymbols.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // Any other symbol is returned unchanged, so a bare symbol evaluates to itself
                    // when it cannot be applied.
                    res = exp;
                }
                else
                {
                    // Anything that is neither of those symbols is rejected as outside the
                    // language, carrying the offending expression.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            // Holds either the rule body's result or the fallback value chosen above.
            return res;
        }
        /// <summary>
        /// Builds the one-element argument list holding the save-authentication key on first use,
        /// then returns the same cached list on every later call. The cache sits in a static field
        /// of DataEnvironmentAtoms, so all instances share it. The three methods below follow the
        /// same pattern with their own key and field.
        /// </summary>
        private static Compound SaveAuthenticationArgs()
        {
            // A null field means the list has not been built yet; after the first call it is never
            // reset here.
            if (DataEnvironmentAtoms.ReservedCompound18 == null)
            {
                DataEnvironmentAtoms.ReservedCompound18 = new Compound((Sexp) DataEnvironmentAtoms.DesignSaveAuthenticationKey, Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound18;
        }
        private static Compound PromptBehaviorArgs()
        {
            if (DataEnvironmentAtoms.ReservedCompound19 == null)
            {
                DataEnvironmentAtoms.ReservedCompound19 = new Compound((Sexp) DataEnvironmentAtoms.DesignPromptBehaviorKey, Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound19;
        }
        private static Compound AttributesArgs()
        {
            if (DataEnvironmentAtoms.ReservedCompound20 == null)
            {
                DataEnvironmentAtoms.ReservedCompound20 = new Compound((Sexp) DataEnvironmentAtoms.AttributesKey, Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound20;
        }
        private static Compound PasswordArgs()
        {
            if (DataEnvironmentAtoms.ReservedCompound21 == null)
            {
                DataEnvironmentAtoms.ReservedCompound21 = new Compound((Sexp) DataEnvironmentAtoms.DesignPasswordKey, Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound21;
        }
        /// <summary>
        /// Binder for rule 3. It turns a one-element argument list into a fresh frame with
        /// Expression bound to that element. For example, (e) binds Expression to e, while nil or
        /// (e f) return the empty stream, which sends apply to its fallback.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame fframe = PairFrame.nil;
            // Both tests are needed: nil has no car to bind, and a non-nil cdr means more than one
            // argument.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                fframe = fframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
                return fframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point called by apply for rule 3 after the Expression frame has been adjoined.
        /// </summary>
        public Flowable EvaluateDefault(Environment env, Globals globals)
        {
            return EvaluateDefaultBody(env, globals);
        }
        /// <summary>
        /// Tries the plain DotRef shape first and the AssignRef shape second. It returns
        /// Compound.nil when neither matches, so an unmatched expression is not an error at this
        /// level.
        /// </summary>
        public Flowable EvaluateDefaultBody(Environment env, Globals globals)
        {
            // The bound value is a stream, and its head is the actual expression to match.
            Sexp binding = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable fframe = null;
            Frame cframe = PairFrame.nil;
            // Each match starts from an empty PairFrame. On success the head of the result is the
            // frame holding X and Y, and it is adjoined so those names resolve in the output.
            if ((fframe = MatchDefaultFirstOuter(binding, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) fframe.getHead());
                // Builds DotMarker applied to the list (IdMarker(current connection name),
                // IdMarker(save-authentication key)). Every argument list is built by crossCons
                // onto Compound.nil, so each call receives a proper list; the apply calls pass
                // null as their expression argument.
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(SaveAuthenticationArgs(), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Only reached when the expression is not a two-operand DotRef form. A successful
                // match here also binds Z, the single operand that follows the DotRef target.
                if ((fframe = MatchDefaultSecond(binding, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) fframe.getHead());
                    // Any value other than the Globals.FALSE object counts as design mode, because
                    // the check is a reference comparison with FALSE.
                    if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                    {
                        // In design mode the assignment is replaced by NopMarker applied to an
                        // empty argument list.
                        return env.lookupVariable(LispSymbols.NopMarker).apply(Compound.nil, null, globals);
                    }
                    else
                    {
                        // Outside design mode it builds AssignMarker(DotMarker(IdMarker(connection
                        // name), IdMarker(key)), ArrowRes(Z)). The assigned value comes from Z; X
                        // and Y from the matched DotRef target are not part of the output.
                        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(SaveAuthenticationArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                }
                else
                {
                    // Neither shape matched; Compound.nil goes back through apply to the caller.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression accepts exp with the AssignRef functor. The
        /// non-null result is cast to Compound, and its cdr, the operands, is passed on to
        /// ChainDefaultRest.
        /// </summary>
        public Flowable MatchDefaultSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // exp is reassigned to the checker's return value, so the cast below works on what the
            // checker returned, not on the original argument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return ChainDefaultRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the assignment operands. The first must be a two-operand DotRef form, and the
        /// rest must be exactly one expression. With no operands at all it returns the empty
        /// stream, so an AssignRef form without a target fails the match.
        /// </summary>
        public Flowable ChainDefaultRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil)))
            {
                // res is either the X/Y frame or the empty stream.
                Flowable res = MatchDefaultFirst(exp.car, cframe, env, globals);
                // Label 3 makes call dispatch to BindDefaultTail. The state array order (rest of
                // the operands, env, globals) must match the casts in call.
                GenericInternalFunction fnClosure = new GenericInternalFunction((DelayedCallInterface) this, 3, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                });
                // flatmap passes the frame from res to call as its arg, so BindDefaultTail extends
                // the frame that already holds X and Y.
                return res.flatmap((InternalFunction) fnClosure);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Adds Z to the frame from the DotRef match when exactly one operand remains. For example,
        /// rest (v) binds Z to v, while nil or (v w) give the empty stream and the assignment shape
        /// fails.
        /// </summary>
        public Flowable BindDefaultTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same one-element test as the argument binders: nil has no car, and a non-nil cdr
            // means extra operands.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first assignment operand as a DotRef form and binds its two operands through
        /// BindDefaultPair.
        /// </summary>
        public Flowable MatchDefaultFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindDefaultPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first operand and Y to the second when the list has exactly two elements.
        /// For example, (p q) gives X=p and Y=q, while (p) or (p q r) give the empty stream. The
        /// body is identical to BindDefaultPairOuter.
        /// </summary>
        public Flowable BindDefaultPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Checking the length first ensures both car reads below find an element.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the whole Expression as a DotRef form for the first shape in
        /// EvaluateDefaultBody. It is the same check as MatchDefaultFirst but calls
        /// BindDefaultPairOuter.
        /// </summary>
        public Flowable MatchDefaultFirstOuter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindDefaultPairOuter(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Identical binding to BindDefaultPair: exactly two operands become X and Y in cframe, and
        /// any other length gives the empty stream.
        /// </summary>
        public Flowable BindDefaultPairOuter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binder for rule 2. A one-element argument list becomes a frame with Expression bound to
        /// that element; any other length gives the empty stream and the fallback in apply.
        /// </summary>
        public Flowable BindSingleParameter(Compound exp, Environment env, Globals globals)
        {
            Frame fframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                fframe = fframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
                return fframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point called by apply for rule 2 after the Expression frame has been adjoined.
        /// </summary>
        public Flowable EvaluateAlternate(Environment env, Globals globals)
        {
            return EvaluateAlternateBody(env, globals);
        }
        /// <summary>
        /// Same two-shape structure as the Default rule but with the prompt-behavior key. There is
        /// no IsDesignMode check, so the output is the same in either mode.
        /// </summary>
        public Flowable EvaluateAlternateBody(Environment env, Globals globals)
        {
            Sexp binding = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable fframe = null;
            Frame cframe = PairFrame.nil;
            // The plain two-operand DotRef shape is tried first; an AssignRef form reaches the
            // second test only if this check rejects it.
            if ((fframe = MatchAlternateSecondOuter(binding, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) fframe.getHead());
                // Builds DotMarker(IdMarker(connection name), IdMarker(prompt-behavior key)). The
                // bound X and Y are not used in the result.
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(PromptBehaviorArgs(), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // The assignment shape, which binds X, Y and Z through ChainAlternateRest and the
                // label-2 callback.
                if ((fframe = MatchAlternateSecond(binding, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) fframe.getHead());
                    // Always builds AssignMarker(DotMarker(IdMarker(connection name),
                    // IdMarker(prompt-behavior key)), ArrowRes(Z)), regardless of design mode.
                    return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(PromptBehaviorArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Accepts only an AssignRef form and hands its operand list to ChainAlternateRest;
        /// anything else gives the empty stream.
        /// </summary>
        public Flowable MatchAlternateSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return ChainAlternateRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand as DotRef, then continues through flatmap with label 2, which
        /// call routes to BindAlternateTail with (rest, env, globals) as state.
        /// </summary>
        public Flowable ChainAlternateRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil)))
            {
                Flowable res = MatchAlternateFirst(exp.car, cframe, env, globals);
                GenericInternalFunction fnClosure = new GenericInternalFunction((DelayedCallInterface) this, 2, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                });
                return res.flatmap((InternalFunction) fnClosure);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Z when exactly one operand follows the DotRef target; zero or two or more
        /// remaining operands make the assignment match fail.
        /// </summary>
        public Flowable BindAlternateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotRef check for the first assignment operand, delegating the two-operand binding to
        /// BindAlternatePair.
        /// </summary>
        public Flowable MatchAlternateFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindAlternatePair(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two operands become X and Y; any other length gives the empty stream. Same body as
        /// BindAlternatePairOuter.
        /// </summary>
        public Flowable BindAlternatePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotRef check on the whole Expression for the first shape in EvaluateAlternateBody.
        /// </summary>
        public Flowable MatchAlternateSecondOuter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindAlternatePairOuter(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same X/Y binding as BindAlternatePair, used for the plain DotRef shape.
        /// </summary>
        public Flowable BindAlternatePairOuter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binder for rule 1, identical in behaviour to the other three: it accepts only a
        /// one-element argument list.
        /// </summary>
        public Flowable BindSingleClause(Compound exp, Environment env, Globals globals)
        {
            Frame fframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                fframe = fframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
                return fframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point called by apply for rule 1 after the Expression frame has been adjoined.
        /// </summary>
        public Flowable EvaluateClause(Environment env, Globals globals)
        {
            return EvaluateClauseBody(env, globals);
        }
        /// <summary>
        /// The Clause rule is the only one that uses X in its output. Outside design mode, the
        /// target object comes from ArrowRes(X) instead of the current connection name.
        /// </summary>
        public Flowable EvaluateClauseBody(Environment env, Globals globals)
        {
            Sexp binding = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable fframe = null;
            Frame cframe = PairFrame.nil;
            // A two-operand DotRef Expression binds X and Y here.
            if ((fframe = MatchClauseSecondOuter(binding, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) fframe.getHead());
                // The design-mode test is again a reference comparison against Globals.FALSE.
                if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                {
                    // In design mode the object is IdMarker(connection name), giving
                    // DotMarker(IdMarker(connection name), IdMarker(attributes key)).
                    return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(AttributesArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    // Outside design mode the object is the converted first DotRef operand:
                    // DotMarker(ArrowRes(X), IdMarker(attributes key)).
                    return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(AttributesArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                }
            }
            else
            {
                // The assignment shape. Here design mode still produces an assignment rather than
                // a NopMarker call, unlike the Default and Term rules.
                if ((fframe = MatchClauseSecond(binding, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) fframe.getHead());
                    if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                    {
                        // Design mode: AssignMarker(DotMarker(IdMarker(connection name),
                        // IdMarker(attributes key)), ArrowRes(Z)).
                        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(AttributesArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                    else
                    {
                        // Runtime mode: AssignMarker(DotMarker(ArrowRes(X), IdMarker(attributes
                        // key)), ArrowRes(Z)), so both the target object and the value come from
                        // the matched operands.
                        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(AttributesArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                }
                else
                {
                    // Neither shape matched, so the result is Compound.nil rather than the apply
                    // fallback.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Accepts an AssignRef form and passes its operands to ChainClauseRest.
        /// </summary>
        public Flowable MatchClauseSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return ChainClauseRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the DotRef target, then flatmaps with label 1 so call runs BindClauseTail on the
        /// resulting frame.
        /// </summary>
        public Flowable ChainClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil)))
            {
                Flowable res = MatchClauseFirst(exp.car, cframe, env, globals);
                GenericInternalFunction fnClosure = new GenericInternalFunction((DelayedCallInterface) this, 1, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                });
                return res.flatmap((InternalFunction) fnClosure);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Z to the single operand after the target; any other count gives the empty stream.
        /// </summary>
        public Flowable BindClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotRef check for the assignment target, delegating to BindClausePair.
        /// </summary>
        public Flowable MatchClauseFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindClausePair(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two operands become X and Y, which the runtime-mode output reads back as X; other
        /// lengths fail. Same body as BindClausePairOuter.
        /// </summary>
        public Flowable BindClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotRef check on the whole Expression for the first shape in EvaluateClauseBody.
        /// </summary>
        public Flowable MatchClauseSecondOuter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindClausePairOuter(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same X/Y binding as BindClausePair, used for the plain DotRef shape.
        /// </summary>
        public Flowable BindClausePairOuter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binder for rule 0, accepting only a one-element argument list and binding it to
        /// Expression.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame fframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                fframe = fframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
                return fframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point called by apply for rule 0 after the Expression frame has been adjoined.
        /// </summary>
        public Flowable EvaluateTerm(Environment env, Globals globals)
        {
            return EvaluateTermBody(env, globals);
        }
        /// <summary>
        /// Same structure as the Default rule but with the password key. Design mode turns the
        /// assignment into a NopMarker call, while a plain DotRef read is built the same way in
        /// both modes.
        /// </summary>
        public Flowable EvaluateTermBody(Environment env, Globals globals)
        {
            Sexp binding = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable fframe = null;
            Frame cframe = PairFrame.nil;
            // MatchTermFirst binds through BindTermPairOuter here; the names are swapped compared
            // with the other rules, but both binders behave the same.
            if ((fframe = MatchTermFirst(binding, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) fframe.getHead());
                // Builds DotMarker(IdMarker(connection name), IdMarker(password key)).
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(PasswordArgs(), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // The assignment shape through ChainTermRest and the label-0 callback.
                if ((fframe = MatchTermSecond(binding, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) fframe.getHead());
                    // Design mode is any head value that is not the Globals.FALSE object.
                    if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                    {
                        return env.lookupVariable(LispSymbols.NopMarker).apply(Compound.nil, null, globals);
                    }
                    else
                    {
                        // Runtime mode: AssignMarker(DotMarker(IdMarker(connection name),
                        // IdMarker(password key)), ArrowRes(Z)).
                        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(PasswordArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                }
                else
                {
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Accepts an AssignRef form and passes its operands to ChainTermRest.
        /// </summary>
        public Flowable MatchTermSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return ChainTermRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the assignment target through MatchTermFirstOuter, then flatmaps with label 0 so
        /// call runs BindTermTail with (rest, env, globals).
        /// </summary>
        public Flowable ChainTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil)))
            {
                // res is the X/Y frame when the first operand is a two-operand DotRef form,
                // otherwise the empty stream.
                Flowable res = MatchTermFirstOuter(exp.car, cframe, env, globals);
                GenericInternalFunction fnClosure = new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                });
                return res.flatmap((InternalFunction) fnClosure);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Z when exactly one operand remains after the target, completing the X, Y, Z frame
        /// that EvaluateTermBody adjoins.
        /// </summary>
        public Flowable BindTermTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotRef check for the assignment target, delegating to BindTermPair.
        /// </summary>
        public Flowable MatchTermFirstOuter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindTermPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two operands become X and Y; other lengths give the empty stream.
        /// </summary>
        public Flowable BindTermPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotRef check on the whole Expression for the first shape in EvaluateTermBody, delegating
        /// to BindTermPairOuter.
        /// </summary>
        public Flowable MatchTermFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindTermPairOuter(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same X/Y binding as BindTermPair.
        /// </summary>
        public Flowable BindTermPairOuter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback reached through flatmap in the four Chain methods. label is the number given to
        /// GenericInternalFunction, state is (remaining operands, env, globals) and arg is the
        /// frame produced by the DotRef match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            // Labels match the closureid numbering. A label outside 0 to 3 returns null.
            switch (label)
            {
                case 3:
                    res = BindDefaultTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    res = BindAlternateTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    res = BindClauseTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 0:
                    res = BindTermTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return res;
        }
        /// <summary>
        /// Produces a new closure with the same rule bound to the given environment; passing null
        /// for globals has no effect because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }
    }
#pragma warning restore
}
