/*
 * Rewrites four font properties of a control expression: underline, strikeout, size and italic.
 * One closure class serves all four, and closureid picks the rule. apply binds its single argument
 * to the expression variable, then the rule's body tries two patterns in turn: a plain dot form,
 * which becomes a member access on the arrow-result of X, and an assignment (&= (&dot X (&id
 * name)) Y), which ExecutePropertyChange turns into a font fetch, a Change call with a typed named
 * argument and an assignment back. Chains of small matchers each peel one functor and return
 * either an extended frame or the shared empty stream. The assignment chain resumes through a
 * continuation whose label call() routes back to the rule, and only the first matching frame is
 * ever used.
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
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{
    /// <summary>
    /// Each instance serves one rule; the environment held by the base closure supplies every
    /// keyword function (dot, id, assign and so on) that the rewrites look up.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : ClosureAtom
    {
        // Closure ids and continuation labels share the same numbering per font property.
        private const int ItalicRule = 0;
        private const int SizeRule = 1;
        private const int StrikeoutRule = 2;
        private const int UnderlineRule = 3;

        /// <summary>
        /// Selects the rule that apply runs and doubles as the continuation label; values outside 0
        /// to 3 match no case in apply.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the id is kept; the environment goes to the base closure, and getcopy passes null
        /// for globals.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        // ---------------------------------------------------------------
        // FontUnderline
        // ---------------------------------------------------------------

        public Flowable EvaluateSingleBind(Compound exp, Environment env, Globals globals)
        {
            // Gives the empty stream unless exactly one argument was passed; otherwise a fresh
            // frame binds that argument to the expression variable, which the body reads back.
            return BindSingle(exp, PairFrame.nil, SymbolAtoms.ExpressionSymbol);
        }

        public Flowable EvaluateSingleBindEntry(Environment env, Globals globals)
        {
            return EvaluateSingleBindBody(env, globals);
        }

        public Flowable EvaluateSingleBindBody(Environment env, Globals globals)
        {
            // Reads the value bound by the argument frame that apply adjoined just before this
            // call.
            Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            // The plain dot form is tried first: (&dot X (&id FontUnderline)) with exactly two
            // operands binds X in a fresh frame.
            Flowable frames = MatchFourthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                // Only the first frame of the match stream is adjoined, so X resolves to the
                // matched target.
                env = Adjoin(env, frames);
                // Underline rewrites to a single dot of the arrow-result of X with the underline
                // path name, not the Font-then-member chain that the other three rules build.
                return Dot(env, ArrowResOfX(env, globals), Id(env, UnderlinePathArguments(), globals), globals);
            }
            // Otherwise try the assignment form (&= (&dot X (&id FontUnderline)) Y), which binds
            // both X and Y.
            frames = MatchFirstKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                return ExecuteTwoPhaseQuery(Adjoin(env, frames), globals);
            }
            // No pattern matched. Nil is returned as a value, not the empty stream, so apply does
            // not fall back.
            return Compound.nil;
        }

        public Flowable ExecuteTwoPhaseQuery(Environment env, Globals globals)
        {
            // Underline is assigned through Change with a Boolean-typed value.
            return ExecutePropertyChange(env, globals, (Sexp)VbControlAtoms.UnderlineLiteral, SymbolAtoms.AmpersandBooleanSymbol);
        }

        public Flowable MatchFirstKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // For (&= a b) this yields (a b); any other functor ends the match with the empty
            // stream.
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandEqualsSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFirstKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchFirstKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An assignment with no operands cannot match.
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            // The left operand must fit the underline dot pattern. For each frame it yields, the
            // continuation later checks the remaining operands.
            Flowable frames = MatchSecondKeywordSexp(exp.car, cframe, env, globals);
            // flatmap runs the UnderlineRule continuation once per frame, and call() turns it into
            // BindFirstPairFrame over the remaining operands exp.cdr.
            return frames.flatmap(Continuation(UnderlineRule, exp.cdr, env, globals));
        }

        public Flowable BindFirstPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one remaining operand, the right side, and binds it to Y; (&= lhs)
            // or (&= lhs a b) gives the empty stream.
            return BindSingle(exp, cframe, SymbolAtoms.YSymbol);
        }

        public Flowable MatchSecondKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchSecondKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchSecondKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            // The first dot operand becomes X before the length check; if the check fails, the
            // extended frame is simply dropped.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
            exp = exp.cdr;
            // Exactly one more operand must follow X: (X m) passes, (X) and (X m n) do not.
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            // That operand must be an (&id ...) naming FontUnderline.
            return MatchThirdKeywordSexp(exp.car, cframe, env, globals);
        }

        public Flowable MatchThirdKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandIdSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckTrailingFrame(arguments, cframe, env, globals);
        }

        public Flowable CheckTrailingFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds with the frame unchanged; the name is only compared, not bound.
            return MatchSingleName(exp, cframe, (Sexp)VbControlAtoms.FontUnderlineName);
        }

        /// <summary>
        /// Same (&amp;dot X (&amp;id FontUnderline)) shape as the assignment's left side, matched
        /// here against the whole expression.
        /// </summary>
        public Flowable MatchFourthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFourthKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchFourthKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return MatchFifthKeywordSexp(exp.car, cframe, env, globals);
        }

        public Flowable MatchFifthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandIdSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckFifthTrailing(arguments, cframe, env, globals);
        }

        public Flowable CheckFifthTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSingleName(exp, cframe, (Sexp)VbControlAtoms.FontUnderlineName);
        }

        // ---------------------------------------------------------------
        // FontStrikethru
        // ---------------------------------------------------------------

        public Flowable BindSingleValueFrame(Compound exp, Environment env, Globals globals)
        {
            // Same single-argument binding as the underline rule; any other count makes apply take
            // its fallback.
            return BindSingle(exp, PairFrame.nil, SymbolAtoms.ExpressionSymbol);
        }

        public Flowable EvaluateSecondBind(Environment env, Globals globals)
        {
            return EvaluateSecondBindBody(env, globals);
        }

        public Flowable EvaluateSecondBindBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            // Dot form: any dot expression with exactly two operands matches here, binding X and Y
            // without comparing the member operand with a name.
            Flowable frames = MatchNinthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                env = Adjoin(env, frames);
                // Rewritten by FontMemberAccess to X.Font plus the strikeout member; the member
                // comes from the cached argument list, not from Y.
                return FontMemberAccess(env, StrikeoutArguments(), globals);
            }
            // A dot expression with another operand count, or any other form, falls through to the
            // assignment pattern.
            frames = MatchSixthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                return ExecuteSecondPhaseQuery(Adjoin(env, frames), globals);
            }
            return Compound.nil;
        }

        public Flowable ExecuteSecondPhaseQuery(Environment env, Globals globals)
        {
            // Strikeout is set with a Boolean-typed value.
            return ExecutePropertyChange(env, globals, (Sexp)VbControlAtoms.StrikeoutLiteral, SymbolAtoms.AmpersandBooleanSymbol);
        }

        public Flowable MatchSixthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandEqualsSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchSixthKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchSixthKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchSeventhKeywordSexp(exp.car, cframe, env, globals);
            // Same continuation scheme as underline, labelled StrikeoutRule so that call() routes
            // to BindSixthPairFrame.
            return frames.flatmap(Continuation(StrikeoutRule, exp.cdr, env, globals));
        }

        public Flowable BindSixthPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSingle(exp, cframe, SymbolAtoms.YSymbol);
        }

        public Flowable MatchSeventhKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchSeventhKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchSeventhKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return MatchEighthKeywordSexp(exp.car, cframe, env, globals);
        }

        public Flowable MatchEighthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandIdSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckEighthTrailing(arguments, cframe, env, globals);
        }

        public Flowable CheckEighthTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Unlike the dot form above, the assignment's target member is compared with
            // FontStrikethruName.
            return MatchSingleName(exp, cframe, (Sexp)VbControlAtoms.FontStrikethruName);
        }

        public Flowable MatchNinthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return BindTwoArgumentFrame(arguments, cframe, env, globals);
        }

        public Flowable BindTwoArgumentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for exactly two operands, binding them to X and Y.
            return BindTargetAndMember(exp, cframe);
        }

        // ---------------------------------------------------------------
        // FontSize
        // ---------------------------------------------------------------

        public Flowable BindThirdSingleFrame(Compound exp, Environment env, Globals globals)
        {
            return BindSingle(exp, PairFrame.nil, SymbolAtoms.ExpressionSymbol);
        }

        public Flowable EvaluateThirdBind(Environment env, Globals globals)
        {
            return EvaluateThirdBindBody(env, globals);
        }

        public Flowable EvaluateThirdBindBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            // Same order as strikeout, dot form first and then assignment; the dot form becomes
            // X.Font with the size-in-points member.
            Flowable frames = MatchThirteenthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                env = Adjoin(env, frames);
                return FontMemberAccess(env, SizeInPointsArguments(), globals);
            }
            frames = MatchTenthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                return ExecuteThirdPhaseQuery(Adjoin(env, frames), globals);
            }
            return Compound.nil;
        }

        public Flowable ExecuteThirdPhaseQuery(Environment env, Globals globals)
        {
            // Size is the one rule that coerces the assigned value to the Single type symbol
            // rather than Boolean.
            return ExecutePropertyChange(env, globals, (Sexp)VbControlAtoms.SizeLiteral, SymbolAtoms.AmpersandSingleSymbol);
        }

        public Flowable MatchTenthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandEqualsSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchTenthKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchTenthKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchEleventhKeywordSexp(exp.car, cframe, env, globals);
            // Labelled SizeRule, so call() resumes in BindEleventhPairFrame.
            return frames.flatmap(Continuation(SizeRule, exp.cdr, env, globals));
        }

        public Flowable BindEleventhPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSingle(exp, cframe, SymbolAtoms.YSymbol);
        }

        public Flowable MatchEleventhKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchEleventhKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchEleventhKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return MatchTwelfthKeywordSexp(exp.car, cframe, env, globals);
        }

        public Flowable MatchTwelfthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandIdSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckTwelfthTrailing(arguments, cframe, env, globals);
        }

        public Flowable CheckTwelfthTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment target must name FontSize.
            return MatchSingleName(exp, cframe, (Sexp)VbControlAtoms.FontSizeName);
        }

        public Flowable MatchThirteenthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return BindTwoArgumentFrameAlt(arguments, cframe, env, globals);
        }

        public Flowable BindTwoArgumentFrameAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTargetAndMember(exp, cframe);
        }

        // ---------------------------------------------------------------
        // FontItalic
        // ---------------------------------------------------------------

        public Flowable BindFourthSingleFrame(Compound exp, Environment env, Globals globals)
        {
            return BindSingle(exp, PairFrame.nil, SymbolAtoms.ExpressionSymbol);
        }

        public Flowable EvaluateFourthBind(Environment env, Globals globals)
        {
            return EvaluateFourthBindBody(env, globals);
        }

        public Flowable EvaluateFourthBindBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            // Dot form first, then assignment; a match on the dot form uses the italic member.
            Flowable frames = MatchSeventeenthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                env = Adjoin(env, frames);
                return FontMemberAccess(env, ItalicArguments(), globals);
            }
            frames = MatchFourteenthKeywordSexp(expression, PairFrame.nil, env, globals);
            if (!IsEmpty(frames))
            {
                return ExecuteFourthPhaseQuery(Adjoin(env, frames), globals);
            }
            return Compound.nil;
        }

        public Flowable ExecuteFourthPhaseQuery(Environment env, Globals globals)
        {
            // Italic is set with a Boolean-typed value.
            return ExecutePropertyChange(env, globals, (Sexp)VbControlAtoms.ItalicLiteral, SymbolAtoms.AmpersandBooleanSymbol);
        }

        public Flowable MatchFourteenthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandEqualsSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFourteenthKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchFourteenthKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = MatchFifteenthKeywordSexp(exp.car, cframe, env, globals);
            // Labelled ItalicRule, so call() resumes in BindFourteenthPairFrame.
            return frames.flatmap(Continuation(ItalicRule, exp.cdr, env, globals));
        }

        public Flowable BindFourteenthPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSingle(exp, cframe, SymbolAtoms.YSymbol);
        }

        public Flowable MatchFifteenthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFifteenthKeywordList(arguments, cframe, env, globals);
        }

        public Flowable MatchFifteenthKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return MatchSixteenthKeywordSexp(exp.car, cframe, env, globals);
        }

        public Flowable MatchSixteenthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandIdSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckSixteenthTrailing(arguments, cframe, env, globals);
        }

        public Flowable CheckSixteenthTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment target must name FontItalic.
            return MatchSingleName(exp, cframe, (Sexp)VbControlAtoms.FontItalicName);
        }

        public Flowable MatchSeventeenthKeywordSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound arguments = FunctorArguments(exp, SymbolAtoms.AmpersandDotSymbol);
            if (arguments == null)
            {
                return KStream.theEmptyStream;
            }
            return BindSeventeenthFrame(arguments, cframe, env, globals);
        }

        public Flowable BindSeventeenthFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTargetAndMember(exp, cframe);
        }

        // ---------------------------------------------------------------
        // Closure plumbing
        // ---------------------------------------------------------------

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // label is the rule constant given to Continuation. state holds the remaining
            // operands, the environment and globals in that order, and arg is one frame from the
            // left-side match stream.
            switch (label)
            {
                case UnderlineRule:
                    return BindFirstPairFrame((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                case StrikeoutRule:
                    return BindSixthPairFrame((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                case SizeRule:
                    return BindEleventhPairFrame((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                case ItalicRule:
                    return BindFourteenthPairFrame((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
            }
            // Labels outside the four rules return null instead of a stream.
            return null;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            // Each case binds the one argument to the expression variable and, on success, runs
            // the rule's body in the environment extended by that frame. For example, args (e)
            // binds e, while () or (e f) leave frames empty and skip the body.
            switch (closureid)
            {
                case UnderlineRule:
                    frames = EvaluateSingleBind(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        result = EvaluateSingleBindEntry(Adjoin(env, frames), globals);
                    }
                    break;
                case StrikeoutRule:
                    frames = BindSingleValueFrame(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        result = EvaluateSecondBind(Adjoin(env, frames), globals);
                    }
                    break;
                case SizeRule:
                    frames = BindThirdSingleFrame(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        result = EvaluateThirdBind(Adjoin(env, frames), globals);
                    }
                    break;
                case ItalicRule:
                    frames = BindFourthSingleFrame(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        result = EvaluateFourthBind(Adjoin(env, frames), globals);
                    }
                    break;
            }
            // The fallback depends only on the argument binding, so a body that matched nothing
            // still returns Compound.nil from above.
            if (IsEmpty(frames))
            {
                // When exp is the CallXOperator symbol itself, the result is an empty stream; any
                // other symbol is returned as it is.
                if (ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // Any non-symbol exp with a failed binding is reported as outside the
                    // language.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the rule id and rebinds to the given environment; null goes in for globals,
            // which the constructor does not keep.
            return new RuleClosure(closureid, env, null);
        }

        // ---------------------------------------------------------------
        // Shared helpers
        // ---------------------------------------------------------------

        // Assigns the property on a fresh font obtained from the helper:
        // resLeft = X.Font; resLeft = resLeft.Change(property: (type)Y)
        private Flowable ExecutePropertyChange(Environment env, Globals globals, Sexp propertyLiteral, SymbolAtom valueTypeSymbol)
        {
            // Builds X.Font from the arrow-result of X and the Font id, and the next statement
            // forces it into ResLeft before anything below reads ResLeft.
            Flowable fontAccess = Dot(env, ArrowResOfX(env, globals), Id(env, FontArguments(), globals), globals);
            ((Sexp)env.defineVariable(SymbolAtoms.ResLeftSymbol, fontAccess)).forceAllSolutions();

            // Builds the argument list (Block FontInstanceFromAssignment resLeft) for the use-rule
            // call; it reads ResLeft, so the definition above must come first.
            Compound useRuleArguments = ((Sexp)VbControlAtoms.BlockLiteral).crossCons(
                ((Sexp)VbControlAtoms.FontInstanceFromAssignmentName).crossCons(
                    env.lookupVariable(SymbolAtoms.ResLeftSymbol).crossCons(Compound.nil)));
            // Resolves the use-rule operation against the selective rules manager and applies it;
            // its result is forced and dropped.
            MUtils.the_sexecuting(SymbolAtoms.UseRuleSymbol, env.lookupVariable(SymbolAtoms.SelectiveRulesManagerSymbol))
                .apply(useRuleArguments, null, globals).forceAllSolutions();

            // Likewise forces the helpers' class-reference call with the font helper name and
            // discards its result.
            MUtils.the_sexecuting(SymbolAtoms.GetClassRefSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol))
                .apply(FontHelperArguments(), null, globals).forceAllSolutions();

            // Dot of ResLeft and the Change id, used as the callee of the rewritten call.
            Flowable changeAccess = Dot(env, env.lookupVariable(SymbolAtoms.ResLeftSymbol), Id(env, ChangeArguments(), globals), globals);
            // Applying the type symbol to no arguments yields the target type for Y: Boolean for
            // underline, strikeout and italic, and Single for size.
            Flowable valueType = env.lookupVariable(valueTypeSymbol).apply(Compound.nil, null, globals);
            // Wraps Y in a dynamic cast to that type.
            Flowable typedValue = env.lookupVariable(SymbolAtoms.ForceTypeDynamicSymbol)
                .apply(valueType.crossCons(env.lookupVariable(SymbolAtoms.YSymbol).crossCons(Compound.nil)), null, globals);
            // Pairs the property literal with the cast value as a named argument.
            Flowable namedArgument = env.lookupVariable(SymbolAtoms.NamedParameterKeywordSymbol)
                .apply(propertyLiteral.crossCons(typedValue.crossCons(Compound.nil)), null, globals);
            // Calls Change on ResLeft with that single named argument.
            Flowable changeCall = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)
                .apply(changeAccess.crossCons(namedArgument.crossCons(Compound.nil)), null, globals);

            // Only the assignment of the Change call back to ResLeft is returned; the forced calls
            // above have already run by now.
            return env.lookupVariable(SymbolAtoms.AssignKeywordSymbol)
                .apply(env.lookupVariable(SymbolAtoms.ResLeftSymbol).crossCons(changeCall.crossCons(Compound.nil)), null, globals);
        }

        // X.Font.<member>
        private static Flowable FontMemberAccess(Environment env, Compound memberArguments, Globals globals)
        {
            // The target is the arrow-result of X, and the outer dot's member is itself a dot of
            // the Font id and the given member id.
            Flowable target = ArrowResOfX(env, globals);
            Flowable member = Dot(env, Id(env, FontArguments(), globals), Id(env, memberArguments, globals), globals);
            return Dot(env, target, member, globals);
        }

        private static Flowable ArrowResOfX(Environment env, Globals globals)
        {
            // Applies the arrow-result function to the one-element list (X). X must already be
            // bound, so callers adjoin the match frame first.
            return env.lookupVariable(SymbolAtoms.ArrowResSymbol)
                .apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
        }

        private static Flowable Id(Environment env, Compound nameArguments, Globals globals)
        {
            // Builds an identifier node from a one-element name list.
            return env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(nameArguments, null, globals);
        }

        private static Flowable Dot(Environment env, Flowable target, Flowable member, Globals globals)
        {
            // Applies the dot keyword to the two-element list (target member).
            return env.lookupVariable(SymbolAtoms.DotKeywordSymbol)
                .apply(target.crossCons(member.crossCons(Compound.nil)), null, globals);
        }

        private static Compound FontArguments()
        {
            // Built on first use and cached in a static VbControlAtoms slot, so later calls reuse
            // the same list; the argument helpers below follow the same pattern, each with its own
            // slot.
            return VbControlAtoms.CompoundSlot52 ?? (VbControlAtoms.CompoundSlot52 = new Compound((Sexp)VbControlAtoms.FontName, Compound.nil));
        }

        private static Compound ChangeArguments()
        {
            return VbControlAtoms.CompoundSlot49 ?? (VbControlAtoms.CompoundSlot49 = new Compound((Sexp)VbControlAtoms.ChangeName, Compound.nil));
        }

        private static Compound FontHelperArguments()
        {
            return VbControlAtoms.CompoundSlot47 ?? (VbControlAtoms.CompoundSlot47 = new Compound((Sexp)VbControlAtoms.FontHelperName, Compound.nil));
        }

        private static Compound UnderlinePathArguments()
        {
            return VbControlAtoms.CompoundSlot41 ?? (VbControlAtoms.CompoundSlot41 = new Compound((Sexp)VbControlAtoms.FontUnderlinePath, Compound.nil));
        }

        private static Compound StrikeoutArguments()
        {
            return VbControlAtoms.CompoundSlot43 ?? (VbControlAtoms.CompoundSlot43 = new Compound((Sexp)VbControlAtoms.StrikeoutName, Compound.nil));
        }

        private static Compound SizeInPointsArguments()
        {
            return VbControlAtoms.CompoundSlot44 ?? (VbControlAtoms.CompoundSlot44 = new Compound((Sexp)VbControlAtoms.SizeInPointsName, Compound.nil));
        }

        private static Compound ItalicArguments()
        {
            return VbControlAtoms.CompoundSlot45 ?? (VbControlAtoms.CompoundSlot45 = new Compound((Sexp)VbControlAtoms.ItalicName, Compound.nil));
        }

        private InternalFunction Continuation(int label, Compound rest, Environment env, Globals globals)
        {
            // The state order here must match the indexes that call() casts: remaining operands,
            // environment, globals.
            return new GenericInternalFunction(this, label, new object[] { rest, env, globals });
        }

        // Returns the arguments of exp when its functor is the given symbol, otherwise null.
        private static Compound FunctorArguments(Sexp exp, SymbolAtom functor)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, functor);
            if (ReferenceEquals(matched, null))
            {
                return null;
            }
            // cdr drops the functor, so (&dot a b) gives (a b).
            return ((Compound)matched).cdr;
        }

        private static Flowable BindSingle(Compound exp, Frame frame, SymbolAtom symbol)
        {
            // Accepts only one-element lists: (e) binds e, while () and (e f) fail.
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            // The extended frame itself serves as the successful result stream.
            return frame.addBinding(new Binding(symbol, exp.car));
        }

        private static Flowable BindTargetAndMember(Compound exp, Frame cframe)
        {
            // Exactly two operands are required; (a b) binds X to a and Y to b.
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
            exp = exp.cdr;
            return cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
        }

        private static Flowable MatchSingleName(Compound exp, Frame cframe, Sexp name)
        {
            // Needs exactly one element that equalp the given name; anything else is no match.
            if (IsNil(exp) || !IsNil(exp.cdr) || !exp.car.equalp(name))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        private static Environment Adjoin(Environment env, Flowable frames)
        {
            // Only the head frame of the stream is used, and any further solutions are ignored.
            return env.adjoin(AsFrame(frames.getHead()));
        }

        private static Frame AsFrame(Sexp head)
        {
            // The cast goes through object because the stream head is typed as Sexp.
            return (Frame)(object)head;
        }

        private static bool IsNil(Compound exp)
        {
            // Empty lists are detected by identity with the Compound.nil singleton.
            return ReferenceEquals(exp, Compound.nil);
        }

        private static bool IsEmpty(Flowable stream)
        {
            // Failure is detected by identity with the shared empty stream, so every matcher must
            // return that exact instance when it fails.
            return ReferenceEquals(stream, KStream.theEmptyStream);
        }
    }
}
