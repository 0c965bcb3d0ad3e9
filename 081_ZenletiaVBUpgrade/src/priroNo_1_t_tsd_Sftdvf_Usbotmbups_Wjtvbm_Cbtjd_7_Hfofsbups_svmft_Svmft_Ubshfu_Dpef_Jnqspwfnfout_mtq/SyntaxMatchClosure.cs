/*
 * Rewrites or tests an argument list by pattern matching, with one of four fixed rules chosen by
 * closureid. Each rule is a chain of small matchers: each takes a Frame of bindings and returns
 * that Frame, or a wider one, on success, or KStream.theEmptyStream on failure. It then passes the
 * unconsumed part of the list to the next matcher. Where a step may yield several frames, the rest
 * of the chain is deferred in a GenericInternalFunction or GenericPromise that carries an integer
 * label and saved arguments, and call maps that label back to a method. State shared across steps
 * is the closure's env and closureid, the mutable SegmentAtom values bound under S1 and S2, and
 * the static InternalFunction.addjoinresult written inside call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
    /// <summary>
    /// A ClosureAtom whose behaviour rests on closureid. apply picks one of four rules. call
    /// resumes the deferred steps of whichever rule created them. getcopy rebuilds the closure with
    /// the same id. Being serializable, closureid travels with serialized instances.
    /// </summary>
    [System.Serializable]
    public class SyntaxMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closureid 3. The list must have exactly two elements. The first is
        /// bound to Expression in a fresh frame, and the second goes to MatchAndInterleave with
        /// that frame. An empty list, a one-element list or a longer list gives theEmptyStream.
        /// Example: (x F) binds Expression = x and then matches F as either a PercentEqualEqual
        /// form or a PercentOr form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings are collected in a new frame that starts at PairFrame.nil; env is joined to
            // it only later, when a predicate or template is evaluated.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe987 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The first element is stored as a binding value, so it is cast to Flowable;
                // MatchLengthTwo later compares against this value with equalp.
                iframe987 = iframe987.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                // An empty argument list fails before any binding is made.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first element has been consumed, exactly one must remain: nil means a
            // single argument was given, and a non-nil cdr means three or more.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchAndInterleave(exp.car, iframe987, env, globals);
            }
        }
        /// <summary>
        /// Tries both alternatives for the second element and merges their frames with interleave.
        /// MatchOperatorForm runs at once. The PercentOr alternative is wrapped in a GenericPromise
        /// with label 25 and is computed only when the merged stream reaches it. A frame from
        /// either alternative means the element is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise stores this frame, so label 25 resumes with the bindings that held when
            // the match began, not with any frame the first alternative returned.
            var localCframe1060 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1059 = null;
            elresult1059 = MatchOperatorForm(exp, cframe, env, globals);
            // call case 25 casts the promise state back as exp, frame, env and globals in that
            // order, so the arguments given here must stay in step with it.
            return elresult1059.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25,
                    exp, localCframe1060, env,
                    globals));
        }
        /// <summary>
        /// Target of promise label 25. It forwards to MatchFunctorForm, so the PercentOr
        /// alternative runs only when it is demanded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFunctorForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Second alternative for closureid 3. The element must be a form headed by PercentOr, as
        /// decided by WfeHelper.wfeFunctorCheckExpression, whose null result means no match. The
        /// form's operands (its cdr) go to MatchRemainingForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the checked result, so the cast to Compound below depends on
            // a non-null result being a list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentOr)) != null)
            {
                return MatchRemainingForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First PercentOr operand. It is bound to Condition1, and the frame survives only if the
        /// predicate bound to IsExpressionComparedToLiteral accepts (Expression, Condition1). Label
        /// 24 then needs exactly one more operand. Example: (PercentOr a b) binds Condition1 = a
        /// and tests it, then MatchFirstForm binds and tests b. Both must pass for the form to
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A PercentOr with no operands yields theEmptyStream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // flatmap runs label 24 once for each surviving frame, passing that frame as arg;
                // the saved exp.cdr is the operand list after the first.
                return MatchSecondPattern(BindFirstSubform(exp.car, cframe, env, globals), env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Last PercentOr operand. The remaining list must hold exactly one element, which is bound
        /// to Condition2 and tested through FlatMapMatchResult. So a PercentOr with one operand, or
        /// with three or more, never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // BindSubformFrame cannot fail, so the filter in FlatMapMatchResult decides alone
                // whether the frame survives.
                return FlatMapMatchResult(BindSubformFrame(exp.car, cframe, env, globals), env, globals);
            }
        }
        /// <summary>
        /// Filters one frame through the IsExpressionComparedToLiteral predicate. An empty input,
        /// or an empty predicate result, gives theEmptyStream. A single result keeps the frame
        /// unless it is Globals.FALSE. A result with several values is flatmapped through label 23,
        /// which yields the frame once for each non-FALSE value; two non-FALSE values therefore
        /// give the same frame twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1077 = null;
            // Nothing was bound, so the predicate is not evaluated.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // matchresult is the frame BindSubformFrame returned, so the cast to Frame holds;
            // adjoining it to env makes Expression and Condition2 visible to the lookups in
            // ExpandMatchTemplate.
            elresult1077 = ExpandMatchTemplate(env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (elresult1077 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A single value is decided here without a flatmap; only results with several values
            // go through label 23.
            if (elresult1077.isSingletonStream())
            {
                // Compared by reference with Globals.FALSE: any other single value counts as
                // acceptance.
                if (elresult1077 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return matchresult;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Each value of the predicate stream reaches call label 23 as arg, with matchresult
            // saved as state[0].
            return elresult1077.flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23,
                                    matchresult));
        }
        /// <summary>
        /// Calls the value bound to IsExpressionComparedToLiteral on the two-element list
        /// (Expression, Condition2), both looked up in env, passing null as the expression
        /// argument. crossCons builds the list from its tail: Condition2 onto nil, then Expression
        /// in front.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.IsExpressionComparedToLiteral).apply(env.lookupVariable(ParserSymbols.Expression).crossCons(
                    env.lookupVariable(ParserSymbols.Condition2)
                             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds Condition2 to the given operand and returns the wider frame, which serves as the
        /// match result for the filter that follows; it never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubformFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition2,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Same filter as FlatMapMatchResult, applied to the first PercentOr operand: it evaluates
        /// ExpandSecondTemplate, and results with several values resume through label 22 instead of
        /// 23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1075 = null;
            // Empty match input: skip the predicate.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The frame from BindFirstSubform is adjoined so that the lookup of Condition1 finds
            // the operand just bound.
            elresult1075 = ExpandSecondTemplate(env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (elresult1075 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Single-valued predicate result: decided inline, as in the other filters.
            if (elresult1075.isSingletonStream())
            {
                // Any value other than the Globals.FALSE object keeps the frame.
                if (elresult1075 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return matchresult;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Several predicate values: label 22 yields matchresult once for each value that is
            // not FALSE.
            return elresult1075.flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22,
                                    matchresult));
        }
        /// <summary>
        /// Evaluates the IsExpressionComparedToLiteral predicate on (Expression, Condition1); only
        /// the second lookup differs from ExpandMatchTemplate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.IsExpressionComparedToLiteral).apply(env.lookupVariable(ParserSymbols.Expression).crossCons(
                    env.lookupVariable(ParserSymbols.Condition1)
                             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds Condition1 to the first PercentOr operand and returns the wider frame; there is no
        /// failing case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSubform(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.Condition1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// First alternative for closureid 3. The element must be a form headed by
        /// PercentEqualEqual, and its arguments are checked by MatchLengthTwo. Any other head gives
        /// theEmptyStream, and only the PercentOr promise can still match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEqualEqual)) !=
                    null)
            {
                // The cdr drops the PercentEqualEqual head, so MatchLengthTwo sees only the form's
                // arguments.
                return MatchLengthTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two arguments. The first must be equalp to the value already bound to
        /// Expression, and the second must satisfy AMHelper.isType for RLiteral. On success the
        /// incoming frame is returned unchanged, so this alternative adds no bindings. Example:
        /// with Expression bound to x, (x 5) passes when 5 is an RLiteral, while (y 5) fails at
        /// equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLengthTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() counts the argument list; one or three arguments fall to the else branch.
            if (exp.Length() == 2)
            {
                // getBinding depends on MatchSingleForm having bound Expression in this frame;
                // firstValue extracts the bound value to compare.
                if (!cframe.getBinding(ParserSymbols.Expression).firstValue().equalp((exp.car)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                // The second argument is checked only after the first has matched; a failing type
                // check ends this alternative.
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RLiteral, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                // A frame is the success value here; it carries no new binding because both checks
                // only read.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Output for closureid 3: once any match exists the answer is Globals.TRUE. Neither env
        /// nor globals is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Matcher for closureid 2. It succeeds on any argument list of exactly two elements,
        /// whatever they are, and returns PairFrame.nil because nothing is bound. Any other length
        /// gives theEmptyStream, which sends apply to its failure path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairShape(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe989 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length alone decides: the contents of the two elements are never inspected.
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                // The empty frame is the success value; the steps through exp above do not affect
                // it.
                return iframe989;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Output for closureid 2: always Globals.FALSE, for any two-element argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Entry matcher for closureid 1. It accepts (Condition (PercentSeq S1-items (PercentEquals
        /// Var (PercentFalse)) S2-items) (PercentElse (PercentSeq S1-items (PercentEquals Var2
        /// (PercentTrue)) more-items))) when Var and Var2 pass IsEqual. The first argument is bound
        /// to Condition, the second goes to MatchPatternHead, and label 20 handles the third.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings for this rule start from the empty PairFrame.nil.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe1008 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The first argument is bound without any check; only its presence is required.
                iframe1008 = iframe1008.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // With only one argument, the rule fails here.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // MatchPatternHead may give several frames; each goes to label 20 with the
                // arguments that follow the second.
                return MatchPatternHead(exp.car, iframe1008, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumed by label 20 with the arguments left after the second one. There must be exactly
        /// one, and it goes to MatchOperatorSingle with the frame that carries Condition, Var and
        /// the S1 and S2 bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nil means no third argument, and a non-nil cdr means a fourth; both fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchOperatorSingle(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// The third argument must be a PercentElse form; its own arguments go to
        /// MatchSingleSubform.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from wfeFunctorCheckExpression means a different head or shape, and the rule
            // fails.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentElse)) != null)
            {
                return MatchSingleSubform(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The PercentElse form must wrap exactly one form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSubform(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchSubformPair(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// That single form must be headed by PercentSeq; its items go to MatchSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubformPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The items of the first PercentSeq were captured earlier; this one is checked against
            // them next.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq)) != null)
            {
                return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the items of this PercentSeq begin with the same items held in S1's binding,
        /// then continues with what follows them. MatchSegmentBounds returns either the rest of the
        /// list or SymbolTable.KABLOK_SYSTEM_INDICATOR as a failure marker. Label 19 drops the
        /// marker and calls MatchSegmentSequence on the rest. The frame passed on is cframe, saved
        /// in the label state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getValue(S1) reads the SegmentAtom bound by MatchPatternSegment; its end has already
            // been moved past the last item that loop accepted.
            return MatchSegmentBounds(cframe.getValue(
                    ParserSymbols.S1), exp, cframe, env, globals).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, cframe, env, globals));
        }
        /// <summary>
        /// Walks the captured segment (ini up to fin) and the list exp in step. When ini reaches
        /// fin, by reference, the whole segment has matched and the rest of exp is returned. If exp
        /// runs out first, or an item differs, SymbolTable.KABLOK_SYSTEM_INDICATOR is returned.
        /// Each matched item must also pass MatchIdentifierForm. Example: segment (a b) against (a
        /// b y) returns (y); against (a c y) it returns the marker at c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1058 = null;
            // Reference equality of list cells: an empty segment has start equal to end, so it
            // matches at once and exp comes back unchanged.
            if (ini == fin)
            {
                return exp;
            }
            // The list ended while segment items remained.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The marker is an ordinary value, not theEmptyStream, so the continuation has to
                // test for it explicitly, as labels 19 and 8 do.
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
            // Items are compared with Sexp.equal; even an equal item can still be rejected by the
            // type check that follows.
            if (exp.car.equal(ini.car))
            {
                elresult1058 = MatchIdentifierForm(exp.car, frame, env, globals);
                // Label 18 gets ini.cdr, fin and exp.cdr and calls this method again for each
                // frame MatchIdentifierForm yields.
                return elresult1058.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, ini.cdr,
                                        fin, exp.cdr, frame, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
        }
        /// <summary>
        /// Turns the value of S1's binding into a pair of list cells (start, end) for
        /// MatchSegmentLoop. A SegmentAtom gives its own start and end. A plain Compound is treated
        /// as running to nil, that is, the whole list. Any other value throws
        /// UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBounds(Zenletia.Kablok.Runtime.evaluator.streams.Flowable bvalue,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
            // The SegmentAtom case comes first; the bindings made by this class's segment loops
            // take this path.
            if (bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                start = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bvalue).getStart();
                end = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bvalue).getEnd();
            }
            else if (bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            {
                // A list value counts as a segment with no explicit end, so the whole list must
                // prefix exp.
                start = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)bvalue;
                end = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Neither a segment nor a list: the prefix cannot be walked, so matching stops
                // with an exception instead of an empty stream.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid value");
            }
            return MatchSegmentLoop(start, end, exp, frame, env, globals);
        }
        /// <summary>
        /// Per-item check during the S1 prefix walk: the item must satisfy AMHelper.isType for
        /// DotnetCommentStatement. On success the frame is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifierForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Reached through label 19 with the PercentSeq items that follow the S1 prefix. The first
        /// must be a PercentEquals form, checked by MatchSegmentHead. The rest go, frame by frame,
        /// through label 17 to MatchSegmentStart. An empty remainder fails, so the PercentEquals
        /// form is required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nothing after the prefix means the PercentEquals form is missing.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchSegmentHead(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Begins a new segment at exp: passing exp both as the position and as the start makes the
        /// segment empty at first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list is passed twice; MatchSegmentFrom keeps the second as the fixed start
            // while the first advances.
            return MatchSegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy capture of S2 in the PercentElse branch. A SegmentAtom from iseg to exp is bound
        /// to S2 first. The loop then consumes items while each passes MatchIdentifierType, moving
        /// the segment end after each accepted item. The first failing item ends the loop, and
        /// CheckSegmentEnd accepts only an empty rest, so every remaining item must pass. Shorter
        /// segments are never retried. Example: (c1 c2), both passing, leaves S2 covering (c1 c2)
        /// and rest nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // localCframe1057 holds the frame each item check returns, while the S2 binding goes
            // into cframe, and cframe is what CheckSegmentEnd receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe1057 = cframe;
            // Start and end both begin at exp, so the segment is empty until setEnd moves it.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                    iseg, exp);
            // The binding is added before the loop, but since setEnd changes the same SegmentAtom
            // object, the bound segment grows with the loop.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // theEmptyStream means this item does not join the segment; any other result is
                // the frame or frames to go on with.
                if ((result = MatchIdentifierType(exp.car, localCframe1057, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // With one frame the loop continues in place. Several frames each need their
                    // own continuation, so the rest of the walk is handed to label 16.
                    if (result.isSingletonStream())
                    {
                        localCframe1057 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        // Label 16 restarts this method at the current position with the original
                        // start iseg, so the SegmentAtom it builds still covers every item
                        // consumed so far.
                        return result.flatmap(
                                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16,
                                                exp, iseg, env, globals));
                    }
                }
                else
                {
                    // The first non-matching item ends the segment; the match succeeds only if
                    // nothing at all is left, so here it fails.
                    return CheckSegmentEnd(exp, cframe, env, globals);
                }
                // Runs only after an accepted item, with exp already advanced, so the end points
                // just past that item. Example: for (a b), after a the end is (b), after b it is
                // nil.
                segment.setEnd(exp);
            }
            // The list ran out inside the loop, so CheckSegmentEnd sees nil and succeeds.
            return CheckSegmentEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for the S2 segment in the PercentElse branch: AMHelper.isType for
        /// DotnetCommentStatement, with the frame returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifierType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe, which holds the S2 binding, only when nothing is left after the
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nil is the only accepted remainder; any leftover item fails the whole rule.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The item after the S1 prefix in the PercentElse branch must be a PercentEquals form; its
        /// arguments go to MatchSegmentRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checked form replaces exp, and its cdr is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEquals)) !=
                    null)
            {
                return MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first PercentEquals argument to Var2 and keeps the frame only when IsEqual
        /// accepts (Var, Var2). Var was bound from the first PercentSeq. Label 15 then needs
        /// exactly one more argument: a PercentTrue form with no arguments. Example: (PercentEquals
        /// v (PercentTrue)) matches when v is IsEqual to the earlier Var.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A PercentEquals form with no arguments fails.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The IsEqual filter runs before the shape of the remaining argument is checked;
                // label 15 sees only frames that passed it.
                return FlatMapTailResult(BindTailSubform(exp.car, cframe, env, globals), env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must remain after the one bound to Var2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nil means the PercentTrue form is missing; a non-nil cdr means extra arguments.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchTailHead(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// That argument must be headed by PercentTrue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A PercentFalse here would not match this rule.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) !=
                    null)
            {
                return CheckTailEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// PercentTrue must carry no arguments; then the frame passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any argument inside PercentTrue makes the rule fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filter for the comparison of Var and Var2. An empty match or an empty result fails. A
        /// single value keeps the frame unless it is Globals.FALSE. Several values go through label
        /// 14, which yields the frame once for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1055 = null;
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The frame from BindTailSubform is adjoined so that both Var and Var2 can be looked
            // up.
            elresult1055 = ExpandTailTemplate(env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (elresult1055 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Single comparison result: decided without a flatmap.
            if (elresult1055.isSingletonStream())
            {
                if (elresult1055 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return matchresult;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Label 14 gets each comparison value as arg and matchresult as state[0].
            return elresult1055.flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14,
                                    matchresult));
        }
        /// <summary>
        /// Applies the value bound to IsEqual to the list (Var, Var2), both looked up in env after
        /// the current match frame has been adjoined; the expression argument is null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Var comes from the first PercentSeq and Var2 from the PercentElse branch, so both
            // must be bound in the adjoined frame by now.
            return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Var).crossCons(
                    env.lookupVariable(ParserSymbols.Var2)
                             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds Var2 to the first PercentEquals argument in the PercentElse branch and returns the
        /// wider frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSubform(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.Var2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// The second argument for closureid 1 must be a PercentSeq form; its items go to
        /// MatchPatternTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means a different head, and the rule fails before any segment is
            // bound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq)) !=
                    null)
            {
                return MatchPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S1 segment empty at the first item of the PercentSeq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPatternSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy capture for S1. It consumes the leading items that pass MatchPatternType and
        /// binds S1 to a SegmentAtom whose end follows the loop. The rest need not be empty:
        /// CheckPatternEnd needs it to begin with the PercentEquals form. If every item passes, the
        /// rest is nil and the match fails. Example: (c1 (PercentEquals v (PercentFalse)) c2)
        /// captures (c1) when c1 passes and the PercentEquals form does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Item checks return the frame they are given, so this local only changes if a check
            // yields a different frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe1054 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                    iseg, exp);
            // Bound before any item is checked, so the frame given to CheckPatternEnd already
            // holds S1 with its final end.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Stops at the first item that is not a DotnetCommentStatement, which is expected
                // to be the PercentEquals form.
                if ((result = MatchPatternType(exp.car, localCframe1054, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // exp advances before setEnd below, so the segment end lands after the
                    // accepted item.
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        // Single result: go on with its frame and stay in this loop.
                        localCframe1054 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        // Label 13 resumes this loop for each frame at the current position,
                        // keeping iseg as the segment start.
                        return result.flatmap(
                                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13,
                                                exp, iseg, env, globals));
                    }
                }
                else
                {
                    // The remaining items, starting with the first item that failed, are handed to
                    // CheckPatternEnd.
                    return CheckPatternEnd(exp, cframe, env, globals);
                }
                // Extends S1 by the item just accepted.
                segment.setEnd(exp);
            }
            // Every item joined S1, so the rest is nil and CheckPatternEnd returns theEmptyStream.
            return CheckPatternEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for S1 in the first PercentSeq: AMHelper.isType for
        /// DotnetCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Item right after S1: it must be a PercentEquals form, handled by MatchPatternPrefix. The
        /// items after it go through label 12 to MatchPatternSequence, which captures S2. A nil
        /// remainder fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A nil remainder means no PercentEquals form follows S1.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Label 12 receives exp.cdr, the items after the PercentEquals form, for each
                // frame that passed.
                return MatchPatternPrefix(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts S2 empty at the items after the PercentEquals form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Position and start are the same list, so S2 begins empty.
            return MatchPatternFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy capture of S2 in the first PercentSeq. Every remaining item must pass
        /// MatchPatternItem, because CheckPatternItemEnd accepts only nil. The end is moved after
        /// each accepted item, and results with several frames resume through label 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe1053 = cframe;
            // Segment from iseg to exp; empty on first entry, and covering earlier items when
            // resumed through label 11.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                    iseg, exp);
            // The S2 binding is made on cframe, the frame returned on success.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Failing items are not skipped: the loop ends and the leftover must be nil.
                if ((result = MatchPatternItem(exp.car, localCframe1053, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        localCframe1053 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        return result.flatmap(
                                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11,
                                                exp, iseg, env, globals));
                    }
                }
                else
                {
                    // Some item failed, so the rest is non-nil and CheckPatternItemEnd returns
                    // theEmptyStream.
                    return CheckPatternItemEnd(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            // All items were consumed; nil makes CheckPatternItemEnd succeed.
            return CheckPatternItemEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for S2 in the first PercentSeq: AMHelper.isType for
        /// DotnetCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with the frame holding S2 only when no item is left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternItemEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nil is the only success case.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The form between S1 and S2 must be headed by PercentEquals; its arguments go to
        /// MatchPatternPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The check also fails on any form that is not headed by PercentEquals.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEquals)) !=
                    null)
            {
                return MatchPatternPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first PercentEquals argument to Var. Exactly one more argument must follow,
        /// and it must be a PercentFalse form with no arguments. Example: (PercentEquals v
        /// (PercentFalse)) binds Var = v, while (PercentEquals v) or (PercentEquals v w z) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Var is later compared with Var2 by IsEqual and is used in the rewritten
                // PercentEquals form.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        ParserSymbols.Var, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After Var, nil means the PercentFalse form is missing, and a non-nil cdr means extra
            // arguments.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchPatternSuffix(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// The second PercentEquals argument must be headed by PercentFalse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // PercentTrue in this place belongs to closureid 0's rule, not this one.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentFalse)) !=
                    null)
            {
                return CheckPatternSuffixEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// PercentFalse must have no arguments; the frame then passes through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternSuffixEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An argument inside PercentFalse fails the match.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Output for closureid 1. The value bound to PercentSeq is applied to a list of S1's
        /// items, then one new element, then S2's items. The new element is the value of
        /// PercentEquals applied to (Var, N), where N is the value of PercentNot applied to
        /// (Condition). crossAppend joins the segment values and crossCons adds single elements.
        /// Example: S1 = (c1), Var = v, S2 = (c2) gives PercentSeq's value applied to (c1,
        /// PercentEquals(v, PercentNot(Condition)), c2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each lookup runs in env after the match frame has been adjoined, so S1, Var,
            // Condition and S2 must all be bound there.
            return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.S1)
                              .crossAppend(env.lookupVariable(ParserSymbols.PercentEquals).apply(
                                      env.lookupVariable(
                                                 ParserSymbols.Var)
                                              .crossCons(env.lookupVariable(ParserSymbols.PercentNot).apply(
                                                                 env.lookupVariable(
                                                                         ParserSymbols.Condition)
                                                                 .crossCons(
                                                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                                 null, globals)
                                                                 .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                      null, globals)
                                             .crossCons(env.lookupVariable(ParserSymbols.S2)
                                                                .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                    null, globals);
        }
        /// <summary>
        /// Entry matcher for closureid 0, the same shape as closureid 1 with PercentTrue and
        /// PercentFalse swapped. It accepts (Condition (PercentSeq S1-items (PercentEquals Var
        /// (PercentTrue)) S2-items) (PercentElse (PercentSeq S1-items (PercentEquals Var2
        /// (PercentFalse)) more-items))) when Var and Var2 pass IsEqual. The first argument is
        /// bound to Condition, the second goes to MatchBodyStart, and label 9 handles the third.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe1014 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Condition is bound without any check and later placed, unwrapped, in the output.
                iframe1014 = iframe1014.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A single argument fails here.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Each frame from the second argument reaches label 9 together with the remaining
                // arguments.
                return MatchBodyStart(exp.car, iframe1014, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 9 target: exactly one argument must follow the PercentSeq form, and it goes to
        /// MatchBodyHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nil or more than one remaining argument fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchBodyHead(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// That argument must be a PercentElse form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same head test as MatchOperatorSingle, used by this rule's chain.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentElse)) != null)
            {
                return MatchBodyPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// PercentElse must wrap exactly one form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchBodyTailHead(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// The wrapped form must be headed by PercentSeq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Its items, without the head, go to MatchBodyTail.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq)) != null)
            {
                return MatchBodyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks again, through MatchBodyValue, that the PercentElse branch begins with the items
        /// held in S1's binding. Label 8 drops the KABLOK_SYSTEM_INDICATOR failure marker and
        /// passes the remaining items, with cframe from the label state, to MatchBodyList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S1 was bound by MatchBodyRange; its SegmentAtom end has been moved past the last
            // item accepted there.
            return MatchBodyValue(cframe.getValue(
                    ParserSymbols.S1), exp, cframe, env, globals).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, cframe, env, globals));
        }
        /// <summary>
        /// Prefix walk for closureid 0, the same as MatchSegmentLoop. It returns the rest of exp
        /// once ini reaches fin, returns the marker when exp ends early or an item differs, and
        /// otherwise checks the item with CheckBodyType and continues through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1013 = null;
            // Reaching the segment end (by reference) ends the walk with the unconsumed rest.
            if (ini == fin)
            {
                return exp;
            }
            // exp is shorter than the segment, so the prefix cannot match.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
            // Only an equal item moves the walk on; a differing one gives the marker.
            if (exp.car.equal(ini.car))
            {
                elresult1013 = CheckBodyType(exp.car, frame, env, globals);
                // Label 7 saves ini.cdr, fin, exp.cdr, frame, env and globals in that order,
                // matching the six casts in call.
                return elresult1013.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, ini.cdr,
                                        fin, exp.cdr, frame, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
        }
        /// <summary>
        /// Same conversion as MatchSegmentBounds: a SegmentAtom gives start and end, a Compound
        /// runs to nil, and anything else throws UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyValue(Zenletia.Kablok.Runtime.evaluator.streams.Flowable bvalue,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
            // The SegmentAtom case applies to the bindings made by MatchBodyRange.
            if (bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                start = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bvalue).getStart();
                end = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bvalue).getEnd();
            }
            else if (bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            {
                // A plain list is treated as a segment that ends at nil.
                start = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)bvalue;
                end = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // No usable segment value: matching stops with an exception.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid value");
            }
            return MatchBodyRecursive(start, end, exp, frame, env, globals);
        }
        /// <summary>
        /// Per-item check for the S1 prefix walk in closureid 0: AMHelper.isType for
        /// DotnetCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Items after the S1 prefix in the PercentElse branch. The first must be a PercentEquals
        /// form (MatchBodyFirstItem), and label 6 captures the rest as S2 through MatchBodyEntry.
        /// An empty remainder fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nothing after the prefix means the PercentEquals form is missing.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frames that pass the PercentEquals checks continue, one by one, with exp.cdr
                // through label 6.
                return MatchBodyFirstItem(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts S2 empty at the items after the PercentEquals form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passing the list twice fixes the start while the position advances.
            return MatchBodySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy S2 capture in the PercentElse branch for closureid 0. Every remaining item must
        /// pass CheckBodyItemType, since CheckBodySegmentEnd accepts only nil. Results with several
        /// frames resume through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe1052 = cframe;
            // Empty segment at first entry; a resume through label 5 keeps iseg as the start.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                    iseg, exp);
            // This S2 binding is added to the frame that already carries the one from the first
            // PercentSeq.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The loop ends at the first item that fails.
                if ((result = CheckBodyItemType(exp.car, localCframe1052, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        localCframe1052 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        return result.flatmap(
                                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5,
                                                exp, iseg, env, globals));
                    }
                }
                else
                {
                    // A failing item leaves a non-nil rest, so the match fails.
                    return CheckBodySegmentEnd(exp, cframe, env, globals);
                }
                // Extends the segment by the item just accepted.
                segment.setEnd(exp);
            }
            // All items were accepted, so the nil rest succeeds.
            return CheckBodySegmentEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for S2 in closureid 0's PercentElse branch: AMHelper.isType for
        /// DotnetCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyItemType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with the frame holding S2 only when the list is used up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodySegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item after the prefix must be a PercentEquals form; its arguments go to
        /// MatchBodyItemList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the check means a different head, and the rule fails.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEquals)) !=
                    null)
            {
                return MatchBodyItemList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Var2 to the first PercentEquals argument and keeps the frame only if IsEqual
        /// accepts (Var, Var2). The rest goes to label 4, which needs exactly one PercentFalse form
        /// with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItemList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A PercentEquals form with no arguments fails.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Label 4 sees only frames that passed the IsEqual filter.
                return FlatMapBodyResult(BindBodyItem(exp.car, cframe, env, globals), env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must follow the one bound to Var2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItemPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Missing or extra arguments after Var2 fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchBodyItemHead(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// That argument must be headed by PercentFalse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItemHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // PercentTrue here would not match closureid 0's rule.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentFalse)) !=
                    null)
            {
                return CheckBodyItemEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// PercentFalse must have no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyItemEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame passes through only when the argument list is empty.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filter for IsEqual on Var and Var2 in closureid 0. An empty match or an empty result
        /// fails. A single value keeps the frame unless it is Globals.FALSE. Several values go
        /// through label 3, which yields the frame once for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapBodyResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable elresult1050 = null;
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The frame from BindBodyItem is adjoined so that Var2 is visible next to Var.
            elresult1050 = ExpandBodyTemplate(env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (elresult1050 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A single result is decided inline.
            if (elresult1050.isSingletonStream())
            {
                if (elresult1050 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return matchresult;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Label 3 gets matchresult as state[0] and each comparison value as arg.
            return elresult1050.flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3,
                                    matchresult));
        }
        /// <summary>
        /// Applies the value bound to IsEqual to (Var, Var2), both looked up in env after the match
        /// frame has been adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Null is passed as the expression argument, as in the other predicate calls.
            return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Var).crossCons(
                    env.lookupVariable(ParserSymbols.Var2)
                             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds Var2 to the first PercentEquals argument in closureid 0's PercentElse branch; it
        /// never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Var2 is the name the IsEqual lookup uses next.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.Var2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// The second argument for closureid 0 must be a PercentSeq form; its items go to
        /// MatchBodyEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A different head ends the rule before any segment is bound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq)) !=
                    null)
            {
                return MatchBodyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S1 segment empty at the first item of the PercentSeq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passing the list twice fixes the start while the position advances.
            return MatchBodyRange(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy capture of S1 for closureid 0. It consumes the leading items that pass
        /// CheckBodyLeading, and the rest goes to MatchBodyTrailer, which needs it to begin with
        /// the PercentEquals form. Results with several frames resume through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyRange(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe1051 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                    iseg, exp);
            // Bound before the loop; setEnd below widens the bound segment in place.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first item that fails the type check marks the end of S1.
                if ((result = CheckBodyLeading(exp.car, localCframe1051, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        // One frame: keep looping with it.
                        localCframe1051 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        return result.flatmap(
                                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,
                                                exp, iseg, env, globals));
                    }
                }
                else
                {
                    // The leftover, starting at the failing item, must begin with PercentEquals.
                    return MatchBodyTrailer(exp, cframe, env, globals);
                }
                // Moves the segment end after the accepted item.
                segment.setEnd(exp);
            }
            // Every item joined S1; the nil rest makes MatchBodyTrailer fail.
            return MatchBodyTrailer(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for S1 in closureid 0: AMHelper.isType for DotnetCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyLeading(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The item right after S1 must be a PercentEquals form handled by MatchBodyWindowStart.
        /// The items after it go through label 1 to MatchBodyOrder, which captures S2. A nil rest
        /// fails, so a list whose every item joins S1 never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTrailer(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A nil rest means the PercentEquals form is missing.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Label 1 saves exp.cdr, the items after the PercentEquals form.
                return MatchBodyWindowStart(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts S2 empty at the items after the PercentEquals form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyOrder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same list as position and start, so S2 begins empty.
            return MatchBodyWindow(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy S2 capture in the first PercentSeq of closureid 0. Every remaining item must pass
        /// CheckBodyWindowType, since CheckBodyWindowEnd accepts only nil. Results with several
        /// frames resume through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyWindow(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe1049 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                    iseg, exp);
            // The S2 binding goes on cframe, which is returned on success.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Failing items end the loop instead of being skipped.
                if ((result = CheckBodyWindowType(exp.car, localCframe1049, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        localCframe1049 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        return result.flatmap(
                                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,
                                                exp, iseg, env, globals));
                    }
                }
                else
                {
                    // A leftover item fails the match.
                    return CheckBodyWindowEnd(exp, cframe, env, globals);
                }
                // Widens S2 by one item.
                segment.setEnd(exp);
            }
            return CheckBodyWindowEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for S2 in closureid 0's first PercentSeq: AMHelper.isType for
        /// DotnetCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyWindowType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with the frame holding S2 only when no item is left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyWindowEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The form between S1 and S2 must be headed by PercentEquals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyWindowStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Its cdr, the argument list, goes to MatchBodyWindowPair.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEquals)) !=
                    null)
            {
                return MatchBodyWindowPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first PercentEquals argument to Var. Exactly one more argument must follow,
        /// and it must be a PercentTrue form with no arguments. Example: (PercentEquals v
        /// (PercentTrue)) binds Var = v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyWindowPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Var is used by IsEqual later and appears in the output PercentEquals form.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        ParserSymbols.Var, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After Var, nil or more than one argument fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchBodyWindowTail(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// The second argument must be headed by PercentTrue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyWindowTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) !=
                    null)
            {
                return CheckBodyWindowTailEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,
                        globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// PercentTrue must carry no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyWindowTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Output for closureid 0. The value bound to PercentSeq is applied to S1's items, then the
        /// value of PercentEquals applied to (Var, Condition), then S2's items. Unlike
        /// ExpandPatternTemplate, Condition is used as it is, with no PercentNot around it.
        /// Example: S1 = (c1), Var = v, S2 = () gives PercentSeq's value applied to (c1,
        /// PercentEquals(v, Condition)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // All lookups run in env after the match frame has been adjoined, so the bindings the
            // matcher made are the ones used.
            return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.S1)
                              .crossAppend(env.lookupVariable(ParserSymbols.PercentEquals).apply(
                                      env.lookupVariable(
                                                 ParserSymbols.Var)
                                              .crossCons(env.lookupVariable(
                                                                  ParserSymbols.Condition)
                                                                 .crossCons(
                                                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                      null, globals)
                                             .crossCons(env.lookupVariable(ParserSymbols.S2)
                                                                .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                    null, globals);
        }
        /// <summary>
        /// Resumes a deferred step by label. Each GenericInternalFunction or GenericPromise built
        /// here holds this closure, a label and saved arguments; the casts below read those
        /// arguments back from state in the order they were given, and arg is the stream element
        /// being mapped. Labels 26, 21 and 10 build a rule's output for one frame, 23, 22, 14 and 3
        /// keep the saved frame on a value other than FALSE, 19 and 8 drop the prefix marker, and
        /// the rest re-enter a matcher.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
            case 26:
                // The environment with the frame adjoined passes through the static
                // InternalFunction.addjoinresult and is read on the next line; env here is this
                // closure's own environment, not one from state.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // Closureid 3 under CallXOperator: each match frame maps to Globals.TRUE.
                result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 25:
                // Promise from MatchAndInterleave: state holds exp, frame, env and globals, and
                // arg is not used.
                result = MatchKeywordForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 24:
                // Continuation from MatchRemainingForms: state[0] is the PercentOr operand list
                // after the first operand, and arg is the frame that passed Condition1.
                result = MatchFirstForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 23:
                // One value of the Condition2 predicate: a value other than FALSE yields the saved
                // match frame, FALSE yields nothing.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 22:
                // One value of the Condition1 predicate, handled the same way.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 21:
                // Closureid 1 under CallXOperator: each match frame is adjoined to the closure's
                // env and the rewritten PercentSeq form is built from it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = ExpandPatternTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 20:
                // Continuation from MatchBindingList: state[0] is the argument list after the
                // second argument.
                result = MatchSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 19:
                // arg is what MatchSegmentLoop returned. SymbolTable.KABLOK_SYSTEM_INDICATOR, or
                // anything that is not a Compound, means the S1 prefix did not match, so nothing
                // is produced.
                if (arg is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound &&
                        arg != Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR)
                {
                    result = MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg,
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
                            (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                            (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 18:
                // Next step of the S1 prefix walk for closureid 1; all six values come from state
                // and arg is ignored.
                result = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[3],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[4],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[5]);
                break;
            case 17:
                // Starts S2 in the PercentElse branch of closureid 1 with the frame that passed
                // the PercentEquals checks.
                result = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 16:
                // Resumes the S2 loop in closureid 1's PercentElse branch at the saved position,
                // keeping the saved start.
                result = MatchSegmentFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 15:
                // Continuation after the Var/Var2 check in closureid 1: state[0] is the rest of
                // the PercentEquals arguments.
                result = MatchTailSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 14:
                // One IsEqual value for closureid 1: keep the saved frame unless the value is
                // FALSE.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 13:
                // Resumes the S1 loop of closureid 1 at the saved position with the saved start.
                result = MatchPatternSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 12:
                // Starts S2 after the PercentEquals form in closureid 1's first PercentSeq.
                result = MatchPatternSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 11:
                // Resumes that S2 loop with the saved position and start.
                result = MatchPatternFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 10:
                // Closureid 0 under CallXOperator: builds the rewritten PercentSeq form for each
                // match frame.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = ExpandBodyMatches(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 9:
                // Continuation from MatchBodyForms: state[0] is the argument list after the
                // second.
                result = MatchBodyFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 8:
                // Same marker filter as label 19, for closureid 0's prefix walk.
                if (arg is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound &&
                        arg != Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR)
                {
                    result = MatchBodyList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg,
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
                            (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                            (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 7:
                // Next step of closureid 0's prefix walk; arg is ignored.
                result = MatchBodyRecursive((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[3],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[4],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[5]);
                break;
            case 6:
                // Starts S2 in closureid 0's PercentElse branch.
                result = MatchBodyEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                // Resumes that S2 loop at the saved position.
                result = MatchBodySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 4:
                // Continuation after the Var/Var2 check in closureid 0: the rest of the
                // PercentEquals arguments must be one PercentFalse form.
                result = MatchBodyItemPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 3:
                // One IsEqual value for closureid 0: keep the saved frame unless the value is
                // FALSE.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                // Resumes closureid 0's S1 loop at the saved position with the saved start.
                result = MatchBodyRange((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 1:
                // Starts S2 after the PercentEquals form in closureid 0's first PercentSeq.
                result = MatchBodyOrder((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                // Resumes that S2 loop with the saved position and start.
                result = MatchBodyWindow((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // A label with no case leaves result null, and null is returned.
            return result;
        }
        /// <summary>
        /// Selects the rule apply runs (0, 1, 2 or 3); any other value matches no case. getcopy
        /// hands it on to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// cid fixes which rule this instance applies; env goes to the ClosureAtom base and is
        /// later read as env in apply and call.
        /// </summary>
        public SyntaxMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. On failure, a CallXOperator exp gives
        /// theEmptyStream, a SymbolAtom exp is returned as it is, and any other exp throws
        /// OutOfTheLanguageException. On success with an exp other than CallXOperator, only the
        /// head frame is used and the output is built once. With CallXOperator, the whole match
        /// stream is flatmapped, giving one output per frame. Example: closureid 2 with two
        /// arguments gives Globals.FALSE.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // emptyResult receives the output on success; it stays null when the match is empty,
            // and the checks after the switch then decide the return value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyResult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult848 = null;
            switch (closureid)
            {
            case 3:
                // Closureid 3: the predicate rule.
                matchresult848 = MatchSingleForm(args, env, globals);
                if (matchresult848 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // exp is compared by reference with the CallXOperator symbol.
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        // getHead takes the first match frame only.
                        emptyResult = ReturnTrue(env.adjoin(
                                                       (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult848.getHead()),
                                globals);
                    }
                    else
                    {
                        // Label 26 maps each match frame to Globals.TRUE.
                        emptyResult = matchresult848.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, globals));
                    }
                }
                break;
            case 2:
                // Closureid 2: any two-element list.
                matchresult848 = MatchPairShape(args, env, globals);
                if (matchresult848 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // ReturnFalse reads neither argument, so every successful match gives FALSE,
                    // with or without CallXOperator.
                    emptyResult = ReturnFalse(
                            env.adjoin(
                                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult848.getHead()),
                            globals);
                }
                break;
            case 1:
                // Closureid 1: rewrites into a PercentEquals form that uses PercentNot of
                // Condition.
                matchresult848 = MatchBindingList(args, env, globals);
                if (matchresult848 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        // Only the first match frame is used to build the output.
                        emptyResult = ExpandPatternTemplate(env.adjoin(
                                                       (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult848.getHead()),
                                globals);
                    }
                    else
                    {
                        // Label 21 builds the output for every match frame.
                        emptyResult = matchresult848.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, globals));
                    }
                }
                break;
            case 0:
                // Closureid 0: rewrites into a PercentEquals form that uses Condition directly.
                matchresult848 = MatchBodyForms(args, env, globals);
                if (matchresult848 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        // First match frame only, as in the other direct branches.
                        emptyResult = ExpandBodyMatches(env.adjoin(
                                                       (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult848.getHead()),
                                globals);
                    }
                    else
                    {
                        // Label 10 builds the output for every match frame.
                        emptyResult = matchresult848.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, globals));
                    }
                }
                break;
            // An unknown closureid runs no matcher, so matchresult848 and emptyResult both stay
            // null.
            default:
                break;
            }
            // Failure path: the return value depends on exp, not on args.
            if (matchresult848 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == ParserSymbols.CallXOperator)
                {
                    // Under CallXOperator an empty stream tells the caller there is no match.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol is handed back unchanged.
                    return exp;
                }
                else
                {
                    // Anything else is reported as an OutOfTheLanguageException that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return emptyResult;
        }
        /// <summary>
        /// Rebuilds the closure for a new environment, keeping closureid so that the copy applies
        /// the same rule; globals is passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SyntaxMatchClosure(closureid, env, null);
        }
    }
}
