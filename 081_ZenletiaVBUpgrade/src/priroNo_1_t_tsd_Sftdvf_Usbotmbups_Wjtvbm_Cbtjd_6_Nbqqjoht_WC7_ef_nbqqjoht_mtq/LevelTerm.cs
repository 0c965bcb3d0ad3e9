/*
 * Rewrites a single argument expression in one of four ways, chosen by closureid when the closure
 * is applied. apply binds the sole argument to Expression, and the matching Eval method then tests
 * it against two shapes. The first is a DotRef form with exactly two operands, binding X and Y.
 * The second is an AssignRef form whose first operand is such a DotRef form and whose remainder is
 * exactly one value, bound to Z. The IgnoreFirst and IgnoreSecond variants answer either shape by
 * calling the NopMarker function with no arguments, while the GroupingFields and EndQueryEdit
 * variants rebuild the expression around a fixed key. Assignment matching runs through a stream
 * flatmap that re-enters call with a label equal to the variant's closureid, carrying the value
 * list, environment and globals in a three-slot state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Serializable attribute applies to instances of this closure; closureid is the only field
    /// this class declares.
    /// </summary>
    [System.Serializable]
    public class LevelTerm : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for an argument list of exactly one element, binding it to Expression in a
        /// fresh frame; that frame is returned directly as the match and callers take getHead() of
        /// it. Zero, two or more arguments give the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchArgsIgnoreFirst(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Reference comparisons against the nil singleton: (a) passes, while () and (a b)
            // fail.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point that apply calls after adjoining the argument frame; the environment it
        /// receives must already bind Expression.
        /// </summary>
        public Flowable RunIgnoreFirst(Environment env, Globals globals)
        {
            return EvalIgnoreFirst(env, globals);
        }

        /// <summary>
        /// Tries the dot shape first and the assignment shape second, each starting from an empty
        /// frame, and the first that matches wins. A match adjoins its first frame so X, Y and, for
        /// assignments, Z become visible, then calls the function bound to NopMarker with an empty
        /// argument list, so the expression's parts are discarded. If neither shape fits, the
        /// result is Compound.nil rather than the empty stream.
        /// </summary>
        public Flowable EvalIgnoreFirst(Environment env, Globals globals)
        {
            // getHead takes the first element of the value bound to Expression, which is the
            // single argument bound by MatchArgsIgnoreFirst.
            Sexp cc = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable cf = null;
            Frame cframe = PairFrame.nil;
            cf = MatchDotIgnoreFirst(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                // Only the first frame of the match is used; any later alternatives in the stream
                // are ignored.
                env = env.adjoin((Frame)(object)cf.getHead());
                return env.lookupVariable(LispSymbols.NopMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            }
            // cframe is still PairFrame.nil here, because the callee's reassignment of its
            // parameter does not reach this local variable.
            cf = MatchAssignIgnoreFirst(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)cf.getHead());
                return env.lookupVariable(LispSymbols.NopMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Checks exp against the AssignRef functor; a non-null result is treated as a compound
        /// whose cdr holds the operands. Null means another functor or shape and gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchAssignIgnoreFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.AssignRef)) != null)
            {
                return BindAssignIgnoreFirst(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first operand as the assignment target, then flatmaps over the target frames
        /// so each one is extended by the value match. Example: operands ((DotRef a b) v) give the
        /// target frame X=a, Y=b, then the rest (v) binds Z=v. An empty operand list gives the
        /// empty stream.
        /// </summary>
        public Flowable BindAssignIgnoreFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Compound.nil))
            {
                Flowable targets = MatchAssignTargetIgnoreFirst(exp.car, cframe, env, globals);
                // Slot order must match the casts in call: 0 is the operand list after the target,
                // 1 the environment, 2 the globals.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 3 selects the case in call that runs BindAssignValueIgnoreFirst, the same
                // number as this variant's closureid.
                return targets.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one value after the target and binds it to Z on the incoming target
        /// frame, so the result holds X, Y and Z together. Remainders such as (v w) or () yield the
        /// empty stream, which makes the whole assignment match fail.
        /// </summary>
        public Flowable BindAssignValueIgnoreFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The assignment target must itself be a DotRef form; any other target, such as a bare
        /// symbol, makes the assignment match fail.
        /// </summary>
        public Flowable MatchAssignTargetIgnoreFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindAssignTargetIgnoreFirst(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two operands, binding the first to X and the second to Y; for example
        /// (a) or (a b c) fail with the empty stream.
        /// </summary>
        public Flowable BindAssignTargetIgnoreFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // addBinding's result is kept in cframe before exp advances to the next operand,
                // so both bindings end up in the returned frame.
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The dot shape that EvalIgnoreFirst tries first; its operands go to BindDotIgnoreFirst,
        /// which applies the same two-operand rule as the assignment target.
        /// </summary>
        public Flowable MatchDotIgnoreFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindDotIgnoreFirst(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindDotIgnoreFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same single-argument rule as MatchArgsIgnoreFirst; apply uses it when closureid is 2.
        /// </summary>
        public Flowable MatchArgsIgnoreSecond(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable RunIgnoreSecond(Environment env, Globals globals)
        {
            return EvalIgnoreSecond(env, globals);
        }

        /// <summary>
        /// Same match order and outcome as EvalIgnoreFirst: either shape calls the NopMarker
        /// function with no arguments, and anything else yields Compound.nil.
        /// </summary>
        public Flowable EvalIgnoreSecond(Environment env, Globals globals)
        {
            Sexp cc = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable cf = null;
            Frame cframe = PairFrame.nil;
            cf = MatchDotIgnoreSecond(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                // The first frame's X and Y bindings become visible, though the NopMarker call
                // that follows receives no arguments.
                env = env.adjoin((Frame)(object)cf.getHead());
                return env.lookupVariable(LispSymbols.NopMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            }
            cf = MatchAssignIgnoreSecond(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)cf.getHead());
                return env.lookupVariable(LispSymbols.NopMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// AssignRef functor check for this variant; a failure leaves EvalIgnoreSecond with
        /// Compound.nil.
        /// </summary>
        public Flowable MatchAssignIgnoreSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.AssignRef)) != null)
            {
                return BindAssignIgnoreSecond(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same target-then-value matching as BindAssignIgnoreFirst; an empty operand list fails at
        /// once.
        /// </summary>
        public Flowable BindAssignIgnoreSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Compound.nil))
            {
                Flowable targets = MatchAssignTargetIgnoreSecond(exp.car, cframe, env, globals);
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 2 routes call to BindAssignValueIgnoreSecond, with the state slots in the
                // same 0, 1, 2 order.
                return targets.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the single remaining value to Z on the target frame; any other count fails.
        /// </summary>
        public Flowable BindAssignValueIgnoreSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Target must be a DotRef form with two operands.
        /// </summary>
        public Flowable MatchAssignTargetIgnoreSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindAssignTargetIgnoreSecond(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two operands bound to X and Y, otherwise the empty stream.
        /// </summary>
        public Flowable BindAssignTargetIgnoreSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dot shape tested first by EvalIgnoreSecond.
        /// </summary>
        public Flowable MatchDotIgnoreSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindDotIgnoreSecond(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-operand rule: X gets the first operand and Y the second.
        /// </summary>
        public Flowable BindDotIgnoreSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Single-argument gate for closureid 1, binding the argument to Expression.
        /// </summary>
        public Flowable MatchArgsGroupingFields(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable RunGroupingFields(Environment env, Globals globals)
        {
            return EvalGroupingFields(env, globals);
        }

        /// <summary>
        /// Unlike the ignoring variants, this one rebuilds the matched expression. For the dot
        /// shape, X goes through the ArrowRes function, and the result is paired with IdMarker
        /// applied to the cached grouping-fields key list; DotMarker is then applied to that
        /// two-element list. Y is bound by the match but the rebuilt form does not use it.
        /// </summary>
        public Flowable EvalGroupingFields(Environment env, Globals globals)
        {
            Sexp cc = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable cf = null;
            Frame cframe = PairFrame.nil;
            cf = MatchDotGroupingFields(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)cf.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                // crossCons onto nil wraps X as a one-element argument list for the ArrowRes
                // function.
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                Compound keyArgs = GroupingFieldsArgs();
                // Example: for (DotRef a b) the call is DotMarker applied to (ArrowRes(a)
                // IdMarker(key)), so b does not appear in the result.
                return dot.apply(target.crossCons(id.apply(keyArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            // Tried only after the dot shape fails; for (AssignRef (DotRef a b) v) it binds X=a,
            // Y=b and Z=v.
            cf = MatchAssignGroupingFields(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)cf.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                Compound keyArgs = GroupingFieldsArgs();
                // Z, the assigned value, goes through ArrowRes in the same way X does.
                Flowable value = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                // AssignMarker receives two arguments, the rebuilt dot expression as the target
                // and the processed value, for example AssignMarker(DotMarker(ArrowRes(a),
                // IdMarker(key)), ArrowRes(v)).
                return assign.apply(dot.apply(target.crossCons(id.apply(keyArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(value.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Builds the one-element argument list holding GroupingFieldsKey on first use and stores
        /// it in a shared static slot, so later calls reuse the same compound. A null slot is the
        /// only condition that triggers a rebuild.
        /// </summary>
        private static Compound GroupingFieldsArgs()
        {
            Compound keyArgs = DataEnvironmentAtoms.ReservedCompound26;
            if ((object)keyArgs == null)
            {
                keyArgs = new Compound((Sexp)DataEnvironmentAtoms.GroupingFieldsKey, (Compound)Compound.nil);
                DataEnvironmentAtoms.ReservedCompound26 = keyArgs;
            }
            return keyArgs;
        }

        public Flowable MatchAssignGroupingFields(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.AssignRef)) != null)
            {
                return BindAssignGroupingFields(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the target, then extends each target frame with the value binding through the
        /// flatmap callback.
        /// </summary>
        public Flowable BindAssignGroupingFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Compound.nil))
            {
                Flowable targets = MatchAssignTargetGroupingFields(exp.car, cframe, env, globals);
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 1 makes call run BindAssignValueGroupingFields, the same number as this
                // variant's closureid.
                return targets.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one value after the target, bound to Z; the Eval method later passes it through
        /// ArrowRes.
        /// </summary>
        public Flowable BindAssignValueGroupingFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a DotRef target; X from this match becomes the object side of the rebuilt dot
        /// expression.
        /// </summary>
        public Flowable MatchAssignTargetGroupingFields(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindAssignTargetGroupingFields(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Two-operand rule: X and Y are bound, and (a) or (a b c) fail.
        /// </summary>
        public Flowable BindAssignTargetGroupingFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dot shape checked first by EvalGroupingFields.
        /// </summary>
        public Flowable MatchDotGroupingFields(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindDotGroupingFields(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds X and Y from exactly two operands; only X is used afterwards by
        /// EvalGroupingFields.
        /// </summary>
        public Flowable BindDotGroupingFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Single-argument gate for closureid 0.
        /// </summary>
        public Flowable MatchArgsEndQueryEdit(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable RunEndQueryEdit(Environment env, Globals globals)
        {
            return EvalEndQueryEdit(env, globals);
        }

        /// <summary>
        /// Same rewriting as EvalGroupingFields, but with the EndQueryEdit key list in place of the
        /// grouping-fields key; the match order is again dot first, then assignment.
        /// </summary>
        public Flowable EvalEndQueryEdit(Environment env, Globals globals)
        {
            Sexp cc = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable cf = null;
            Frame cframe = PairFrame.nil;
            cf = MatchDotEndQueryEdit(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)cf.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                // Key list taken from its own static slot, separate from the grouping-fields one.
                Compound keyArgs = EndQueryEditArgs();
                return dot.apply(target.crossCons(id.apply(keyArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            cf = MatchAssignEndQueryEdit(cc, cframe, env, globals);
            if (!((object)cf == (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)cf.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                // Both branches fetch the same cached compound, so the key list is built at most
                // once while its slot stays non-null.
                Compound keyArgs = EndQueryEditArgs();
                Flowable value = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                return assign.apply(dot.apply(target.crossCons(id.apply(keyArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(value.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Same lazy caching as GroupingFieldsArgs but with a different slot and key atom, so each
        /// variant always sends its own key.
        /// </summary>
        private static Compound EndQueryEditArgs()
        {
            Compound keyArgs = DataEnvironmentAtoms.ReservedCompound27;
            if ((object)keyArgs == null)
            {
                keyArgs = new Compound((Sexp)DataEnvironmentAtoms.EndQueryEditKey, (Compound)Compound.nil);
                DataEnvironmentAtoms.ReservedCompound27 = keyArgs;
            }
            return keyArgs;
        }

        public Flowable MatchAssignEndQueryEdit(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.AssignRef)) != null)
            {
                return BindAssignEndQueryEdit(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Target match first, then the value match through call; an empty operand list gives the
        /// empty stream.
        /// </summary>
        public Flowable BindAssignEndQueryEdit(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Compound.nil))
            {
                Flowable targets = MatchAssignTargetEndQueryEdit(exp.car, cframe, env, globals);
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 0 routes call to BindAssignValueEndQueryEdit.
                return targets.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// One remaining value bound to Z; a missing or extra value fails the assignment shape.
        /// </summary>
        public Flowable BindAssignValueEndQueryEdit(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a DotRef target, bound through BindAssignTargetEndQueryEdit.
        /// </summary>
        public Flowable MatchAssignTargetEndQueryEdit(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindAssignTargetEndQueryEdit(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two operands bound to X and Y.
        /// </summary>
        public Flowable BindAssignTargetEndQueryEdit(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dot shape checked first by EvalEndQueryEdit.
        /// </summary>
        public Flowable MatchDotEndQueryEdit(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotRef)) != null)
            {
                return BindDotEndQueryEdit(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-operand binding as the other dot matchers.
        /// </summary>
        public Flowable BindDotEndQueryEdit(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback target for the flatmap in each BindAssign method. state holds the operand list
        /// after the target, the environment and the globals, and arg is cast to the target frame
        /// to extend. Labels 0 to 3 match the variants' closureid values; any other label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable delay = null;
            switch (label)
            {
                case 3: delay = BindAssignValueIgnoreFirst((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
                case 2: delay = BindAssignValueIgnoreSecond((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
                case 1: delay = BindAssignValueGroupingFields((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
                case 0: delay = BindAssignValueEndQueryEdit((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
            }
            return delay;
        }

        /// <summary>
        /// Selects the variant apply runs: 3 IgnoreFirst, 2 IgnoreSecond, 1 GroupingFields, 0
        /// EndQueryEdit. Any other value matches no case in apply, so match stays null and apply
        /// returns null without reaching the fallback.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the environment goes to the base class, where
        /// apply reads it as env.
        /// </summary>
        public LevelTerm(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds the arguments for the chosen variant and, on a match, runs its Eval in the closure
        /// environment extended with that frame. When the argument list does not have exactly one
        /// element, the outcome depends on exp: the CallXOperator symbol gives the empty stream,
        /// any other symbol atom is returned unchanged, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            switch (closureid)
            {
                case 3:
                    match = MatchArgsIgnoreFirst(args, env, globals);
                    if (!((object)match == (object)KStream.theEmptyStream))
                    {
                        // The frame holding Expression is adjoined to the closure's own
                        // environment, not to the caller's.
                        result = RunIgnoreFirst(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    break;
                case 2:
                    match = MatchArgsIgnoreSecond(args, env, globals);
                    if (!((object)match == (object)KStream.theEmptyStream))
                    {
                        result = RunIgnoreSecond(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    break;
                case 1:
                    match = MatchArgsGroupingFields(args, env, globals);
                    if (!((object)match == (object)KStream.theEmptyStream))
                    {
                        result = RunGroupingFields(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    break;
                case 0:
                    match = MatchArgsEndQueryEdit(args, env, globals);
                    if (!((object)match == (object)KStream.theEmptyStream))
                    {
                        result = RunEndQueryEdit(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    break;
            }
            // Reference check against the empty stream only, so a null match left by an unknown
            // closureid does not enter this branch.
            if ((object)match == (object)KStream.theEmptyStream)
            {
                // CallXOperator is compared by reference before the general SymbolAtom test, so it
                // gets the empty stream even if it is itself a symbol atom.
                if ((object)exp == (object)LispSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies keep the variant by reusing closureid and are bound to the supplied environment;
        /// globals is passed as null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LevelTerm(closureid, env, null);
        }
    }
}
