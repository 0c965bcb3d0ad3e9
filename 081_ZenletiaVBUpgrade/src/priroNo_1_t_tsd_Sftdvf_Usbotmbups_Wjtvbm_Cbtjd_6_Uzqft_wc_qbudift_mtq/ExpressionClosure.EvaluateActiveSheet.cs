/*
 * Rewrites reference expressions by pattern matching. EvaluateActiveSheet and
 * EvaluateRangeAccessBody read the expression bound to Symbols.Expression, run chains of Match and
 * Bind helpers that build a Frame of bindings, and on the first success adjoin that frame to the
 * environment. They then assemble a new expression from builder functions looked up in that
 * environment. The matchers report failure with KStream.theEmptyStream and success with a frame or
 * a stream of frames, so they compose through flatmap. One-element compounds used as builder
 * arguments are cached on OfficeSymbolTable and created on first use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;

    public partial class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches (DotRef app (IdRef ActiveSheetName)) and rewrites it to Cast(Dot(ArrowRes(App),
        /// Id(ActiveSheetName)), Constructor(InteropExcelWorksheetName)). For example, (DotRef x
        /// (IdRef ActiveSheetName)) binds App to x, and x is what ArrowRes resolves.
        /// </summary>
        public Flowable EvaluateActiveSheet(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(Symbols.Expression).getHead();
            Flowable cframe = null;
            // Matching starts from an empty frame, so App is the only binding the match can
            // produce.
            Frame cframe1 = PairFrame.nil;
            if ((cframe = MatchActiveSheetDotRef(exp, cframe1, env, globals)) != KStream.theEmptyStream) {
                // Only the head of the match result is adjoined, so just the first solution's
                // bindings are visible to the lookups that follow.
                env = env.adjoin((Frame)cframe.getHead());
                // Cast, Dot, ArrowRes, Id and Constructor are all looked up in the extended
                // environment. The ?? assignments build each cached Compound once and reuse it on
                // later calls.
                return env.lookupVariable(Symbols.Cast).apply(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.App).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache27 ?? (OfficeSymbolTable.CompoundCache27 = new Compound(OfficeSymbolTable.ActiveSheetName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache33 ?? (OfficeSymbolTable.CompoundCache33 = new Compound(OfficeSymbolTable.InteropExcelWorksheetName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // A non-matching expression yields Compound.nil, not the empty stream the matchers use
            // for failure.
            return Compound.nil;
        }

        /// <summary>
        /// Accepts only a compound whose functor is DotRef and passes its argument list on.
        /// Anything else fails.
        /// </summary>
        public Flowable MatchActiveSheetDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null) return MatchActiveSheetDotRefArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds App to the first argument, then requires exactly one more argument.
        /// </summary>
        public Flowable MatchActiveSheetDotRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.App, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // True only when one element remains. (DotRef a b) continues, while (DotRef a) fails
            // at the nil check above and (DotRef a b c) fails here.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchActiveSheetIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second stage of the DotRef match: the remaining argument must itself be an IdRef
        /// compound.
        /// </summary>
        public Flowable MatchActiveSheetIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null) return MatchActiveSheetIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchActiveSheetIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for a single argument that is equalp to ActiveSheetName. (IdRef
            // ActiveSheetName) passes, while (IdRef other) or (IdRef ActiveSheetName y) fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(OfficeSymbolTable.ActiveSheetName))) {
                // The accumulated frame itself is returned as the success value, carrying the App
                // binding made earlier.
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a list of exactly one element and returns a fresh frame binding
        /// Symbols.Expression to it. The Evaluate methods read their input from that same variable.
        /// </summary>
        public Flowable BindExpression(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point that delegates directly to EvaluateRangeAccessBody.
        /// </summary>
        public Flowable EvaluateRangeAccess(Environment env, Globals globals) {
            return EvaluateRangeAccessBody(env, globals);
        }

        /// <summary>
        /// Tries five matchers in a fixed order, and the first non-empty result decides the
        /// rewriting. Moving a matcher changes the rewrite for any expression that more than one of
        /// them accepts.
        /// </summary>
        public Flowable EvaluateRangeAccessBody(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(Symbols.Expression).getHead();
            Flowable cframe = null;
            Frame cframe1 = PairFrame.nil;
            // cframe1 stays the empty frame and env is reassigned only inside a branch that
            // returns. Each later attempt therefore starts from the original environment with no
            // leftover bindings.
            if ((cframe = EvaluateOperatorArgs(exp, cframe1, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframe.getHead());
                // Builds Assign(Dot(ArrowRes(Ref), Id(ValueName)), ArrowRes(Value)).
                return env.lookupVariable(Symbols.Assign).apply(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache30 ?? (OfficeSymbolTable.CompoundCache30 = new Compound(OfficeSymbolTable.ValueName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            if ((cframe = EvaluateEllipsisForm(exp, cframe1, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframe.getHead());
                // Params is joined with crossAppend where the other arguments use crossCons,
                // because it is bound to a segment of an argument list rather than to one
                // expression.
                return env.lookupVariable(Symbols.Assign).apply(env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            if ((cframe = EvaluateBindingForm2(exp, cframe1, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframe.getHead());
                // Builds Cast(ArrowRes(Ref), Constructor(InteropExcelRangeName)).
                return env.lookupVariable(Symbols.Cast).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache31 ?? (OfficeSymbolTable.CompoundCache31 = new Compound(OfficeSymbolTable.InteropExcelRangeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            if ((cframe = EvaluateSequence(exp, cframe1, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframe.getHead());
                // Same cast as the previous branch, but the Ref access goes through Valinarray
                // with the single argument Dot(Id(TypeName), Id(MissingName)).
                return env.lookupVariable(Symbols.Cast).apply(env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache29 ?? (OfficeSymbolTable.CompoundCache29 = new Compound(OfficeSymbolTable.TypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache28 ?? (OfficeSymbolTable.CompoundCache28 = new Compound(OfficeSymbolTable.MissingName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache31 ?? (OfficeSymbolTable.CompoundCache31 = new Compound(OfficeSymbolTable.InteropExcelRangeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            if ((cframe = MatchCallRef(exp, cframe1, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframe.getHead());
                return env.lookupVariable(Symbols.Cast).apply(env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache31 ?? (OfficeSymbolTable.CompoundCache31 = new Compound(OfficeSymbolTable.InteropExcelRangeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // Reached when none of the five matchers succeeds.
            return Compound.nil;
        }

        /// <summary>
        /// Accepts only a compound whose functor is CallRef.
        /// </summary>
        public Flowable MatchCallRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null) return MatchCallRefArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires at least one argument. The first goes to EvaluateOuter, and for every frame it
        /// yields, the numbered continuation runs with the remaining arguments, env and globals.
        /// flatmap concatenates all of their results.
        /// </summary>
        public Flowable MatchCallRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return EvaluateOuter(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same structure as MatchCallRefArgs: the head must be a ParamListRef, and continuation 14
        /// handles the rest for each resulting frame.
        /// </summary>
        public Flowable MatchParamListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchParamListRef2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Stat to the whole list as a segment.
        /// </summary>
        public Flowable BindStatSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindStatSegmentFrom(exp, exp, cframe, env, globals);
        }

        public Flowable BindStatSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The segment runs from exp to Compound.nil, so it spans every remaining element. This
            // step always succeeds, even when exp is nil.
            return cframe = cframe.addBinding(new Binding(Symbols.Stat, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// On a ParamListRef compound, all of its arguments become the Params segment that
        /// EvaluateRangeAccessBody later splices.
        /// </summary>
        public Flowable MatchParamListRef2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null) return BindParamsSegment(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindParamsSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindParamsSegmentFrom(exp, exp, cframe, env, globals);
        }

        public Flowable BindParamsSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Like BindStatSegmentFrom: it never fails and binds the segment from exp to the end
            // of the list.
            return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
    }
}
