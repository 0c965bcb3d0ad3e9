/*
 * Matches nested s-expression forms against a frame of bindings and yields a stream of frames.
 * Each Match method checks a form's functor with WfeHelper.wfeFunctorCheckExpression and passes
 * the form's argument list to the next step, and any failed check or wrong argument count yields
 * KStream.theEmptyStream. A successful step returns either the frame itself or the frame extended
 * through addBinding with MsrdcName, X, Index or MsrdcRs. MsrdcName is shared across steps: the
 * first step to reach it binds it, and later steps succeed only with an equalp value, so every
 * position using it must hold the same name. Steps that take several arguments send the first
 * argument's frames through flatmap into a numbered delayed call on this instance, carrying the
 * remaining arguments, env and globals; one step merges two streams with interleave instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
    public partial class ContinuationClosure2 : ClosureAtom
    {
        /// <summary>
        /// Tests for the end-of-list marker by reference, so only the shared Compound.nil instance
        /// counts as empty.
        /// </summary>
        private static bool IsNilList(Compound exp)
        {
            return ReferenceEquals(exp, Compound.nil);
        }

        /// <summary>
        /// True when the list has exactly one element. For example, (a) passes, () fails the nil
        /// test, and (a b) fails because its cdr is not nil.
        /// </summary>
        private static bool HoldsOneItem(Compound exp)
        {
            return !IsNilList(exp) && ReferenceEquals(exp.cdr, Compound.nil);
        }

        /// <summary>
        /// Accepts a one-element argument list and unifies its element with MsrdcName in the frame.
        /// If MsrdcName has no value yet, the element becomes its binding. If it has a value, the
        /// element must be equalp to that binding's first value. For example, with MsrdcName bound
        /// to foo, (foo) returns the frame unchanged and (bar) yields the empty stream.
        /// </summary>
        private Flowable BindMsrdcNameOnce(Compound exp, Frame cframe)
        {
            if (!HoldsOneItem(exp))
            {
                return KStream.theEmptyStream;
            }
            // The object cast makes this a plain reference test for a missing value, so any
            // non-null value, whatever its content, goes on to the equality check.
            if ((object)cframe.getValue(RdoSymbols.MsrdcName) == null)
            {
                return cframe.addBinding(new Binding(RdoSymbols.MsrdcName, (Flowable)exp.car));
            }
            // Any mismatch rejects the frame, which keeps every step that reads MsrdcName agreeing
            // on one value.
            if (!cframe.getBinding(RdoSymbols.MsrdcName).firstValue().equalp(exp.car))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means the form does not match, and the frame is
            // dropped by returning the empty stream.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.ParamList);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            // Only the argument list (the cdr) goes on; the functor symbol itself is not bound.
            return BindSegmentForm(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindSegmentForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Index is bound to a SegmentAtom running from exp to nil. The whole argument list becomes
        /// the segment, and an empty list gives an empty segment, so this step never rejects the
        /// frame.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(RdoSymbols.Index, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Matches an Id form whose only argument must agree with MsrdcName through
        /// BindMsrdcNameOnce.
        /// </summary>
        public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMsrdcNameOnce(exp, cframe);
        }

        /// <summary>
        /// Matches a form shaped like (Dot x (Id n)). The first argument goes to X, and the second
        /// must be an Id form agreeing with MsrdcName.
        /// </summary>
        public Flowable MatchFirstBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Dot);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNilList(exp))
            {
                return KStream.theEmptyStream;
            }
            // X is bound straight from the first argument, with no equalp check like the one
            // MsrdcName gets.
            cframe = cframe.addBinding(new Binding(RdoSymbols.X, (Flowable)exp.car));
            exp = exp.cdr;
            // After X, exactly one argument must remain. For example, (Dot a (Id n)) continues,
            // while (Dot a) and (Dot a b c) fail here.
            if (!HoldsOneItem(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchValueForm(exp.car, cframe, env, globals);
        }

        public Flowable MatchValueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindOptionalValue(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindOptionalValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMsrdcNameOnce(exp, cframe);
        }

        /// <summary>
        /// Matches a Paren form holding exactly one Dot form, whose arguments are then handled one
        /// at a time through FlatmapArguments.
        /// </summary>
        public Flowable MatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Paren);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckSingleArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HoldsOneItem(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchArgumentForm(exp.car, cframe, env, globals);
        }

        public Flowable MatchArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Dot);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return FlatmapArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first argument is matched through EvaluateWithFlatmap, which can yield several
        /// frames. Flatmap then runs the delayed call numbered 163 on this instance for each of
        /// those frames, with the remaining arguments, env and globals packed in args.
        /// </summary>
        public Flowable FlatmapArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNilList(exp))
            {
                return KStream.theEmptyStream;
            }
            object[] args = new object[] { exp.cdr, env, globals };
            Flowable frames = EvaluateWithFlatmap(exp.car, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 163, args));
        }

        /// <summary>
        /// Succeeds only for a single Id form whose sole argument is equalp to RdoLabels.EofLabel,
        /// and returns the frame without new bindings.
        /// </summary>
        public Flowable CheckSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HoldsOneItem(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchOperandForm(exp.car, cframe, env, globals);
        }

        public Flowable MatchOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return ReturnFrameIfNotLiteral(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Returns the frame unchanged only when the list holds exactly the EofLabel label. Any
        /// other content, including an empty list or extra items, yields the empty stream.
        /// </summary>
        public Flowable ReturnFrameIfNotLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (HoldsOneItem(exp) && exp.car.equalp((Sexp)RdoLabels.EofLabel))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The expression is first matched as a Dot form. Each resulting frame then goes to the
        /// delayed call numbered 162 together with the whole expression (not just its tail), env
        /// and globals.
        /// </summary>
        public Flowable EvaluateWithFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            object[] args = new object[] { exp, env, globals };
            Flowable frames = MatchEvaluatedForm(exp, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 162, args));
        }

        /// <summary>
        /// Binds MsrdcRs to the given expression as it is, with no check of its shape.
        /// </summary>
        public Flowable AddValueBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(RdoSymbols.MsrdcRs, (Flowable)exp));
        }

        public Flowable MatchEvaluatedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Dot);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return InterleaveArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Follows the same pattern as FlatmapArguments, but the first argument's frames come from
        /// InterleaveFrames and are continued by the delayed call numbered 161.
        /// </summary>
        public Flowable InterleaveArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNilList(exp))
            {
                return KStream.theEmptyStream;
            }
            object[] args = new object[] { exp.cdr, env, globals };
            Flowable frames = InterleaveFrames(exp.car, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 161, args));
        }

        /// <summary>
        /// Matches exactly one Id form whose argument is equalp to RdoLabels.ResultsetLabel; for
        /// that label the frame comes back unchanged.
        /// </summary>
        public Flowable CheckOptionalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HoldsOneItem(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchSingleForm(exp.car, cframe, env, globals);
        }

        public Flowable MatchSingleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return ReturnFrameIfNotAlternate(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// As with the EofLabel check, only a one-item list holding this label keeps the frame;
        /// everything else yields the empty stream.
        /// </summary>
        public Flowable ReturnFrameIfNotAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (HoldsOneItem(exp) && exp.car.equalp((Sexp)RdoLabels.ResultsetLabel))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Combines two ways of matching the same expression. The stream from z17619 is interleaved
        /// with a GenericPromise for delayed call 160, whose args hold the same exp and the
        /// original cframe. Both branches therefore start from the same bindings, and interleave
        /// merges their frames into one stream.
        /// </summary>
        public Flowable InterleaveFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            object[] args = new object[] { exp, cframe, env, globals };
            Flowable frames = z17619(exp, cframe, env, globals);
            return frames.interleave(new GenericPromise((DelayedCallInterface)this, 160, args));
        }

        /// <summary>
        /// Only forwards to MatchTailForm, which binds or checks MsrdcName from a one-argument Id
        /// form.
        /// </summary>
        public Flowable ForwardSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTailForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Only forwards to MatchLeadForm, which accepts nothing but a Call form.
        /// </summary>
        public Flowable ForwardFormArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLeadForm(exp, cframe, env, globals);
        }

        public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindValueTail(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMsrdcNameOnce(exp, cframe);
        }

        public Flowable MatchLeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Call);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return FlatmapTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The Call form's first argument is matched by m7622, and each frame it yields goes to the
        /// delayed call numbered 158 with the remaining arguments, env and globals. An empty
        /// argument list fails before any matching starts.
        /// </summary>
        public Flowable FlatmapTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNilList(exp))
            {
                return KStream.theEmptyStream;
            }
            object[] args = new object[] { exp.cdr, env, globals };
            Flowable frames = m7622(exp.car, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 158, args));
        }

        /// <summary>
        /// Requires exactly one argument, which must be a ParamList form. Any number of that form's
        /// arguments then become the Index segment.
        /// </summary>
        public Flowable CheckLoneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HoldsOneItem(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchLoneForm(exp.car, cframe, env, globals);
        }

        public Flowable MatchLoneForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.ParamList);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentTail(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Does the same as BindRestSegment: it binds Index to a SegmentAtom spanning the whole
        /// list up to nil, so it succeeds for any argument list, including an empty one.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(RdoSymbols.Index, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
    }
}
