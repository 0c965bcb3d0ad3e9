/*
 * Rewrites list-shaped code forms by pattern matching with backtracking. apply picks one of four
 * rules by closureid, matches the argument list into a Frame of bindings, and builds a new form
 * from those bindings through variables looked up in an environment extended with that frame. Rule
 * 3 searches a segment for two adjacent CaseMarker forms and rebuilds them with the second case's
 * last two statements swapped. Rule 2 returns its single argument, rule 1 builds a
 * SelectCaseMarker form and rule 0 a ForEachMarker form. Matching steps are chained with flatmap
 * and interleave, and deferred steps come back through call, keyed by integer labels whose
 * arguments travel in an object array.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
    /// <summary>
    /// One closure type serves four rules; the env inherited from ClosureAtom is the base
    /// environment that each matched frame is adjoined to before a result is built.
    /// </summary>
    [System.Serializable]
    public class RelationalClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which rule apply runs: 3, 2, 1 or 0.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored and only the environment reaches the base class, so
        /// getcopy can pass null for it.
        /// </summary>
        public RelationalClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Entry match for rule 3, starting from an empty frame: the argument list must hold
        /// exactly one element. A list of zero, two or more elements yields the empty stream, which
        /// here means no match.
        /// </summary>
        public Flowable EvaluateSingleGoal(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return EvaluateSegmentGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// The sole argument must be a SegmentAtom, whose element list is then searched for the
        /// two-case pattern; any other expression fails with the empty stream.
        /// </summary>
        public Flowable EvaluateSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSegmentsFrom(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Starts the split search with the prefix beginning and ending at the head of the list, so
        /// Cases1 is empty on the first attempt.
        /// </summary>
        public Flowable EvaluateSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each split of the list into a prefix bound to Cases1 and a remainder that must
        /// start with the two case forms. Example with (a b c): the first attempt binds Cases1 to
        /// nothing and matches at (a b c); on failure exp becomes (b c) and the same segment now
        /// covers (a), then (c) with (a b). The first split that yields solutions returns them
        /// interleaved with a promise for the later splits.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept without the Cases1 binding so that a resumed search binds a fresh segment
            // instead of stacking a second binding.
            Frame oframe = cframe;

            Flowable result = null;

            // Spans from iseg up to but not including exp. setEnd below widens it in place, and
            // the frame sees this because it holds the same object; no result has been built with
            // it while it is widened, and resumption through label 9 creates a new segment.
            SegmentAtom segment = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(VbStatementSymbols.Cases1Atom, segment));

            while ((exp != Compound.nil))
            {
                // Failure is signalled by returning KStream.theEmptyStream itself, so the test
                // compares against that instance.
                if ((result = FlatMapGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 9 in call resumes at exp.cdr with the original frame, so the remaining
                    // splits alternate with the current solutions instead of waiting for them to
                    // run out.
                    return result.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, oframe, env, globals }));

                }
                else
                {
                    exp = exp.cdr;

                    // Moves the prefix end to the new remainder, so Cases1 now covers one more
                    // element.
                    segment.setEnd(exp);

                }
            }

            // Reached only when no split before the end matched; with exp empty, FlatMapGoals
            // returns the empty stream.
            return FlatMapGoals(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first case form at the head of the remainder, then hands each resulting
        /// frame through label 8 to the match of the second case form against the rest of the list.
        /// </summary>
        public Flowable FlatMapGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateSixthGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Second step of the two-case match: the head must be the second case form, and each frame
        /// it yields continues through label 7, which binds whatever remains to Cases2.
        /// </summary>
        public Flowable FlatMapGoalsFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateSecondGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable EvaluateFrameSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentToFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Cases2 to a segment covering exp through the end of the list, possibly empty, so
        /// this step never returns the empty stream; the extended frame itself is returned as the
        /// single solution.
        /// </summary>
        public Flowable BindSegmentToFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbStatementSymbols.Cases2Atom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Requires a form headed by CaseMarker; a non-null result from wfeFunctorCheckExpression
        /// is treated as the matched form and cast to Compound so its arguments (cdr) can be
        /// walked.
        /// </summary>
        public Flowable EvaluateSecondGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CaseMarker)) != null)
            {
                return EvaluateSecondGoalRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Binds Name2 to the first argument, then requires exactly one more argument, the
        /// SeqMarker body. Example: (CaseMarker n) fails at the second check, and (CaseMarker n b
        /// c) fails because two arguments follow the name.
        /// </summary>
        public Flowable EvaluateSecondGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.Name2Atom, exp.car));

                exp = exp.cdr;

            }
            else
            {
                return KStream.theEmptyStream;

            }
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return EvaluateThirdGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// The body must be headed by SeqMarker; its arguments are the statement list searched
        /// next.
        /// </summary>
        public Flowable EvaluateThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.SeqMarker)) != null)
            {
                return EvaluateThirdGoalRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable EvaluateThirdGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveThirdSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split search as InterleaveSegments over the second case's statements: the prefix
        /// bound to Statements2 grows by one element per failed attempt, and the remainder must be
        /// exactly (BreakMarker) followed by (CcEndIfMarker). Label 6 resumes at the next split
        /// with the frame lacking Statements2.
        /// </summary>
        public Flowable InterleaveThirdSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;

            Flowable result = null;

            SegmentAtom segment = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(VbStatementSymbols.Statements2Atom, segment));

            while ((exp != Compound.nil))
            {
                if ((result = FlatMapThirdGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, oframe, env, globals }));

                }
                else
                {
                    exp = exp.cdr;

                    segment.setEnd(exp);

                }
            }

            return FlatMapThirdGoals(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a BreakMarker form without arguments at the head; each resulting frame
        /// continues through label 5, which demands that the rest be a lone CcEndIfMarker form.
        /// </summary>
        public Flowable FlatMapThirdGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateFifthGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// The rest of the statement list must hold exactly one element, so the BreakMarker and
        /// CcEndIfMarker pair must end the list.
        /// </summary>
        public Flowable EvaluateFourthGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return EvaluateFourthGoalTail(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable EvaluateFourthGoalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CcEndIfMarker)) != null)
            {
                return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Succeeds only when the marker form had no arguments; the unchanged frame is the single
        /// solution.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Matches a BreakMarker form, and ReturnFrameIfEmptyFive rejects it if it carries any
        /// arguments.
        /// </summary>
        public Flowable EvaluateFifthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.BreakMarker)) != null)
            {
                return ReturnFrameIfEmptyFive(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable ReturnFrameIfEmptyFive(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// First case form: headed by CaseMarker like EvaluateSecondGoal, but its name binds to
        /// Name1 and its body leads to the CcIfMarker search.
        /// </summary>
        public Flowable EvaluateSixthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CaseMarker)) != null)
            {
                return EvaluateSixthGoalRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Binds Name1 to the first argument and requires exactly one more, the SeqMarker body;
        /// fewer or more arguments fail.
        /// </summary>
        public Flowable EvaluateSixthGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.Name1Atom, exp.car));

                exp = exp.cdr;

            }
            else
            {
                return KStream.theEmptyStream;

            }
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return EvaluateSeventhGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable EvaluateSeventhGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.SeqMarker)) != null)
            {
                return EvaluateSeventhGoalRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable EvaluateSeventhGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveEighthGoals(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split search over the first case's statements: Statements1 takes the prefix, and the
        /// remainder must begin with a (CcIfMarker condition) form. Label 4 resumes from the next
        /// split with the frame that lacks Statements1.
        /// </summary>
        public Flowable InterleaveEighthGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;

            Flowable result = null;

            SegmentAtom segment = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(VbStatementSymbols.Statements1Atom, segment));

            while ((exp != Compound.nil))
            {
                if ((result = FlatMapEighthGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, oframe, env, globals }));

                }
                else
                {
                    exp = exp.cdr;

                    segment.setEnd(exp);

                }
            }

            return FlatMapEighthGoals(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the CcIfMarker form at the head and passes each frame through label 3, which
        /// searches the rest for the trailing BreakMarker.
        /// </summary>
        public Flowable FlatMapEighthGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateEleventhGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable EvaluateNinthGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveNinthGoals(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds MiddleStatements to the prefix and accepts a split only where the remainder is the
        /// single form (BreakMarker). Only the split that leaves just the last element can succeed.
        /// Example: for (x y (BreakMarker)), MiddleStatements becomes (x y). Label 2 resumes at the
        /// next split.
        /// </summary>
        public Flowable InterleaveNinthGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;

            Flowable result = null;

            SegmentAtom segment = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(VbStatementSymbols.MiddleStatementsAtom, segment));

            while ((exp != Compound.nil))
            {
                if ((result = EvaluateNinthGoalTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, oframe, env, globals }));

                }
                else
                {
                    exp = exp.cdr;

                    segment.setEnd(exp);

                }
            }

            return EvaluateNinthGoalTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// The remainder must be exactly one element.
        /// </summary>
        public Flowable EvaluateNinthGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return EvaluateTenthGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// That element must be a BreakMarker form with no arguments.
        /// </summary>
        public Flowable EvaluateTenthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.BreakMarker)) != null)
            {
                return ReturnFrameEmptyTenth(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        public Flowable ReturnFrameEmptyTenth(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Matches (CcIfMarker condition), whose single argument BindEleventhGoal binds to
        /// Condition.
        /// </summary>
        public Flowable EvaluateEleventhGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CcIfMarker)) != null)
            {
                return BindEleventhGoal(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Exactly one argument is required, so zero or two fail with the empty stream; the
        /// extended frame is returned as the only solution.
        /// </summary>
        public Flowable BindEleventhGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.ConditionAtom, exp.car));

                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Builds rule 3's output from the bound variables: (SegmentAtom cases1... (CaseMarker
        /// name1 (SeqMarker statements1... (CcIfMarker condition) middle... (BreakMarker)))
        /// (CaseMarker name2 (SeqMarker statements2... (CcEndIfMarker) (BreakMarker))) cases2...),
        /// passed as the sole argument to the value of CorrectsDirectiveBreaksAtom. crossCons puts
        /// one value in front of a list and crossAppend splices a segment's elements. Compared with
        /// the matched input, only the second case's trailing BreakMarker and CcEndIfMarker forms
        /// trade places.
        /// </summary>
        public Flowable BuildQueryStream(Environment env, Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.CorrectsDirectiveBreaksAtom).apply(env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(env.lookupVariable(VbStatementSymbols.Cases1Atom).crossAppend(env.lookupVariable(VbStatementSymbols.CaseMarker).apply(env.lookupVariable(VbStatementSymbols.Name1Atom).crossCons(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.Statements1Atom).crossAppend(env.lookupVariable(VbStatementSymbols.CcIfMarker).apply(env.lookupVariable(VbStatementSymbols.ConditionAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.MiddleStatementsAtom).crossAppend(env.lookupVariable(VbStatementSymbols.BreakMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.CaseMarker).apply(env.lookupVariable(VbStatementSymbols.Name2Atom).crossCons(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.Statements2Atom).crossAppend(env.lookupVariable(VbStatementSymbols.CcEndIfMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbStatementSymbols.BreakMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.Cases2Atom).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Rule 2: exactly one argument, bound to Code; any other count fails.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.CodeAtom, exp.car));

                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Rule 2's result is the bound argument itself, read back from the adjoined environment.
        /// </summary>
        public Flowable LookupFirstBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.CodeAtom);
        }

        /// <summary>
        /// Rule 1: binds the first argument to Expr and all remaining ones, possibly none, to
        /// Cases; an empty argument list fails.
        /// </summary>
        public Flowable BindFirstArgumentList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.ExprAtom, exp.car));

                exp = exp.cdr;

            }
            else
            {
                return KStream.theEmptyStream;

            }
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Cases covers exp through the end of the list, so this step does not fail.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbStatementSymbols.CasesAtom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Rule 1's builder: Cases goes through ResRewrite and then CorrectsDirectiveBreaks, and
        /// the outcome is defined as CasesResult in env; forceAllSolutions is called on what
        /// defineVariable returns, before CasesResult is read back below.
        /// </summary>
        public Flowable ForceSolutionsThenAppend(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbStatementSymbols.CasesResultAtom, env.lookupVariable(VbStatementSymbols.CorrectsDirectiveBreaksAtom).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CasesAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();

            // Returns (SelectCaseMarker rewritten-expr casesResult...): CasesResult is spliced
            // with crossAppend after the rewritten Expr, so its elements become the remaining
            // arguments.
            return env.lookupVariable(VbStatementSymbols.SelectCaseMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExprAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.CasesResultAtom).crossAppend(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 0: needs at least two arguments, bound to Elem and Group, and the rest, possibly
        /// none, go to Statements. Example: (e g s1 s2) gives Elem=e, Group=g, Statements=(s1 s2);
        /// (e) fails at the second check.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.ElemAtom, exp.car));

                exp = exp.cdr;

            }
            else
            {
                return KStream.theEmptyStream;

            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.GroupAtom, exp.car));

                exp = exp.cdr;

            }
            else
            {
                return KStream.theEmptyStream;

            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Statements may be an empty segment; this step does not fail.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbStatementSymbols.StatementsAtom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Builds (ForEachMarker rewritten-elem rewritten-group rewritten-statements...), each part
        /// passed through ResRewrite, with the rewritten statements spliced in.
        /// </summary>
        public Flowable BuildPairedQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.ForEachMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ElemAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.GroupAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StatementsAtom).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Resumes deferred work by label. Labels 9, 6, 4 and 2 restart a split search at the
        /// element after state[0] with the saved frame. Labels 8, 7, 5 and 3 continue matching the
        /// rest list in state[0], with arg as the frame from the previous step. Labels 10, 1 and 0
        /// build a rule's result from one matched frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {

                // The head of arg is the matched frame; it is adjoined to the captured env and
                // stored in the static InternalFunction.addjoinresult, which is read back at once.
                case 10:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = BuildQueryStream(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // Resume the Cases1 search one element further; state[2] is the frame without the
                // Cases1 binding.
                case 9:
                    result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                // First case matched; arg is its frame and state[0] the list after it.
                case 8:
                    result = FlatMapGoalsFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Second case matched; bind what follows to Cases2.
                case 7:
                    result = EvaluateFrameSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Resume the Statements2 search one element further.
                case 6:
                    result = InterleaveThirdSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                // BreakMarker matched; the rest must be the lone CcEndIfMarker form.
                case 5:
                    result = EvaluateFourthGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Resume the Statements1 search one element further.
                case 4:
                    result = InterleaveEighthGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                // CcIfMarker matched; search the rest for MiddleStatements and the final
                // BreakMarker.
                case 3:
                    result = EvaluateNinthGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Resume the MiddleStatements search one element further.
                case 2:
                    result = InterleaveNinthGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                // Rule 1 for one frame from the flatmap in apply.
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = ForceSolutionsThenAppend(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // Rule 0 for one frame from the flatmap in apply.
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = BuildPairedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

            }
            return result;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. When exp is CallxOperatorAtom, each matched
        /// frame is turned into results through flatmap and labels 10, 1 and 0; otherwise only the
        /// first frame is used. Rule 2 has no flatmap path and uses the first frame in both cases.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;

            Flowable matchResult = null;

            switch (closureid)
            {

                case 3:
                    matchResult = EvaluateSingleGoal(args, env, globals);
                    if (matchResult != KStream.theEmptyStream)
                    {
                        // Direct call: getHead takes the first solution, and any further matches
                        // are dropped.
                        if (exp != VbStatementSymbols.CallxOperatorAtom)
                        {
                            result = BuildQueryStream(env.adjoin((Frame)matchResult.getHead()), globals);
                        }
                        else
                        {
                            // Relational call: each frame from the search yields its own rewrite,
                            // so several matching splits give several results.
                            result = matchResult.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
                        }
                    }

                    break;

                case 2:
                    matchResult = BindFirstArgument(args, env, globals);
                    if (matchResult != KStream.theEmptyStream)
                    {
                        result = LookupFirstBinding(env.adjoin((Frame)matchResult.getHead()), globals);
                    }

                    break;

                case 1:
                    matchResult = BindFirstArgumentList(args, env, globals);
                    if (matchResult != KStream.theEmptyStream)
                    {
                        if (exp != VbStatementSymbols.CallxOperatorAtom)
                        {
                            result = ForceSolutionsThenAppend(env.adjoin((Frame)matchResult.getHead()), globals);
                        }
                        else
                        {
                            result = matchResult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }

                    break;

                case 0:
                    matchResult = BindTwoArguments(args, env, globals);
                    if (matchResult != KStream.theEmptyStream)
                    {
                        if (exp != VbStatementSymbols.CallxOperatorAtom)
                        {
                            result = BuildPairedQuery(env.adjoin((Frame)matchResult.getHead()), globals);
                        }
                        else
                        {
                            result = matchResult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }

                    break;

            }
            // No rule matched: a relational call simply fails with the empty stream, while a
            // direct call returns a symbol exp unchanged.
            if (matchResult == KStream.theEmptyStream)
            {
                if (exp == VbStatementSymbols.CallxOperatorAtom)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp in a direct call that matched nothing raises
                        // OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same rule bound to a different environment; globals are passed as null because the
        /// constructor does not keep them.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RelationalClosure(closureid, env, null);
        }
    }
}
