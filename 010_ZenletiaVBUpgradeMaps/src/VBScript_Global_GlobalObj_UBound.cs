/*
 * Rewrites a matched call by choosing one of two argument shapes and building a replacement
 * expression for it. apply matches the incoming arguments against the z1521 pattern. Rewrite then
 * tries the one-argument shape (functor m526 with one argument, optionally followed by bare m1380
 * calls) before the two-argument shape, and returns Compound.nil when neither fits. Each
 * translation defines m2014 as a first result and m2036 from the bound argument, then runs
 * conditional steps that may overwrite m2014 through WrapResult or AdjustResult; the final m2014
 * is returned. Every matcher returns a Frame with its bindings on success and
 * KStream.theEmptyStream on failure. Suspended steps resume through the numbered labels dispatched
 * by call and ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MapSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Holds no state of its own beyond the environment given to the base class. Match bindings
    /// travel in Frame and Environment arguments, and suspended match state travels in the object
    /// arrays passed to call.
    /// </summary>
    [System.Serializable]
    public class VBScript_Global_GlobalObj_UBound : ClosureAtom
    {
        /// <summary>
        /// apply reads this environment through the inherited env field as the scope for the z1521
        /// pattern match.
        /// </summary>
        public VBScript_Global_GlobalObj_UBound(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // mmpat matches args against the z1521 pattern in the closure environment and returns
            // the extended environment from which Rewrite reads the call.
            Environment matched = MUtils.mmpat(MapSymbols.xxxx.z1521, args, env);
            return Rewrite(matched, globals);
        }

        /// <summary>
        /// Order matters: the one-argument shape is tried first, so (m526 a (m1380)) goes to
        /// TranslateSingleArgument even though it also has the exact two arguments the dimension
        /// shape asks for.
        /// </summary>
        public Flowable Rewrite(Environment env, Globals globals)
        {
            // The pattern variable holds a stream; only its first solution is rewritten.
            Sexp call = env.lookupVariable(MapSymbols.xxxx.z1521).getHead();
            // Both attempts start from the same empty frame, so bindings from a failed first
            // attempt never reach the second.
            Frame emptyFrame = PairFrame.nil;
            Flowable match = MatchSingleArgumentCall(call, emptyFrame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                // Adjoining the first match frame makes z12029, the bound argument, visible as a
                // variable to the translation.
                env = env.adjoin((Frame)match.getHead());
                return TranslateSingleArgument(env, globals);
            }
            // Reached only when the one-argument shape failed, e.g. (m526 a b) where b is not a
            // bare m1380 call.
            match = MatchDimensionCall(call, emptyFrame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                // The adjoined frame supplies z12029 and m2076, the two arguments, to
                // TranslateWithDimension.
                env = env.adjoin((Frame)match.getHead());
                return TranslateWithDimension(env, globals);
            }
            // Any other shape, such as (m526) or (m526 a b c) with extras that are not bare m1380
            // calls, yields Compound.nil.
            return Compound.nil;
        }

        /// <summary>
        /// Builds the one-element list holding z12153 on first use and keeps it in the static m2154
        /// slot. Every later call, from any instance, returns that same list.
        /// </summary>
        private static Compound CachedQuotedList()
        {
            if ((object)MapSymbols.xxxxx.m2154 == null)
                MapSymbols.xxxxx.m2154 = new Compound((Sexp)MapSymbols.xxxxx.z12153, Compound.nil);
            return MapSymbols.xxxxx.m2154;
        }

        /// <summary>
        /// Turns a match stream into a single boolean for the conditional chains: any non-empty
        /// result counts as TRUE, whatever its bindings.
        /// </summary>
        private static Flowable ReturnIfMatched(Flowable match)
        {
            if (match != KStream.theEmptyStream)
                return Globals.TRUE;
            return Globals.FALSE;
        }

        // ---------- one-argument form ----------

        public Flowable MatchSingleArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless exp is a call whose functor is m526; on
            // success the argument list is its cdr.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m526);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchSingleArgumentArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSingleArgumentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A call with no arguments fails here, so (m526) never takes this shape.
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            // The first argument is bound to z12029, the name both translations read back.
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z12029, (Flowable)exp.car));
            exp = exp.cdr;
            // The remainder is passed twice: once as the list to walk and once as the segment
            // start that the label 0 continuation carries along.
            return MatchTrailingArguments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires every remaining argument to be a bare m1380 call. For (a (m1380) (m1380)) both
        /// extras pass and the frame is returned; for (a (m1380 x)) the first extra fails and so
        /// does the whole match.
        /// </summary>
        public Flowable MatchTrailingArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            while ((object)exp != Compound.nil)
            {
                Flowable match = MatchTrailingArgument(exp.car, frame, env, globals);
                // On a mismatch exp is still non-empty, so MatchEnd reports failure.
                if (match == KStream.theEmptyStream)
                    return MatchEnd(exp, cframe, env, globals);
                exp = exp.cdr;
                // If one element yields several frames, the rest of the list is matched once per
                // frame through label 0 in call, which re-enters this loop with that frame.
                if (!match.isSingletonStream())
                    return match.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                frame = (Frame)match.getHead();
            }
            // The frame passed in is returned; the element matchers add no bindings, so it carries
            // the same z12029 binding.
            return MatchEnd(exp, cframe, env, globals);
        }

        public Flowable MatchTrailingArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each trailing element is checked only for being an m1380 call with no arguments.
            return MatchEmptyCall(exp, cframe, env, globals);
        }

        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the whole list has been consumed.
            if ((object)exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchEmptyCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m1380);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument at all, even a single one, makes the element fail.
            if ((object)exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable TranslateSingleArgument(Environment env, Globals globals)
        {
            SymbolAtom resultName = MapSymbols.xxxx.m2014;
            Flowable outer = env.lookupVariable(MapSymbols.xxxx.z1437);
            Flowable inner = env.lookupVariable(MapSymbols.xxxx.z1789);
            // target is m546 applied to two operands: z12033 called on the result of z11027 with
            // no arguments, and the bound argument z12029.
            Flowable target = env.lookupVariable(MapSymbols.xxxx.m546).apply(env.lookupVariable(MapSymbols.xxxx.z12033).apply(env.lookupVariable(MapSymbols.xxxx.z11027).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MapSymbols.xxxx.z12029).crossCons(Compound.nil)), null, globals);
            Flowable quote = env.lookupVariable(MapSymbols.xxxx.z115);
            // Next, m2014 is defined as outer(inner(target, quote(list)), z1461), and m2036 as
            // MUtils.the_sexecuting(m678, z1679) applied to z12029. forceAllSolutions evaluates
            // both eagerly, so the checks below see both values.
            Compound quoted = CachedQuotedList();
            ((Sexp)env.defineVariable(resultName, outer.apply(inner.apply(target.crossCons(quote.apply(quoted, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)MapSymbols.xxxxx.z1461).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MapSymbols.xxxx.m2036, MUtils.the_sexecuting(MapSymbols.xxxx.m678, env.lookupVariable(MapSymbols.xxxx.z1679)).apply(env.lookupVariable(MapSymbols.xxxx.z12029).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // Each ifinternalfunction carries two labels that ifmethod resolves from the value
            // flowing in. Here 138 runs WrapResult and 137 only yields TRUE, so this step can
            // change m2014 only through WrapResult, after testing whether m2036 is a one-argument
            // z12033 call.
            FirstResultIsUnaryCall(env, globals).flatmap(new ifinternalfunction(138, 137, this, env, globals)).forceAllSolutions();
            // In this chain, 140 and 139 return the constants FALSE and TRUE, inverting the test;
            // 142 runs ResultMatchesOffset against 141's FALSE; and 144 runs AdjustResult against
            // 143's TRUE. The order of the flatmaps means AdjustResult can follow only a
            // ResultMatchesOffset result.
            SecondResultIsUnaryCall(env, globals).flatmap(new ifinternalfunction(140, 139, this, env, globals)).flatmap(new ifinternalfunction(142, 141, this, env, globals)).flatmap(new ifinternalfunction(144, 143, this, env, globals)).forceAllSolutions();
            // Read back after both chains, so the caller gets whatever WrapResult or AdjustResult
            // stored.
            return env.lookupVariable(MapSymbols.xxxx.m2014);
        }

        public Flowable FirstResultIsUnaryCall(Environment env, Globals globals)
        {
            // Tests the first solution of m2036.
            Sexp result = env.lookupVariable(MapSymbols.xxxx.m2036).getHead();
            return ReturnIfMatched(MatchFirstUnaryCall(result, PairFrame.nil, env, globals));
        }

        public Flowable MatchFirstUnaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor must be z12033; the argument count is checked next.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12033);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchFirstUnaryArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchFirstUnaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument means a non-empty list whose cdr is empty, so (z12033) and
            // (z12033 a b) both fail.
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable SecondResultIsUnaryCall(Environment env, Globals globals)
        {
            // Performs the same check as FirstResultIsUnaryCall again, for the second chain.
            Sexp result = env.lookupVariable(MapSymbols.xxxx.m2036).getHead();
            return ReturnIfMatched(MatchSecondUnaryCall(result, PairFrame.nil, env, globals));
        }

        public Flowable MatchSecondUnaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12033);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchSecondUnaryArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSecondUnaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ResultMatchesOffset(Environment env, Globals globals)
        {
            // TRUE when m2036 fits either alternative in MatchOffsetAlternatives.
            Sexp result = env.lookupVariable(MapSymbols.xxxx.m2036).getHead();
            return ReturnIfMatched(MatchOffsetAlternatives(result, PairFrame.nil, env, globals));
        }

        /// <summary>
        /// The first alternative is an m2054 call whose second argument is (z12049 z12043 y). The
        /// second, computed lazily through label 4, is anything that is not an m2054 call with a
        /// two-operand z12049 second argument, provided the z11163 condition holds. For (m2054 x
        /// (z12049 p q)) with p unequal to z12043, both alternatives fail and the result is FALSE.
        /// </summary>
        public Flowable MatchOffsetAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable first = MatchOffsetCall(exp, cframe, env, globals);
            // interleave merges the solutions of both alternatives; the promise defers the second
            // one until it is needed.
            return first.interleave(new GenericPromise(this, 4, new object[] { exp, cframe, env, globals }));
        }

        public Flowable MatchOtherCallFiltered(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The negative match returns the untouched frame, so none of the bindings tried there
            // reach the condition.
            return FilterOtherCall(NotOtherOffsetCall(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Keeps matchresult only when the condition is not FALSE. An empty condition drops it, a
        /// multi-valued condition is tested once per value through label 3, and a single value
        /// other than FALSE passes it through.
        /// </summary>
        public Flowable FilterOtherCall(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // Adjoining the frame lets the condition see whatever bindings the match carries.
            Flowable condition = OtherCallCondition(env.adjoin((Frame)matchresult), globals);
            if (condition == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (!condition.isSingletonStream())
                return condition.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
            if (condition == Globals.FALSE)
                return KStream.theEmptyStream;
            return matchresult;
        }

        public Flowable OtherCallCondition(Environment env, Globals globals)
        {
            // z11163 is applied to the value of z12063 and the constant z12043.
            return env.lookupVariable(MapSymbols.xxxx.z11163).apply(env.lookupVariable(MapSymbols.xxxx.z12063).crossCons(((Sexp)MapSymbols.xxxxx.z12043).crossCons(Compound.nil)), null, globals);
        }

        public Flowable NotOtherOffsetCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds with cframe exactly when MatchOtherOffsetCall fails, discarding whatever
            // that match bound.
            if (MatchOtherOffsetCall(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchOtherOffsetCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m2054);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchOtherOffsetCallArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchOtherOffsetCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // At least two arguments are needed: the first is bound to z12051, and the second must
            // be a two-operand z12049 call.
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z12051, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            // The remaining arguments are bound for every frame the second-argument match yields,
            // through label 2.
            return MatchAnyOffsetTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        }

        public Flowable BindOtherRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOtherRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindOtherRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds z1683 to a segment over all remaining arguments, which may be empty, so this
            // step never fails.
            return cframe.addBinding(new Binding(MapSymbols.xxxx.z1683, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchAnyOffsetTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12049);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchAnyOffsetTermArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchAnyOffsetTermArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any two operands, unlike MatchOffsetTermArgs, which also fixes the first
            // one.
            if (exp.Length() == 2)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchOffsetCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m2054);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchOffsetCallArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchOffsetCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // These are the same arity rules as MatchOtherOffsetCallArgs, but here the second
            // argument must carry z12043 as its first operand.
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z12051, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            // For each frame from the second argument, label 1 binds the rest of the arguments to
            // z1683.
            return MatchOffsetTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
        }

        public Flowable BindOffsetRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOffsetRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindOffsetRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MapSymbols.xxxx.z1683, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchOffsetTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12049);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchOffsetTermArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchOffsetTermArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Two operands with the first equal to z12043: (z12049 z12043 y) matches, while
            // (z12049 y z12043) and (z12049 z12043) do not.
            if (exp.Length() == 2 && exp.car.equalp((Sexp)MapSymbols.xxxxx.z12043))
                return cframe;
            return KStream.theEmptyStream;
        }

        // ---------- array-and-dimension form ----------

        public Flowable MatchDimensionCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor test as the one-argument shape; Rewrite calls this only after that
            // shape has failed.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m526);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchDimensionArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchDimensionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (m526 a b), z12029 becomes a and m2076
            // becomes b.
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z12029, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m2076, (Flowable)exp.car));
            return cframe;
        }

        public Flowable TranslateWithDimension(Environment env, Globals globals)
        {
            SymbolAtom resultName = MapSymbols.xxxx.m2014;
            Flowable outer = env.lookupVariable(MapSymbols.xxxx.z1437);
            Flowable inner = env.lookupVariable(MapSymbols.xxxx.z1789);
            // target is built exactly as in TranslateSingleArgument.
            Flowable target = env.lookupVariable(MapSymbols.xxxx.m546).apply(env.lookupVariable(MapSymbols.xxxx.z12033).apply(env.lookupVariable(MapSymbols.xxxx.z11027).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MapSymbols.xxxx.z12029).crossCons(Compound.nil)), null, globals);
            Flowable quote = env.lookupVariable(MapSymbols.xxxx.z115);
            // Next, m2014's second operand to outer is z12041 applied to m2080(m546(m598(),
            // m2076), z12043), so the second argument reaches the result, where the one-argument
            // form uses the constant z1461. m2036 is then defined as in the one-argument form.
            Compound quoted = CachedQuotedList();
            ((Sexp)env.defineVariable(resultName, outer.apply(inner.apply(target.crossCons(quote.apply(quoted, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MapSymbols.xxxx.z12041).apply(env.lookupVariable(MapSymbols.xxxx.m2080).apply(env.lookupVariable(MapSymbols.xxxx.m546).apply(env.lookupVariable(MapSymbols.xxxx.m598).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MapSymbols.xxxx.m2076).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)MapSymbols.xxxxx.z12043).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MapSymbols.xxxx.m2036, MUtils.the_sexecuting(MapSymbols.xxxx.m678, env.lookupVariable(MapSymbols.xxxx.z1679)).apply(env.lookupVariable(MapSymbols.xxxx.z12029).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // Here 146 runs WrapResult and 145 yields TRUE. WrapResult rebuilds m2014 with z1461
            // as outer's second operand, so when it runs the m2076 part built above is replaced.
            FirstDimensionResultIsUnaryCall(env, globals).flatmap(new ifinternalfunction(146, 145, this, env, globals)).forceAllSolutions();
            // Same shape as the one-argument chain: 154 and 153 invert the test, 156 runs
            // DimensionResultMatchesOffset against 155's FALSE, and 158 runs AdjustResult against
            // 157's TRUE.
            SecondDimensionResultIsUnaryCall(env, globals).flatmap(new ifinternalfunction(154, 153, this, env, globals)).flatmap(new ifinternalfunction(156, 155, this, env, globals)).flatmap(new ifinternalfunction(158, 157, this, env, globals)).forceAllSolutions();
            return env.lookupVariable(MapSymbols.xxxx.m2014);
        }

        public Flowable FirstDimensionResultIsUnaryCall(Environment env, Globals globals)
        {
            // Tests the first solution of m2036 for a z12033 call with exactly one argument.
            Sexp result = env.lookupVariable(MapSymbols.xxxx.m2036).getHead();
            return ReturnIfMatched(MatchFirstDimensionUnaryCall(result, PairFrame.nil, env, globals));
        }

        public Flowable MatchFirstDimensionUnaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12033);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchFirstDimensionUnaryArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchFirstDimensionUnaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable SecondDimensionResultIsUnaryCall(Environment env, Globals globals)
        {
            // Repeats the FirstDimensionResultIsUnaryCall check for the second chain.
            Sexp result = env.lookupVariable(MapSymbols.xxxx.m2036).getHead();
            return ReturnIfMatched(MatchSecondDimensionUnaryCall(result, PairFrame.nil, env, globals));
        }

        public Flowable MatchSecondDimensionUnaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12033);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchSecondDimensionUnaryArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSecondDimensionUnaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable DimensionResultMatchesOffset(Environment env, Globals globals)
        {
            // TRUE when m2036 fits either branch of MatchDimensionAlternatives.
            Sexp result = env.lookupVariable(MapSymbols.xxxx.m2036).getHead();
            return ReturnIfMatched(MatchDimensionAlternatives(result, PairFrame.nil, env, globals));
        }

        /// <summary>
        /// The first branch accepts m2036 when it is not an m2054 call with at least one argument
        /// and the z11163 condition holds. The second branch, produced lazily through label 11,
        /// accepts such a call when DimensionSplitCondition succeeds on its bindings.
        /// </summary>
        public Flowable MatchDimensionAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable first = FilterDimensionPlainCall(NotDimensionOffsetCall(exp, cframe, env, globals), env, globals);
            return first.interleave(new GenericPromise(this, 11, new object[] { exp, cframe, env, globals }));
        }

        public Flowable MatchDimensionSplitCallChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each frame from the split match is checked through label 10, which evaluates
            // DimensionSplitCondition with that frame adjoined.
            Flowable split = MatchDimensionSplitCall(exp, cframe, env, globals);
            return split.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
        }

        public Flowable DimensionSplitCondition(Environment env, Globals globals)
        {
            // A chain of checks: z12125 on m2076 first; then, through label 152, m2124 on m2076
            // and z1461; then, through label 150, m2122 on m2076 and z12123 of the rest z12101;
            // finally, through label 148, DimensionTermCheck. Labels 151, 149 and 147 yield FALSE.
            return env.lookupVariable(MapSymbols.xxxx.z12125).apply(env.lookupVariable(MapSymbols.xxxx.m2076).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(152, 151, this, env, globals));
        }

        public Flowable MatchDimensionSplitCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDimensionSplitFunctor(exp, cframe, env, globals);
        }

        public Flowable DimensionTermCheck(Environment env, Globals globals)
        {
            // adjusted is m2106 applied to z12107(m2076, z12043) and the segment z12101; only its
            // first solution is tested.
            Sexp adjusted = env.lookupVariable(MapSymbols.xxxx.m2106).apply(env.lookupVariable(MapSymbols.xxxx.z12107).apply(env.lookupVariable(MapSymbols.xxxx.m2076).crossCons(((Sexp)MapSymbols.xxxxx.z12043).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MapSymbols.xxxx.z12101).crossCons(Compound.nil)), null, globals).getHead();
            return ReturnIfMatched(MatchDimensionTermAlternatives(adjusted, PairFrame.nil, env, globals));
        }

        public Flowable MatchDimensionTermAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts (z12049 z12043 y) directly, or, through label 8, anything that is not a
            // two-operand z12049 term when the z11163 condition holds.
            Flowable first = MatchDimensionTerm(exp, cframe, env, globals);
            return first.interleave(new GenericPromise(this, 8, new object[] { exp, cframe, env, globals }));
        }

        public Flowable MatchOtherDimensionTermFiltered(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return FilterOtherDimensionTerm(NotDimensionTerm(exp, cframe, env, globals), env, globals);
        }

        public Flowable FilterOtherDimensionTerm(Flowable matchresult, Environment env, Globals globals)
        {
            // Same filtering rule as FilterOtherCall, with label 7 handling a multi-valued
            // condition.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable condition = OtherDimensionTermCondition(env.adjoin((Frame)matchresult), globals);
            if (condition == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (!condition.isSingletonStream())
                return condition.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
            if (condition == Globals.FALSE)
                return KStream.theEmptyStream;
            return matchresult;
        }

        public Flowable OtherDimensionTermCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(MapSymbols.xxxx.z11163).apply(env.lookupVariable(MapSymbols.xxxx.z12063).crossCons(((Sexp)MapSymbols.xxxxx.z12043).crossCons(Compound.nil)), null, globals);
        }

        public Flowable NotDimensionTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds with the untouched frame only when exp is not a two-operand z12049 term.
            if (MatchAnyDimensionTerm(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchAnyDimensionTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12049);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchAnyDimensionTermArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchAnyDimensionTermArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any two operands are accepted; contrast MatchDimensionTermArgs.
            if (exp.Length() == 2)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchDimensionTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z12049);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchDimensionTermArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchDimensionTermArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first of the two operands must equal z12043.
            if (exp.Length() == 2 && exp.car.equalp((Sexp)MapSymbols.xxxxx.z12043))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchDimensionSplitFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m2054);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchDimensionSplitArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchDimensionSplitArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // At least one argument is needed: the first goes to z12051, and the rest, possibly
            // empty, goes to the segment z12101 that the split condition reads.
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z12051, (Flowable)exp.car));
            exp = exp.cdr;
            return BindDimensionSplitRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindDimensionSplitRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MapSymbols.xxxx.z12101, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable FilterDimensionPlainCall(Flowable matchresult, Environment env, Globals globals)
        {
            // Same filtering rule as FilterOtherCall, with label 6 handling a multi-valued
            // condition.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable condition = DimensionPlainCallCondition(env.adjoin((Frame)matchresult), globals);
            if (condition == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (!condition.isSingletonStream())
                return condition.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
            if (condition == Globals.FALSE)
                return KStream.theEmptyStream;
            return matchresult;
        }

        public Flowable DimensionPlainCallCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(MapSymbols.xxxx.z11163).apply(env.lookupVariable(MapSymbols.xxxx.z12063).crossCons(((Sexp)MapSymbols.xxxxx.z12043).crossCons(Compound.nil)), null, globals);
        }

        public Flowable NotDimensionOffsetCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Any m2054 call with one or more arguments makes this fail, while (m2054) with none
            // still succeeds.
            if (MatchDimensionOffsetCall(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchDimensionOffsetCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m2054);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchDimensionOffsetCallArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchDimensionOffsetCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails, so the zero-argument call counts as not matching.
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z12051, (Flowable)exp.car));
            exp = exp.cdr;
            return MatchDimensionTrailingArguments(exp, exp, cframe, env, globals);
        }

        public Flowable MatchDimensionTrailingArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            // Because MatchDimensionAnyArgument accepts every element, this loop always reaches
            // the end of the list; label 5 resumes it per frame.
            while ((object)exp != Compound.nil)
            {
                Flowable match = MatchDimensionAnyArgument(exp.car, frame, env, globals);
                if (match == KStream.theEmptyStream)
                    return MatchDimensionEnd(exp, cframe, env, globals);
                exp = exp.cdr;
                if (!match.isSingletonStream())
                    return match.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
                frame = (Frame)match.getHead();
            }
            return MatchDimensionEnd(exp, cframe, env, globals);
        }

        public Flowable MatchDimensionAnyArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any argument and adds no binding.
            return cframe;
        }

        public Flowable MatchDimensionEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        // ---------- continuations ----------

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Resumes a suspended step: state holds what that step needs, and arg is the frame or
            // value the stream produced. Unknown labels return null.
            switch (label)
            {
                case 11:
                    return MatchDimensionSplitCallChecked((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                case 10:
                    {
                        // The frame arg is adjoined so the condition sees z12051 and z12101.
                        Flowable condition = DimensionSplitCondition(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                        if (condition == KStream.theEmptyStream)
                            return KStream.theEmptyStream;
                        if (!condition.isSingletonStream())
                            return condition.flatmap(new GenericInternalFunction(this, 9, new object[] { arg }));
                        if (condition == Globals.FALSE)
                            return KStream.theEmptyStream;
                        return arg;
                    }
                case 9:
                case 7:
                case 6:
                case 3:
                    // Labels 9, 7, 6 and 3 share one rule: the stored match result survives unless
                    // this condition value is FALSE.
                    if (arg == Globals.FALSE)
                        return KStream.theEmptyStream;
                    return (Flowable)state[0];
                case 8:
                    return MatchOtherDimensionTermFiltered((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                case 5:
                    // Labels 5 and 0 re-enter their argument loops with the frame produced for the
                    // element just matched.
                    return MatchDimensionTrailingArguments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                case 4:
                    return MatchOtherCallFiltered((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                case 2:
                    return BindOtherRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 1:
                    return BindOffsetRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 0:
                    return MatchTrailingArguments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
            }
            return null;
        }

        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Resolves the labels carried by ifinternalfunction: some yield the constant TRUE or
            // FALSE, and others run the step or nested check they name. Unknown labels return
            // null.
            switch (label)
            {
                case 137:
                case 139:
                case 143:
                case 145:
                case 153:
                case 157:
                    return Globals.TRUE;
                case 140:
                case 141:
                case 147:
                case 149:
                case 151:
                case 154:
                case 155:
                    return Globals.FALSE;
                case 138:
                case 146:
                    return WrapResult(env, globals);
                case 144:
                case 158:
                    return AdjustResult(env, globals);
                case 142:
                    return ResultMatchesOffset(env, globals);
                case 148:
                    return DimensionTermCheck(env, globals);
                case 150:
                    // Calls m2122 on m2076 and z12123(z12101), then chains to 148 and 147.
                    return env.lookupVariable(MapSymbols.xxxx.m2122).apply(env.lookupVariable(MapSymbols.xxxx.m2076).crossCons(env.lookupVariable(MapSymbols.xxxx.z12123).apply(env.lookupVariable(MapSymbols.xxxx.z12101).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(148, 147, this, env, globals));
                case 152:
                    // Calls m2124 on m2076 and z1461, then chains to 150 and 149.
                    return env.lookupVariable(MapSymbols.xxxx.m2124).apply(env.lookupVariable(MapSymbols.xxxx.m2076).crossCons(((Sexp)MapSymbols.xxxxx.z1461).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(150, 149, this, env, globals));
                case 156:
                    return DimensionResultMatchesOffset(env, globals);
            }
            return null;
        }

        /// <summary>
        /// Overwrites m2014 with outer(inner(m834(z12029), quote(list)), z1461). This is the
        /// one-argument result shape with m834 of the argument in place of target.
        /// </summary>
        private Flowable WrapResult(Environment env, Globals globals)
        {
            Flowable outer = env.lookupVariable(MapSymbols.xxxx.z1437);
            Flowable inner = env.lookupVariable(MapSymbols.xxxx.z1789);
            Flowable argument = env.lookupVariable(MapSymbols.xxxx.m834).apply(env.lookupVariable(MapSymbols.xxxx.z12029).crossCons(Compound.nil), null, globals);
            Flowable quote = env.lookupVariable(MapSymbols.xxxx.z115);
            Compound quoted = CachedQuotedList();
            return env.setVariable(MapSymbols.xxxx.m2014, outer.apply(inner.apply(argument.crossCons(quote.apply(quoted, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)MapSymbols.xxxxx.z1461).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Wraps the current m2014 to give z12041(m2042(m2014, z12043)); it reads m2014 before
        /// writing it, so each call adds one more layer.
        /// </summary>
        private Flowable AdjustResult(Environment env, Globals globals)
        {
            return env.setVariable(MapSymbols.xxxx.m2014, env.lookupVariable(MapSymbols.xxxx.z12041).apply(env.lookupVariable(MapSymbols.xxxx.m2042).apply(env.lookupVariable(MapSymbols.xxxx.m2014).crossCons(((Sexp)MapSymbols.xxxxx.z12043).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
        }
    }
}
