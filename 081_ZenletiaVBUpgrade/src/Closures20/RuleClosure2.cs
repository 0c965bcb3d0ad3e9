/*
 * Implements four pattern-directed rewrite rules in one closure, picked by closureid. apply
 * matches the argument list against the chosen rule's pattern, runs that rule's guard, then
 * evaluates its body in the closure's environment extended with the match frame. Matchers return a
 * Frame on success and KStream.theEmptyStream on failure. Multi-step patterns are chained with
 * flatmap and GenericInternalFunction, and each integer label is routed back into call, which
 * resumes the matching method with the saved state array. Guards that yield several answers are
 * filtered by small labels that drop FALSE.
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
namespace Zenletia.VBUpgrade.Closures20 {
    
    /// <summary>
    /// Closure whose apply behaviour depends on closureid (0 to 3). call is the continuation
    /// dispatcher for every label this class hands to GenericInternalFunction, so a label number
    /// and the method it resumes must be kept in step.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : ClosureAtom {
        /// <summary>
        /// Rule 3 matcher. It binds Type1 to the first argument and runs the TypeIsColor guard on
        /// it. Only frames that pass reach label 25, which matches the remaining arguments.
        /// Example: for (a b c), Type1=a is checked first, then (b c) goes to BindPairArguments.
        /// </summary>
        public Flowable ConjoinGoals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return this.ContinueWithMatch(this.BindFirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            } else {
                // An empty argument list cannot match, so rule 3 fails at once.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two remaining arguments and binds Type2, then Expression. Any other
        /// length, zero or three included, gives the empty stream and the whole rule fails.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard step. A failed match passes through as empty; otherwise the guard runs in the
        /// environment extended with the frame. An empty guard fails, a multi-answer guard is
        /// filtered per answer by label 24, a single FALSE fails, and any other single value
        /// returns the original match frame rather than the guard value.
        /// </summary>
        public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult != KStream.theEmptyStream) {
            } else {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            // The frame must be adjoined so that RunQuery's lookup of Type1 finds the freshly
            // bound value.
            result = this.RunQuery(env.adjoin((Frame) matchresult), globals);
            if (result != KStream.theEmptyStream) {
            } else {
                result = KStream.theEmptyStream;
                return result;
            }
            if (result.isSingletonStream()) {
            } else {
                // Each FALSE answer is dropped and every other answer is replaced by the saved
                // match frame, so the stream yields frames, not guard values.
                return result.flatmap(new GenericInternalFunction(this, 24, new object[] { matchresult }));
            }
            if (result == Globals.FALSE) {
                return KStream.theEmptyStream;
            } else {
                // The guard's value is discarded; only the match frame carries on to label 25.
                result = matchresult;
            }
            return result;
        }
        public Flowable RunQuery(Environment env, Globals globals) {
            // Builds the one-element list (Type1) with crossCons onto nil and applies the function
            // bound to TypeIsColor to it.
            return env.lookupVariable(UpgradeSymbols.TypeIsColor).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons((Flowable) Compound.nil), null, globals);
        }
        public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Binding cannot fail here, so the extended frame itself is the success value.
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Rule 3 body. TypeComplete is defined from ResolveGoal and forced first, because
        /// IsSatisfiable reads it back, so this order is required. If TypeComplete's head has type
        /// ColorCompleteName, the result is KeywordFuncall applied to (KeywordId applied to the
        /// CompoundSlot43 list, ForceType applied to (AmpLong(), Expression)). Otherwise
        /// FromOleColor is applied to (Expression).
        /// </summary>
        public Flowable EvaluateConditional(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(UpgradeSymbols.TypeComplete, this.ResolveGoal(env, globals))).forceAllSolutions();
            Flowable result;
            if (this.IsSatisfiable(env, globals).getHead() != Globals.FALSE) {
                // CompoundSlot43 is built once, on first use, from
                // DrawingColorTranslatorFromOleName and stored in VbNameTable, so later calls
                // reuse that same list.
                result = env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(((Compound) (VbNameTable.CompoundSlot43 != null ? VbNameTable.CompoundSlot43 : (VbNameTable.CompoundSlot43 = new Compound(VbNameTable.DrawingColorTranslatorFromOleName, Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            } else {
                result = env.lookupVariable(UpgradeSymbols.FromOleColor).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals);
            }
            return result;
        }
        /// <summary>
        /// Returns Globals.TRUE or Globals.FALSE according to whether the head of TypeComplete
        /// passes CheckTypeMatch; the match frame itself is discarded.
        /// </summary>
        public Flowable IsSatisfiable(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(UpgradeSymbols.TypeComplete).getHead();
            if (this.CheckTypeMatch(head, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }
        public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Success returns the unchanged frame; only the AMHelper.isType test decides the
            // outcome.
            if (AMHelper.isType(UpgradeSymbols.ColorCompleteName, expr, env, globals)) {
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Flattens Type2 with GetFlattenType and tries to match the head of the result as an
        /// AmpType functor with exactly one argument. On success, Thetype is bound to that whole
        /// expression and GetCompleteName, executed against SymbolTableStar, is applied to
        /// (Thetype). On failure, Type2 is returned unchanged.
        /// </summary>
        public Flowable ResolveGoal(Environment env, Globals globals) {
            Sexp flattened = env.lookupVariable(UpgradeSymbols.GetFlattenType).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = this.MatchGoalBindings(flattened, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the first match frame is used, even if the matcher yielded more.
                env = env.adjoin((Frame) result.getHead());
                return MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Thetype).crossCons(Compound.nil), null, globals);
            } else {
                // result is reset to the empty frame before adjoining, so no bindings from the
                // failed match reach the Type2 lookup.
                result = PairFrame.nil;
                env = env.adjoin((Frame) result.getHead());
                return env.lookupVariable(UpgradeSymbols.Type2);
            }
        }
        public Flowable MatchGoalBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The functor match runs first, then label 23 binds Thetype to the original whole
            // expression in every frame it yields.
            return this.MatchFunctorArguments(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp, env, globals }));
        }
        public Flowable BindGoalVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Thetype, (Flowable) exp));
            return cframe;
        }
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The helper gives back the expression when its functor is AmpType and null otherwise.
            // The arguments are then the cdr of that compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null) {
                return this.BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The negated test means the list is non-empty and its tail is nil, so it has exactly
            // one argument. Example: (t) binds X to t, while () and (t u) both fail.
            if ((exp == Compound.nil || exp.cdr != Compound.nil) == false) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, (Flowable) exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 matcher, in three stages chained through flatmap. Label 16 binds KeywordInt to a
        /// first argument that is a bare AmpInteger functor with no arguments. Label 18 keeps only
        /// frames for which IsIntToShortForced on KeywordInt is not FALSE. Label 21 then matches
        /// the remaining two arguments.
        /// </summary>
        public Flowable ProcessTwoGoals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return this.MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two arguments. SrcType is bound before the check below, because that check
        /// reads SrcType through the environment.
        /// </summary>
        public Flowable BindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
            } else {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SrcType, (Flowable) exp.car));
            // Acts as a negation. If SrcType is itself a bare AmpInteger functor that passes the
            // IsIntToShortForced guard (labels 20 and 19), the rule fails. Matching goes on to
            // bind Expr only when that stream is the empty stream.
            if (this.MatchGoalExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals })) == KStream.theEmptyStream) {
            } else {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable) exp.car));
            exp = exp.cdr;
            return cframe;
        }
        public Flowable ExecuteBoundGoal(Environment env, Globals globals) {
            // Runs IsIntToShortForced on SrcType through the_sexecuting. Label 20 treats an empty
            // result or FALSE as failure.
            return MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.SrcType));
        }
        public Flowable MatchGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Pure delegation; the frame passed in already holds SrcType.
            return this.MatchFunctorExpression(exp, cframe, env, globals);
        }
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null) {
                return this.CheckEmptyArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only when the functor had no arguments at all, as in a bare (AmpInteger).
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExecuteGoalFromEnvironment(Environment env, Globals globals) {
            // Same guard as ExecuteBoundGoal, but applied to KeywordInt, which the first-argument
            // match bound.
            return MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.KeywordInt));
        }
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.ProcessExpression(exp, cframe, env, globals);
        }
        public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // After the functor check, label 16 binds KeywordInt to the whole first expression,
            // not to its arguments.
            return this.MatchFunctorTail(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp, env, globals }));
        }
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.KeywordInt, (Flowable) exp));
            return cframe;
        }
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null) {
                return this.CheckNoArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckNoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 body. Result is first defined as ForceTypeExpanded applied to (AmpShort(),
        /// SrcType, Expr) and forced. If IsNull on Result gives anything other than FALSE, Result
        /// is overwritten with ForceType2 applied to (KeywordInt, SrcType, Expr). When IsNull gives
        /// FALSE, the conditional yields TRUE and nothing changes.
        /// </summary>
        public Flowable EvaluateNegation(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ForceTypeExpanded).apply(env.lookupVariable(UpgradeSymbols.AmpShort).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SrcType).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            ((Sexp) (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ForceType2).apply(env.lookupVariable(UpgradeSymbols.KeywordInt).crossCons(env.lookupVariable(UpgradeSymbols.SrcType).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
            // Looked up after both steps, so it returns whichever value setVariable left in place.
            return env.lookupVariable(UpgradeSymbols.Result);
        }
        /// <summary>
        /// Rule 1 matcher over three arguments. The first is an AmpArray (Type1, Indexes1,
        /// TargetType) and the second another AmpArray (Type2, Indexes2, SourceType). The third is
        /// exactly one AmpCall expression, bound whole as Expression, whose first argument must be
        /// AmpId applied to ArrayKeyword alone. Label 12 then guards on CurrentStatement.
        /// </summary>
        public Flowable ProcessAllGoals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return this.ProcessSlotGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation of ProcessAllGoals for the tail. An empty tail fails, so at least two
        /// arguments are needed.
        /// </summary>
        public Flowable ProcessGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return this.ProcessPatternGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument must remain; a fourth argument makes the whole match fail.
            if ((exp == Compound.nil || exp.cdr != Compound.nil) == false) {
                return this.MatchNegatedGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateNegatedGoal(Environment env, Globals globals) {
            return this.CheckGoalSucceeds(env, globals);
        }
        public Flowable MatchNegatedGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.ProcessAssertion(exp, cframe, env, globals);
        }
        /// <summary>
        /// Guard that ignores the match frame's own expression. It looks up CurrentStatement and
        /// returns TRUE only when that head is an AmpEquals functor with exactly two arguments. The
        /// frame built while checking is thrown away; only emptiness is tested.
        /// </summary>
        public Flowable CheckGoalSucceeds(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Frame cframe = PairFrame.nil;
            if (this.MatchNegatedExpression(head, cframe, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }
        public Flowable MatchNegatedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpEquals)) != null) {
                return this.BindNegatedArgument(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindNegatedArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The length test guarantees both arguments exist. The first is skipped and Expression
            // is bound to the second.
            if (exp.Length() == 2) {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessAssertion(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // After the AmpCall check succeeds, label 10 binds Expression to the whole AmpCall
            // expression.
            return this.MatchAssertionFunctor(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
        }
        public Flowable BindAssertion(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp));
            return cframe;
        }
        public Flowable MatchAssertionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null) {
                return this.ProcessAssertionArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessAssertionArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // At least one argument is required. The first goes to MatchSegmentFunctor, and label
            // 9 binds the rest as Params.
            if (exp != Compound.nil) {
                return this.MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Params holds a SegmentAtom over the remaining list, so any number of trailing
            // arguments matches, none included.
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null) {
                return this.CheckSegmentEnd(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Passes only for exactly one argument that is equalp to ArrayKeyword. Example:
            // (ArrayKeyword) passes, while () or (ArrayKeyword x) fail.
            if ((exp == Compound.nil || exp.cdr != Compound.nil || exp.car.equalp(VbNameTable.ArrayKeyword) == false) == false) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessPatternGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Label 8 binds SourceType to the whole AmpArray expression in each frame the functor
            // match yields.
            return this.MatchPatternFunctor(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
        }
        public Flowable BindPatternVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, (Flowable) exp));
            return cframe;
        }
        public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null) {
                return this.ProcessPatternArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An AmpArray with no arguments fails. Otherwise the first argument becomes Type2 and
            // everything after it, possibly nothing, becomes the Indexes2 segment. Example:
            // (AmpArray t i j) gives Type2=t and Indexes2=(i j).
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable) exp.car));
                exp = exp.cdr;
            }
            return this.BindPatternSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindPatternSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Indexes2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ProcessSlotGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Label 7 binds TargetType to the whole first AmpArray expression.
            return this.MatchSlotFunctor(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }
        public Flowable BindSlotVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, (Flowable) exp));
            return cframe;
        }
        public Flowable MatchSlotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null) {
                return this.ProcessSlotArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessSlotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same shape as ProcessPatternArguments, but binds Type1 and Indexes1, so the two
            // array arguments keep separate names.
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, (Flowable) exp.car));
                exp = exp.cdr;
            }
            return this.BindSlotSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSlotSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Indexes1, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rule 1 body: KeywordCast applied to three values, each first passed through ToRes, in
        /// the order Expression, TargetType, Type2.
        /// </summary>
        public Flowable BuildJoinQuery(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 0 matcher: two AmpArray functors, then exactly one more argument bound as
        /// Expression. The first array binds Type1, Indexes1 and TargetType (label 0); the second
        /// binds Type2 and Indexes2 (labels 5 and 4). CheckJoinSucceeds then guards the frame
        /// through ResolveJoinResult.
        /// </summary>
        public Flowable ProcessJoinGoals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return this.ProcessJoinFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessJoinRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return this.MatchBranchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckSingleJoin(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil || exp.cdr != Compound.nil) == false) {
                // The last argument is bound as Expression before the guard runs, so the guard
                // sees a complete frame.
                return this.ResolveJoinResult(this.BindJoinArgument(exp.car, cframe, env, globals), env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same guard shape as ContinueWithMatch. Empty fails, multiple answers are filtered by
        /// label 3, a single FALSE fails, and otherwise the match frame is returned.
        /// </summary>
        public Flowable ResolveJoinResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult != KStream.theEmptyStream) {
            } else {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            result = this.CheckJoinSucceeds(env.adjoin((Frame) matchresult), globals);
            if (result != KStream.theEmptyStream) {
            } else {
                result = KStream.theEmptyStream;
                return result;
            }
            if (result.isSingletonStream()) {
            } else {
                return result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
            }
            if (result == Globals.FALSE) {
                return KStream.theEmptyStream;
            } else {
                result = matchresult;
            }
            return result;
        }
        public Flowable CheckJoinSucceeds(Environment env, Globals globals) {
            // notEqual is TRUE when Equal(Type1, Type2) gives FALSE. Label 2 then decides: a TRUE
            // value is kept as is, while FALSE triggers the integer comparison in
            // EvaluateCondition.
            Flowable notEqual = env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            return notEqual.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
        }
        public Flowable BindJoinArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Second half of the rule 0 guard. A symbolic value cannot be decided and throws. When the
        /// types compared equal (FALSE), the guard still passes if Type1 is a bare AmpInteger and
        /// IsIntToShortForced gives unequal values for Type1 and Type2. Example: equal forced
        /// results give FALSE, and the rule fails.
        /// </summary>
        public Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable reduced = this.TestConditionHead(env, globals).getHead() != Globals.FALSE ? (env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.Type1)).crossCons(MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.Type2)).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE;
                // Label 1 passes the reduced value through ReduceCondition, which applies the same
                // symbolic check again.
                return reduced.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        public Flowable TestConditionHead(Environment env, Globals globals) {
            // TRUE only when the head of Type1 is an AmpInteger functor with no arguments.
            Sexp head = env.lookupVariable(UpgradeSymbols.Type1).getHead();
            Frame cframe = PairFrame.nil;
            if (this.MatchConditionFunctor(head, cframe, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }
        public Flowable MatchConditionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null) {
                return this.CheckConditionEnd(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckConditionEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final step of the rule 0 guard: symbolic values throw, FALSE stays FALSE, and anything
        /// else is returned unchanged.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        public Flowable MatchBranchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null) {
                return this.ProcessBranchArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessBranchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                // Binds Type2 and Indexes2 exactly as ProcessPatternArguments does, for rule 0's
                // second array.
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable) exp.car));
                exp = exp.cdr;
            }
            return this.BindBranchSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindBranchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Indexes2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ProcessJoinFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Label 0 binds TargetType to the whole first AmpArray expression.
            return this.MatchSequenceFunctor(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        public Flowable BindSequenceVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, (Flowable) exp));
            return cframe;
        }
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null) {
                return this.ProcessSequenceArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessSequenceArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                // The first array argument becomes Type1 and the rest become the Indexes1 segment.
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, (Flowable) exp.car));
                exp = exp.cdr;
            }
            return this.BindSequenceSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Indexes1, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rule 0 body: GenerateCastArray applied to (TargetType, Expression).
        /// </summary>
        public Flowable ApplyPairGoal(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.GenerateCastArray).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher. Each label resumes one step with the values saved in state when
        /// the GenericInternalFunction was created; arg is the value flatmap feeds in, usually a
        /// match frame. Labels 26, 22, 15 and 6 run rule bodies per match in Callxoperator mode;
        /// 24, 19, 17, 11 and 3 filter guard answers; the rest continue matching. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 26:
                // Adjoins onto the closure's own env, not one from state. The extended environment
                // is stored in the static InternalFunction.addjoinresult and then passed to the
                // body.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = this.EvaluateConditional(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 25:
                result = this.BindPairArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 24:
                // Drops a FALSE guard answer; any other answer is replaced by the match frame
                // saved in state.
                if (arg == Globals.FALSE) {
                    return KStream.theEmptyStream;
                } else {
                    result = (Flowable) state[0];
                }
                break;
            case 23:
                result = this.BindGoalVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 22:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = this.EvaluateNegation(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 21:
                result = this.BindArgumentPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 20:
                // Rule 2 negation guard. The environment is extended with the frame holding
                // SrcType, and the result decides whether arg survives. Empty, multi-answer and
                // FALSE results are handled as in ContinueWithMatch.
                Flowable boundGoal = this.ExecuteBoundGoal(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
                if (boundGoal != KStream.theEmptyStream) {
                } else {
                    result = KStream.theEmptyStream;
                    break;
                }
                if (boundGoal.isSingletonStream()) {
                } else {
                    return boundGoal.flatmap(new GenericInternalFunction(this, 19, new object[] { arg }));
                }
                // A single non-FALSE answer returns the frame itself, which ends the label early.
                if (boundGoal != Globals.FALSE) {
                    return arg;
                } else {
                    result = KStream.theEmptyStream;
                }
                break;
            case 19:
                if (arg == Globals.FALSE) {
                    return KStream.theEmptyStream;
                } else {
                    result = (Flowable) state[0];
                }
                break;
            case 18:
                // Rule 2 first-argument guard on KeywordInt, with the same empty, multi-answer and
                // FALSE handling.
                Flowable expressionGoal = this.ExecuteGoalFromEnvironment(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
                if (expressionGoal != KStream.theEmptyStream) {
                } else {
                    result = KStream.theEmptyStream;
                    break;
                }
                if (expressionGoal.isSingletonStream()) {
                } else {
                    return expressionGoal.flatmap(new GenericInternalFunction(this, 17, new object[] { arg }));
                }
                if (expressionGoal != Globals.FALSE) {
                    return arg;
                } else {
                    result = KStream.theEmptyStream;
                }
                break;
            case 17:
                if (arg == Globals.FALSE) {
                    return KStream.theEmptyStream;
                } else {
                    result = (Flowable) state[0];
                }
                break;
            case 16:
                result = this.BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 15:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = this.BuildJoinQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 14:
                result = this.ProcessGoalList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 13:
                result = this.ProcessSingleGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 12:
                // Rule 1 CurrentStatement guard. TRUE keeps arg, the match frame, and FALSE drops
                // it.
                Flowable negatedGoal = this.EvaluateNegatedGoal(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
                if (negatedGoal != KStream.theEmptyStream) {
                } else {
                    result = KStream.theEmptyStream;
                    break;
                }
                if (negatedGoal.isSingletonStream()) {
                } else {
                    return negatedGoal.flatmap(new GenericInternalFunction(this, 11, new object[] { arg }));
                }
                if (negatedGoal != Globals.FALSE) {
                    return arg;
                } else {
                    result = KStream.theEmptyStream;
                }
                break;
            case 11:
                if (arg == Globals.FALSE) {
                    return KStream.theEmptyStream;
                } else {
                    result = (Flowable) state[0];
                }
                break;
            case 10:
                result = this.BindAssertion((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 9:
                result = this.BindRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 8:
                result = this.BindPatternVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 7:
                result = this.BindSlotVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 6:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = this.ApplyPairGoal(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 5:
                result = this.ProcessJoinRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 4:
                result = this.CheckSingleJoin((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 3:
                if (arg == Globals.FALSE) {
                    return KStream.theEmptyStream;
                } else {
                    result = (Flowable) state[0];
                }
                break;
            case 2:
                // state holds env and globals; arg is the TRUE or FALSE produced by
                // CheckJoinSucceeds.
                result = this.EvaluateCondition(arg, (Environment) state[0], (Globals) state[1]);
                break;
            case 1:
                result = this.ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
                break;
            case 0:
                result = this.BindSequenceVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which rule apply runs. The constructor sets it, and getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        
        //constructor
        public RuleClosure2(int cid, Environment env, Globals globals): base(env) {
            // The environment goes to ClosureAtom, and apply reads it back as this.env.
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule for closureid. When exp is Callxoperator, every match frame is evaluated
        /// through flatmap and a stream is returned. Otherwise only the first frame is used and the
        /// body is evaluated directly. An id outside 0 to 3 leaves matches null, which is not the
        /// empty stream, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable matches = null;
            switch (this.closureid) {
            case 3:
                matches = ConjoinGoals(args, this.env, globals);
                if (matches != KStream.theEmptyStream) {
                    if (exp != UpgradeSymbols.Callxoperator) {
                        result = this.EvaluateConditional(this.env.adjoin((Frame) matches.getHead()), globals);
                    } else {
                        result = matches.flatmap(new GenericInternalFunction(this, 26, new object[] { globals }));
                    }
                }
                break;
            case 2:
                matches = this.ProcessTwoGoals(args, this.env, globals);
                if (matches != KStream.theEmptyStream) {
                    if (exp != UpgradeSymbols.Callxoperator) {
                        result = this.EvaluateNegation(this.env.adjoin((Frame) matches.getHead()), globals);
                    } else {
                        result = matches.flatmap(new GenericInternalFunction(this, 22, new object[] { globals }));
                    }
                }
                break;
            case 1:
                matches = this.ProcessAllGoals(args, this.env, globals);
                if (matches != KStream.theEmptyStream) {
                    if (exp != UpgradeSymbols.Callxoperator) {
                        result = this.BuildJoinQuery(this.env.adjoin((Frame) matches.getHead()), globals);
                    } else {
                        result = matches.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
                    }
                }
                break;
            case 0:
                matches = this.ProcessJoinGoals(args, this.env, globals);
                if (matches != KStream.theEmptyStream) {
                    if (exp != UpgradeSymbols.Callxoperator) {
                        result = this.ApplyPairGoal(this.env.adjoin((Frame) matches.getHead()), globals);
                    } else {
                        result = matches.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                    }
                }
                break;
            }
            // Only a failed match reaches the else branch. There, Callxoperator mode returns the
            // empty stream, a SymbolAtom exp is returned unchanged, and anything else throws
            // OutOfTheLanguageException.
            if (matches != KStream.theEmptyStream) {
            } else {
                if (exp != UpgradeSymbols.Callxoperator) {
                } else {
                    return KStream.theEmptyStream;
                }
                if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        //This is an override form ClosureAtom
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps closureid but binds to the new environment, passing null for globals,
            // which the constructor does not read.
            return new RuleClosure2(this.closureid, env, null);
        }
    }
    
}
