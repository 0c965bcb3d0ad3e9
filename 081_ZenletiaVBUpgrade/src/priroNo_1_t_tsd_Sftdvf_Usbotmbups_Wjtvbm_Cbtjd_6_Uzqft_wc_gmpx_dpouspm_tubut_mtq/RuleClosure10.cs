/*
 * Rewrites five rule forms by matching an argument list into a Frame of symbol bindings, then
 * building a result expression from operators looked up in the environment. apply picks the rule
 * by closureid and runs a binder, which returns either a Frame or KStream.theEmptyStream. On
 * success, a builder adjoins that frame to the closure's env and reads the bound values back by
 * symbol. Multi-step matches in rule 0 are chained with flatmap and interleave;
 * GenericInternalFunction and GenericPromise objects re-enter through call with a numeric label
 * and a state array. For rules 0, 2 and 3, a CallXOperator second argument maps every matched
 * frame to a result; otherwise the first frame is used.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
    /// <summary>
    /// Closure whose closureid selects one of five rewrite rules in apply, with call as the single
    /// re-entry point for the steps those rules defer. AppendRule creates id-4 instances at run
    /// time, and getcopy rebuilds an instance with the same id over another environment.
    /// </summary>
    [System.Serializable]
    public class RuleClosure10 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches rule 3's arguments. The first three elements are bound to ExprSymbol, Cond1 and
        /// Cond2 in order, and everything after them becomes RestConds. Each step consumes one cons
        /// cell, so a list shorter than three stops at the step that finds nil. For (e c1 c2 c3 c4)
        /// the frame holds e, c1, c2 and a segment of (c3 c4); for (e c1) the result is the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every binder starts from PairFrame.nil and reassigns cframe with the frame returned
            // by addBinding, so each binding is kept for the next step.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cond1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cond2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is passed as both exp and iseg. BindRestSegment wraps exp whole, so
            // zero or more conditions after Cond2 are accepted and (e c1 c2) also matches, with
            // RestConds over nil.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestConds to a SegmentAtom over exp, ending in nil, and returns the extended frame
        /// as a one-frame success. It cannot fail, which is why rule 3 needs no length check after
        /// the third element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestConds, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// Builds rule 3's output in the environment that already holds its frame. The id-4 closure
        /// created here captures that same environment, so when it is applied, BuildSingleton finds
        /// ExprSymbol there. The conditions are Cond1, Cond2 and the RestConds items spliced in by
        /// crossAppend, all wrapped by SegmentSymbol. MapSegment receives the list (closure,
        /// segment), and its result is spliced by crossAppend into OrOperator's argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // With e bound and conditions c1, c2, c3, OrOperator is applied to whatever MapSegment
            // returns for the id-4 closure and the segment of (c1 c2 c3).
            return env.lookupVariable(VbSymbolAtoms.OrOperator).apply(env.lookupVariable(VbSymbolAtoms.MapSegment).apply(new RuleClosure10(4, env, globals).crossCons(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Cond1).crossCons(env.lookupVariable(VbSymbolAtoms.Cond2).crossCons(env.lookupVariable(VbSymbolAtoms.RestConds).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 4 accepts exactly one argument and binds it to XSymbol. (c) succeeds; () fails on
        /// the nil test, and (c d) fails because its cdr is not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test comes first so exp.cdr is read only on a non-empty list.
            if (((((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
        }
        /// <summary>
        /// Passes the list (Expr, X) to SwitchTypenameConditionsToIfCondition. BindSingleArg binds
        /// only XSymbol; ExprSymbol resolves through the captured environment, which for closures
        /// made by AppendRule contains rule 3's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleton(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.SwitchTypenameConditionsToIfCondition).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Rule 2 needs exactly two arguments. The first goes to ExprSymbol; the second must be a
        /// compound accepted by CheckFunctorBody against CaseIsMarker, whose two operands are bound
        /// next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBoundPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After ExprSymbol has taken the first element, this rejects a list with no second
            // element or with a third one, so only (e clause) reaches CheckFunctorBody.
            if (((((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return CheckFunctorBody(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns non-null when exp passes its check against
        /// CaseIsMarker. exp is reassigned to the returned value and cast to Compound, and its cdr
        /// (the operands after the functor) goes to BindPairArgs. A null result ends the match with
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseIsMarker)) != null)) {
                return BindPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two operands and binds them to OpName and CompareExp in that order; one
        /// operand or three give the empty stream. The frame passed in already carries ExprSymbol,
        /// so rule 2's frame ends with three bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length is compared through Equals with the boxed 2, so only a list of exactly two
            // elements takes the binding branch.
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.OpName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CompareExp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Used by both paths of rule 2, directly from apply and through call label 7. It forwards
        /// unchanged to ResolveHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveHead(env, globals);
        }
        /// <summary>
        /// Chooses rule 2's output from the operator bound to OpName. Only AmpEqualAtom is
        /// accepted, and it builds the same IsTypeOperator form that BuildHeadQuery builds for rule
        /// 1. Any other operator goes to ForceSolutions, which reports it and yields a no-op
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the OpName binding; MatchLiteral compares that
            // value with equalp.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(VbSymbolAtoms.OpName).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retStream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchLiteral returns the frame it was given, here PairFrame.nil, or the empty
            // stream, so the identity test against theEmptyStream below is the whole decision.
            retStream = MatchLiteral(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            if (!(((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead())));
                // IsTypeOperator is applied to two ToResArrow results: one over ExprSymbol, and
                // one over CompleteNameToTypeDot applied to CompareExp. The adjoin on the line
                // above adds the frame returned by MatchLiteral, which started from PairFrame.nil.
                return env.lookupVariable(VbSymbolAtoms.IsTypeOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.CompleteNameToTypeDot).apply(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            } else {
                // The failure path also adjoins a frame, taken here from PairFrame.nil, before
                // ForceSolutions runs. ForceSolutions reads OpName from the bindings that apply or
                // call adjoined earlier.
                retStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead())));
                return ForceSolutions(env, globals);
            }
        }
        /// <summary>
        /// Handles an operator other than AmpEqualAtom. The message is StringAppend of
        /// InvalidOperationNameMessageAtom and the OpName value, passed to ReportErrorToConsole.
        /// forceAllSolutions is called on the stream that call returns, and its value is dropped,
        /// so only that call's effect matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(VbSymbolAtoms.ReportErrorToConsole).apply(env.lookupVariable(VbSymbolAtoms.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VisualBasicTokens.InvalidOperationNameMessageAtom)).crossCons(env.lookupVariable(VbSymbolAtoms.OpName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // The rule's own result is NopOperator applied to an empty argument list, so an
            // unknown operator still produces output and does not fail the match.
            return env.lookupVariable(VbSymbolAtoms.NopOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Tests expr against AmpEqualAtom with equalp. A match returns cframe unchanged as a
        /// one-frame success; anything else returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(expr.equalp(VisualBasicTokens.AmpEqualAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rule 1 accepts exactly two arguments, bound to ExprSymbol and CompareExp. Unlike rule 2
        /// there is no operator check: (e t) succeeds, while (e) and (e t u) return the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CompareExp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same construction as the AmpEqualAtom branch of ResolveHead: IsTypeOperator over
        /// ToResArrow(Expr) and ToResArrow(CompleteNameToTypeDot(CompareExp)). Editing one copy and
        /// not the other makes rules 1 and 2 produce different forms for matching input.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.IsTypeOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.CompleteNameToTypeDot).apply(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Rule 0 takes exactly two arguments. The switch expression is bound to ExprSymbol first,
        /// so that MatchPairFrame can later compare each clause's subject against it. The second
        /// argument must be a SegmentAtom holding the case items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Rejects a missing or extra argument after the expression, so only (e segment)
            // reaches MatchSegmentAtom.
            if (((((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The frame built so far, holding only ExprSymbol, is threaded through every matcher
            // below, and later bindings are added to it.
            return MatchSegmentAtom(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a SegmentAtom and continues with the compound from its segmentValue; any
        /// other expression, including a plain list, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MapSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the case items into the first one, which must match the full case pattern, and
        /// the rest. Each frame produced for the first item goes through call label 5 to
        /// BindSegmentRest with the cdr, which binds Cases. For items (k1 k2 k3), k1 is matched and
        /// Cases becomes a segment of (k2 k3). An empty item list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // flatmap applies the label-5 function to each frame from the first item's stream.
                // exp.cdr, env and globals travel in the state array, and the frame arrives as
                // call's arg.
                return CheckSegmentItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 5. It passes the remaining items to BindSegmentFrame, which
        /// binds Cases to a segment over them, so an empty remainder still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cases, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// A case item must pass wfeCheckExpression. The returned value replaces exp and is walked
        /// as a compound by ExpandItems; a null result fails this item and with it the whole rule-0
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)) {
                return ExpandItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head of one case item against CaseMarker or PercentCase through
        /// InterleaveLeftFrames. Each resulting frame is sent, with the item's tail, through call
        /// label 4 to ExpandItemsStep. An empty item fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return InterleaveLeftFrames(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The element after the item's head must be a clause accepted by CheckItem. Every frame
        /// from it goes through call label 3 to BindRemaining, which binds the elements after the
        /// clause to Seq. An item holding only a head fails here on nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemsStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Called from call label 3 with the elements that follow the clause. BindSegmentValue
        /// binds them to Seq as a segment, so an item with no such elements also succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Seq to a SegmentAtom over exp, ending in nil, and returns the extended frame as a
        /// one-frame success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Seq, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// Applies the same wfeCheckExpression gate as CheckSegmentItem, but to the clause inside a
        /// case item; success continues in ExpandItemsOuter with the returned compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)) {
                return ExpandItemsOuter(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the clause head against TypeofIs or IsTypeMarker, then sends each frame, with
        /// the clause's tail, through call label 2 to MatchPairFrame. An empty clause fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemsOuter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return InterleaveRightFrames(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the clause's two operands. The first must be equalp to the value already bound to
        /// ExprSymbol, so a clause about a different expression rejects the case; the second is
        /// bound to TypeSymbol. Any other operand count fails. With ExprSymbol bound to e, (e T)
        /// yields a frame where TypeSymbol is T, and (f T) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            bool boolWhereClause = exp.Length().Equals(2);
            if (boolWhereClause) {
                // getBinding reads ExprSymbol from the frame started in ParseSegmentArg;
                // firstValue supplies the value compared with exp.car.
                boolWhereClause = cframe.getBinding(VbSymbolAtoms.ExprSymbol).firstValue().equalp(exp.car);
                if (!(boolWhereClause)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Yields frames for a clause head accepted by TypeofIs, combined with those of a deferred
        /// IsTypeMarker test. cframe is saved in w_ before the first matcher runs, so the promise
        /// (call label 1) tests the same exp against the same frame. Both matchers return cframe
        /// unchanged, so the stream holds one frame for each matcher that accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRightFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame w_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_ = null;
            x_ = MatchTypedPattern(exp, cframe, env, globals);


            // GenericPromise carries exp, the saved frame, env and globals in that order, matching
            // how call label 1 unpacks state; interleave joins its frames with x_.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(x_)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, w_, env, globals }));
        }
        /// <summary>
        /// Accepts exp when it is IsTypeMarker itself or a typed expression whose inner expression
        /// is IsTypeMarker. It returns cframe unchanged and binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!exp.equalp(VbSymbolAtoms.IsTypeMarker) && !(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.IsTypeMarker)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as MatchTypedExpression, but for TypeofIs. This is the immediate side of
        /// InterleaveRightFrames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!exp.equalp(VbSymbolAtoms.TypeofIs) && !(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.TypeofIs)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same scheme as InterleaveRightFrames, applied to the head of a case item: a CaseMarker
        /// test runs now, and a PercentCase test is deferred through call label 0, both over the
        /// saved frame w_.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLeftFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame w_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_ = null;
            x_ = MatchTypedVariable(exp, cframe, env, globals);


            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(x_)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, w_, env, globals }));
        }
        /// <summary>
        /// Accepts PercentCase, bare or as the inner expression of a typed expression, and returns
        /// cframe unchanged. It runs only when the promise from InterleaveLeftFrames is forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!exp.equalp(VbSymbolAtoms.PercentCase) && !(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.PercentCase)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts CaseMarker, bare or typed, and returns cframe unchanged. It is the immediate
        /// side of InterleaveLeftFrames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!exp.equalp(VbSymbolAtoms.CaseMarker) && !(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseMarker)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Builds rule 0's output: TypeSwitch2 applied to the list (Expr, Expr, Cases). Cases is
        /// the segment of case items after the first one, as BindSegmentFrame bound it, and is
        /// placed as one element by crossCons rather than spliced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.TypeSwitch2).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Re-entry point for deferred steps. Labels 0 and 1 come from GenericPromise: they take
        /// every argument from state and ignore arg. Labels 2 to 5 come from flatmap: arg is the
        /// frame, and state holds the remaining list, env and globals. Labels 6 to 8 carry only
        /// globals and turn arg into an environment before building the output for rules 0, 2 and
        /// 3. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            switch (label) {
                case 8: {
                    // For labels 6 to 8, arg.getHead() is adjoined to this closure's env, stored
                    // in the static InternalFunction.addjoinresult, and passed straight to the
                    // builder on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retval = AppendRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                }
                case 7: {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retval = ResolveHeadCase(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                }
                case 6: {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retval = BuildConsQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                }
                case 5: {
                    retval = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                }
                case 4: {
                    retval = ExpandItemsStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                }
                case 3: {
                    retval = BindRemaining((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                }
                case 2: {
                    retval = MatchPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                }
                case 1: {
                    retval = MatchTypedExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    break;
                }
                case 0: {
                    retval = MatchTypedConstant((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    break;
                }
            }
            return retval;
        }
        /// <summary>
        /// Selects the rule that apply runs, 0 through 4. Set by the constructor and carried over
        /// by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, where apply and call read it as env; only
        /// cid is stored here.
        /// </summary>
        public RuleClosure10(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid over args. Each case first runs its binder, and a
        /// non-empty result is a stream of frames. Rules 0, 2 and 3 then test exp against
        /// CallXOperator: if it matches, every frame is mapped to an output through call label 6, 7
        /// or 8; otherwise only the first frame is adjoined to env and built. Rules 1 and 4 use the
        /// first frame whatever exp is.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retStream = null;
            switch (closureid) {
                case 4: {
                    // BindSingleArg returns at most one frame, so taking its head loses no match.
                    retStream = BindSingleArg(args, env, globals);
                    if (!(((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        retval = BuildSingleton(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead()))), globals);
                    }
                    break;
                }
                case 3: {
                    retStream = BindThreeTerms(args, env, globals);
                    if (!(((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        // The == test against CallXOperator decides between a lazy stream over all
                        // frames and a single directly built result.
                        if (((exp) == (VbSymbolAtoms.CallXOperator))) {
                            retval = retStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                        } else {
                            retval = AppendRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead()))), globals);
                        }
                    }
                    break;
                }
                case 2: {
                    retStream = ParseBoundPair(args, env, globals);
                    if (!(((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        if (((exp) == (VbSymbolAtoms.CallXOperator))) {
                            retval = retStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                        } else {
                            retval = ResolveHeadCase(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead()))), globals);
                        }
                    }
                    break;
                }
                case 1: {
                    retStream = BindHeadAndTail(args, env, globals);
                    if (!(((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        retval = BuildHeadQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead()))), globals);
                    }
                    break;
                }
                case 0: {
                    // Rule 0's binder can yield several frames, because both interleaved matchers
                    // may accept. With CallXOperator all of them reach BuildConsQuery through
                    // label 6; otherwise only the head does.
                    retStream = ParseSegmentArg(args, env, globals);
                    if (!(((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                        if (((exp) == (VbSymbolAtoms.CallXOperator))) {
                            retval = retStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                        } else {
                            retval = BuildConsQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retStream.getHead()))), globals);
                        }
                    }
                    break;
                }
            }
            // A failed match is answered from exp. With CallXOperator, the empty stream signals no
            // solution; a SymbolAtom is returned as it came; any other value raises
            // OutOfTheLanguageException.
            if (((retStream) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                if (((exp) == (VbSymbolAtoms.CallXOperator))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        return exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Makes a closure that runs the same rule over the given environment. No Globals is passed
        /// in, because apply receives globals on each call.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.RuleClosure10(closureid, env, null);
        }
    }
}
