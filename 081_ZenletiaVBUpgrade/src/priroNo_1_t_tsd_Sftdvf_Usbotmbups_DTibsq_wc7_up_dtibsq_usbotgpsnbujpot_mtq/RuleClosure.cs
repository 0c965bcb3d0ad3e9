/*
 * Implements four rewrite rules as one closure type, picked by a closure id; each rule checks a
 * call's argument list against a fixed two-argument pattern and, on a match, builds a replacement
 * expression. `apply` runs the chosen Expand method, which starts from an empty frame and walks
 * the arguments through a chain of Match and Bind methods. Each step returns either a frame (the
 * match so far) or the empty stream (no match), so the empty stream alone signals failure. Later
 * steps run through `flatmap` with a `GenericInternalFunction`, which calls back into `call` with
 * a numeric label and saved state, so the labels used there must match the cases in `call`. When a
 * frame comes back, it is joined to the closure's environment and a Build method evaluates the
 * replacement from the names bound there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    /// <summary>
    /// Rules with ids 3, 2 and 1 rewrite to a `Cast` call. The first argument must end in
    /// `CCurFunctionName`, `CStrFunctionName` or `CDecFunctionName`, and the target type is
    /// `DecimalType`, `StringType` or `DecimalType` respectively. Rule 0 needs `CDateFunctionName`
    /// and rewrites to a `Call` of a converter instead.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Entry point for rule 3. It matches the first argument with `MatchFunctorSequence`, then
        /// hands every resulting frame, together with the remaining arguments, to `call` label 6,
        /// which runs `MatchSingleClause`. An empty argument list gives the empty stream at once.
        /// </summary>
        public Flowable ExpandFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching begins with no bindings; each successful step returns this frame or one
            // extended from it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame val = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Saved state is `{rest of args, env, globals}`; `call` case 6 reads it back in
                // this order, and the frame produced by the first match arrives as `arg`.
                return MatchFunctorSequence(exp.car, val, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument left after the first. For (A B), `exp` here is (B), so
        /// `exp.cdr` is nil and B goes on to `MatchFunctorClause`. Zero or three or more arguments
        /// give the empty stream.
        /// </summary>
        public Flowable MatchSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctorClause(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the second argument against `TransformationSymbols.ParamMarker` through
        /// `WfeHelper`. A null result means the check failed; otherwise the result is treated as a
        /// compound, and its `cdr`, the operands after the functor, goes on to binding.
        /// </summary>
        public Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The assignment replaces `exp` with the checked form that `wfeFunctorCheckExpression`
            // returns, so the cast below applies to that result and not to the original argument.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ParamMarker)) != null)
            {
                return BindClauseArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand inside the `ParamMarker` form and binds it under
        /// `ExpressionName` in the current frame. That name is the only one the Build method later
        /// reads.
        /// </summary>
        public Flowable BindClauseArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The operand is cast to `Flowable` so it can be stored as the binding's value;
                // the frame returned by `addBinding` is the one that carries the new binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // A frame is itself a `Flowable`, so returning it serves as a non-empty match
                // result that `flatmap` and `getHead` can consume.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First-argument check for rule 3: the argument must pass `wfeFunctorCheckExpression`
        /// against `TransformationSymbols.Id`. Its operands then go to `MatchEndOfSequence`, and
        /// the frame passes through unchanged.
        /// </summary>
        public Flowable MatchFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Id)) != null)
            {
                return MatchEndOfSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only when the `Id` form has exactly one operand and that operand `equalp`
        /// `KnownAtoms.CCurFunctionName`. Nothing is bound here; the frame comes back as given, or
        /// the empty stream comes back.
        /// </summary>
        public Flowable MatchEndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownAtoms.CCurFunctionName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the rule 3 result from an environment that already holds the `ExpressionName`
        /// binding. It looks up `DecimalType` and calls it with no arguments, then forms the list
        /// (that type value, bound expression) and applies `Cast` to it. Every name is resolved
        /// through `env`, so `env` must be the joined environment and not the bare closure
        /// environment.
        /// </summary>
        public Flowable BuildJoinedFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nested `crossCons` calls build the argument list from the right: first (bound
            // expression), then (type, bound expression). The null second argument to `apply` is
            // passed in every call this file makes.
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Cast).@apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.DecimalType).@apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }

        /// <summary>
        /// Same matching shape as rule 3, but for rule 2: the first argument must end in
        /// `CStrFunctionName`, and the continuation uses label 4.
        /// </summary>
        public Flowable ExpandSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame val = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 4 in `call` runs `MatchSingleAlternative` with the state array unpacked in
                // the same order as for label 6.
                return MatchAlternativeSequence(exp.car, val, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 2's check that exactly one argument follows the first, then a check of that
        /// argument against the `ParamMarker` functor.
        /// </summary>
        public Flowable MatchSingleAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchAlternativeFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as `MatchFunctorClause`; it is kept separate so that rule 2's chain does not
        /// share methods with the other rules.
        /// </summary>
        public Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ParamMarker)) != null)
            {
                return BindAlternativeArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the single `ParamMarker` operand under `ExpressionName` for
        /// `BuildAlternativeFlow`; more or fewer operands give the empty stream.
        /// </summary>
        public Flowable BindAlternativeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 2's first-argument check against the `Id` functor; the operands go to
        /// `MatchAlternativeEnd`.
        /// </summary>
        public Flowable MatchAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Id)) != null)
            {
                return MatchAlternativeEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchAlternativeEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Match succeeds only for exactly one operand that `equalp` `CStrFunctionName`.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownAtoms.CStrFunctionName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same construction as `BuildJoinedFlow` except that the cast target comes from
        /// `StringType`, so a match yields `Cast` applied to (string type, bound expression).
        /// </summary>
        public Flowable BuildAlternativeFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Cast).@apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.StringType).@apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }

        /// <summary>
        /// Rule 1 entry point. It differs from rule 3 only in the atom the first argument must end
        /// in and in using label 2 for the continuation.
        /// </summary>
        public Flowable ExpandThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame val = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 2 in `call` maps to `MatchSingleThird`.
                return MatchThirdSequence(exp.car, val, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 1's arity check on the remaining arguments: exactly one argument must follow the
        /// first.
        /// </summary>
        public Flowable MatchSingleThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchThirdFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 1's `ParamMarker` check on the second argument.
        /// </summary>
        public Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ParamMarker)) != null)
            {
                return BindThirdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds rule 1's single operand under `ExpressionName`; only the first and only operand is
        /// kept.
        /// </summary>
        public Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 1's `Id` check on the first argument.
        /// </summary>
        public Flowable MatchThirdSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Id)) != null)
            {
                return MatchThirdEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchThirdEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Match succeeds only for exactly one operand that `equalp` `CDecFunctionName`.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownAtoms.CDecFunctionName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Produces the same `Cast`-to-`DecimalType` form as `BuildJoinedFlow`. Rules 3 and 1
        /// therefore differ only in which atom they accept.
        /// </summary>
        public Flowable BuildThirdFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Cast).@apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.DecimalType).@apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }

        /// <summary>
        /// Rule 0 entry point: the first argument must end in `CDateFunctionName`, and the
        /// continuation uses label 0.
        /// </summary>
        public Flowable ExpandFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame val = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 0 in `call` maps to `MatchSingleFourth`; the state layout is the same as
                // for the other matcher labels.
                return MatchFourthSequence(exp.car, val, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 0's arity check on the remaining arguments: exactly one argument must follow the
        /// first.
        /// </summary>
        public Flowable MatchSingleFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFourthFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 0's `ParamMarker` check on the second argument.
        /// </summary>
        public Flowable MatchFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ParamMarker)) != null)
            {
                return BindFourthArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds rule 0's single operand under `ExpressionName` for `BuildFourthFlow`.
        /// </summary>
        public Flowable BindFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 0's `Id` check on the first argument.
        /// </summary>
        public Flowable MatchFourthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Id)) != null)
            {
                return MatchFourthEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchFourthEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Match succeeds only for exactly one operand that `equalp` `CDateFunctionName`.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownAtoms.CDateFunctionName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike the other three Build methods, this one makes a `Call` form rather than a `Cast`.
        /// The callee is `Id` applied to the result of `CutUnsecureNamespace` on a fixed converter
        /// name, and the single argument is `ParamMarker` applied to the bound expression.
        /// </summary>
        public Flowable BuildFourthFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // All three functions are looked up in the joined environment, so a binding in the
            // matched frame with one of these names would take precedence over the closure's own.
            Flowable callFunction = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Call);
            Flowable idFunction = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.Id);
            Flowable cutNamespaceFunction = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.CutUnsecureNamespace);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound converterName;
            // The converter-name compound is built once and cached in `KnownAtoms.CompoundSlot7`;
            // later calls reuse the same object instead of allocating a new one.
            if ((object)KnownAtoms.CompoundSlot7 != null) converterName = KnownAtoms.CompoundSlot7;
            else
            {
                // The cached value is the two-element list (`Globals.FALSE`,
                // `ConvertToDateTimeName`), built from the inside out.
                converterName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownAtoms.ConvertToDateTimeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // The cache write happens after construction, so concurrent first calls could each
                // build and store a compound, but both would have the same contents.
                KnownAtoms.CompoundSlot7 = converterName;
            }
            // Argument list for `Call`: (Id(CutUnsecureNamespace(converter)), ParamMarker(bound
            // expression)). Each inner result is wrapped with `crossCons` onto nil to form a
            // one-element argument list before being applied.
            return callFunction.@apply(idFunction.@apply(cutNamespaceFunction.@apply(converterName,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ParamMarker).@apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }

        /// <summary>
        /// Callback target for every `GenericInternalFunction` this class creates. Even labels
        /// continue argument matching, with `state` = {remaining args, env, globals} and `arg`
        /// being the frame from the previous step. Odd labels build a result for one frame, with
        /// `state` = {globals}. Any other label returns the default `null`.
        /// </summary>
        public override Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = default(Flowable);

            switch(label)
            {
                // Per-frame builder for rule 3 when every match is wanted. The head of `arg` is
                // the frame that gets adjoined to the closure's environment.
                case 7:
                    // The joined environment is stored in the shared
                    // `InternalFunction.addjoinresult` field and read back on the next line, so
                    // nothing may run between these two statements that could overwrite that
                    // field.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildJoinedFlow(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
                // Second-argument step for rule 3. The incoming frame is passed as `cframe`, so
                // the binding is added on top of whatever the first step produced.
                case 6:
                    result = MatchSingleClause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
                // Per-frame builder for rule 2; it has the same join-then-build pattern as case 7.
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildAlternativeFlow(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
                case 4:
                    result = MatchSingleAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
                // Per-frame builder for rule 1.
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildThirdFlow(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
                case 2:
                    result = MatchSingleThird((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
                // Per-frame builder for rule 0, which produces the `Call` form.
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildFourthFlow(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
                case 0:
                    result = MatchSingleFourth((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
            }
            return result;


        }

        /// <summary>
        /// Selects which rule `apply` runs: 3, 2, 1 and 0 map to the first, second, third and
        /// fourth rule sets. It is set only by the constructor and copied by `getcopy`.
        /// </summary>
        public int closureid =0;

        /// <summary>
        /// The `globals` argument is not stored; only the id and the environment passed to the base
        /// class are kept.
        /// </summary>
        public RuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by `closureid` on `args`. `exp` decides both the result mode and
        /// what happens when nothing matches: the `CallXOperator` marker asks for a stream over
        /// every match, while any other value asks for a single result built from the first match.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = default(Flowable);
            Flowable relevantExpressions = default(Flowable);

            // Each case first runs its Expand method; the shared check after the switch handles
            // the no-match path for all four cases.
            switch(closureid)
            {
                case 3:
                    relevantExpressions = ExpandFirstClause(args,env,globals);

                    // A non-empty stream means at least one frame matched.
                    if (relevantExpressions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without the `CallXOperator` marker, only the head frame is used, and the
                        // result is one expression rather than a stream.
                        if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.CallXOperator)
                        {
                            // The matched frame is adjoined to the closure's environment so that
                            // `BuildJoinedFlow` can look up `ExpressionName` alongside the rule's
                            // functions.
                            result = BuildJoinedFlow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)relevantExpressions.getHead()),globals);
                        }
                        else
                        {
                            // With the marker, every matched frame gets built through `call` label
                            // 7, which unpacks `globals` from `state[0]`.
                            result = relevantExpressions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{globals}));
                        }
                    }
                    break;
                // Rule 2 follows the same pattern, using `BuildAlternativeFlow` directly or label
                // 5 for every match.
                case 2:
                    relevantExpressions = ExpandSecondClause(args,env,globals);

                    if (relevantExpressions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.CallXOperator)
                        {
                            result = BuildAlternativeFlow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)relevantExpressions.getHead()),globals);
                        }
                        else
                        {
                            result = relevantExpressions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));
                        }
                    }
                    break;
                // Rule 1 uses `BuildThirdFlow` directly or label 3.
                case 1:
                    relevantExpressions = ExpandThirdClause(args,env,globals);

                    if (relevantExpressions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.CallXOperator)
                        {
                            result = BuildThirdFlow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)relevantExpressions.getHead()),globals);
                        }
                        else
                        {
                            result = relevantExpressions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{globals}));
                        }
                    }
                    break;
                // Rule 0 uses `BuildFourthFlow` directly or label 1.
                case 0:
                    relevantExpressions = ExpandFourthClause(args,env,globals);

                    if (relevantExpressions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.CallXOperator)
                        {
                            result = BuildFourthFlow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)relevantExpressions.getHead()),globals);
                        }
                        else
                        {
                            result = relevantExpressions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{globals}));
                        }
                    }
                    break;
            }

            // No match. Under the `CallXOperator` marker the caller gets an empty stream, so no
            // results are produced rather than an error being raised.
            if (relevantExpressions == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol passed as `exp` is returned unchanged as the fallback result, for
                    // example when this closure is applied to a call whose arguments fit none of
                    // the patterns.
                    result = exp;
                }
                else
                {
                    // Any other `exp` on the no-match path is reported as outside the language,
                    // with the offending value attached to the exception.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // On a match, `result` holds the built expression or the stream of built expressions.
            return result;
        }

        /// <summary>
        /// Rebinds the same rule to another environment: the copy keeps `closureid`, and `null` is
        /// passed for `globals`, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure(closureid,env,null);
        }
    }
}
