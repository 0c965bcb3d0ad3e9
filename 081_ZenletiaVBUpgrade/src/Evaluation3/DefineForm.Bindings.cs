/*
 * Matches s-expressions against fixed functor patterns and returns either an extended frame of
 * bindings or the empty stream, which stands for no match. Several matches fan out through flatmap
 * and interleave with numbered closures of this class. Apart from that, the matchers share no
 * state beyond the frame each one extends and returns. InitializeDefinitions and UpdateVariables
 * work instead on the environment variables ArgNames and ArgValues: the first defines them empty,
 * runs a MapSegment pass and then assembles one funcall from them, and the second appends one name
 * and one value per solution.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Evaluation3
{
    public partial class DefineForm : ClosureAtom
    {
        /// <summary>
        /// Succeeds unconditionally: it binds TSymbol to the whole expression and returns the
        /// extended frame, which is itself a Flowable and serves as the single solution.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.TSymbol, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only an AmpFunType functor form and passes its argument list, the cdr after the
        /// functor, to FlatMapRest; anything else fails with the empty stream.
        /// </summary>
        public Flowable ProcessFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
            {
                return FlatMapRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head element through ProcessHeadFunctor, then closure 12 binds the rest as a
        /// segment; an empty list yields the empty stream.
        /// </summary>
        public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp) != (Compound.nil))
            {
                // The closure receives the remaining arguments together with env and globals, and
                // flatmap feeds it each frame produced for the head, so an empty stream for the
                // head means no solutions at all.
                return ProcessHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds FSymbol to a segment covering the whole list, from exp to its end (nil); an empty
        /// list still succeeds, with an empty segment.
        /// </summary>
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentWithTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentWithTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.FSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts an AmpArray functor form and hands its arguments to BindHeadAndTail, with the
        /// same logic as ProcessFirstArg.
        /// </summary>
        public Flowable ProcessHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpArray)) != null)
            {
                return BindHeadAndTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For arguments (t a b) it binds TypeSymbol to t and Rest to the segment (a b); with only
        /// (t), Rest becomes an empty segment, and with no arguments at all there is no match.
        /// </summary>
        public Flowable BindHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp) != (Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // exp now points past the first argument, so the segment starts at the second one.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Produces the AmpArray matches of ProcessFirstArg and interleaves them with the
        /// alternatives from closure 11. That closure is deferred in a promise and given the same
        /// expression and the frame as it was before matching.
        /// </summary>
        public Flowable InterleaveRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable arg = null;
            arg = ProcessFirstArg(exp, cframe, env, globals);
            return arg.interleave(new GenericPromise(this, 11, new object[] { exp, aframe, env, globals }));
        }
        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateTwoArgs(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts an AmpArrayInconsistentDimensions form whose argument list passes
        /// CheckSingleArgument, so whatever the name says, it demands exactly one argument.
        /// </summary>
        public Flowable EvaluateTwoArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpArrayInconsistentDimensions)) != null)
            {
                return CheckSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the frame unchanged, adding no binding, only when the list has exactly one
        /// element: (x) matches, while () and (x y) yield the empty stream.
        /// </summary>
        public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp) != (Compound.nil) && (exp.cdr) == (Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Does the same matching as ProcessHeadFunctor: it takes an AmpArray form, binds the first
        /// argument to TypeSymbol and binds the rest to Rest.
        /// </summary>
        public Flowable ProcessFirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpArray)) != null)
            {
                return BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp) != (Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Sets up ArgValues and ArgNames as empty segments, forcing each definition, then eagerly
        /// maps closure 5 over Exps through MapSegment. The call is built only after that pass, so
        /// the two arrays below read whatever the pass left in those variables.
        /// </summary>
        public Flowable InitializeDefinitions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(WellKnownSymbols.ArgValues, env.lookupVariable(WellKnownSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ArgNames, env.lookupVariable(WellKnownSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            env.lookupVariable(WellKnownSymbols.MapSegment).apply(new DefineForm(5, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            Flowable funcall = env.lookupVariable(WellKnownSymbols.FuncallKeyword);
            // Builds the callee: a dot access naming InvokeMemberName on the result of calling the
            // GetTypeName member of ResArrow applied to BaseVar.
            Flowable invokeMemberAccess = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(
                env.lookupVariable(WellKnownSymbols.CallKeyword).apply(
                    env.lookupVariable(WellKnownSymbols.DotKeyword).apply(
                        env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.BaseVar).crossCons(Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound10 ?? (VbNameTable.PlaceholderCompound10 = new Compound(VbNameTable.GetTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                        null, globals).crossCons(Compound.nil),
                    null, globals)
                    .crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound09 ?? (VbNameTable.PlaceholderCompound09 = new Compound(VbNameTable.InvokeMemberName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                null, globals);
            Flowable funcName = env.lookupVariable(WellKnownSymbols.FuncName);
            // Each one-element name list is created on first use and cached in a static
            // VbNameTable field, so later calls reuse it; PlaceholderCompound06 is shared by the
            // three null arguments.
            Flowable invokeMethodFlag = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(
                env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound08 ?? (VbNameTable.PlaceholderCompound08 = new Compound(VbNameTable.BindingFlagsName, Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound07 ?? (VbNameTable.PlaceholderCompound07 = new Compound(VbNameTable.InvokeMethodName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                null, globals);
            // nullBinder, nullModifiers and nullCulture are built identically from NullKeyword and
            // differ only in the argument position each one takes below.
            Flowable nullBinder = env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound06 ?? (VbNameTable.PlaceholderCompound06 = new Compound(VbNameTable.NullKeyword, Compound.nil)), null, globals);
            Flowable target = env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.BaseVar).crossCons(Compound.nil), null, globals);
            // Builds an array expression with empty dimensions and element type ObjectKeyword.
            // crossAppend splices ArgValues into its curly initializer, so each stored value
            // becomes its own element instead of one nested list; argNamesArray does the same with
            // StringKeyword and ArgNames.
            Flowable argValuesArray = env.lookupVariable(WellKnownSymbols.NewKeyword).apply(
                env.lookupVariable(WellKnownSymbols.ArrayKeyword).apply(env.lookupVariable(WellKnownSymbols.DimensionsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(WellKnownSymbols.CurlyKeyword).apply(env.lookupVariable(WellKnownSymbols.ArgValues).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)),
                null, globals);
            Flowable nullModifiers = env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound06 ?? (VbNameTable.PlaceholderCompound06 = new Compound(VbNameTable.NullKeyword, Compound.nil)), null, globals);
            Flowable nullCulture = env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound06 ?? (VbNameTable.PlaceholderCompound06 = new Compound(VbNameTable.NullKeyword, Compound.nil)), null, globals);
            Flowable argNamesArray = env.lookupVariable(WellKnownSymbols.NewKeyword).apply(
                env.lookupVariable(WellKnownSymbols.ArrayKeyword).apply(env.lookupVariable(WellKnownSymbols.DimensionsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.StringKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(WellKnownSymbols.CurlyKeyword).apply(env.lookupVariable(WellKnownSymbols.ArgNames).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)),
                null, globals);
            // crossCons chains the nine values into one argument list ending in nil. funcall takes
            // the callee first, then funcName, the flag, the null binder, the target, the values,
            // two nulls and the names, in that fixed order.
            return funcall.apply(invokeMemberAccess.crossCons(funcName.crossCons(invokeMethodFlag.crossCons(nullBinder.crossCons(target.crossCons(argValuesArray.crossCons(nullModifiers.crossCons(nullCulture.crossCons(argNamesArray.crossCons(Compound.nil))))))))), null, globals);
        }
        /// <summary>
        /// Starts from an empty frame rather than a passed one; a one-element list binds PSymbol to
        /// that element, and any other length fails.
        /// </summary>
        public Flowable CollectHeadFrame(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if ((exp) != (Compound.nil) && (exp.cdr) == (Compound.nil))
            {
                aframe = aframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return aframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs CollectSolutions only for its effects on the environment. Forcing here is what
        /// performs the ArgValues update, which UpdateVariables returns without forcing.
        /// </summary>
        public Flowable RunAll(Environment env, Globals globals)
        {
            CollectSolutions(env, globals).forceAllSolutions();
            return Compound.nil;
        }
        public Flowable CollectSolutions(Environment env, Globals globals)
        {
            // Only the first value of P is matched, by ApplyBodyForm, starting from an empty
            // frame.
            Sexp exp = env.lookupVariable(WellKnownSymbols.PSymbol).getHead();
            Flowable sv = null;
            Frame iframe = PairFrame.nil;
            // A failed match leaves ArgNames and ArgValues unchanged and returns nil.
            if ((sv = ApplyBodyForm(exp, iframe, env, globals)) != (KStream.theEmptyStream))
            {
                // Only the first solution frame is used; adjoining it to env lets the lookups in
                // UpdateVariables see its bindings.
                env = env.adjoin((Frame)sv.getHead());
                return UpdateVariables(env, globals);
            }
            else
            {
                return Compound.nil;
            }
        }
        public Flowable UpdateVariables(Environment env, Globals globals)
        {
            // ArgNames gains one element, ResArrow applied to ParamName, and the update is forced
            // here; for example, names (a) become (a b) when that element is b.
            env.setVariable(WellKnownSymbols.ArgNames, env.lookupVariable(WellKnownSymbols.Segment).apply(env.lookupVariable(WellKnownSymbols.ArgNames).crossAppend(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.ParamName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // ArgValues gains ResArrow applied to ParamValue. This update is returned rather than
            // forced, so it only happens when the caller forces the result, as RunAll does.
            return env.setVariable(WellKnownSymbols.ArgValues, env.lookupVariable(WellKnownSymbols.Segment).apply(env.lookupVariable(WellKnownSymbols.ArgValues).crossAppend(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.ParamValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
        }
    }
}
