/*
 * Implements four pattern-matching rewrite rules, and closureid picks which one apply runs. Each
 * rule binds pattern variables from the argument list into a frame. It then checks a guard,
 * evaluated in the closure's environment adjoined with that frame, which tests symbol-table names
 * and the head of CurrentStatement. Finally it evaluates the rule's result expression for the
 * surviving frame or frames. Steps that can yield several values are chained with flatmap over
 * GenericInternalFunction objects, whose integer labels route back into call together with a saved
 * state array. When nothing matches, the outcome depends on the exp argument given to apply.
 */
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

namespace Zenletia.VBUpgrade.Closures20
{
    [Serializable]
    public class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses the rule that apply runs; ids 3, 2, 1 and 0 are handled, and getcopy carries the
        /// id into the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the id and the environment passed to the base
        /// constructor are kept.
        /// </summary>
        public MatchClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matcher for rule 3. The first argument must pass AMHelper.isType for VbNumericType,
        /// SourceType is bound to the second argument and checked by MatchRestElements, and label
        /// 13 then hands the arguments after the second to MatchFirstElement. For args (T s e) the
        /// resulting frame binds SourceType to s and Expr to e. An empty list, a failing type test
        /// or a one-element list gives the empty stream.
        /// </summary>
        public Flowable MatchTypedList(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame, and every binding below is added to it.
            Frame cframe = (Frame)PairFrame.nil;
          // pattern pair
            if (exp != Compound.nil)
            {
            // pattern literal
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }

                // Drop the matched type literal so that exp.car is now the second argument.
                exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        // pattern variable
            if (exp != Compound.nil)
            {
                // The guard on SourceType runs before the remaining arguments are checked, so (T
                // s) still evaluates the guard before label 13 rejects the empty rest. The state
                // array holds exp.cdr, env and globals, the order in which call casts them for
                // label 13.
                return this.ContinueMatchRest(this.BindRestHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Resumed from label 13 with the frame built so far. Exactly one argument must remain, so
        /// a rest of (e) binds Expr to e and is checked by MatchRemainingPairs, while () or (e f)
        /// gives the empty stream.
        /// </summary>
        public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return ContinueMatchFirst(BindFirstElement(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard filter, and the other Continue methods follow the same pattern. The guard is
        /// evaluated in env adjoined with the candidate frame, and the frame survives only when the
        /// guard answers with something other than FALSE.
        /// </summary>
        public Flowable ContinueMatchFirst(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                // A binding step that failed never reaches the guard.
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            {
                result = null;
                // The cast relies on a successful Bind method having returned a frame.
                result = this.MatchRemainingPairs(env.adjoin((Frame)matchresult), globals);
                // A guard that yields the empty stream drops the frame entirely.
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    // A single guard value keeps the frame unless that value is FALSE.
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Several guard values keep one copy of the frame per non-FALSE value through
                    // label 12. For example, the values TRUE, FALSE, TRUE yield the frame twice.
                    result = result.flatmap(new GenericInternalFunction(this, 12, new[]{matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Guard of rule 3 once Expr is bound. GetType from the symbol table in SymbolTableStar is
        /// taken for Expr and for what FindComparationId returns given Expr and CurrentStatement.
        /// Equal's answer on the two types is returned as is, so ContinueMatchFirst may receive one
        /// value or a stream.
        /// </summary>
        public Flowable MatchRemainingPairs(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FindComparationId).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(env.lookupVariable(UpgradeSymbols.CurrentStatement).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds Expr to the single remaining argument and cannot fail. Rule 3 rejects arguments
        /// only through the length check in MatchFirstElement, the type test and the two guards.
        /// </summary>
        public Flowable BindFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp));
            return cframe;
        }

        /// <summary>
        /// Same filter as ContinueMatchFirst, applied to the frame holding SourceType, with
        /// MatchRestElements as the guard and label 11 for a multi-valued answer.
        /// </summary>
        public Flowable ContinueMatchRest(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            {
                result = null;
                result = this.MatchRestElements(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 11, new[]{matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Guard on SourceType. The complete name that GetCompleteName finds for it in the symbol
        /// table must equal VbrunMouseButtonConstantsName, otherwise FALSE is returned and the
        /// second part is never evaluated. When the names agree, the answer is whatever Matches
        /// returns for CurrentStatement against the pattern assembled from AmpIf, CaretStar,
        /// AmpLineIf, IsLineIf, Condition, Statement and ElseIfPairs.
        /// </summary>
        public Flowable MatchRestElements(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.Equal).apply(VbNameTable.VbrunMouseButtonConstantsName.crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.Matches).apply(env.lookupVariable(UpgradeSymbols.CurrentStatement).crossCons(env.lookupVariable(UpgradeSymbols.AmpIf).apply(env.lookupVariable(UpgradeSymbols.CaretStar).apply(env.lookupVariable(UpgradeSymbols.AmpLineIf).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsLineIf).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(UpgradeSymbols.Condition).crossCons(env.lookupVariable(UpgradeSymbols.Statement).crossCons(env.lookupVariable(UpgradeSymbols.ElseIfPairs).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds SourceType to the argument after the type literal; BindOptionalElement does the
        /// same for rule 2.
        /// </summary>
        public Flowable BindRestHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, exp));
            return cframe;
        }

        /// <summary>
        /// Result of rule 3: applies ToRes to Expr as bound in env, which apply or label 14 has
        /// already adjoined with a matched frame.
        /// </summary>
        public Flowable MatchTailSegment(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 2, with the same argument shape as rule 3, (T s e). The guard on
        /// SourceType is MatchOptionalTail instead, and label 9 binds Expr with no second guard.
        /// </summary>
        public Flowable MatchTypedListAlt(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
          // pattern pair
            if (exp != Compound.nil)
            {
            // pattern literal
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }

                // Drop the matched type literal so that exp.car is now the argument to bind to
                // SourceType.
                exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        // pattern variable
            if (exp != Compound.nil)
            {
                // For args (T s e f) the frame can pass the guard and still be rejected at label
                // 9, because two arguments remain.
                return this.ContinueSingleMatch(this.BindOptionalElement(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Resumed from label 9. Exactly one argument must remain, and it is bound to Expr and the
        /// extended frame returned; otherwise the empty stream is returned.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard filter for rule 2, with MatchOptionalTail as the guard and label 8 keeping the
        /// frame once for each non-FALSE value of a multi-valued answer.
        /// </summary>
        public Flowable ContinueSingleMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            {
                result = null;
                result = this.MatchOptionalTail(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 8, new[]{matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Guard of rule 2, which returns FALSE at the first failing step. The complete name of
        /// SourceType must equal VbrunMouseButtonConstantsName, and the head of CurrentStatement
        /// must have neither of the two call shapes tested below. Only then is the same Matches
        /// call as in MatchRestElements evaluated.
        /// </summary>
        public Flowable MatchOptionalTail(Environment env, Globals globals)
        {
            if (env.lookupVariable(UpgradeSymbols.Equal).apply(VbNameTable.VbrunMouseButtonConstantsName.crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                // MatchAnyElement tests for AmpCallExplicit wrapping a single AmpCall. When that
                // gives FALSE, label 7 passes through MatchConditionalTrue to
                // MatchNegatedCondition, which tests for a bare AmpCall. The outer conditional
                // inverts the combined answer, so a statement of either shape makes this step
                // fail.
                if ((this.MatchAnyElement(env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{env, globals})).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(UpgradeSymbols.Matches).apply(env.lookupVariable(UpgradeSymbols.CurrentStatement).crossCons(env.lookupVariable(UpgradeSymbols.AmpIf).apply(env.lookupVariable(UpgradeSymbols.CaretStar).apply(env.lookupVariable(UpgradeSymbols.AmpLineIf).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsLineIf).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(UpgradeSymbols.Condition).crossCons(env.lookupVariable(UpgradeSymbols.Statement).crossCons(env.lookupVariable(UpgradeSymbols.ElseIfPairs).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Binds SourceType to the second argument for rule 2.
        /// </summary>
        public Flowable BindOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, exp));
            return cframe;
        }

        /// <summary>
        /// Returns TRUE when the head of CurrentStatement is an AmpCallExplicit form with exactly
        /// one argument that is itself an AmpCall form, and FALSE otherwise. Only whether the chain
        /// returns something other than the empty stream decides the answer.
        /// </summary>
        public Flowable MatchAnyElement(Environment env, Globals globals)
        {
            Sexp v6 = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable v15 = null;
            Frame cframe = (Frame)PairFrame.nil;
            {
                // Any frame from the chain counts as success; the bindings it holds do not affect
                // the answer.
                if ((v15 = this.MatchElementExpression(v6, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                v15 = (Flowable)PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchElementExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless exp carries the AmpCallExplicit
            // functor; on success the argument list, the cdr, is passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCallExplicit)) != null)
            {
                return this.MatchSingleElement(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument. (AmpCallExplicit x) passes x on, while zero or two
        /// arguments give the empty stream.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return MatchFunctorElement(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The single argument must itself be an AmpCall form, and its argument list goes on to
        /// MatchSegmentBody.
        /// </summary>
        public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return this.MatchSegmentBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Any AmpCall argument list matches, including an empty one, because the segment absorbs
        /// the whole list.
        /// </summary>
        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds Contents to a SegmentAtom running from exp to nil, which covers all of the
            // call's arguments. The result is always a frame, never the empty stream.
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Contents, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Resumed from label 7 with the answer of MatchAnyElement. A symbolic value raises
        /// UnknownErrorException, FALSE goes on to the bare-AmpCall test through label 6, and any
        /// other value is returned as the final answer.
        /// </summary>
        public Flowable MatchConditionalTrue(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                // A value that is still symbolic has no truth value at this point, so matching
                // ends with an exception.
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return this.MatchNegatedCondition(env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Returns TRUE when the head of CurrentStatement is an AmpCall form with any argument
        /// list, else FALSE. It is reached only after the wrapped form has answered FALSE.
        /// </summary>
        public Flowable MatchNegatedCondition(Environment env, Globals globals)
        {
            Sexp v6 = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable v15 = null;
            Frame cframe = (Frame)PairFrame.nil;
            {
                if ((v15 = this.MatchConditionHead(v6, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                v15 = (Flowable)PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchConditionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor test as MatchFunctorElement, applied here directly to the statement
            // head.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return this.MatchConditionBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchConditionBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindConditionSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindConditionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds Content, not Contents, to a segment over the whole argument list, so this
            // match always succeeds once the functor test passes.
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Content, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Resumed from label 6. A symbolic value raises UnknownErrorException, and any other
        /// value, FALSE included, becomes the final answer of the two shape tests.
        /// </summary>
        public Flowable MatchConditionalFalse(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Result of rule 2: calls ScFunCall on the Helpers value with MouseButtonsHelperName,
        /// GetVB6ShortValueName and ToRes applied to Expr.
        /// </summary>
        public Flowable MatchSubstitutionTail(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(VbNameTable.MouseButtonsHelperName.crossCons(VbNameTable.GetVB6ShortValueName.crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Matcher for rule 1. Source is bound to the first argument and checked by
        /// MatchGuardedSequence, and label 4 then hands the rest to BindSequenceItem. For args (s T
        /// e) the resulting frame binds Source to s and Expr to e.
        /// </summary>
        public Flowable MatchSequenceList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.ContinueSequenceMatch(this.BindSequenceSource(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The rest must hold exactly two items: a first item that passes the VbNumericType test,
        /// and a second item that is bound to Expr. (T e) passes when T passes the test, while (T)
        /// or (T e f) gives the empty stream.
        /// </summary>
        public Flowable BindSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
            // pattern literal
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }

                exp = (Compound)exp.cdr;
            // pattern variable
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard filter for rule 1, with MatchGuardedSequence as the guard and label 3 for a
        /// multi-valued answer.
        /// </summary>
        public Flowable ContinueSequenceMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            {
                result = null;
                result = this.MatchGuardedSequence(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 3, new[]{matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Guard of rule 1, which returns FALSE at the first failing step. TestGuardPredicate, the
        /// value bound to Not and TestNonEmptyGuard must each give a non-FALSE head.
        /// CheckIfThisIsAnEvent must then answer FALSE. The final answer is Equal of Source's
        /// complete name and VbrunMouseButtonConstantsName.
        /// </summary>
        public Flowable MatchGuardedSequence(Environment env, Globals globals)
        {
            if (this.TestGuardPredicate(env, globals).getHead() != Globals.FALSE && env.lookupVariable(UpgradeSymbols.Not).getHead() != Globals.FALSE && this.TestNonEmptyGuard(env, globals).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
            {
                // CheckIfThisIsAnEvent receives the FunctionRef and the SegmentLength of the Exps,
                // both taken from CurrentStatement through CallExpression accessors; a non-FALSE
                // answer makes this rule fail.
                if ((env.lookupVariable(UpgradeSymbols.CheckIfThisIsAnEvent).apply(MUtils.theexecuting(new Compound(UpgradeSymbols.CallExpression, new Compound((Sexp)UpgradeSymbols.FunctionRef, Compound.nil)), env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(MUtils.theexecuting(new Compound(UpgradeSymbols.CallExpression, new Compound((Sexp)UpgradeSymbols.Exps, Compound.nil)), env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Source).crossCons(Compound.nil), null, globals).crossCons(VbNameTable.VbrunMouseButtonConstantsName.crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Binds Source to the first argument for rule 1; BindAssertionItem does the same for rule
        /// 0.
        /// </summary>
        public Flowable BindSequenceSource(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Source, exp));
            return cframe;
        }

        /// <summary>
        /// Same test as MatchAnyElement: TRUE only for AmpCallExplicit wrapping exactly one AmpCall
        /// form.
        /// </summary>
        public Flowable TestGuardPredicate(Environment env, Globals globals)
        {
            Sexp v6 = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable v15 = null;
            Frame cframe = (Frame)PairFrame.nil;
            {
                if ((v15 = this.MatchGuardHead(v6, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                v15 = (Flowable)PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchGuardHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCallExplicit)) != null)
            {
                return this.MatchGuardTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchGuardTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return MatchGuardExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return this.MatchGuardBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchGuardBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGuardSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindGuardSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Contents, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// TRUE when the head of CurrentStatement is an AmpCall form with any arguments, the same
        /// test as MatchNegatedCondition.
        /// </summary>
        public Flowable TestNonEmptyGuard(Environment env, Globals globals)
        {
            Sexp v6 = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable v15 = null;
            Frame cframe = (Frame)PairFrame.nil;
            {
                if ((v15 = this.MatchNonEmptyHead(v6, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                v15 = (Flowable)PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchNonEmptyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return this.MatchNonEmptyBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchNonEmptyBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNonEmptySegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindNonEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Content, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Result of rule 1: the same ScFunCall on Helpers as MatchSubstitutionTail, but with
        /// GetVB6MouseButtonName in place of GetVB6ShortValueName.
        /// </summary>
        public Flowable BuildSegmentExpression(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(VbNameTable.MouseButtonsHelperName.crossCons(VbNameTable.GetVB6MouseButtonName.crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Matcher for rule 0, with the same argument shape as rule 1, (s T e).
        /// EvaluateAssertionChain is the guard on Source, and label 1 checks the remaining two
        /// items.
        /// </summary>
        public Flowable MatchAssertionList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.ContinueAssertion(this.BindAssertionItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same check as BindSequenceItem: exactly two items, the first passing the VbNumericType
        /// test and the second bound to Expr.
        /// </summary>
        public Flowable MatchAssertionLength(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
            // pattern literal
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }

                exp = (Compound)exp.cdr;
            // pattern variable
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard filter for rule 0, with EvaluateAssertionChain as the guard and label 0 for a
        /// multi-valued answer.
        /// </summary>
        public Flowable ContinueAssertion(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            {
                result = null;
                result = this.EvaluateAssertionChain(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new[]{matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Guard of rule 0, which returns FALSE at the first failing step. The head of
        /// CurrentStatement must not be AmpCallExplicit wrapping one AmpCall, and it must be a bare
        /// AmpCall form. CheckIfThisIsAnEvent must answer FALSE. The final answer is Equal of
        /// Source's complete name and VbrunMouseButtonConstantsName.
        /// </summary>
        public Flowable EvaluateAssertionChain(Environment env, Globals globals)
        {
            if ((this.TestAssertionNotFalse(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
            {
                if (this.TestAssertionTrue(env, globals).getHead() != Globals.FALSE)
                {
                    // Here FunctionRef and Exps are executed directly on CurrentStatement, whereas
                    // rule 1 first wraps them in a CallExpression compound.
                    if ((env.lookupVariable(UpgradeSymbols.CheckIfThisIsAnEvent).apply(MUtils.the_sexecuting(UpgradeSymbols.FunctionRef, env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(MUtils.the_sexecuting(UpgradeSymbols.Exps, env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
                    {
                        return env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Source).crossCons(Compound.nil), null, globals).crossCons(VbNameTable.VbrunMouseButtonConstantsName.crossCons(Compound.nil)), null, globals);
                    }
                    else
                    {
                        return Globals.FALSE;
                    }
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            else
            {
                return Globals.FALSE;
            }
        }

        public Flowable BindAssertionItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Source, exp));
            return cframe;
        }

        /// <summary>
        /// TRUE for AmpCallExplicit wrapping one AmpCall; EvaluateAssertionChain needs this to be
        /// FALSE.
        /// </summary>
        public Flowable TestAssertionNotFalse(Environment env, Globals globals)
        {
            Sexp v6 = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable v15 = null;
            Frame cframe = (Frame)PairFrame.nil;
            {
                if ((v15 = this.MatchAssertionHead(v6, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                v15 = (Flowable)PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCallExplicit)) != null)
            {
                return this.MatchAssertionTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssertionTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return MatchAssertionElement(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssertionElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return this.MatchAssertionBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssertionBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAssertionSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Contents, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// TRUE for a bare AmpCall form with any argument list.
        /// </summary>
        public Flowable TestAssertionTrue(Environment env, Globals globals)
        {
            Sexp v6 = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Flowable v15 = null;
            Frame cframe = (Frame)PairFrame.nil;
            {
                if ((v15 = this.MatchAssertionCheck(v6, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                v15 = (Flowable)PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchAssertionCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
            {
                return this.MatchAssertionCheckBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssertionCheckBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAssertionCheckSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindAssertionCheckSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Content, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Result of rule 0, built the same way as BuildSegmentExpression for rule 1.
        /// </summary>
        public Flowable MatchFinalSegment(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(VbNameTable.MouseButtonsHelperName.crossCons(VbNameTable.GetVB6MouseButtonName.crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction. The label picks the step to resume, arg
        /// is the value flowing through flatmap, and state is the array captured when the function
        /// was created. Each case must therefore cast the state entries in the order its creator
        /// stored them.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 14:
                {
                    // Labels 14, 10, 5 and 2 evaluate a rule's result for one matched frame. The
                    // adjoined environment is written to the static InternalFunction.addjoinresult
                    // slot and read back immediately, so nothing may run between the two steps.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.MatchTailSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
                case 13:
                {
                    // Labels 13, 9, 4 and 1 resume a matcher. The state holds the unmatched
                    // arguments, the environment and globals, and arg is a frame that passed the
                    // first guard.
                    result = this.MatchFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 12:
                {
                    // Labels 12, 11, 8, 3 and 0 filter a single guard value. A non-FALSE value
                    // yields the saved frame, while FALSE returns the empty stream directly and
                    // skips the break.
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                case 11:
                {
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                case 10:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.MatchSubstitutionTail(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
                case 9:
                {
                    result = this.BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 8:
                {
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                case 7:
                {
                    // Labels 7 and 6 carry the TRUE or FALSE answer of a statement-shape test
                    // inside MatchOptionalTail.
                    result = this.MatchConditionalTrue(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                }
                case 6:
                {
                    result = this.MatchConditionalFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                }
                case 5:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.BuildSegmentExpression(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
                case 4:
                {
                    result = this.BindSequenceItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 3:
                {
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                case 2:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.MatchFinalSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
                case 1:
                {
                    result = this.MatchAssertionLength((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 0:
                {
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }

            }
            return result;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args, using this closure's own env. Callxoperator
        /// as exp evaluates the result for every matched frame through flatmap. Any other exp
        /// evaluates it only for the first frame, val.getHead().
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable val = null;
            switch (this.closureid)
            {
                case 3:
                {
                        val = this.MatchTypedList(args, this.env, globals);
                        if (val != KStream.theEmptyStream)
                        {
                            if (exp != UpgradeSymbols.Callxoperator)
                            {
                                result = this.MatchTailSegment(this.env.adjoin((Frame)val.getHead()), globals);
                            }
                            else
                            {
                                // The state holds only globals, because label 14 takes the
                                // environment from the closure's env field when it adjoins each
                                // frame.
                                result = val.flatmap(new GenericInternalFunction(this, 14, new []{globals}));
                            }
                        }

                        break;
                }

                case 2:
                {
                        val = this.MatchTypedListAlt(args, this.env, globals);
                        if (val != KStream.theEmptyStream)
                        {
                            if (exp != UpgradeSymbols.Callxoperator)
                            {
                                result = this.MatchSubstitutionTail(this.env.adjoin((Frame)val.getHead()), globals);
                            }
                            else
                            {
                                result = val.flatmap(new GenericInternalFunction(this, 10, new []{globals}));
                            }
                        }

                        break;
                }

                case 1:
                {
                        val = this.MatchSequenceList(args, this.env, globals);
                        if (val != KStream.theEmptyStream)
                        {
                            if (exp != UpgradeSymbols.Callxoperator)
                            {
                                result = this.BuildSegmentExpression(this.env.adjoin((Frame)val.getHead()), globals);
                            }
                            else
                            {
                                result = val.flatmap(new GenericInternalFunction(this, 5, new []{globals}));
                            }
                        }

                        break;
                }

                case 0:
                {
                        val = this.MatchAssertionList(args, this.env, globals);
                        if (val != KStream.theEmptyStream)
                        {
                            if (exp != UpgradeSymbols.Callxoperator)
                            {
                                result = this.MatchFinalSegment(this.env.adjoin((Frame)val.getHead()), globals);
                            }
                            else
                            {
                                result = val.flatmap(new GenericInternalFunction(this, 2, new []{globals}));
                            }
                        }

                        break;
                }

            }
            // When nothing matched, Callxoperator gets the empty stream, a SymbolAtom exp is
            // returned unchanged, and anything else raises OutOfTheLanguageException. A closureid
            // outside 0 to 3 leaves val and result null, so this block is skipped and null is
            // returned.
            if (val == KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.Callxoperator)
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
        /// Binds the same rule to another environment. Passing null for globals has no effect,
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure(this.closureid, env, null);
        }
    }

}
