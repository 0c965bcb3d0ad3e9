/*
 * Rewrites a parsed expression tree through four pattern rules, chosen by `closureid`, and
 * produces a new expression built from functions looked up in the environment. `apply` binds the
 * single argument as `Expression` and runs one rule body. Each body tries its patterns in a fixed
 * order, adjoins the first matching frame to the environment, and then builds its result. Patterns
 * are chains of matcher methods that add bindings to a `Frame`. They return
 * `KStream.theEmptyStream` when matching fails. Some chains hand their last step to `Continue`,
 * which flat-maps the frames back into `call` with a numeric label that picks the binder to run.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
    /// <summary>
    /// Closure whose behaviour comes entirely from `closureid`. Values 0 to 3 select a rule in
    /// `apply`, and any other value leaves the result null.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Continuation labels passed through `Continue` and dispatched in `call`. Each value needs
        /// a matching case in `call`, or that continuation yields null.
        /// </summary>
        private const int FilterItemContinuation = 0;
        private const int NegationPairContinuation = 1;
        private const int NegationOperandContinuation = 2;
        private const int AltItemContinuation = 3;
        private const int SingleItemContinuation = 4;
        private const int PatternContinuation = 5;

        /// <summary>
        /// Selects the rule that `apply` runs. `getcopy` carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The `globals` argument is not stored, so `getcopy` can pass null for it.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Builds the one-element list `(item)` on first use and stores it in the shared static
        /// slot passed by ref. Later calls return that same cached list, even if they pass a
        /// different `item`, so each slot must always be paired with the same item.
        /// </summary>
        private static Compound SingletonList(ref Compound cache, Sexp item)
        {
            if (cache == null)
            {
                cache = new Compound(item, (Compound)Compound.nil);
            }
            return cache;
        }

        /// <summary>
        /// Flat-maps every frame through a `GenericInternalFunction` that carries this closure, the
        /// label and a state array of `first`, `env` and `globals`. `call` unpacks state in that
        /// order, so the two must stay aligned.
        /// </summary>
        private Flowable Continue(Flowable frames, int label, object first, Environment env, Globals globals)
        {
            object[] state = new object[] { first, env, globals };
            return frames.flatmap(new GenericInternalFunction(this, label, state));
        }

        // Rule 3

        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            // Matches only a one-element argument list. For `(e)`, `Expression` is bound to `e`;
            // for `()` or `(e f)`, the empty stream is returned.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExecuteRule(Environment env, Globals globals)
        {
            return ExecuteRuleBody(env, globals);
        }

        /// <summary>
        /// Rule 3 tries two patterns in order: a bare two-argument dot form, then an assignment
        /// whose target is such a dot form. The first that matches decides the result.
        /// </summary>
        public Flowable ExecuteRuleBody(Environment env, Globals globals)
        {
            // Only the head of the `Expression` binding is matched.
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame start = PairFrame.nil;

            // Matches a dot functor with exactly two arguments, bound as `X` and `Y`. For example,
            // `(dot a b)` gives `X=a`, `Y=b`.
            Flowable frames = ParseBinaryCall(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                // Only the first matching frame is adjoined. Any further frames in the stream are
                // ignored.
                env = env.adjoin((Frame)frames.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                // The result is `dot(ResArrow(X), id(...))`. `Y` is matched but the output uses a
                // fixed cached identifier instead.
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                // The cache slot and item used here are the same pair used in `ResolveSubgoals`,
                // so all those calls share one list instance.
                Compound idArgs = SingletonList(ref CachedLists.m232562, CachedLists.z1232561);
                return dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }

            // Tried only when the dot pattern fails. It needs an assign form whose first argument
            // is a two-argument dot form, followed by exactly one value, and it also binds `Expr`
            // to the whole expression.
            frames = MatchWithContinuation(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                return ResolveSubgoals(env, globals);
            }

            // Neither pattern matched. Returning nil here is a normal result, so `apply` does not
            // take its fallback path.
            return Compound.nil;
        }

        /// <summary>
        /// Chooses the assignment to emit from the integer-literal value of the bound `Value`. Two
        /// known constants each map to a fixed identifier; any other value goes to the not-upgraded
        /// logger.
        /// </summary>
        public Flowable ResolveSubgoals(Environment env, Globals globals)
        {
            // Only the head of the function's result stream is compared below.
            Sexp literal = env.lookupVariable(LispSymbols.GetIntLiteralValue).apply(env.lookupVariable(LispSymbols.Value).crossCons(Compound.nil), null, globals).getHead();

            // The second keyword is tested before the first. The two tests are independent
            // equality checks, so this order matters only if both constants are equal.
            Flowable frames = MatchSecondKeyword(literal, PairFrame.nil, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignKeyword);
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                Compound idArgs = SingletonList(ref CachedLists.m232562, CachedLists.z1232561);
                // Builds the same member access as the dot-only case in `ExecuteRuleBody`, which
                // then becomes the assignment target.
                Flowable member = dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
                Flowable valueId = env.lookupVariable(LispSymbols.IdKeyword);
                // Each keyword branch uses its own cache slot and item for the assigned
                // identifier. Only the target identifier is shared between the branches.
                Compound valueArgs = SingletonList(ref CachedLists.z1232579, CachedLists.m232578);
                return assign.apply(member.crossCons(valueId.apply(valueArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }

            frames = MatchFirstKeyword(literal, PairFrame.nil, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignKeyword);
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                Compound idArgs = SingletonList(ref CachedLists.m232562, CachedLists.z1232561);
                Flowable member = dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
                Flowable valueId = env.lookupVariable(LispSymbols.IdKeyword);
                Compound valueArgs = SingletonList(ref CachedLists.z1232583, CachedLists.m232582);
                return assign.apply(member.crossCons(valueId.apply(valueArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }

            // Fallback when the literal matches neither constant. An empty frame is adjoined, so
            // no new bindings are added.
            frames = PairFrame.nil;
            env = env.adjoin((Frame)frames.getHead());
            Flowable log = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
            Compound logArgs = SingletonList(ref CachedLists.m232562, CachedLists.z1232561);
            // The logger is applied twice in curried form: first to the cached one-element list,
            // then to the `Expr` bound by `BindPattern`.
            return log.apply(logArgs, null, globals).apply(env.lookupVariable(LispSymbols.Expr).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Succeeds, returning the incoming frame unchanged, only when `expr` is `equalp` to the
        /// cached constant. It binds nothing.
        /// </summary>
        public Flowable MatchFirstKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(CachedLists.m232580))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(CachedLists.m232576))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Runs the assign-form match, then continues every resulting frame through `BindPattern`
        /// with the whole expression as state.
        /// </summary>
        public Flowable MatchWithContinuation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = MatchFunctorArgs(exp, cframe, env, globals);
            return Continue(frames, PatternContinuation, exp, env, globals);
        }

        /// <summary>
        /// Binds `Expr` to the complete matched expression so that `ResolveSubgoals` can pass it to
        /// the logger.
        /// </summary>
        public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(LispSymbols.Expr, exp));
            return cframe;
        }

        /// <summary>
        /// `wfeFunctorCheckExpression` yields null when the expression is not the given functor
        /// form. Otherwise its cdr is the argument list.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchArgList(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An empty argument list fails at once. Otherwise the first argument must be a dot form,
        /// and the rest are checked by `BindSingleItem` through the continuation.
        /// </summary>
        public Flowable MatchArgList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchPairFunctor(exp.car, cframe, env, globals);
            return Continue(frames, SingleItemContinuation, exp.cdr, env, globals);
        }

        /// <summary>
        /// The remaining arguments must be exactly one item. For `(assign (dot a b) v)` the rest is
        /// `(v)`, which binds `Value=v`; `()` or `(v w)` gives the empty stream.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Value, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dot-form check used as the first argument of the assign pattern in rule 3.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// `Length` must be exactly 2. For `(a b)` this binds `X=a` and then `Y=b`; `(a)` or `(a b
        /// c)` binds nothing.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
            return cframe;
        }

        /// <summary>
        /// Same check as `MatchPairFunctor`, but used for the top-level dot pattern of rule 3.
        /// </summary>
        public Flowable ParseBinaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindBinaryArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same two-argument binding as `BindTwoArguments`: `X` takes the first argument and `Y`
        /// the second.
        /// </summary>
        public Flowable BindBinaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
            return cframe;
        }

        // Rule 2

        public Flowable BindSoleArgument(Compound exp, Environment env, Globals globals)
        {
            // Rule 2 argument binder. It has the same one-element check and `Expression` binding
            // as the other rules.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExecuteAltRule(Environment env, Globals globals)
        {
            return ExecuteAltRuleBody(env, globals);
        }

        /// <summary>
        /// Rule 2 first tries a dot form whose member is the id of a cached constant, then an
        /// assignment to that member. Unlike rule 3, the member identifier is checked, not just
        /// bound.
        /// </summary>
        public Flowable ExecuteAltRuleBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame start = PairFrame.nil;

            // For `(dot a (id k))`, where `k` equals the cached constant, this binds `X=a`.
            Flowable frames = MatchAltHead(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                // Uses the same constant as the slot item, so the rebuilt member names the
                // identifier that was matched.
                Compound idArgs = SingletonList(ref CachedLists.z1232537, CachedLists.m232532);
                return dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }

            // Needs an assign form whose first argument matches the dot pattern above and whose
            // single remaining argument is bound as `Z`.
            frames = MatchAltSubgoal(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignKeyword);
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                Compound idArgs = SingletonList(ref CachedLists.z1232537, CachedLists.m232532);
                Flowable member = dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
                // The assigned value is `ReturnColorValue` applied to `Z`, while the target is
                // rebuilt in the same way as in the first branch.
                Flowable color = env.lookupVariable(LispSymbols.ReturnColorValue).apply(env.lookupVariable(LispSymbols.Z).crossCons(Compound.nil), null, globals);
                return assign.apply(member.crossCons(color.crossCons(Compound.nil)), null, globals);
            }

            // No pattern matched, so nil is returned rather than the empty stream.
            return Compound.nil;
        }

        public Flowable MatchAltSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchAltArgList(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An empty argument list fails. The first argument goes through `MatchAltFunctor`, and the
        /// rest go through `BindAltItem` with `AltItemContinuation`.
        /// </summary>
        public Flowable MatchAltArgList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchAltFunctor(exp.car, cframe, env, globals);
            return Continue(frames, AltItemContinuation, exp.cdr, env, globals);
        }

        /// <summary>
        /// Exactly one remaining argument is required, and it is bound as `Z`. For example, the
        /// rest `(v)` gives `Z=v`.
        /// </summary>
        public Flowable BindAltItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Z, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindAltPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// `X` is bound before the second argument is checked, but the empty stream replaces the
        /// frame on failure. For `(a (id k))`, `X=a` and `(id k)` goes to `MatchAltTail`; `(a)` or
        /// `(a b c)` fails.
        /// </summary>
        public Flowable BindAltPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchAltTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second argument of the dot form must be an id functor.
        /// </summary>
        public Flowable MatchAltTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindAltTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The id must have exactly one argument, `equalp` to the cached constant. No binding is
        /// added.
        /// </summary>
        public Flowable BindAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.m232532))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as `MatchAltFunctor`, used for the top-level dot pattern of rule 2.
        /// </summary>
        public Flowable MatchAltHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindAltHead(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors `BindAltPair`: it binds `X`, then requires exactly one more argument in id form.
        /// </summary>
        public Flowable BindAltHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchAltSecond(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAltSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindAltSecond(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same constant check as `BindAltTail`.
        /// </summary>
        public Flowable BindAltSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.m232532))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Rule 1

        public Flowable BindLoneArgument(Compound exp, Environment env, Globals globals)
        {
            // Rule 1 argument binder, with the same one-element rule as the others.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExecuteNegation(Environment env, Globals globals)
        {
            return ExecuteNegationBody(env, globals);
        }

        /// <summary>
        /// Rule 1 first tries a bare two-argument dot form, then an assignment to one. The two
        /// branches have different outputs: an extension-method call, or a not-upgraded log entry.
        /// </summary>
        public Flowable ExecuteNegationBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame start = PairFrame.nil;

            // A two-argument dot form binds `Instance` and `MemberName`.
            Flowable frames = MatchNegationEnd(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                // When `GenerateCSharp` is exactly `Globals.FALSE`, the target is
                // `ResArrow(Instance)`. Any other value uses `ThisKeyword` called with no
                // arguments.
                Flowable target = env.lookupVariable(LispSymbols.GenerateCSharp).getHead() == Globals.FALSE
                    ? env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Instance).crossCons(Compound.nil), null, globals)
                    : env.lookupVariable(LispSymbols.ThisKeyword).apply((Compound)Compound.nil, null, globals);
                // `the_sexecuting` takes the `ScExtensionMethodCall` member from the `Helpers`
                // binding. That member is applied to a three-item list: a cached constant, the
                // target, and another cached constant.
                return MUtils.the_sexecuting(LispSymbols.ScExtensionMethodCall, env.lookupVariable(LispSymbols.Helpers))
                    .apply(CachedLists.z1232501.crossCons(target.crossCons(CachedLists.m232504.crossCons(Compound.nil))), null, globals);
            }

            // Needs an assign form whose first argument is a two-argument dot form, followed by
            // exactly one value. `Expression` is then rebound to the whole form.
            frames = MatchNegationArgs(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                // The not-upgraded logger receives a cached constant followed by the matched
                // `Expression`.
                return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(CachedLists.m232516.crossCons(env.lookupVariable(LispSymbols.Expression).crossCons(Compound.nil)), null, globals);
            }

            return Compound.nil;
        }

        /// <summary>
        /// Runs the assign match, then continues each frame through `BindNegationOperand` with the
        /// whole expression as state.
        /// </summary>
        public Flowable MatchNegationArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = MatchNegationOperand(exp, cframe, env, globals);
            return Continue(frames, NegationOperandContinuation, exp, env, globals);
        }

        /// <summary>
        /// Rebinds `Expression` inside the match frame to the entire assign form.
        /// </summary>
        public Flowable BindNegationOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(LispSymbols.Expression, exp));
            return cframe;
        }

        public Flowable MatchNegationOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchNegationList(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An empty list fails. The first argument must be a dot form, and the rest are handed to
        /// `BindNegationPair` with `NegationPairContinuation`.
        /// </summary>
        public Flowable MatchNegationList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchNegationForm(exp.car, cframe, env, globals);
            return Continue(frames, NegationPairContinuation, exp.cdr, env, globals);
        }

        /// <summary>
        /// Exactly one remaining argument is allowed, and it is bound as `Value`.
        /// </summary>
        public Flowable BindNegationPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Value, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchNegationForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindTwoNegationArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// For `(obj m)`, this binds `Instance=obj` and `MemberName=m`. Any length other than 2
        /// fails.
        /// </summary>
        public Flowable BindTwoNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.Instance, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(LispSymbols.MemberName, exp.car));
            return cframe;
        }

        /// <summary>
        /// Top-level dot check for rule 1. It has the same shape as `MatchNegationForm`.
        /// </summary>
        public Flowable MatchNegationEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindNegationEnd(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same two-argument `Instance`/`MemberName` binding as `BindTwoNegationArgs`.
        /// </summary>
        public Flowable BindNegationEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.Instance, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(LispSymbols.MemberName, exp.car));
            return cframe;
        }

        // Rule 0

        public Flowable BindNegationSole(Compound exp, Environment env, Globals globals)
        {
            // Binds the argument for rule 0, even though this method sits in the rule 0 section
            // under its own name.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExecuteFilter(Environment env, Globals globals)
        {
            return ExecuteFilterBody(env, globals);
        }

        /// <summary>
        /// Rule 0 first tries a dot form whose member is the id of a cached constant, then an
        /// assignment to that member from a `Control` value.
        /// </summary>
        public Flowable ExecuteFilterBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame start = PairFrame.nil;

            // For `(dot a (id k))`, where `k` is `equalp` to the cached constant, this binds
            // `X=a`.
            Flowable frames = MatchFilterHead(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                // The cache slot is filled with the same constant that the pattern checks for, so
                // the rebuilt member matches the input member.
                Compound idArgs = SingletonList(ref CachedLists.z1232475, CachedLists.z1232465);
                return dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }

            // Needs an assign form whose first argument matches the dot pattern, followed by
            // exactly one argument bound as `Control`.
            frames = MatchFilterArgs(expression, start, env, globals);
            if (frames != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frames.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignKeyword);
                Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                Compound idArgs = SingletonList(ref CachedLists.z1232475, CachedLists.z1232465);
                Flowable member = dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals);
                // The assigned value is `Control` passed through `ResArrow`, just as the target
                // object `X` is.
                Flowable control = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Control).crossCons(Compound.nil), null, globals);
                return assign.apply(member.crossCons(control.crossCons(Compound.nil)), null, globals);
            }

            return Compound.nil;
        }

        public Flowable MatchFilterArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFilterList(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An empty list fails. The first argument is matched as a dot form, and the rest go to
        /// `BindFilterItem` with `FilterItemContinuation`.
        /// </summary>
        public Flowable MatchFilterList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchFilterFunctor(exp.car, cframe, env, globals);
            return Continue(frames, FilterItemContinuation, exp.cdr, env, globals);
        }

        /// <summary>
        /// Exactly one remaining argument is allowed, and it is bound as `Control`.
        /// </summary>
        public Flowable BindFilterItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Control, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFilterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFilterPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds `X` to the first dot argument, then requires exactly one more argument, which must
        /// be an id form.
        /// </summary>
        public Flowable BindFilterPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFilterKeyword(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFilterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFilterKeyword(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only an id with a single argument `equalp` to the cached constant. It returns
        /// the frame unchanged.
        /// </summary>
        public Flowable BindFilterKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.z1232465))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFilterHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFilterHead(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same structure as `BindFilterPair`, reached from the top-level dot pattern of rule 0.
        /// </summary>
        public Flowable BindFilterHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFilterTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFilterTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFilterTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same constant check as `BindFilterKeyword`.
        /// </summary>
        public Flowable BindFilterTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.z1232465))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry reached through `Continue`. `arg` is one frame from the earlier
        /// match, and `state[0]` is the expression or remaining list that the labelled binder
        /// checks next.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // `state[1]` and `state[2]` hold the environment and globals in the order `Continue`
            // packs them.
            Environment env = (Environment)state[1];
            Globals globals = (Globals)state[2];
            // A label with no case here leaves `result` null.
            switch (label)
            {
                case PatternContinuation:
                    result = BindPattern((Sexp)state[0], (Frame)arg, env, globals);
                    break;
                case SingleItemContinuation:
                    result = BindSingleItem((Compound)state[0], (Frame)arg, env, globals);
                    break;
                case AltItemContinuation:
                    result = BindAltItem((Compound)state[0], (Frame)arg, env, globals);
                    break;
                case NegationOperandContinuation:
                    result = BindNegationOperand((Sexp)state[0], (Frame)arg, env, globals);
                    break;
                case NegationPairContinuation:
                    result = BindNegationPair((Compound)state[0], (Frame)arg, env, globals);
                    break;
                case FilterItemContinuation:
                    result = BindFilterItem((Compound)state[0], (Frame)arg, env, globals);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Binds the argument list as `Expression` for the rule selected by `closureid`, then runs
        /// that rule body in the adjoined environment. If the argument list is not exactly one
        /// element, the fallback below decides the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            // Cases 3, 2, 1 and 0 run rule 3, rule 2, rule 1 and rule 0 respectively.
            switch (closureid)
            {
                case 3:
                    frames = BindSingleArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ExecuteRule(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 2:
                    frames = BindSoleArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ExecuteAltRule(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 1:
                    frames = BindLoneArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ExecuteNegation(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 0:
                    frames = BindNegationSole(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ExecuteFilter(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
            }

            // Reached only when argument binding failed, not when a rule body found no pattern.
            if (frames == KStream.theEmptyStream)
            {
                // When `exp` is the call-operator symbol, the empty stream is returned.
                if (exp == LispSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // When `exp` is any other symbol atom, it is returned as the result.
                    result = exp;
                }
                else
                {
                    // When `exp` is neither, an `OutOfTheLanguageException` is thrown carrying
                    // `exp`.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the rule selection into a closure over the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
