/*
 * Implements four interpreter operations as one closure type; `closureid` selects which one runs.
 * Each operation matches its argument list against a fixed shape and builds a frame of named
 * bindings. It then runs a body in the closure's environment extended by that frame. Matching is
 * split into small methods that return a Frame or `KStream.theEmptyStream`. These are chained
 * through `flatmap` with `GenericInternalFunction` objects whose integer labels route back into
 * `call`, so each binding step runs once per candidate frame. Bodies read their inputs only
 * through `env.lookupVariable` on the bound names, and the negation path adds a segment search
 * over a definition's argument list.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
    /// <summary>
    /// Closure atom whose `apply` dispatches on `closureid`: 3 to the query shape, 2 to the
    /// sequence shape, 1 to the goal-list/negation shape and 0 to the rule/assertion shape. The
    /// matcher chain of each case continues through labels in `call`.
    /// </summary>
    [Serializable]
    public class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Matcher for `closureid` 3, expecting three arguments shaped (value, `TypeDotMarker`(lib,
        /// enumName), default). Binds `Value` here, then `Lib` and `EnumName` via
        /// `SolveExpression`, `Enum` via label 14, and `Default` via label 15. An empty list or a
        /// missing second argument yields the empty stream.
        /// </summary>
        public Flowable SolveConjunction(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            bool test = exp == Compound.nil;
            if (!test)
            {
                // The frame starts from `PairFrame.nil`, so this match carries no bindings from
                // any caller.
                frame = frame.addBinding(new Binding(SymbolAtoms.Value, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // A lone argument cannot fill the second slot, so the shape fails here instead of
            // reaching the functor check.
            test = exp == Compound.nil;
            if (!test)
            {
                Flowable matchresult = SolveExpression(exp.car, frame, env, globals);
                QueryClosure2 closure = this;

                // Label 15 receives each frame from the functor match together with the arguments
                // after the second, and hands them to `BindSingleArgument`.
                return matchresult.flatmap(new GenericInternalFunction(closure, 15, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when exactly one element remains. `specialExpression599` becomes true for
        /// an empty list or for a list with two or more elements, and both give the empty stream.
        /// For (d) it binds `Default` to d; for () or (d e) it fails.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Default, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 14 step: binds `Enum` to the whole second argument, functor included, after its
        /// inner arguments have already been bound.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)(exp)));
            return cframe;
        }
        /// <summary>
        /// Runs the functor match on one expression and then, through label 14, adds the `Enum`
        /// binding to every frame that match produces.
        /// </summary>
        public Flowable SolveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = MatchFunctorArguments(exp, cframe, env, globals);
            Flowable matchresult = result;
            QueryClosure2 closure = this;
            return matchresult.flatmap(new GenericInternalFunction(closure, 14, exp, env, globals));
        }
        /// <summary>
        /// `wfeFunctorCheckExpression` gives null when `exp` is not a `TypeDotMarker` form, and
        /// that becomes the empty stream. Otherwise the form's argument list (its `cdr`, past the
        /// functor) is matched.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDotMarker);
            if (exp != null)
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two arguments. For (L E) it binds `Lib`=L and `EnumName`=E; for (L) or (L
        /// E X) it yields the empty stream. Both `cdr` steps run only after the length check, so
        /// `car` is never taken past the list end.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Lib, (Flowable)(exp.car)));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumName, (Flowable)(exp.car)));
                exp = exp.cdr;

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for `closureid` 3; `env` must already hold the frame built by `SolveConjunction`.
        /// </summary>
        public Flowable SolveQuery(Environment env, Globals globals)
        {
            return EvaluateQuery(env, globals);
        }
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            // Applies the function bound to `ValueToEnumElement` to (`Enum`, `Value`) and keeps
            // only the head of its result stream.
            Sexp listsexps = env.lookupVariable(SymbolAtoms.ValueToEnumElement).apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(env.lookupVariable(SymbolAtoms.Value).crossCons(Compound.nil)), null, globals).getHead();
            Flowable htmlsexps = null;
            Frame frame = PairFrame.nil;
            // An empty head list means no element was found, and the stored `Default` argument is
            // returned unevaluated further.
            htmlsexps = CheckEmptyList(listsexps, PairFrame.nil, env, globals);
            bool test = htmlsexps != KStream.theEmptyStream;
            if (test)
            {
                // Adjoining the one-binding frame makes `Default` visible through ordinary lookup.
                env = env.adjoin(htmlsexps.getHead() as Frame);
                return env.lookupVariable(SymbolAtoms.Default);
            }
            // For a non-empty list, `Enumelem` is bound to the whole list before the report step
            // reads it.
            htmlsexps = BindRemainder(listsexps, PairFrame.nil, env, globals);
            test = htmlsexps != KStream.theEmptyStream;
            if (test)
            {
                env = env.adjoin(htmlsexps.getHead() as Frame);
                return ReportQueryOutcome(env, globals);
            }
            throw new OutOfTheLanguageException(Constants.z145331);
        }
        /// <summary>
        /// Runs two side-effecting calls, each drained with `forceAllSolutions`, then builds the
        /// returned name. The first call sends `SetInfo` to `EnumName` with
        /// `Bag`(`GetModule`(`Enum`), `Enum`, TRUE). The second sends `SetIsType` to `EnumName`
        /// with (TRUE).
        /// </summary>
        public Flowable ReportQueryOutcome(Environment env, Globals globals)
        {
            // `forceAllSolutions` drains the returned stream so the call's effects happen now and
            // are not left pending in an unused lazy result.
            MUtils.the_sexecuting(SymbolAtoms.SetInfo, env.lookupVariable(SymbolAtoms.EnumName)).apply(env.lookupVariable(SymbolAtoms.Bag).apply(MUtils.the_sexecuting(SymbolAtoms.GetModule, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Enum).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // `Constants.z146059` holds the one-element list (TRUE) and is filled on first use, so
            // later calls reuse the same list.
            MUtils.the_sexecuting(SymbolAtoms.SetIsType, env.lookupVariable(SymbolAtoms.EnumName)).apply(Constants.z146059 != null ? Constants.z146059 : Constants.z146059 = new Compound(Globals.TRUE, Compound.nil), null, globals).forceAllSolutions();
            // Works as a short-circuit AND. If `IsFromUser`(`Lib`) is FALSE, the whole test is
            // FALSE without evaluating the second part. Otherwise the test is whether the last
            // left side of `EnumName`'s complete name equals `CurrentModuleName`. When the test is
            // FALSE the result is `DotMarker`(`DotMarker`(`Lib`, `EnumName`),
            // `IdMarker`(`Enumelem`)); when true, `Lib` is dropped: `DotMarker`(`EnumName`,
            // `IdMarker`(`Enumelem`)).
            return (env.lookupVariable(SymbolAtoms.IsFromUser).apply(env.lookupVariable(SymbolAtoms.Lib).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.GetLastLeftSide).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.Lib).crossCons(env.lookupVariable(SymbolAtoms.EnumName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.Enumelem).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.Enumelem).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts any expression; it only records it as `Enumelem` in the given frame.
        /// </summary>
        public Flowable BindRemainder(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            cframe = cframe.addBinding(new Binding(SymbolAtoms.Enumelem, (Flowable)(expr)));
            return cframe;
        }
        /// <summary>
        /// Inverted test: returns the frame when `expr` is the empty list and the empty stream for
        /// anything else.
        /// </summary>
        public Flowable CheckEmptyList(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            bool test = expr == Compound.nil;
            if (!test)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matcher for `closureid` 2, expecting (value, `TypeMarker`(typeName), default). Binds
        /// `Value` here, `TypeName` in `BindSequenceHead`, `Enum` via label 11 and `Default` via
        /// label 12.
        /// </summary>
        public Flowable SolveSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, (Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            test = exp == Compound.nil;
            if (!test)
            {
                // The second argument is matched against the frame that already holds `Value`, so
                // later steps extend that frame.
                Flowable matchresult = SolveSequenceItem(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;

                // The arguments after the second travel as label state, so `BindSequenceRest` can
                // require that exactly one remains.
                return matchresult.flatmap(new GenericInternalFunction(closure, 12, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element rule as `BindSingleArgument`: (d) binds `Default`, while () or (d e)
        /// yields the empty stream.
        /// </summary>
        public Flowable BindSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Default, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the `TypeMarker` form, then uses label 11 to add `Enum` as the whole form on
        /// every resulting frame.
        /// </summary>
        public Flowable SolveSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = MatchSequenceItem(exp, cframe, env, globals);
            Flowable matchresult = result;
            QueryClosure2 closure = this;
            return matchresult.flatmap(new GenericInternalFunction(closure, 11, exp, env, globals));
        }

        /// <summary>
        /// Binds `Enum` to the entire `TypeMarker` expression, not just its argument.
        /// </summary>
        public Flowable BindSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)(exp)));
            return cframe;
        }
        /// <summary>
        /// A non-`TypeMarker` expression gives null from the check and so the empty stream.
        /// </summary>
        public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker);
            if (exp != null)
                return BindSequenceHead(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The `TypeMarker` form must carry exactly one argument, which becomes `TypeName`; zero or
        /// several arguments fail the match.
        /// </summary>
        public Flowable BindSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for `closureid` 2. It builds the triple below and passes it to the function bound
        /// to `MapEnumelem`.
        /// </summary>
        public Flowable SolveDisjunction(Environment env, Globals globals)
        {
            // Argument list passed to `MapEnumelem`: (`Value`,
            // `TypeDotMarker`(`IdMarker`(`GetModule`(`Enum`) from the symbol table),
            // `IdMarker`(`TypeName`)), `Default`).
            return env.lookupVariable(SymbolAtoms.MapEnumelem).apply(env.lookupVariable(SymbolAtoms.Value).crossCons(env.lookupVariable(SymbolAtoms.TypeDotMarker).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(MUtils.the_sexecuting(SymbolAtoms.GetModule, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Default).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Matcher for `closureid` 1, expecting (`TypeDotMarker`(lib, enumName), name). Unlike the
        /// other matchers, the first argument here is the functor form itself. Label 8 then binds
        /// `Enum` and label 9 binds `Name`.
        /// </summary>
        public Flowable SolveGoalList(Compound exp, Environment env, Globals globals)
        {

            Frame cframe = PairFrame.nil;
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                // The frame is still `PairFrame.nil`, so `Lib` and `EnumName` are the first
                // bindings added.
                Flowable matchresult = SolveGoalListItem(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                return matchresult.flatmap(new GenericInternalFunction(closure, 9, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// One-element rule again: the only argument left after the functor form becomes `Name`,
        /// which the segment filter in `CheckMatchResult` later compares against.
        /// </summary>
        public Flowable BindGoalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor match followed by label 8, which records the whole first argument as `Enum`.
        /// </summary>
        public Flowable SolveGoalListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = MatchGoalExpression(exp, cframe, env, globals);
            Flowable matchresult = result;
            QueryClosure2 closure = this;
            return matchresult.flatmap(new GenericInternalFunction(closure, 8, exp, env, globals));
        }
        /// <summary>
        /// Binds `Enum` to the full `TypeDotMarker` expression, which `SolveNegation` later sends
        /// to `GetTypeSymbol`.
        /// </summary>
        public Flowable BindGoalFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)(exp)));
            return cframe;
        }
        /// <summary>
        /// Same `TypeDotMarker` check as `MatchFunctorArguments`, feeding the two-argument binder
        /// `BindGoalPair`.
        /// </summary>
        public Flowable MatchGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDotMarker);
            if (exp != null)
                return BindGoalPair(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two arguments: (L E) binds `Lib`=L and `EnumName`=E; any other length yields the
        /// empty stream.
        /// </summary>
        public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Lib, (Flowable)(exp.car)));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumName, (Flowable)(exp.car)));
                exp = exp.cdr;

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for `closureid` 1. It first stores `GetTypeSymbol`(`Enum`) as `TypeDefinition`, so
        /// `ResolveNegation` can read it through lookup.
        /// </summary>
        public Flowable SolveNegation(Environment env, Globals globals)
        {
            // `forceAllSolutions` drains the stream returned by `defineVariable`, making the
            // definition take effect before the next line looks it up.
            env.defineVariable(SymbolAtoms.TypeDefinition, MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return ResolveNegation(env, globals);
        }
        /// <summary>
        /// Searches the type definition for the entry named by `Name` and returns that entry's
        /// value. The result is `Compound.nil` when the definition does not have the expected shape
        /// or holds no such entry.
        /// </summary>
        public Flowable ResolveNegation(Environment env, Globals globals)
        {
            // Only the first element of the `TypeDefinition` stream is examined.
            Sexp listsexps = env.lookupVariable(SymbolAtoms.TypeDefinition).getHead();
            Flowable htmlsexps = null;
            Frame frame = PairFrame.nil;
            htmlsexps = MatchNegatedGoal(listsexps, frame, env, globals);
            // Only the first successful match is used; its `Value` binding is the result.
            if (htmlsexps != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(htmlsexps.getHead()));
                return env.lookupVariable(SymbolAtoms.Value);
            }
            htmlsexps = PairFrame.nil;
            return Compound.nil;
        }
        /// <summary>
        /// The definition must be a `TypeDefinitionFlow` form; its argument list is handed on.
        /// </summary>
        public Flowable MatchNegatedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionFlow);
            if (exp != null)
                return ExtractGoalBody(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The argument list must be non-empty and its first element must be `equalp` to
        /// `Constants.m45964`. That element is dropped, and the rest is scanned as a segment
        /// starting at the same position.
        /// </summary>
        public Flowable ExtractGoalBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.car.equalp(Constants.m45964);
                specialExpression599 = !test;
            }
            if (!specialExpression599)
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return SolveSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Segment search over `exp`. `S1` is bound to the span from `iseg` up to the current
        /// position, and the element at that position must match the `Epair` pattern. On the first
        /// success, the matched frames are returned interleaved with a promise (label 7) that
        /// resumes the search one element further on.
        /// </summary>
        public Flowable SolveSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tempframe = cframe;
            Flowable result = null;
            // Starts with start and end both at `exp`, so the first attempt has an empty `S1`.
            SegmentAtom codeString = new SegmentAtom(iseg, exp);
            // The binding holds the same `SegmentAtom` object that `setEnd` mutates below. That
            // mutation happens only while no frame containing it has been returned.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, (Flowable)codeString));
            while (exp != Compound.nil)
            {
                // Worked example for list (a b P c), where only P matches. First, a is tried with
                // `S1`=() and fails. Next, b is tried with `S1`=(a) and fails. Then P is tried
                // with `S1`=(a b) and succeeds, and `S2` is bound to (c).
                result = SolveSegmentTail(exp, cframe, env, globals);
                bool test = result != KStream.theEmptyStream;
                if (test)
                {
                    Flowable matchresult = result;
                    QueryClosure2 closure = this;
                    // Label 7 restarts from `exp.cdr` with the saved `tempframe`, which lacks
                    // `S1`. A fresh `SegmentAtom` is then built, so frames already returned keep
                    // their own span.
                    return matchresult.interleave(new GenericPromise(closure, 7, exp, iseg, tempframe, env, globals));
                }
                exp = exp.cdr;
                // Extends the span in place so `S1` now covers every element skipped so far.
                codeString.setEnd(exp);
            }
            // `exp` is the empty list at this point, so this call returns the empty stream and
            // ends the search.
            return SolveSegmentTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at the head of `exp` against the pattern, then uses label 6 to bind
        /// `S2` to the elements after it.
        /// </summary>
        public Flowable SolveSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                Flowable matchresult = MatchSegmentGoal(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                return matchresult.flatmap(new GenericInternalFunction(closure, 6, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 6 target; the list passed in is the tail after the matched element.
        /// </summary>
        public Flowable SolveSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds `S2` to a segment running from `exp` to the end of the list, i.e. all remaining
        /// elements.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The segment element must be an `Epair` form; its two arguments are matched by
        /// `SolveSegmentChain` and `SolveSingleGoal`.
        /// </summary>
        public Flowable MatchSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair);
            if (exp != null)
                return SolveSegmentChain(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first `Epair` argument as `ConstName` and keeps the frame only if it passes
        /// `FilterMatchResult`. Label 5 then matches the second argument as a nested pair.
        /// </summary>
        public Flowable SolveSegmentChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The filter runs before the flatmap, so frames whose `ConstName` differs from
                // `Name` never reach the nested match.
                Flowable matchresult = FilterMatchResult(BindMatchResult(exp.car, cframe, env, globals), env, globals);
                QueryClosure2 closure = this;
                return matchresult.flatmap(new GenericInternalFunction(closure, 5, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The outer `Epair` must have exactly one argument left, which must itself be an `Epair`
        /// form.
        /// </summary>
        public Flowable SolveSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
                return MatchSingleGoal(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The nested element must also be an `Epair` form; its arguments go to `SolveGoalChain`.
        /// </summary>
        public Flowable MatchSingleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair);
            if (exp != null)
                return SolveGoalChain(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The nested pair's first argument must match `TypeMarker`(typeName). Label 4 then binds
        /// the second argument as `Value`.
        /// </summary>
        public Flowable SolveGoalChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchresult = MatchChainGoal(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                return matchresult.flatmap(new GenericInternalFunction(closure, 4, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument must remain in the nested pair, and it becomes `Value`, the result
        /// `ResolveNegation` returns.
        /// </summary>
        public Flowable BindChainGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// `TypeMarker` check on the nested pair's first argument.
        /// </summary>
        public Flowable MatchChainGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker);
            if (exp != null)
                return BindChainArgument(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The `TypeMarker` form must have exactly one argument, bound as `TypeName`.
        /// </summary>
        public Flowable BindChainArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps `matchresult` only when `CheckMatchResult`, evaluated in `env` extended by that
        /// frame, gives a non-FALSE answer. An empty input stays empty.
        /// </summary>
        public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            bool test;
            test = matchresult == KStream.theEmptyStream;
            if (test)
                return KStream.theEmptyStream;
            Flowable filterresult = null;
            // `matchresult` is a single Frame here, so it can be adjoined directly before the
            // comparison.
            filterresult = CheckMatchResult(env.adjoin(matchresult as Frame), globals);
            test = filterresult == KStream.theEmptyStream;
            if (test)
                filterresult = KStream.theEmptyStream;
            else
            {
                // For a single result, it is compared against FALSE directly; any other value
                // keeps the frame.
                test = filterresult.isSingletonStream();
                if (test)
                {
                    test = filterresult != Globals.FALSE;
                    if (test)
                        filterresult = matchresult;
                    else
                        filterresult = KStream.theEmptyStream;
                }
                else
                {
                    Flowable filterresult1 = filterresult;
                    QueryClosure2 closure = this;
                    // For a multi-valued result, label 3 yields the frame once for each non-FALSE
                    // value and drops the FALSE ones.
                    filterresult = filterresult1.flatmap(new GenericInternalFunction(closure, 3, matchresult));
                }
            }
            return filterresult;
        }
        /// <summary>
        /// Compares `ConstName` from the segment match with `Name` from the goal-list match, using
        /// the `IsEqual` function bound in `env`.
        /// </summary>
        public Flowable CheckMatchResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.ConstName).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds `ConstName` to the first `Epair` argument without checking its form.
        /// </summary>
        public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ConstName, (Flowable)(exp)));
            return cframe;
        }
        /// <summary>
        /// Matcher for `closureid` 0, expecting (`TypeMarker`(x), name). The `TypeMarker` argument
        /// binds `XSymbol`, label 0 binds `Enum` to the whole form, and label 1 binds `Name`.
        /// </summary>
        public Flowable SolveRuleBody(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                Flowable matchresult = SolveRuleGoal(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                return matchresult.flatmap(new GenericInternalFunction(closure, 1, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// One-element rule: the argument after the `TypeMarker` form becomes `Name`.
        /// </summary>
        public Flowable BindRuleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor match followed by label 0, which records the whole form as `Enum`.
        /// </summary>
        public Flowable SolveRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = MatchRuleGoal(exp, cframe, env, globals);
            Flowable matchresult = result;
            QueryClosure2 closure = this;
            return matchresult.flatmap(new GenericInternalFunction(closure, 0, exp, env, globals));
        }
        /// <summary>
        /// Binds `Enum` to the entire `TypeMarker` expression, which `SolveAssertion` later passes
        /// to `GetCompleteName`.
        /// </summary>
        public Flowable BindRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)(exp)));
            return cframe;
        }

        /// <summary>
        /// A non-`TypeMarker` first argument gives null from the check and fails the match.
        /// </summary>
        public Flowable MatchRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker);
            if (exp != null)
                return BindRuleHead(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The `TypeMarker` form must have exactly one argument, which becomes `XSymbol`.
        /// </summary>
        public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test;
            test = exp == Compound.nil;
            bool specialExpression599 = test;
            if (!specialExpression599)
            {
                test = exp.cdr == Compound.nil;
                specialExpression599 = !test;
            }
            if (!specialExpression599)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for `closureid` 0. It converts `Enum`'s complete name back into a type form stored
        /// as `NewEnumType`, then looks up `Name` in it unless that form equals `Enum`.
        /// </summary>
        public Flowable SolveAssertion(Environment env, Globals globals)
        {
            // Draining the `defineVariable` result makes `NewEnumType` available to the lookups on
            // the next lines.
            env.defineVariable(SymbolAtoms.NewEnumType, MUtils.the_sexecuting(SymbolAtoms.CompleteNameToTypeDot, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // The ternary inverts `IsEqual`, so this branch runs when `NewEnumType` equals `Enum`,
            // and the result is the empty list.
            if ((env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.NewEnumType).crossCons(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) == Globals.FALSE)
            {
                return Compound.nil;
            }
            // Otherwise it returns `EnumElementToValue`(`NewEnumType`, `Name`).
            return env.lookupVariable(SymbolAtoms.EnumElementToValue).apply(env.lookupVariable(SymbolAtoms.NewEnumType).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for labels passed to `GenericInternalFunction` and
        /// `GenericPromise`. `state` holds the extra constructor arguments in order, as the casts
        /// show. `arg` is the frame (or value) produced by the previous step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 16, 13, 10 and 2 are the Callxoperator bodies. They adjoin each produced
                // frame to the closure's own `env` and share the static
                // `InternalFunction.addjoinresult` slot to hold the extended environment.
                case 16:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = SolveQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 15:
                    result = BindSingleArgument((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    result = BindExpression((Sexp)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = SolveDisjunction(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    result = BindSequenceRest((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    result = BindSequenceItem((Sexp)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = SolveNegation(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 9:
                    result = BindGoalArgument((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    result = BindGoalFrame((Sexp)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = SolveSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    result = SolveSegmentStart((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = SolveSingleGoal((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = BindChainGoal((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 3 is the filter step: a FALSE comparison returns the empty stream
                // directly, and any other value passes the stored frame on.
                case 3:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = SolveAssertion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    result = BindRuleArgument((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = BindRuleExpression((Sexp)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four operations `apply` performs; it is copied as-is by `getcopy`.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// `globals` is not stored; only `env` reaches the base class.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for `closureid`. On a match with an ordinary `exp`, the body runs once
        /// in `env` extended by the first frame only. When `exp` is `Callxoperator`, the body runs
        /// for every frame through `flatmap` and a label in `call`.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable tmpFrame = null;
            bool test;
            switch (closureid)
            {
                case 3:
                    tmpFrame = SolveConjunction(args, env, globals);
                    test = tmpFrame != KStream.theEmptyStream;
                    if (test)
                    {
                        // The non-Callxoperator branch uses `getHead`, so later alternative
                        // matches are ignored.
                        test = exp != SymbolAtoms.Callxoperator;
                        if (test)
                            result = SolveQuery(env.adjoin(tmpFrame.getHead() as Frame), globals);
                        else
                        {
                            Flowable matchresult = tmpFrame;
                            QueryClosure2 closure = this;
                            result = matchresult.flatmap(new GenericInternalFunction(closure, 16, globals));
                        }
                    }

                    break;
                case 2:
                    tmpFrame = SolveSequence(args, env, globals);
                    test = tmpFrame != KStream.theEmptyStream;
                    if (test)
                    {
                        test = exp != SymbolAtoms.Callxoperator;
                        if (test)
                            result = SolveDisjunction(env.adjoin(tmpFrame.getHead() as Frame), globals);
                        else
                        {
                            Flowable matchresult = tmpFrame;
                            QueryClosure2 closure = this;
                            result = matchresult.flatmap(new GenericInternalFunction(closure, 13, globals));
                        }
                    }
                    break;
                case 1:
                    tmpFrame = SolveGoalList(args, env, globals);
                    test = tmpFrame != KStream.theEmptyStream;
                    if (test)
                    {
                        test = exp != SymbolAtoms.Callxoperator;
                        if (test)
                            result = SolveNegation(env.adjoin(tmpFrame.getHead() as Frame), globals);
                        else
                        {
                            Flowable matchresult = tmpFrame;
                            QueryClosure2 closure = this;
                            result = matchresult.flatmap(new GenericInternalFunction(closure, 10, globals));
                        }
                    }
                    break;
                case 0:
                    tmpFrame = SolveRuleBody(args, env, globals);
                    test = tmpFrame != KStream.theEmptyStream;
                    if (test)
                    {
                        test = exp != SymbolAtoms.Callxoperator;
                        if (test)
                            result = SolveAssertion(env.adjoin(tmpFrame.getHead() as Frame), globals);
                        else
                        {
                            Flowable matchresult = tmpFrame;
                            QueryClosure2 closure = this;
                            result = matchresult.flatmap(new GenericInternalFunction(closure, 2, globals));
                        }
                    }
                    break;
            }
            // No match: under `Callxoperator` the result is the empty stream.
            test = tmpFrame == KStream.theEmptyStream;
            if (test)
            {
                test = exp == SymbolAtoms.Callxoperator;
                if (test)
                    result = KStream.theEmptyStream;
                else
                {
                    // Outside `Callxoperator`, a symbol `exp` is returned unchanged, and any other
                    // `exp` raises `OutOfTheLanguageException`.
                    test = exp is SymbolAtom;
                    if (test)
                        result = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps `closureid` and rebinds to the given environment; null for `globals` is fine
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure2(closureid, env, null);
        }
    }
}
