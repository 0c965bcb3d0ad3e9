/*
 * Implements four rewrite rules over upgrade expression lists, with apply choosing one by
 * closureid. Each rule pattern-matches the argument list into a binding Frame, runs a guard in the
 * closure environment extended with that frame, and builds a replacement expression from the bound
 * variables. Matching is a chain of small methods that return KStream.theEmptyStream on failure or
 * a Frame, used as a one-item Flowable, on success. Where a step can yield a stream, the rest of
 * the chain resumes through a GenericInternalFunction or GenericPromise that carries an integer
 * label and a state array, and call dispatches these back to the right method. The label numbers,
 * state array layouts and the casts in call must therefore change together.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    /// <summary>
    /// Marked Serializable. Its only own field is closureid, the rule selector that apply reads.
    /// </summary>
    [Serializable]
    public class SyntaxRuleClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule apply runs: values 3, 2, 1 and 0 each pick a matcher and builder pair.
        /// It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Rule 3 matcher, step one. The first argument must be exactly the bare (AmpBoolean) form
        /// with no arguments. Label 18 then continues with the remaining arguments for each frame
        /// produced. An empty argument list fails at once.
        /// </summary>
        public Flowable MatchHeadPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Each call starts from the empty PairFrame.nil frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fallocation = PairFrame.nil;

            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = MatchFunctorExpression(exp.car, fallocation, env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 18;
                    // The state holds what label 18 needs besides the frame: the unmatched tail,
                    // the environment and globals, in that order, matching the casts in call.
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Rule 3 step two, reached per frame through label 18. It binds SourceType to the second
        /// argument, filters through ContinueIfMatched, then continues with label 17 on the tail
        /// after it. For args ((AmpBoolean) s e) it receives (s e), binds SourceType=s and passes
        /// (e) on.
        /// </summary>
        public Flowable MatchTailPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = ContinueIfMatched(BindMatchResult(exp.car, cframe, env, globals), env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 17;
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Rule 3 final step (label 17). The tail must hold exactly one element, which is bound to
        /// Expr. For tail (e) Expr=e; for () or (e x) the rule fails.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                // Rejects both an empty tail and a tail with more than one element.
                if (exp == Compound.nil || exp.cdr != Compound.nil)
                {
                    return KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// Applies the rule 3 guard to a candidate frame. On success it returns the same frame
        /// stream unchanged, because the guard only filters and adds no bindings. The guard runs in
        /// env adjoined with the frame, so it can read the SourceType just bound. An empty match
        /// result is returned before the guard is evaluated.
        /// </summary>
        public Flowable ContinueIfMatched(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable forzable2 = null;
            // The cast relies on matchresult being a Frame, which holds because BindMatchResult
            // returns the frame itself.
            forzable2 = CheckNotFalseAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (forzable2 == KStream.theEmptyStream)
            {
                forzable2 = KStream.theEmptyStream;
            }
            else
            {
                // A singleton guard result is decided here by comparing it with Globals.FALSE. Any
                // other result is walked through label 16, where each non-FALSE value re-emits
                // matchresult, so a guard stream TRUE, FALSE, TRUE yields the frame twice.
                if (forzable2.isSingletonStream())
                {
                    if (forzable2 != Globals.FALSE)
                    {
                        forzable2 = matchresult;
                    }
                    else
                    {
                        forzable2 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable forzable1 = forzable2;
                    SyntaxRuleClosure scopeobject = this;
                    int label = 16;
                    object[] state = { matchresult };
                    forzable2 = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
            }
            return forzable2;
        }

        /// <summary>
        /// Guard for rule 3. When GenerateCsharp is bound to anything other than FALSE, it returns
        /// FALSE and the rule is rejected. Otherwise it applies Equal to a two-item list:
        /// VbrunMouseButtonConstantsName, and the result of applying the GetCompleteNameSafe call
        /// built over SymbolTableStar to SourceType. The rule therefore fires only when
        /// GenerateCsharp is FALSE and that name equals the constant.
        /// </summary>
        public Flowable CheckNotFalseAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() != Globals.FALSE ? Globals.FALSE
                        : env.lookupVariable(UpgradeSymbols.Equal).apply(
                        VbNameTable.VbrunMouseButtonConstantsName.crossCons(
                        MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar))
                        .apply(
                        env.lookupVariable(UpgradeSymbols.SourceType).crossCons(
                        Compound.nil),
             null,
             globals
             ).crossCons(
                        Compound.nil
             )
             ),
         null,
         globals
         );
        }

        /// <summary>
        /// Returns the frame from addBinding, extended with SourceType set to exp.
        /// </summary>
        public Flowable BindMatchResult(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, exp));
            return cframe;
        }

        /// <summary>
        /// Succeeds only when exp is headed by AmpBoolean. The checker's non-null result is treated
        /// as a Compound, and its cdr, the arguments, must be empty.
        /// </summary>
        public Flowable MatchFunctorExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null)
            {
                return RequireEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns cframe unchanged only for an empty argument list, so (AmpBoolean) matches but
        /// (AmpBoolean x) does not.
        /// </summary>
        public Flowable RequireEmptyTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Rule 3 builder. It applies ForceType to a three-item list: the result of calling
        /// AmpShort with no arguments, then SourceType and Expr from the matched frame. For
        /// SourceType=s and Expr=e, the call is ForceType(AmpShort(), s, e).
        /// </summary>
        public Flowable BuildExpansionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ForceType).apply(
                        env.lookupVariable(
                       UpgradeSymbols.AmpShort).apply(
                        Compound.nil,
                        null,
                        globals
                        ).crossCons(
                       env.lookupVariable(UpgradeSymbols.SourceType).crossCons(
                       env.lookupVariable(
                       UpgradeSymbols.Expr).crossCons(
                        Compound.nil))),
           null,
           globals);
        }

        /// <summary>
        /// Rule 2 matcher. It binds TargetType to the first argument, filters by the
        /// ContinueWithHead guard, then continues with label 14, so the tail must be exactly two
        /// more elements. For (t s e) it binds TargetType=t, then SourceType=s and Expression=e.
        /// Both (t s) and (t s e x) fail the length check.
        /// </summary>
        public Flowable MatchPairWithTwo(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fallocation = PairFrame.nil;

            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = ContinueWithHead(BindFirstElement(exp.car, fallocation, env, globals), env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 14;
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Label 14 step of rule 2. It requires exactly two elements and binds them in order to
        /// SourceType and Expression.
        /// </summary>
        public Flowable MatchTwoElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                // Length is checked before any car access, so a shorter list never reaches the
                // bindings.
                if (exp.Length() != 2)
                {
                    return KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
                exp = exp.cdr;
                return cframe;
            }
        }

        /// <summary>
        /// Same filter shape as ContinueIfMatched, but for rule 2, with CheckFirstPatternResult as
        /// guard and label 13 for the multi-value case. A passing guard returns matchresult, the
        /// frame holding TargetType.
        /// </summary>
        public Flowable ContinueWithHead(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable forzable2 = null;
            forzable2 = CheckFirstPatternResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (forzable2 == KStream.theEmptyStream)
            {
                forzable2 = KStream.theEmptyStream;
            }
            else
            {
                if (forzable2.isSingletonStream())
                {
                    if (forzable2 != Globals.FALSE)
                    {
                        forzable2 = matchresult;
                    }
                    else
                    {
                        forzable2 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable forzable1 = forzable2;
                    SyntaxRuleClosure scopeobject = this;
                    int label = 13;
                    object[] state = { matchresult };
                    forzable2 = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
            }
            return forzable2;
        }

        /// <summary>
        /// Rule 2 guard, in two stages. TestPatternMatches must report TargetType to be the
        /// (AmpType OleColorName) form. Only then is IsForcedToComInterop run on TargetType, and
        /// its result becomes the guard value; the conditional skips that call when the shape test
        /// fails.
        /// </summary>
        public Flowable CheckFirstPatternResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return TestPatternMatches(env, globals).getHead() == Globals.FALSE ? Globals.FALSE
                        : MUtils.the_sexecuting(UpgradeSymbols.IsForcedToComInterop, env.lookupVariable(UpgradeSymbols.TargetType));
        }

        /// <summary>
        /// Starts rule 2 by binding TargetType to the first argument.
        /// </summary>
        public Flowable BindFirstElement(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, exp));
            return cframe;
        }

        /// <summary>
        /// Tests the head of TargetType against the (AmpType OleColorName) pattern in a fresh empty
        /// frame, and reduces the outcome to Globals.TRUE or Globals.FALSE. Any bindings from the
        /// test are dropped.
        /// </summary>
        public Flowable TestPatternMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(UpgradeSymbols.TargetType).getHead();
            Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            if ((matchresult = MatchPatternExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                matchresult = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Shape test used by TestPatternMatches. exp must be headed by AmpType, and the argument
        /// check is left to RequireNoExtraElements.
        /// </summary>
        public Flowable MatchPatternExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)
            {
                return RequireNoExtraElements(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument that is equalp to VbNameTable.OleColorName. Zero
        /// arguments, two arguments or a different argument all fail, and no bindings are added.
        /// </summary>
        public Flowable RequireNoExtraElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameTable.OleColorName))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Rule 2 builder: ForceType applied to (AmpUint32(), SourceType, Expression). Compared
        /// with rule 3, AmpUint32 is called in place of AmpShort, and Expression replaces Expr.
        /// </summary>
        public Flowable BuildSecondExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return
                           env.lookupVariable(
                          UpgradeSymbols.ForceType).apply(
                           env.lookupVariable(
                          UpgradeSymbols.AmpUint32).apply(
                           Compound.nil,
                           null,
                           globals
                           ).crossCons(
                          env.lookupVariable(UpgradeSymbols.SourceType).crossCons(
                          env.lookupVariable(
                          UpgradeSymbols.Expression).crossCons(
                           Compound.nil))),
              null,
              globals);
        }

        /// <summary>
        /// Rule 1 matcher. Unlike rule 2, the first argument is bound to TargetType without a
        /// guard, and the guard in ContinueBindingHead applies to the second argument, bound as
        /// SourceType. Label 11 then requires exactly one more element. For (t s e) it binds
        /// TargetType=t, SourceType=s and Expression=e; a list of one or two elements fails.
        /// </summary>
        public Flowable MatchBindingHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fallocation = PairFrame.nil;

            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                // An empty argument list was rejected just above, so exp.car exists here.
                fallocation = fallocation.addBinding(new Binding(UpgradeSymbols.TargetType, exp.car));
                exp = exp.cdr;
                {
                    if (exp != Compound.nil)
                    {
                        Flowable matchresult = ContinueBindingHead(BindBindingExpression(exp.car, fallocation, env, globals), env, globals);
                        SyntaxRuleClosure scopeobject = this;
                        int label = 11;
                        object[] state = { exp.cdr, env, globals };
                        return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Last step of rule 1 (label 11). Exactly one element must remain, and it is bound as
        /// Expression.
        /// </summary>
        public Flowable MatchBindingTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil || exp.cdr != Compound.nil)
                {
                    return KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// Rule 1 filter, the same shape as the rule 3 and rule 2 filters. It uses
        /// CheckBindingResult as guard and label 10 for non-singleton guard results.
        /// </summary>
        public Flowable ContinueBindingHead(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable forzable2 = null;
            forzable2 = CheckBindingResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (forzable2 == KStream.theEmptyStream)
            {
                forzable2 = KStream.theEmptyStream;
            }
            else
            {
                if (forzable2.isSingletonStream())
                {
                    if (forzable2 != Globals.FALSE)
                    {
                        forzable2 = matchresult;
                    }
                    else
                    {
                        forzable2 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable forzable1 = forzable2;
                    SyntaxRuleClosure scopeobject = this;
                    int label = 10;
                    object[] state = { matchresult };
                    forzable2 = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
            }
            return forzable2;
        }

        /// <summary>
        /// Rule 1 guard. SourceType must be the (AmpType OleColorName) form, and then
        /// IsForcedToComInterop on SourceType decides. It mirrors CheckFirstPatternResult but reads
        /// SourceType rather than TargetType.
        /// </summary>
        public Flowable CheckBindingResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return TestBindingMatches(env, globals).getHead() == Globals.FALSE ? Globals.FALSE
                        : MUtils.the_sexecuting(UpgradeSymbols.IsForcedToComInterop, env.lookupVariable(UpgradeSymbols.SourceType));
        }

        /// <summary>
        /// Binds SourceType to the second argument in the frame that already holds TargetType.
        /// </summary>
        public Flowable BindBindingExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, exp));
            return cframe;
        }

        /// <summary>
        /// Boolean wrapper around MatchBindingTerm, applied to the head of SourceType. Bindings
        /// from the test are discarded.
        /// </summary>
        public Flowable TestBindingMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(UpgradeSymbols.SourceType).getHead();
            Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            if ((matchresult = MatchBindingTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                matchresult = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// The same AmpType head check as MatchPatternExpression, used for rule 1.
        /// </summary>
        public Flowable MatchBindingTerm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)
            {
                return RequireBindingEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only the single argument OleColorName, compared with equalp.
        /// </summary>
        public Flowable RequireBindingEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameTable.OleColorName))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Rule 1 builder: ForceType applied to (TargetType, AmpUint32(), Expression). Rule 2 puts
        /// the AmpUint32 call first and SourceType second; this rule puts TargetType first and the
        /// call second.
        /// </summary>
        public Flowable BuildBindingExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.AmpUint32).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Rule 0 matcher. It needs exactly three arguments. The first must not be the bare
        /// (AmpShort) form, the second is bound to SourceType and the third to Expression. The
        /// guard then inspects the current statement rather than these arguments. (x s e), with x
        /// not (AmpShort), reaches the guard; ((AmpShort) s e) and (x s) fail.
        /// </summary>
        public Flowable MatchLetLikeForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fallocation = PairFrame.nil;

            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                // Negative test: a successful (AmpShort) match rejects the rule. The first
                // argument is not bound in any case.
                if (MatchSymbolForm(exp.car, fallocation, env, globals) != KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                {
                    if (exp == Compound.nil)
                    {
                        return KStream.theEmptyStream;
                    }
                    // The second argument is bound before the length of the rest is checked. A
                    // failure below discards this frame anyway.
                    fallocation = fallocation.addBinding(new Binding(UpgradeSymbols.SourceType, exp.car));
                    exp = exp.cdr;
                    {
                        // The third argument must be the last one, so the remaining list has to be
                        // exactly one element long.
                        if (exp != Compound.nil && exp.cdr == Compound.nil)
                        {
                            return ContinueLetLikeHead(BindLetLikeName(exp.car, fallocation, env, globals), env, globals);
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rule 0 filter, with ExpandBodyForms as guard and label 8 for non-singleton results. On
        /// success, the frame with SourceType and Expression passes through unchanged.
        /// </summary>
        public Flowable ContinueLetLikeHead(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable forzable2 = null;
            forzable2 = ExpandBodyForms(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (forzable2 == KStream.theEmptyStream)
            {
                forzable2 = KStream.theEmptyStream;
            }
            else
            {
                if (forzable2.isSingletonStream())
                {
                    if (forzable2 != Globals.FALSE)
                    {
                        forzable2 = matchresult;
                    }
                    else
                    {
                        forzable2 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable forzable1 = forzable2;
                    SyntaxRuleClosure scopeobject = this;
                    int label = 8;
                    object[] state = { matchresult };
                    forzable2 = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
            }
            return forzable2;
        }

        /// <summary>
        /// Rule 0 guard, which forwards to EvaluateConditionalBody. The matcher's frame is in env,
        /// but the guard reads CurrentStatement instead.
        /// </summary>
        public Flowable ExpandBodyForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return EvaluateConditionalBody(env, globals);
        }

        /// <summary>
        /// Binds Expression to the third argument of a rule 0 call.
        /// </summary>
        public Flowable BindLetLikeName(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp));
            return cframe;
        }

        /// <summary>
        /// Matches the value of CurrentStatement as an event call and, only on a match, evaluates a
        /// condition in env extended with the first match frame. The result is Globals.FALSE when
        /// there is no match, or GenerateCsharp is FALSE, or IsFromActivex on EventName is FALSE,
        /// or IsToActivex on TheCall is FALSE. Otherwise it is CheckIfThisIsAnEvent applied to
        /// EventName and to SegmentLength of Params.
        /// </summary>
        public Flowable EvaluateConditionalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp vexp = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable dstack = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            {
                if ((dstack = MatchConditionalHead(vexp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Only the head frame is used. When both the explicit and the plain call
                    // shapes match, one of them alone supplies EventName, Params, Flag and
                    // TheCall.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dstack.getHead());
                    // The && chain stops at the first FALSE, so IsFromActivex, IsToActivex and
                    // CheckIfThisIsAnEvent run only after every earlier test passed. Unlike the
                    // rule 3 guard, this one requires GenerateCsharp not to be FALSE.
                    return env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() != Globals.FALSE && env.lookupVariable(UpgradeSymbols.IsFromActivex).apply(env.lookupVariable(UpgradeSymbols.EventName).crossCons(Compound.nil), null, globals).getHead()
                                != Globals.FALSE && env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.TheCall).crossCons(Compound.nil), null, globals).getHead()
                                    != Globals.FALSE ? env.lookupVariable(UpgradeSymbols.CheckIfThisIsAnEvent).apply(env.lookupVariable(UpgradeSymbols.EventName).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Params).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : Globals.FALSE;
                }
                else
                {
                    dstack = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Matches a statement in either call shape, then, through label 7, adds TheCall bound to
        /// the whole statement exp to each resulting frame.
        /// </summary>
        public Flowable MatchConditionalHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = MatchConditionalBody(exp, cframe, env, globals);
            Flowable forzable2 = matchresult;
            SyntaxRuleClosure scopeobject = this;
            int label = 7;
            object[] state = { exp, env, globals };
            return forzable2.flatmap(new GenericInternalFunction(scopeobject, label, state));
        }

        /// <summary>
        /// Label 7 step. It binds TheCall to the complete matched statement, not to the inner call.
        /// </summary>
        public Flowable BindConditionalValue(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheCall, exp));
            return cframe;
        }

        /// <summary>
        /// Tries the (AmpCallExplicit (AmpCall ...)) shape and, as the alternative, the bare
        /// (AmpCall ...) shape, interleaving the two result streams. The alternative is wrapped in
        /// a GenericPromise with label 6, so call builds it rather than this method.
        /// </summary>
        public Flowable MatchConditionalBody(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The starting frame is saved in state so the alternative starts from the same
            // bindings as the first attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame allocation = cframe;
            Flowable matchresult = null;
            matchresult = MatchLiteralForm(exp, cframe, env, globals);
            Flowable forzable2 = matchresult;
            SyntaxRuleClosure scopeobject = this;
            int label = 6;
            object[] state = { exp, allocation, env, globals };
            return forzable2.interleave(new GenericPromise(scopeobject, label, state));
        }

        /// <summary>
        /// Label 6 entry. It matches exp as a bare (AmpCall ...) form.
        /// </summary>
        public Flowable MatchSequenceEntry(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchSequenceForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Bare call shape. exp must be headed by AmpCall, and MatchSequenceTail matches its
        /// arguments.
        /// </summary>
        public Flowable MatchSequenceForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return MatchSequenceTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first AmpCall argument must be an AmpId form naming one of MouseEventNames, and
        /// label 5 then matches what follows. A call with no arguments fails.
        /// </summary>
        public Flowable MatchSequenceTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = MatchElementHead(exp.car, cframe, env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 5;
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Label 5 step. The next argument must be an AmpParamList form, and label 4 binds
        /// everything after it as Flag. For (AmpCall (AmpId n) (AmpParamList p q) f), EventName is
        /// bound to (AmpId n), Params to a segment over (p q) and Flag to a segment over (f).
        /// </summary>
        public Flowable MatchSequenceRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = MatchSegmentHead(exp.car, cframe, env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 4;
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Label 4 step. It binds Flag to a segment over all remaining arguments, so nothing after
        /// the parameter list is required.
        /// </summary>
        public Flowable BindSegmentPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // There is no nil check, so an empty remainder still succeeds, with Flag bound over an
            // empty list.
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Flag, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Requires exp to be headed by AmpParamList and passes its argument list on for binding.
        /// </summary>
        public Flowable MatchSegmentHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParamList)) != null)
            {
                return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSegmentTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Params to a SegmentAtom over the parameter list exp. An empty list is accepted, so
        /// (AmpParamList) still matches.
        /// </summary>
        public Flowable BindSegmentVariable(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks exp with MatchElementForm, then, through label 3, binds EventName to the whole
        /// (AmpId ...) form exp rather than to the inner name.
        /// </summary>
        public Flowable MatchElementHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = MatchElementForm(exp, cframe, env, globals);
            Flowable forzable2 = matchresult;
            SyntaxRuleClosure scopeobject = this;
            int label = 3;
            object[] state = { exp, env, globals };
            return forzable2.flatmap(new GenericInternalFunction(scopeobject, label, state));
        }

        public Flowable BindElementBinding(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, exp));
            return cframe;
        }

        /// <summary>
        /// AmpId head check for the bare call shape. MatchElementTail checks the name.
        /// </summary>
        public Flowable MatchElementForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null)
            {
                return MatchElementTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The AmpId form must carry exactly one item, and AMHelper.isType must accept it against
        /// MouseEventNames. No binding is made here.
        /// </summary>
        public Flowable MatchElementTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // The type test runs only after the single-item check, so exp.car is never read from
            // an empty list.
            if (!AMHelper.isType(UpgradeSymbols.MouseEventNames, exp.car, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Explicit call shape. exp must be headed by AmpCallExplicit with one argument, and that
        /// argument must itself be an AmpCall form.
        /// </summary>
        public Flowable MatchLiteralForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCallExplicit)) != null)
            {
                return MatchLiteralTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument is allowed, so (AmpCallExplicit a b) fails.
        /// </summary>
        public Flowable MatchLiteralTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    return MatchLiteralItem(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Inner AmpCall of the explicit shape. Its arguments go through the same steps as the bare
        /// shape, with labels 2, 1 and 0 in place of 5, 4 and 3.
        /// </summary>
        public Flowable MatchLiteralItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return MatchLiteralRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first inner argument must be an AmpId event-name form, which label 0 binds as
        /// EventName. Label 2 continues with the rest.
        /// </summary>
        public Flowable MatchLiteralRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = MatchAtomHeadForm(exp.car, cframe, env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 2;
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Label 2 step. The next argument must be an AmpParamList form, after which label 1 binds
        /// the remainder as Flag. An empty list here fails, so a call with only an event name does
        /// not match.
        /// </summary>
        public Flowable MatchAtomSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp != Compound.nil)
                {
                    Flowable matchresult = MatchAtomItem(exp.car, cframe, env, globals);
                    SyntaxRuleClosure scopeobject = this;
                    int label = 1;
                    object[] state = { exp.cdr, env, globals };
                    return matchresult.flatmap(new GenericInternalFunction(scopeobject, label, state));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Label 1 step. It binds Flag over whatever follows the parameter list, including nothing.
        /// </summary>
        public Flowable MatchAtomSequenceHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindAtomSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindAtomSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Flag, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// AmpParamList head check for the explicit shape. BindAtomRest binds the argument list as
        /// Params.
        /// </summary>
        public Flowable MatchAtomItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParamList)) != null)
            {
                return MatchAtomRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAtomRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindAtomRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Params is bound to a segment over the raw parameter list. EvaluateConditionalBody later
        /// passes Params to SegmentLength.
        /// </summary>
        public Flowable BindAtomRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Explicit-shape counterpart of MatchElementHead. It checks the AmpId form, then label 0
        /// binds EventName to that whole form.
        /// </summary>
        public Flowable MatchAtomHeadForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = MatchAtomTerm(exp, cframe, env, globals);
            Flowable forzable2 = matchresult;
            SyntaxRuleClosure scopeobject = this;
            int label = 0;
            object[] state = { exp, env, globals };
            return forzable2.flatmap(new GenericInternalFunction(scopeobject, label, state));
        }

        public Flowable BindAtomFrame(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, exp));
            return cframe;
        }

        /// <summary>
        /// AmpId head check. RequireAtomTail validates the single name.
        /// </summary>
        public Flowable MatchAtomTerm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null)
            {
                return RequireAtomTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as MatchElementTail: exactly one item, accepted by AMHelper.isType against
        /// MouseEventNames.
        /// </summary>
        public Flowable RequireAtomTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            if (!AMHelper.isType(UpgradeSymbols.MouseEventNames, exp.car, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only on the bare (AmpShort) form. Rule 0 uses it as a negative test.
        /// </summary>
        public Flowable MatchSymbolForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpShort)) != null)
            {
                return RequireSymbolEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an empty argument list, so (AmpShort x) fails.
        /// </summary>
        public Flowable RequireSymbolEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Rule 0 builder: KeywordCast applied to (ToRes(Expression), KeywordShort()). For
        /// Expression=e, this is KeywordCast(ToRes(e), KeywordShort()).
        /// </summary>
        public Flowable BuildSymbolExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordShort).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Resumes a matching or building chain. Each GenericInternalFunction or GenericPromise
        /// stores this closure, a label and a state array. The label picks the method, state
        /// supplies the arguments saved where the label was created, and arg is the item the stream
        /// delivers. Labels 19, 15, 12 and 9 build expansions, 16, 13, 10 and 8 filter by guard
        /// values, and the rest continue matches.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable continuation = null;
            switch (label)
            {
                // Builds a rule 3 expansion for one match. The head of arg is the frame, which is
                // adjoined to the closure env. The result goes through
                // InternalFunction.addjoinresult before use, so that member is left holding the
                // last environment built.
                case 19:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        continuation = BuildExpansionResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                // Matcher continuations. arg is the frame so far, and state holds the unmatched
                // tail, the environment and globals, in that order.
                case 18:
                    continuation = MatchTailPair((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 17:
                    continuation = BindSingleElement((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                // Guard filter. arg is one guard value and state[0] is the frame being filtered; a
                // FALSE value contributes nothing.
                case 16:
                    if (arg != Globals.FALSE)
                    {
                        continuation = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }

                    break;
                // Rule 2 expansion, built the same way as label 19.
                case 15:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        continuation = BuildSecondExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 14:
                    continuation = MatchTwoElements((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    if (arg != Globals.FALSE)
                    {
                        continuation = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }

                    break;
                // Rule 1 expansion, built the same way as label 19.
                case 12:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        continuation = BuildBindingExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 11:
                    continuation = MatchBindingTail((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    if (arg != Globals.FALSE)
                    {
                        continuation = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }

                    break;
                // Rule 0 expansion, built the same way as label 19.
                case 9:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        continuation = BuildSymbolExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 8:
                    if (arg != Globals.FALSE)
                    {
                        continuation = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }

                    break;
                // Here state[0] is the whole statement, which is bound as TheCall.
                case 7:
                    continuation = BindConditionalValue((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                // The promise receives no frame to extend, so arg is ignored and the saved
                // starting frame in state[1] is used. The state array here has four items, unlike
                // the three-item layouts of the other matcher labels.
                case 6:
                    continuation = MatchSequenceEntry((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    break;
                case 5:
                    continuation = MatchSequenceRest((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    continuation = BindSegmentPattern((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                // state[0] is the AmpId form itself, which is bound as EventName.
                case 3:
                    continuation = BindElementBinding((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 2, 1 and 0 are the explicit-shape counterparts of labels 5, 4 and 3.
                case 2:
                    continuation = MatchAtomSequence((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    continuation = MatchAtomSequenceHead((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    continuation = BindAtomFrame((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
            }
            return continuation;
        }

        /// <summary>
        /// Stores the rule selector and passes env to the ClosureAtom base. globals is not used
        /// here, which is why getcopy can pass null.
        /// </summary>
        public SyntaxRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule selected by closureid on args. exp acts as a mode. When it is
        /// UpgradeSymbols.Callxoperator, every match frame becomes an expansion through a flatmap,
        /// and a failed match yields an empty stream. Otherwise only the first frame is expanded,
        /// and a failed match returns exp if it is a symbol or throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable chosen = null;
            Flowable body = null;
            // Rule 3: ((AmpBoolean) source expression), guarded by a full-name comparison on the
            // source.
            switch (closureid)
            {
                case 3:
                    body = MatchHeadPair(args, env, globals);
                    if (body != KStream.theEmptyStream)
                    {
                        // Direct mode. The head of the first frame is adjoined to the closure env,
                        // and one expansion is built immediately.
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            chosen = BuildExpansionResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)body.getHead()), globals);
                        }
                        else
                        {
                            // Callxoperator mode. Each frame becomes an expansion through label
                            // 19; state needs only globals because the environment comes from the
                            // closure itself.
                            Flowable forzable1 = body;
                            SyntaxRuleClosure scopeobject = this;
                            int label = 19;
                            object[] state = { globals };
                            chosen = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                        }
                    }

                    break;
                // Rule 2: (target source expression), with an OleColorName test on the target.
                case 2:
                    body = MatchPairWithTwo(args, env, globals);
                    if (body != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            chosen = BuildSecondExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)body.getHead()), globals);
                        }
                        else
                        {
                            Flowable forzable1 = body;
                            SyntaxRuleClosure scopeobject = this;
                            int label = 15;
                            object[] state = { globals };
                            chosen = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                        }
                    }

                    break;
                // Rule 1: the same three-argument shape as rule 2, but the guard tests the source.
                case 1:
                    body = MatchBindingHead(args, env, globals);
                    if (body != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            chosen = BuildBindingExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)body.getHead()), globals);
                        }
                        else
                        {
                            Flowable forzable1 = body;
                            SyntaxRuleClosure scopeobject = this;
                            int label = 12;
                            object[] state = { globals };
                            chosen = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                        }
                    }

                    break;
                // Rule 0: three arguments, with a guard that tests the current statement as an
                // event call.
                case 0:
                    body = MatchLetLikeForm(args, env, globals);
                    if (body != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            chosen = BuildSymbolExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)body.getHead()), globals);
                        }
                        else
                        {
                            Flowable forzable1 = body;
                            SyntaxRuleClosure scopeobject = this;
                            int label = 9;
                            object[] state = { globals };
                            chosen = forzable1.flatmap(new GenericInternalFunction(scopeobject, label, state));
                        }
                    }

                    break;
            }
            // Failure handling runs after the switch for every rule, because each case leaves body
            // as the empty stream when its matcher fails.
            if (body == KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.Callxoperator)
                {
                    chosen = KStream.theEmptyStream;
                }
                else
                {
                    // Outside Callxoperator mode, an unmatched symbol is handed back unchanged,
                    // and any other value is reported as outside the language.
                    if (exp is SymbolAtom)
                    {
                        return chosen = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return chosen;
        }

        /// <summary>
        /// Makes a closure for the same rule bound to env. globals is passed as null, which the
        /// constructor does not read.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SyntaxRuleClosure(closureid, env, null);
        }
    }
}
