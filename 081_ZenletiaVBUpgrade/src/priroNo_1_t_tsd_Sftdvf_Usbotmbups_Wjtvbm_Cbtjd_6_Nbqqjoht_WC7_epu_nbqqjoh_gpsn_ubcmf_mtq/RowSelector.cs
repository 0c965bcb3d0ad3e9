/*
 * A closure that rewrites one expression through one of four rules, chosen by closureid when the
 * closure is applied. Each rule has the same path. A Bind step puts the single argument into a
 * frame under Expression. An Evaluate step reads it back, and Match steps test its shape and bind
 * its parts. The body then builds a new expression by applying functions looked up in the
 * environment. Matches return either a frame or KStream.theEmptyStream, so every caller tests for
 * the empty stream before adjoining the frame. Argument lists built once are cached in static
 * FormSymbols slots that all instances share.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
    /// <summary>
    /// Holds the environment through the ClosureAtom base, and holds the rule selector in
    /// closureid; apply uses both on each call.
    /// </summary>
    [System.Serializable]
    public class RowSelector : ClosureAtom
    {
        /// <summary>
        /// Label passed to GenericInternalFunction so that call knows which continuation to run;
        /// this value is the only label call handles.
        /// </summary>
        private const int AssignValueLabel = 0;

        /// <summary>
        /// Selects the rule in apply: 3 is Length, 2 is MdiChildren, 1 is ActiveMdiChild and 0 is
        /// AutoShowChildren. Any other value matches no case, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only env reaches the base class and cid is kept.
        /// </summary>
        public RowSelector(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        // Length rule
        public Flowable BindLengthArguments(Compound exp, Environment env, Globals globals)
        {
            // Accepts exactly one argument. For args (e) the frame binds Expression to e; for nil
            // or (a b) the empty stream is returned, which sends apply into its fallback.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateLengthRule(Environment env, Globals globals)
        {
            return EvaluateLengthBody(env, globals);
        }

        public Flowable EvaluateLengthBody(Environment env, Globals globals)
        {
            // Reads back the expression that BindLengthArguments bound, taking the head of the
            // bound value.
            Sexp expression = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Frame frame = PairFrame.nil;
            // Starts from an empty frame, so the only bindings the body sees are Instance and
            // MemberName from this match.
            Flowable match = MatchLengthDotRef(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                // Adds the match frame to the environment, so later lookups of Instance resolve to
                // the matched object expression.
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
                // The target is ArrowRes applied to the one-element list holding the matched
                // instance. The member name bound by the match is not used here.
                Flowable target = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Instance).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(SymbolRegistry.IdKeyword);
                Compound idArguments;
                // On the first call this builds the one-element list (LengthSymbol) and stores it
                // in the shared slot; every later call, from any instance, reuses that same list.
                if (FormSymbols.CompoundSlot004 != null)
                    idArguments = FormSymbols.CompoundSlot004;
                else
                {
                    idArguments = new Compound(FormSymbols.LengthSymbol, Compound.nil);
                    FormSymbols.CompoundSlot004 = idArguments;
                }
                // Builds the argument list (target, IdKeyword applied to the member list) and
                // passes it to the function bound to DotKeyword; that application's result is the
                // rule's result.
                return dot.apply(target.crossCons(id.apply(idArguments, null, globals).crossCons(Compound.nil)), null, globals);
            }
            // A non-matching expression yields Compound.nil rather than the empty stream, so apply
            // treats it as a successful result.
            return Compound.nil;
        }

        public Flowable MatchLengthDotRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When wfeFunctorCheckExpression returns null, the expression is not a DotRef form and
            // the match fails. Otherwise the arguments after the functor are matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
                return MatchLengthDotRefArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchLengthDotRefArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any DotRef with exactly two arguments matches, whatever the member name is. The
            // first argument binds to Instance and the second to MemberName.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Instance, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // MDI children rule
        public Flowable BindMdiChildrenArguments(Compound exp, Environment env, Globals globals)
        {
            // Same one-argument check as the Length rule; more or fewer arguments fail the
            // binding.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateMdiChildrenRule(Environment env, Globals globals)
        {
            return EvaluateMdiChildrenBody(env, globals);
        }

        public Flowable EvaluateMdiChildrenBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Frame frame = PairFrame.nil;
            Flowable match = MatchMdiChildrenDotRef(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
                // Unlike the Length rule, the target comes from applying ThisKeyword to no
                // arguments, so the matched Instance binding goes unused.
                Flowable target = env.lookupVariable(SymbolRegistry.ThisKeyword).apply(Compound.nil, null, globals);
                Flowable id = env.lookupVariable(SymbolRegistry.IdKeyword);
                Compound idArguments;
                // Uses its own cache slot, holding the list (MdiChildrenSymbol).
                if (FormSymbols.CompoundSlot005 != null)
                    idArguments = FormSymbols.CompoundSlot005;
                else
                {
                    idArguments = new Compound(FormSymbols.MdiChildrenSymbol, Compound.nil);
                    FormSymbols.CompoundSlot005 = idArguments;
                }
                // Same shape as the Length result: DotKeyword applied to the target and the
                // identifier built from the cached list.
                return dot.apply(target.crossCons(id.apply(idArguments, null, globals).crossCons(Compound.nil)), null, globals);
            }
            return Compound.nil;
        }

        public Flowable MatchMdiChildrenDotRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
                return MatchMdiChildrenDotRefArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchMdiChildrenDotRefArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Instance, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Active MDI child rule
        public Flowable BindActiveMdiChildArguments(Compound exp, Environment env, Globals globals)
        {
            // One-argument binding, identical to the other rules.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateActiveMdiChildRule(Environment env, Globals globals)
        {
            return EvaluateActiveMdiChildBody(env, globals);
        }

        public Flowable EvaluateActiveMdiChildBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Frame frame = PairFrame.nil;
            Flowable match = MatchActiveMdiChildDotRef(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
                // As in the MdiChildren rule, the target is ThisKeyword applied to nil and the
                // matched instance is ignored.
                Flowable target = env.lookupVariable(SymbolRegistry.ThisKeyword).apply(Compound.nil, null, globals);
                Flowable id = env.lookupVariable(SymbolRegistry.IdKeyword);
                Compound idArguments;
                // Cache slot for the list (ActiveMdiChildSymbol), built on first use.
                if (FormSymbols.CompoundSlot010 != null)
                    idArguments = FormSymbols.CompoundSlot010;
                else
                {
                    idArguments = new Compound(FormSymbols.ActiveMdiChildSymbol, Compound.nil);
                    FormSymbols.CompoundSlot010 = idArguments;
                }
                return dot.apply(target.crossCons(id.apply(idArguments, null, globals).crossCons(Compound.nil)), null, globals);
            }
            return Compound.nil;
        }

        public Flowable MatchActiveMdiChildDotRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
                return MatchActiveMdiChildDotRefArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchActiveMdiChildDotRefArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Instance, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // AutoShowChildren rule
        public Flowable BindAutoShowChildrenArguments(Compound exp, Environment env, Globals globals)
        {
            // One-argument binding for the AutoShowChildren rule, which is selected by closureid
            // 0.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateAutoShowChildrenRule(Environment env, Globals globals)
        {
            return EvaluateAutoShowChildrenBody(env, globals);
        }

        public Flowable EvaluateAutoShowChildrenBody(Environment env, Globals globals)
        {
            // This rule tries two alternatives in order: a read form first, then an assignment
            // form. Each alternative starts again from the same empty frame.
            Sexp expression = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Frame frame = PairFrame.nil;
            // The read form matches only (DotRef x (IdRef AutoShowChildrenSymbol)) and binds X to
            // x.
            Flowable match = MatchAutoShowChildrenRead(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // The log function is applied first to the member list, and the value it returns
                // is then applied to the rewritten expression.
                Flowable logFunction = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
                Compound logArguments;
                // Slot 009 holds the list (AutoShowChildrenSymbol); it is shared by the read
                // branch, the assignment log call and the assignment identifier below.
                if (FormSymbols.CompoundSlot009 != null)
                    logArguments = FormSymbols.CompoundSlot009;
                else
                {
                    logArguments = new Compound(FormSymbols.AutoShowChildrenSymbol, Compound.nil);
                    FormSymbols.CompoundSlot009 = logArguments;
                }
                Flowable log = logFunction.apply(logArguments, null, globals);
                Flowable dotRef = env.lookupVariable(SymbolRegistry.DotRef);
                Flowable x = env.lookupVariable(SymbolRegistry.X);
                Flowable idRef = env.lookupVariable(SymbolRegistry.IdRef);
                Compound appearanceArguments;
                // Slot 008 holds the list (AppearanceSymbol), which names the member used in the
                // read rewrite.
                if (FormSymbols.CompoundSlot008 != null)
                    appearanceArguments = FormSymbols.CompoundSlot008;
                else
                {
                    appearanceArguments = new Compound(FormSymbols.AppearanceSymbol, Compound.nil);
                    FormSymbols.CompoundSlot008 = appearanceArguments;
                }
                // A read of x.AutoShowChildren becomes (DotRef x (IdRef Appearance)). That form is
                // passed as the single argument to the result of the log call.
                return log.apply(dotRef.apply(x.crossCons(idRef.apply(appearanceArguments, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }

            // Reached only when the read form fails. An assignment has the AssignRef functor, so
            // it fails the DotRef check in the read matcher.
            match = MatchAutoShowChildrenAssign(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // Reference comparison with Globals.FALSE: any head other than that object, nil
                // included, counts as design mode. In design mode the assignment becomes
                // NopKeyword applied to no arguments.
                if ((object)env.lookupVariable(SymbolRegistry.IsDesignMode).getHead() != (object)Globals.FALSE)
                    return env.lookupVariable(SymbolRegistry.NopKeyword).apply(Compound.nil, null, globals);

                Flowable logFunction = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
                Compound logArguments;
                if (FormSymbols.CompoundSlot009 != null)
                    logArguments = FormSymbols.CompoundSlot009;
                else
                {
                    logArguments = new Compound(FormSymbols.AutoShowChildrenSymbol, Compound.nil);
                    FormSymbols.CompoundSlot009 = logArguments;
                }
                Flowable log = logFunction.apply(logArguments, null, globals);
                Flowable assignRef = env.lookupVariable(SymbolRegistry.AssignRef);
                Flowable dotRef = env.lookupVariable(SymbolRegistry.DotRef);
                Flowable x = env.lookupVariable(SymbolRegistry.X);
                Flowable idRef = env.lookupVariable(SymbolRegistry.IdRef);
                Compound idArguments;
                // Reuses the same cached list as the log arguments, so the assignment target keeps
                // the AutoShowChildren member name.
                if (FormSymbols.CompoundSlot009 != null)
                    idArguments = FormSymbols.CompoundSlot009;
                else
                {
                    idArguments = new Compound(FormSymbols.AutoShowChildrenSymbol, Compound.nil);
                    FormSymbols.CompoundSlot009 = idArguments;
                }
                // Rebuilds the target as (DotRef x (IdRef AutoShowChildren)) from the X bound by
                // the match.
                Flowable target = dotRef.apply(x.crossCons(idRef.apply(idArguments, null, globals).crossCons(Compound.nil)), null, globals);
                // The assigned value is ArrowRes applied to the one-element list holding Y, the
                // right-hand side bound by MatchAutoShowChildrenAssignValue.
                Flowable value = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil), null, globals);
                // Wraps (AssignRef target value) in the log call's result, the same way the read
                // branch does.
                return log.apply(assignRef.apply(target.crossCons(value.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            // Neither alternative matched; Compound.nil is returned as an ordinary result.
            return Compound.nil;
        }

        public Flowable MatchAutoShowChildrenAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null)
                return MatchAutoShowChildrenAssignArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the first argument as the target. The remaining arguments are matched by a
            // continuation for each frame the target match yields.
            if (exp != Compound.nil)
            {
                Flowable targetMatch = MatchAutoShowChildrenAssignTarget(exp.car, cframe, env, globals);
                // Captures the rest of the argument list, the environment and globals, because
                // flatmap passes the continuation only the frame.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // When the target match is the empty stream, flatmap is expected to produce no
                // frames, so the continuation and the value check are not reached.
                return targetMatch.flatmap(new GenericInternalFunction(this, AssignValueLabel, state));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The value part must be exactly one expression. For (x.AutoShowChildren v) the rest
            // is (v), and Y binds to v in the frame that already holds X.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
                return MatchAutoShowChildrenAssignTargetArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenAssignTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty DotRef argument list cannot supply an object, so the match fails before
            // anything is bound.
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
            exp = exp.cdr;
            // Requires exactly one more argument after the object, and that argument must itself
            // be an IdRef form.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAutoShowChildrenAssignId(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenAssignId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null)
                return MatchAutoShowChildrenAssignIdArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenAssignIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Member names are compared with equalp against AutoShowChildrenSymbol. Any other
            // identifier, or more than one argument, fails the match, so the frame holding X is
            // dropped.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(FormSymbols.AutoShowChildrenSymbol))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenRead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
                return MatchAutoShowChildrenReadArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenReadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same structure as the assignment target matcher, and it binds X the same way.
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAutoShowChildrenReadId(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenReadId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null)
                return MatchAutoShowChildrenReadIdArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAutoShowChildrenReadIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for the single identifier AutoShowChildrenSymbol, returning the frame
            // unchanged.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(FormSymbols.AutoShowChildrenSymbol))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry point used by flatmap. arg is the frame produced by the target match,
        /// and the state array restores the saved arguments in the order they were stored.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            if (label == AssignValueLabel)
                result = MatchAutoShowChildrenAssignValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            // Any label other than AssignValueLabel returns null.
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            // Each case binds the arguments first and evaluates the rule only when binding
            // succeeds, using the closure's own environment extended with the Expression frame.
            switch (closureid)
            {
                case 3:
                    bindings = BindLengthArguments(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = EvaluateLengthRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
                case 2:
                    bindings = BindMdiChildrenArguments(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = EvaluateMdiChildrenRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
                case 1:
                    bindings = BindActiveMdiChildArguments(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = EvaluateActiveMdiChildRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
                case 0:
                    bindings = BindAutoShowChildrenArguments(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = EvaluateAutoShowChildrenRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
            }
            // Entered only when a known rule's binding failed. An unknown closureid leaves
            // bindings null, skips this block and returns null.
            if (bindings == KStream.theEmptyStream)
            {
                // With the CallXOperator marker the failure is reported as the empty stream, and a
                // symbol is returned unchanged. Anything else is outside what these rules accept
                // and raises OutOfTheLanguageException.
                if ((object)exp == (object)SymbolRegistry.CallXOperator)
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
            // The copy keeps the rule selector but binds the given environment. Passing null for
            // globals has no effect, because the constructor does not use that argument.
            return new RowSelector(closureid, env, null);
        }
    }
}
