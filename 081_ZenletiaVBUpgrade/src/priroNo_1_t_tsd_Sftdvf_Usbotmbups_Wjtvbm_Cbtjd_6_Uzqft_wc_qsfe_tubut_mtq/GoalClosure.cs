/*
 * Checks a short argument list against one of four fixed shapes and, when it fits, updates
 * variables in the closure's environment. The closureid field picks the shape in apply. Each
 * shape's first solver checks the list head against a functor symbol, starting from the empty
 * frame. It then flatmaps the resulting frame stream into a GenericInternalFunction whose numeric
 * label routes back through call to the next solver on the list tail. On success the first frame,
 * or every frame under Callxoperator, is adjoined to the environment, and a collect method
 * rewrites Params and PrintType.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    [System.Serializable]
    public class GoalClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the shape in apply: 3 goals, 2 alternatives, 1 branches, 0 choices. getcopy
        /// carries it into copies, and a value outside 0 to 3 matches no case.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not read. Only env reaches the base closure, and apply and call
        /// later use it as the inherited env field.
        /// </summary>
        public GoalClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        // Goal rule: first goal, rest goals, last goal.

        public Flowable SolveFirstGoal(Compound exp, Environment env, Globals globals)
        {
            // A successful head match returns the frame it was given unchanged, so this empty
            // frame is what flows through every later solver as the solution.
            Frame frame = PairFrame.nil;
            // An empty argument list yields no frames, which sends apply into its no-match
            // handling.
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            // The result is either the one-frame stream or KStream.theEmptyStream.
            Flowable heads = MatchFirstGoalHead(exp.car, frame, env, globals);
            // Label 8 makes call run SolveRestGoals on the tail for each frame. The state order
            // (tail, env, globals) must match the casts in case 8. For args (a b c): a is checked
            // against AmpComma here, b against AmpComma under label 8, and c against AmpNewLine
            // under label 7.
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { exp.cdr, env, globals }));
        }

        public Flowable SolveRestGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Reached when the goal list held only one element; a goal list needs three, so this
            // yields nothing.
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            // The second goal uses the same AmpComma check as the first.
            Flowable heads = MatchRestGoalHead(exp.car, cframe, env, globals);
            // Label 7 hands the remaining tail to SolveLastGoal.
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));
        }

        public Flowable SolveLastGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one remaining element. With four elements (a b c d) the tail here is
            // (c d), its cdr is not nil, and the whole match yields no frames.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return MatchLastGoalHead(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchLastGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper's result is null when the element fails the AmpNewLine check, and that
            // null is turned into the empty stream.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpNewLine);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            // On success the result is cast to Compound, and its cdr, whatever follows the
            // functor, must be empty.
            return FinishLastGoal(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishLastGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A Frame is returned directly as a one-solution Flowable. Anything after the functor
            // makes the element fail.
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchRestGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The middle goal is checked against AmpComma exactly like the first, so the first two
            // goals have the same shape.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpComma);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishRestGoal(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishRestGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Both AmpComma checks go through the same helper. Only the position in the list
            // distinguishes first from rest.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpComma);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishFirstGoal(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CollectAllSolutions(Environment env, Globals globals)
        {
            // Calls the AmpComma and AmpTab bindings with no arguments and crossCons their results
            // onto nil to form a two-element sequence. That sequence is crossAppended onto the
            // current Params, the combined value is passed to the Segment binding, and the outcome
            // is stored back in Params. forceAllSolutions runs on the value setVariable returns,
            // and that happens before PrintType is written.
            env.setVariable(VbSymbols.Params,
                env.lookupVariable(VbSymbols.Segment).apply(
                    env.lookupVariable(VbSymbols.Params).crossAppend(
                        env.lookupVariable(VbSymbols.AmpComma).apply((Compound)Compound.nil, (Flowable)null, globals)
                            .crossCons(env.lookupVariable(VbSymbols.AmpTab).apply((Compound)Compound.nil, (Flowable)null, globals)
                                .crossCons((Flowable)Compound.nil))),
                    (Flowable)null, globals)).forceAllSolutions();
            // The method's result is the value setVariable returns when PrintType is set to FALSE.
            return env.setVariable(VbSymbols.PrintType, (Flowable)Globals.FALSE);
        }

        // Alternative rule: first alternative, last alternative.

        public Flowable SolveFirstAlternative(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty frame, as in the goal rule.
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            Flowable heads = MatchFirstAlternativeHead(exp.car, frame, env, globals);
            // Label 5 goes straight to SolveLastAlternative, so an alternative list has exactly
            // two elements: an AmpComma element, then an AmpNewLine element.
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { exp.cdr, env, globals }));
        }

        public Flowable SolveLastAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b) the tail is (b), whose cdr is nil, so b is checked. A three-element list
            // fails here.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return MatchLastAlternativeHead(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchLastAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The final alternative must carry the AmpNewLine functor with nothing after it.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpNewLine);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishLastAlternative(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishLastAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns the incoming frame unchanged; no bindings are added.
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same AmpComma check as the first goal and the first branch.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpComma);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishFirstAlternative(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishFirstAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CollectAllAlternatives(Environment env, Globals globals)
        {
            // Same Segment update as CollectAllSolutions, except that Params is crossAppended with
            // nil alone, so no AmpComma or AmpTab results are added.
            env.setVariable(VbSymbols.Params,
                env.lookupVariable(VbSymbols.Segment).apply(
                    env.lookupVariable(VbSymbols.Params).crossAppend((Flowable)Compound.nil),
                    (Flowable)null, globals)).forceAllSolutions();
            // As in the other collectors, PrintType ends up FALSE.
            return env.setVariable(VbSymbols.PrintType, (Flowable)Globals.FALSE);
        }

        // Branch rule: first branch, rest branches, last branch.

        public Flowable SolveFirstBranch(Compound exp, Environment env, Globals globals)
        {
            // Branch matching also begins from the empty frame.
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            Flowable heads = MatchFirstBranchHead(exp.car, frame, env, globals);
            // Label 3 routes each frame to SolveRestBranches with the tail.
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
        }

        public Flowable SolveRestBranches(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            // The middle branch is checked against AmpSemiColon rather than AmpComma, so a branch
            // list reads AmpComma, AmpSemiColon, AmpNewLine.
            Flowable heads = MatchAltLastBranchHead(exp.car, cframe, env, globals);
            // Label 2 hands the last tail to SolveLastBranch.
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp.cdr, env, globals }));
        }

        public Flowable SolveLastBranch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element may remain at this point; more or none yields the empty stream.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return MatchLastBranchHead(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchLastBranchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpNewLine);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishLastBranch(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishLastBranch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchAltLastBranchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the only branch check that uses AmpSemiColon.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpSemiColon);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishAltLastBranch(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishAltLastBranch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstBranchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpComma);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishFirstBranch(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishFirstBranch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CollectBranchSolutions(Environment env, Globals globals)
        {
            // The update to Params and PrintType is the same as in CollectAllSolutions.
            env.setVariable(VbSymbols.Params,
                env.lookupVariable(VbSymbols.Segment).apply(
                    env.lookupVariable(VbSymbols.Params).crossAppend(
                        env.lookupVariable(VbSymbols.AmpComma).apply((Compound)Compound.nil, (Flowable)null, globals)
                            .crossCons(env.lookupVariable(VbSymbols.AmpTab).apply((Compound)Compound.nil, (Flowable)null, globals)
                                .crossCons((Flowable)Compound.nil))),
                    (Flowable)null, globals)).forceAllSolutions();
            return env.setVariable(VbSymbols.PrintType, (Flowable)Globals.FALSE);
        }

        // Choice rule: first choice, rest choices.

        public Flowable SolveFirstChoice(Compound exp, Environment env, Globals globals)
        {
            // Choice matching begins from the empty frame too.
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            // A choice list opens with an AmpSemiColon element, unlike the other three shapes.
            Flowable heads = MatchAltChoiceHead(exp.car, frame, env, globals);
            // Label 0 routes to SolveRestChoices, which requires exactly one more element, so a
            // choice list has two elements.
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
        }

        public Flowable SolveRestChoices(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b) this checks b against AmpNewLine; for a longer list it yields nothing.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return MatchChoiceHead(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchChoiceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpNewLine);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishChoice(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishChoice(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchAltChoiceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same AmpSemiColon check as the middle branch.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpSemiColon);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return FinishAltChoice(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishAltChoice(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The choice rule skips the Params update and only sets PrintType to FALSE.
        /// </summary>
        public Flowable BindFalseResult(Environment env, Globals globals)
        {
            return env.setVariable(VbSymbols.PrintType, (Flowable)Globals.FALSE);
        }

        /// <summary>
        /// Receives callbacks from the GenericInternalFunction objects created in this class; label
        /// picks the continuation and state is the array stored there. Labels 8, 7, 5, 3, 2 and 0
        /// treat arg as the frame from the previous match and read tail, environment and globals
        /// from state. Labels 9, 6, 4 and 1 cast arg's head to a frame and read only globals from
        /// state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 9:
                    // Adjoins onto this closure's own env field, not an environment from state.
                    // The result goes through the static InternalFunction.addjoinresult, which any
                    // other code touching that field shares, before the collector gets it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = CollectAllSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 8:
                    // The tail, environment and globals come from the state array built in
                    // SolveFirstGoal, in that order.
                    result = SolveRestGoals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = SolveLastGoal((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = CollectAllAlternatives(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    result = SolveLastAlternative((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = CollectBranchSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    result = SolveRestBranches((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = SolveLastBranch((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BindFalseResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = SolveRestChoices((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // A label with no case leaves result null.
            return result;
        }

        /// <summary>
        /// The exp argument controls two things: how solutions are used, and what is returned when
        /// there are none.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable solutions = null;
            switch (closureid)
            {
                case 3:
                    solutions = SolveFirstGoal(args, env, globals);
                    // Emptiness is judged by reference to KStream.theEmptyStream, the value the
                    // solvers return on failure.
                    if (!ReferenceEquals(solutions, KStream.theEmptyStream))
                    {
                        // Without Callxoperator only the head frame is used, and the collector
                        // runs once, right away. With Callxoperator, label 9 defers the collector
                        // per frame through flatmap, so each solution gets its own adjoined
                        // environment.
                        if (!ReferenceEquals(exp, VbSymbols.Callxoperator))
                            result = CollectAllSolutions(env.adjoin((Frame)(object)solutions.getHead()), globals);
                        else
                            result = solutions.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { globals }));
                    }
                    break;
                case 2:
                    solutions = SolveFirstAlternative(args, env, globals);
                    if (!ReferenceEquals(solutions, KStream.theEmptyStream))
                    {
                        // Same split as the goal case; label 6 routes to CollectAllAlternatives.
                        if (!ReferenceEquals(exp, VbSymbols.Callxoperator))
                            result = CollectAllAlternatives(env.adjoin((Frame)(object)solutions.getHead()), globals);
                        else
                            result = solutions.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { globals }));
                    }
                    break;
                case 1:
                    solutions = SolveFirstBranch(args, env, globals);
                    if (!ReferenceEquals(solutions, KStream.theEmptyStream))
                    {
                        // Same split; label 4 routes to CollectBranchSolutions.
                        if (!ReferenceEquals(exp, VbSymbols.Callxoperator))
                            result = CollectBranchSolutions(env.adjoin((Frame)(object)solutions.getHead()), globals);
                        else
                            result = solutions.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { globals }));
                    }
                    break;
                case 0:
                    solutions = SolveFirstChoice(args, env, globals);
                    if (!ReferenceEquals(solutions, KStream.theEmptyStream))
                    {
                        // Same split; label 1 routes to BindFalseResult.
                        if (!ReferenceEquals(exp, VbSymbols.Callxoperator))
                            result = BindFalseResult(env.adjoin((Frame)(object)solutions.getHead()), globals);
                        else
                            result = solutions.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals }));
                    }
                    break;
            }

            // When nothing matched, Callxoperator gets the empty stream, a SymbolAtom exp is
            // returned as the result, and any other exp raises OutOfTheLanguageException. A
            // closureid outside 0 to 3 leaves solutions null, skips this block, and returns null.
            if (ReferenceEquals(solutions, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, VbSymbols.Callxoperator))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the shape selection but binds the given environment. The null globals
            // has no effect, because the constructor does not read it.
            return new GoalClosure(closureid, env, null);
        }
    }
}
