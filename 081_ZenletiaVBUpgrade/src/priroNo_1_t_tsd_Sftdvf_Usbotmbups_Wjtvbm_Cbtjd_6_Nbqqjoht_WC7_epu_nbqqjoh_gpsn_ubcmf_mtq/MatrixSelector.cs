/*
 * Rewrites parsed form-member expressions into new expression trees by pattern matching, as one
 * closure type whose closureid picks one of four rules: ZOrder (0), Arrange (1), IsMdiContainer
 * (2) and ActiveForm (3). apply binds the single argument to Expression, then the rule's Translate
 * method tries its patterns in a fixed order. The frame of pattern variables (X, Y, Ref, Rest and
 * so on) from the first pattern that matches is adjoined to the environment. Output builders
 * looked up from that same environment then read those variables. Matchers are chained through
 * flatmap, interleave and the label-numbered call dispatcher, each returning
 * KStream.theEmptyStream for no match or a Frame, and later steps receive earlier frames as their
 * argument. When no pattern fits, the result is Compound.nil.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
    /// <summary>
    /// A serializable closure whose environment lives in the base ClosureAtom; closureid selects
    /// which rule apply runs, and the continuations created by the matchers call back into this
    /// same instance through call.
    /// </summary>
    [System.Serializable]
    public class MatrixSelector: ClosureAtom {

        /// <summary>
        /// Accepts an argument list of exactly one element and returns a fresh frame binding
        /// Expression to it. An empty list, or a list of two or more elements, gives
        /// KStream.theEmptyStream, which apply treats as a failed call. The do/while(false) runs
        /// once and only wraps the return.
        /// </summary>
        public Flowable BindActiveFormArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                do {
                    result = result.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));

                    return result;
                } while (false);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point apply uses once the argument frame is adjoined; it only delegates, so the
        /// environment passed in must already bind Expression.
        /// </summary>
        public Flowable ActiveFormBody(Environment env, Globals globals) {
            return TranslateActiveForm(env, globals);
        }

        /// <summary>
        /// Tries four shapes on the bound expression, in order: a bare member read, an assignment
        /// to that member, a call with an empty parameter list followed by a TRUE flag, and a call
        /// with an empty parameter list and no flag. Each shape requires the member to be a DotRef
        /// whose identifier equals ActiveFormSymbol. Every branch rewrites that member to a
        /// DotKeyword node over ArrowRes(X) and IdKeyword(ActiveMdiChildSymbol), then wraps it for
        /// the shape that matched.
        /// </summary>
        public Flowable TranslateActiveForm(Environment env, Globals globals) {
            // getHead takes the first value of the Expression binding; every matcher below works
            // on that single s-expression.
            Sexp obj = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable result = null;
            // Every attempt starts from an empty frame, so only the variables bound by the winning
            // pattern reach the environment.
            Frame cframe = PairFrame.nil;

            // Matches (DotRef X (IdRef ActiveFormSymbol)); for example (DotRef a (IdRef
            // ActiveFormSymbol)) yields the frame {X = a}.
            if ((result = MatchActiveFormDotRef(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the first solution frame is used; adjoining it is what lets
                // lookupVariable(X) below see the matched receiver.
                env = env.adjoin((Frame)result.getHead());

                // Builds Dot(ArrowRes(X), Id(ActiveMdiChildSymbol)). The one-element identifier
                // compound is created on first use, stored in FormSymbols.CompoundSlot010, and
                // reused by all four branches.
                return env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot010 != null ? FormSymbols.CompoundSlot010 : FormSymbols.CompoundSlot010 = new Compound(FormSymbols.ActiveMdiChildSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            } else if ((result = MatchActiveFormAssign(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // Output is Assign(Dot(ArrowRes(X), Id(ActiveMdiChildSymbol)), ArrowRes(Y)); with
                // X = a and Y = b the right side becomes ArrowRes(b).
                return env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot010 != null ? FormSymbols.CompoundSlot010 : FormSymbols.CompoundSlot010 = new Compound(FormSymbols.ActiveMdiChildSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            } else if ((result = MatchActiveFormFlaggedCall(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // A flagged call becomes a CallKeyword node whose only argument is the rewritten
                // member.
                return env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot010 != null ? FormSymbols.CompoundSlot010 : FormSymbols.CompoundSlot010 = new Compound(FormSymbols.ActiveMdiChildSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            } else if ((result = MatchActiveFormCall(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // The unflagged form is emitted through FuncallKeyword instead of CallKeyword,
                // with the same rewritten member inside.
                return env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot010 != null ? FormSymbols.CompoundSlot010 : FormSymbols.CompoundSlot010 = new Compound(FormSymbols.ActiveMdiChildSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            } else {
                result = PairFrame.nil;
                // Compound.nil is the no-match result handed back through apply; it is distinct
                // from the empty stream that the matchers use for failure.
                return Compound.nil;
            }
        }

        /// <summary>
        /// First step of the unflagged-call pattern: the functor must be Call. A non-null result
        /// from the helper is treated as a compound whose cdr holds the call's parts; any other
        /// expression fails with the empty stream.
        /// </summary>
        public Flowable MatchActiveFormCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchActiveFormCallArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one part. The target is matched first, and flatmap runs label 20
        /// (MatchActiveFormCallRest) on the remaining parts once for each frame the target
        /// produces, passing that frame as the argument.
        /// </summary>
        public Flowable MatchActiveFormCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchActiveFormCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one remaining part, the parameter list. A trailing element, including a
        /// TRUE flag, fails here, which leaves flagged calls to the flagged pattern.
        /// </summary>
        public Flowable MatchActiveFormCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchActiveFormCallParamList(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The remaining part must itself carry the ParamList functor.
        /// </summary>
        public Flowable MatchActiveFormCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchActiveFormCallParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only on an empty parameter list and returns the frame unchanged; a call with
        /// any argument does not match.
        /// </summary>
        public Flowable MatchActiveFormCallParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The call target must be a DotRef; its parts are checked element by element in the next
        /// method.
        /// </summary>
        public Flowable MatchActiveFormCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchActiveFormCallTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects exactly two DotRef parts: the receiver, bound to X, and an identifier reference.
        /// X is bound before the identifier is checked, but on failure the empty stream is returned
        /// and the extended frame is discarded.
        /// </summary>
        public Flowable MatchActiveFormCallTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            // After the receiver is dropped, exactly one element must remain; (DotRef a) and
            // (DotRef a b c) both fail.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchActiveFormCallIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier part must carry the IdRef functor.
        /// </summary>
        public Flowable MatchActiveFormCallIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchActiveFormCallIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the IdRef holds a single element equal, by equalp, to
        /// ActiveFormSymbol; the frame passes through without new bindings.
        /// </summary>
        public Flowable MatchActiveFormCallIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ActiveFormSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same Call functor test as the unflagged pattern; the two patterns diverge only in how
        /// the parts after the target are matched.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchActiveFormFlaggedCallArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target, then continues through label 19 (MatchActiveFormFlaggedCallRest) on
        /// the parts after it, once for each target frame.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchActiveFormFlaggedCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the parameter list from the first remaining part and hands whatever follows it
        /// to label 18, the TRUE-flag check.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchActiveFormFlaggedCallParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one element remains and it equals Globals.TRUE; (Call t
        /// (ParamList)) without the flag fails here.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part after the target needs the ParamList functor.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchActiveFormFlaggedCallParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only an empty parameter list is accepted in the flagged ActiveForm call.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The target of the flagged call must be a DotRef.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchActiveFormFlaggedCallTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and requires exactly one identifier element after it.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchActiveFormFlaggedCallIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier element must carry the IdRef functor.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchActiveFormFlaggedCallIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts the identifier only when it is a single element equal to ActiveFormSymbol.
        /// </summary>
        public Flowable MatchActiveFormFlaggedCallIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ActiveFormSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry of the assignment pattern: the expression must carry the AssignRef functor.
        /// </summary>
        public Flowable MatchActiveFormAssign(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null) {
                return MatchActiveFormAssignArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the assigned member first, then label 17 (MatchActiveFormAssignValue) matches
        /// the parts after it, once for each member frame.
        /// </summary>
        public Flowable MatchActiveFormAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchActiveFormAssignTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one value after the member and binds it to Y; an assignment with no
        /// value, or with extra parts, fails.
        /// </summary>
        public Flowable MatchActiveFormAssignValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, (Flowable)exp.car));

                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The assigned member must be a DotRef.
        /// </summary>
        public Flowable MatchActiveFormAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchActiveFormAssignTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and leaves exactly one element for the identifier check.
        /// </summary>
        public Flowable MatchActiveFormAssignTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchActiveFormAssignIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchActiveFormAssignIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchActiveFormAssignIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only when the IdRef holds ActiveFormSymbol and nothing else.
        /// </summary>
        public Flowable MatchActiveFormAssignIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ActiveFormSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Bare member-read pattern: the whole expression must be a DotRef, so calls and
        /// assignments fail here at once.
        /// </summary>
        public Flowable MatchActiveFormDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchActiveFormDotRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X; exactly one identifier element has to follow it.
        /// </summary>
        public Flowable MatchActiveFormDotRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchActiveFormIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier of the read must carry the IdRef functor.
        /// </summary>
        public Flowable MatchActiveFormIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchActiveFormIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a single ActiveFormSymbol element, returning the frame that already
        /// holds X.
        /// </summary>
        public Flowable MatchActiveFormIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ActiveFormSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same one-argument rule as the other bind methods: a single element is bound to
        /// Expression, and any other length yields the empty stream.
        /// </summary>
        public Flowable BindIsMdiContainerArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                do {
                    result = result.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));

                    return result;
                } while (false);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates to the IsMdiContainer rewrite once Expression is bound.
        /// </summary>
        public Flowable IsMdiContainerBody(Environment env, Globals globals) {
            return TranslateIsMdiContainer(env, globals);
        }

        /// <summary>
        /// Handles two shapes whose member identifier equals IsMdiContainerCased: a read, rewritten
        /// to Dot(ArrowRes(X), Id(IsMdiContainerSymbol)), and an assignment, whose value is wrapped
        /// in a Boolean ForceType. The symbol matched and the symbol emitted are different
        /// FormSymbols fields, so editing one does not change the other.
        /// </summary>
        public Flowable TranslateIsMdiContainer(Environment env, Globals globals) {
            Sexp obj = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            // Read shape, which binds only X.
            if ((result = MatchIsMdiContainerDotRef(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // The identifier compound is cached in CompoundSlot011 and shared with the
                // assignment branch.
                return env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot011 != null ? FormSymbols.CompoundSlot011 : FormSymbols.CompoundSlot011 = new Compound(FormSymbols.IsMdiContainerSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            } else if ((result = MatchIsMdiContainerAssign(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // Emits Assign(Dot(ArrowRes(X), Id(IsMdiContainerSymbol)), ForceType(Boolean(),
                // Y)). Boolean is applied to an empty argument list, and Y goes in as matched,
                // without ArrowRes, unlike the ActiveForm assignment.
                return env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot011 != null ? FormSymbols.CompoundSlot011 : FormSymbols.CompoundSlot011 = new Compound(FormSymbols.IsMdiContainerSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Boolean).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            } else {
                result = PairFrame.nil;
                // Any other shape returns Compound.nil.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Start of the assignment pattern: the AssignRef functor is required.
        /// </summary>
        public Flowable MatchIsMdiContainerAssign(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null) {
                return MatchIsMdiContainerAssignArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the member first, then label 16 (MatchIsMdiContainerAssignValue) matches the
        /// value, once for each member frame.
        /// </summary>
        public Flowable MatchIsMdiContainerAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchIsMdiContainerAssignTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one value must follow the member; it is bound to Y.
        /// </summary>
        public Flowable MatchIsMdiContainerAssignValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, (Flowable)exp.car));

                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The member must be a DotRef.
        /// </summary>
        public Flowable MatchIsMdiContainerAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchIsMdiContainerAssignTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The receiver goes to X; exactly one identifier element must remain after it.
        /// </summary>
        public Flowable MatchIsMdiContainerAssignTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchIsMdiContainerAssignIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchIsMdiContainerAssignIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchIsMdiContainerAssignIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Compares the identifier with IsMdiContainerCased by equalp and requires it to be the
        /// only element.
        /// </summary>
        public Flowable MatchIsMdiContainerAssignIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.IsMdiContainerCased))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Read pattern: the DotRef functor is required on the whole expression.
        /// </summary>
        public Flowable MatchIsMdiContainerDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchIsMdiContainerDotRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and requires a single identifier element after it.
        /// </summary>
        public Flowable MatchIsMdiContainerDotRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchIsMdiContainerIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier of the read must carry the IdRef functor.
        /// </summary>
        public Flowable MatchIsMdiContainerIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchIsMdiContainerIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the lone element equals IsMdiContainerCased.
        /// </summary>
        public Flowable MatchIsMdiContainerIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.IsMdiContainerCased))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the single argument to Expression; the argument list must have exactly one element
        /// or the empty stream is returned.
        /// </summary>
        public Flowable BindArrangeArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                do {
                    result = result.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));

                    return result;
                } while (false);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates to TranslateArrange with Expression already bound.
        /// </summary>
        public Flowable ArrangeBody(Environment env, Globals globals) {
            return TranslateArrange(env, globals);
        }

        /// <summary>
        /// Has a single pattern, a flagged call (Call (DotRef X (IdRef ArrangeSymbol)) (ParamList
        /// A) TRUE) with exactly one parameter, bound under the Arrange variable. For X = f and A =
        /// p it emits Call(Dot(ArrowRes(f), Id(LayoutMdiSymbol)), GetLayoutMdi(p)), with the
        /// identifier compound cached in CompoundSlot013.
        /// </summary>
        public Flowable TranslateArrange(Environment env, Globals globals) {
            Sexp obj = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            if ((result = MatchArrangeCall(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // GetLayoutMdi receives the matched parameter as its only argument, and its result
                // becomes the call's single argument.
                return env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot013 != null ? FormSymbols.CompoundSlot013 : FormSymbols.CompoundSlot013 = new Compound(FormSymbols.LayoutMdiSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetLayoutMdi).apply(env.lookupVariable(SymbolRegistry.Arrange).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            } else {
                result = PairFrame.nil;
                // Anything else, including an Arrange call with no parameter or without the TRUE
                // flag, returns Compound.nil.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Call functor check for the Arrange pattern.
        /// </summary>
        public Flowable MatchArrangeCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchArrangeCallArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target first, then runs label 15 (MatchArrangeRest) on the remaining parts
        /// for every target frame.
        /// </summary>
        public Flowable MatchArrangeCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchArrangeTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the parameter list from the first remaining part, then label 14 checks that what
        /// follows is exactly TRUE.
        /// </summary>
        public Flowable MatchArrangeRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchArrangeParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one remaining element equal to Globals.TRUE is required; otherwise the call does
        /// not match.
        /// </summary>
        public Flowable MatchArrangeTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part after the target needs the ParamList functor.
        /// </summary>
        public Flowable MatchArrangeParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchArrangeParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one parameter and binds it under the Arrange symbol, which
        /// TranslateArrange reads back through lookupVariable.
        /// </summary>
        public Flowable MatchArrangeParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Arrange, (Flowable)exp.car));

                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Arrange target must be a DotRef.
        /// </summary>
        public Flowable MatchArrangeTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchArrangeTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and requires exactly one identifier element after it.
        /// </summary>
        public Flowable MatchArrangeTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchArrangeIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchArrangeIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchArrangeIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the single element equals ArrangeSymbol.
        /// </summary>
        public Flowable MatchArrangeIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ArrangeSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the single argument to Expression, failing with the empty stream for any other
        /// argument count.
        /// </summary>
        public Flowable BindZOrderArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                do {
                    result = result.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));

                    return result;
                } while (false);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates to TranslateZOrder with Expression already bound.
        /// </summary>
        public Flowable ZOrderBody(Environment env, Globals globals) {
            return TranslateZOrder(env, globals);
        }

        /// <summary>
        /// Tries four flagged-call shapes on a ZOrder member, most specific first: an empty
        /// parameter list, a single position that is zero or passes the bring-to-front constant
        /// test, a single position that is one or passes the send-to-back constant test, and
        /// finally any parameter list. The general shape also accepts the specific ones, so moving
        /// it earlier would stop the direct BringToFront and SendToBack rewrites from being
        /// produced.
        /// </summary>
        public Flowable TranslateZOrder(Environment env, Globals globals) {
            Sexp obj = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            // An empty parameter list is handled by TranslateZOrderNoArgs.
            if ((result = MatchZOrderNoArgsCall(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                return TranslateZOrderNoArgs(env, globals);
            } else if ((result = MatchZOrderFront(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                return TranslateZOrderFront(env, globals);
            } else if ((result = MatchZOrderBack(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                return TranslateZOrderBack(env, globals);
            } else if ((result = MatchZOrderGeneral(obj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());

                // When IsCurrentMigrationToNewNetPlatform yields a non-FALSE first value,
                // LogWasNotUpgradedFunc is applied to (ZOrderSymbol), and the function it returns
                // is applied to the original Expr. Otherwise TranslateZOrderGeneral builds a
                // support-library call.
                return (env.lookupVariable(SymbolRegistry.IsCurrentMigrationToNewNetPlatform).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc).apply((FormSymbols.CompoundSlot014 != null ? FormSymbols.CompoundSlot014 : FormSymbols.CompoundSlot014 = new Compound(FormSymbols.ZOrderSymbol, Compound.nil)), null, globals).apply(env.lookupVariable(SymbolRegistry.Expr).crossCons(Compound.nil), null, globals) : TranslateZOrderGeneral(env, globals));
            } else {
                result = PairFrame.nil;
                // An unmatched expression returns Compound.nil.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Logs LogmErrorBehaviorDifferent, then emits Call(Id(VbSupportZOrder), ArrowRes(X), ...),
        /// where the trailing arguments depend on the GenerateCSharp binding. With a non-FALSE
        /// value, the Rest parameters follow an Integer type inside one ForceType argument.
        /// Otherwise ForceArgTypes is applied to FuncName and Rest, and its result list is appended
        /// as the remaining arguments.
        /// </summary>
        public Flowable TranslateZOrderGeneral(Environment env, Globals globals) {
            // forceAllSolutions drives the logging stream to completion, so the message is
            // recorded before the rewrite is returned; the stream's values are not used.
            env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(Compound.nil), null, globals).forceAllSolutions();

            // For X = f and parameters (p), the GenerateCSharp branch yields
            // Call(Id(VbSupportZOrder), ArrowRes(f), ForceType(Integer(), p)). CompoundSlot015
            // caches the identifier for both branches.
            return ((env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot015 != null ? FormSymbols.CompoundSlot015 : FormSymbols.CompoundSlot015 = new Compound(FormSymbols.VbSupportZOrder, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals) : env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot015 != null ? FormSymbols.CompoundSlot015 : FormSymbols.CompoundSlot015 = new Compound(FormSymbols.VbSupportZOrder, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceArgTypes).apply(env.lookupVariable(SymbolRegistry.FuncName).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals));
        }

        /// <summary>
        /// Matches the general flagged call, then label 13 adds Expr to every resulting frame.
        /// Label 13 receives this method's whole input expression as state, so Expr holds the
        /// complete call rather than any of its parts.
        /// </summary>
        public Flowable MatchZOrderGeneral(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;

            result = MatchZOrderGeneralCall(exp, cframe, env, globals);

            return result.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
        }

        /// <summary>
        /// Label 13 continuation: binds Expr to the whole call expression, which
        /// LogWasNotUpgradedFunc's result is later applied to.
        /// </summary>
        public Flowable BindZOrderExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Expr, (Flowable)exp));

            return cframe;
        }

        /// <summary>
        /// Call functor check for the general ZOrder pattern.
        /// </summary>
        public Flowable MatchZOrderGeneralCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchZOrderGeneralCallArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target, then continues with label 12 (MatchZOrderGeneralRest) on the
        /// remaining parts.
        /// </summary>
        public Flowable MatchZOrderGeneralCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderGeneralTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the parameter list, then requires the TRUE flag through label 11.
        /// </summary>
        public Flowable MatchZOrderGeneralRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderGeneralParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element equal to Globals.TRUE must remain after the parameter list.
        /// </summary>
        public Flowable MatchZOrderGeneralTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part after the target needs the ParamList functor.
        /// </summary>
        public Flowable MatchZOrderGeneralParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchZOrderGeneralParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a parameter list of any length, including empty, because it binds the list whole
        /// instead of checking its elements.
        /// </summary>
        public Flowable MatchZOrderGeneralParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindZOrderRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom over the parameter list up to Compound.nil, so a list such
        /// as (p q) is kept as one value for the output builders.
        /// </summary>
        public Flowable BindZOrderRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches the DotRef target, then binds FuncName through label 10 for every frame. Label
        /// 10's state is the whole target expression.
        /// </summary>
        public Flowable MatchZOrderGeneralTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;

            result = MatchZOrderGeneralDotRef(exp, cframe, env, globals);

            return result.flatmap(new GenericInternalFunction(this, 10, exp, env, globals));
        }

        /// <summary>
        /// Label 10 continuation: FuncName holds the complete DotRef target, which ForceArgTypes
        /// later receives along with Rest.
        /// </summary>
        public Flowable BindZOrderFuncName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.FuncName, (Flowable)exp));

            return cframe;
        }

        /// <summary>
        /// The general target must be a DotRef.
        /// </summary>
        public Flowable MatchZOrderGeneralDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchZOrderGeneralDotRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and requires exactly one identifier element after it.
        /// </summary>
        public Flowable MatchZOrderGeneralDotRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchZOrderGeneralIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchZOrderGeneralIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchZOrderGeneralIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the single element equals ZOrderSymbol.
        /// </summary>
        public Flowable MatchZOrderGeneralIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ZOrderSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Logs LogmErrorBehaviorDifferent, then emits a no-argument Funcall(Dot(ArrowRes(X),
        /// Id(SendToBackSymbol))); the identifier compound is cached in CompoundSlot016.
        /// </summary>
        public Flowable TranslateZOrderBack(Environment env, Globals globals) {
            // Forcing all solutions makes the log message happen before the rewrite is built; the
            // stream's values are discarded.
            env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(Compound.nil), null, globals).forceAllSolutions();

            return env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot016 != null ? FormSymbols.CompoundSlot016 : FormSymbols.CompoundSlot016 = new Compound(FormSymbols.SendToBackSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Call functor check for the send-to-back pattern.
        /// </summary>
        public Flowable MatchZOrderBack(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchZOrderBackArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target, then continues with label 9 (MatchZOrderBackRest) on the parts after
        /// it.
        /// </summary>
        public Flowable MatchZOrderBackArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderBackTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the parameter list, then uses label 8 to require the TRUE flag after it.
        /// </summary>
        public Flowable MatchZOrderBackRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderBackParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element equal to Globals.TRUE must remain.
        /// </summary>
        public Flowable MatchZOrderBackTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part after the target needs the ParamList functor.
        /// </summary>
        public Flowable MatchZOrderBackParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchZOrderBackParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one parameter, which is then tested as a back position.
        /// </summary>
        public Flowable MatchZOrderBackParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchZOrderBackPosition(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Offers two alternatives for the parameter: it equals OneValue, or it passes the
        /// send-to-back constant test. interleave merges the first result with the label 7 promise,
        /// which holds the original frame cf, so both alternatives start from the same bindings.
        /// </summary>
        public Flowable MatchZOrderBackPosition(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cf = cframe;
            Flowable result = null;

            result = MatchZOrderBackOne(exp, cframe, env, globals);

            return result.interleave(new GenericPromise(this, 7, exp, cf, env, globals));
        }

        /// <summary>
        /// Label 7 target: binds the parameter to Ref, then keeps the frame only if the
        /// send-to-back test accepts it.
        /// </summary>
        public Flowable MatchZOrderBackConstant(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckZOrderBackConstant(BindZOrderBackRef(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Literal test: the parameter must equal OneValue by equalp, and the frame passes through
        /// unchanged.
        /// </summary>
        public Flowable MatchZOrderBackOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(FormSymbols.OneValue)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Filters a candidate frame by evaluating IsSendToBackConstant in an environment extended
        /// with that frame. An empty answer rejects the frame, and a single answer keeps it unless
        /// that answer is Globals.FALSE. A stream of several answers goes through label 6, which
        /// yields the frame once for each answer that is not FALSE.
        /// </summary>
        public Flowable CheckZOrderBackConstant(Flowable matchresult, Environment env, Globals globals) {
            Flowable result;

            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                result = null;

                // The cast needs matchresult to be a Frame, which is what BindZOrderBackRef
                // returns.
                result = IsSendToBackConstant(env.adjoin((Frame)matchresult), globals);

                if (result == KStream.theEmptyStream) {
                    result = KStream.theEmptyStream;
                } else if (result.isSingletonStream()) {
                    if (result != Globals.FALSE) {
                        result = matchresult;
                    } else {
                        result = KStream.theEmptyStream;
                    }
                } else {
                    // Example: answers (FALSE, TRUE) give one copy of the frame, and answers
                    // (TRUE, TRUE) give two copies.
                    result = result.flatmap(new GenericInternalFunction(this, 6, matchresult));
                }

                return result;
            }
        }

        /// <summary>
        /// Applies IsRefTo to the bound Ref and VbrunSendToBack; CheckZOrderBackConstant interprets
        /// the answers it returns.
        /// </summary>
        public Flowable IsSendToBackConstant(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.IsRefTo).apply(env.lookupVariable(SymbolRegistry.Ref).crossCons(((Sexp)FormSymbols.VbrunSendToBack).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the raw parameter to Ref so IsSendToBackConstant can look it up.
        /// </summary>
        public Flowable BindZOrderBackRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Ref, (Flowable)exp));

            return cframe;
        }

        /// <summary>
        /// The send-to-back target must be a DotRef.
        /// </summary>
        public Flowable MatchZOrderBackTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchZOrderBackTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and requires exactly one identifier element after it.
        /// </summary>
        public Flowable MatchZOrderBackTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchZOrderBackIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchZOrderBackIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchZOrderBackIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the single element equals ZOrderSymbol.
        /// </summary>
        public Flowable MatchZOrderBackIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ZOrderSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Logs LogmErrorBehaviorDifferent, then emits a no-argument Funcall(Dot(ArrowRes(X),
        /// Id(BringToFrontSymbol))); the identifier compound is cached in CompoundSlot017.
        /// </summary>
        public Flowable TranslateZOrderFront(Environment env, Globals globals) {
            // Forcing all solutions makes the log message happen before the rewrite is built.
            env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(Compound.nil), null, globals).forceAllSolutions();

            return env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot017 != null ? FormSymbols.CompoundSlot017 : FormSymbols.CompoundSlot017 = new Compound(FormSymbols.BringToFrontSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Call functor check for the bring-to-front pattern.
        /// </summary>
        public Flowable MatchZOrderFront(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchZOrderFrontArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target, then continues with label 5 (MatchZOrderFrontRest) on the parts
        /// after it.
        /// </summary>
        public Flowable MatchZOrderFrontArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderFrontTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the parameter list, then uses label 4 to require the TRUE flag after it.
        /// </summary>
        public Flowable MatchZOrderFrontRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderFrontParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element equal to Globals.TRUE must remain.
        /// </summary>
        public Flowable MatchZOrderFrontTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part after the target needs the ParamList functor.
        /// </summary>
        public Flowable MatchZOrderFrontParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchZOrderFrontParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one parameter, which is then tested as a front position.
        /// </summary>
        public Flowable MatchZOrderFrontParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchZOrderFrontPosition(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Offers two alternatives for the parameter: it equals ZeroValue, or it passes the
        /// bring-to-front constant test. interleave merges the literal result with the label 3
        /// promise, which holds the original frame cf.
        /// </summary>
        public Flowable MatchZOrderFrontPosition(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cf = cframe;
            Flowable result = null;

            result = MatchZOrderFrontZero(exp, cframe, env, globals);

            return result.interleave(new GenericPromise(this, 3, exp, cf, env, globals));
        }

        /// <summary>
        /// Label 3 target: binds the parameter to Ref, then keeps the frame only if the
        /// bring-to-front test accepts it.
        /// </summary>
        public Flowable MatchZOrderFrontConstant(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckZOrderFrontConstant(BindZOrderFrontRef(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Literal test: the parameter must equal ZeroValue by equalp.
        /// </summary>
        public Flowable MatchZOrderFrontZero(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(FormSymbols.ZeroValue)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Same filter as the back version, using IsBringToFrontConstant and label 2. An empty
        /// answer rejects the frame, a single non-FALSE answer keeps it, and several answers yield
        /// one copy per non-FALSE answer.
        /// </summary>
        public Flowable CheckZOrderFrontConstant(Flowable matchresult, Environment env, Globals globals) {
            Flowable result;

            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                result = null;

                // matchresult must be a Frame for this cast; BindZOrderFrontRef always supplies
                // one.
                result = IsBringToFrontConstant(env.adjoin((Frame)matchresult), globals);

                if (result == KStream.theEmptyStream) {
                    result = KStream.theEmptyStream;
                } else if (result.isSingletonStream()) {
                    if (result != Globals.FALSE) {
                        result = matchresult;
                    } else {
                        result = KStream.theEmptyStream;
                    }
                } else {
                    result = result.flatmap(new GenericInternalFunction(this, 2, matchresult));
                }

                return result;
            }
        }

        /// <summary>
        /// Applies IsRefTo to the bound Ref and VbrunBringToFront; CheckZOrderFrontConstant
        /// interprets the answers.
        /// </summary>
        public Flowable IsBringToFrontConstant(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.IsRefTo).apply(env.lookupVariable(SymbolRegistry.Ref).crossCons(((Sexp)FormSymbols.VbrunBringToFront).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the raw parameter to Ref so IsBringToFrontConstant can look it up.
        /// </summary>
        public Flowable BindZOrderFrontRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Ref, (Flowable)exp));

            return cframe;
        }

        /// <summary>
        /// The bring-to-front target must be a DotRef.
        /// </summary>
        public Flowable MatchZOrderFrontTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchZOrderFrontTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and requires exactly one identifier element after it.
        /// </summary>
        public Flowable MatchZOrderFrontTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchZOrderFrontIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchZOrderFrontIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchZOrderFrontIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the single element equals ZOrderSymbol.
        /// </summary>
        public Flowable MatchZOrderFrontIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ZOrderSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty parameter list is rewritten the same way as a front position. After logging, it
        /// emits Funcall(Dot(ArrowRes(X), Id(BringToFrontSymbol))), sharing CompoundSlot017 with
        /// TranslateZOrderFront.
        /// </summary>
        public Flowable TranslateZOrderNoArgs(Environment env, Globals globals) {
            // Forcing all solutions makes the log message happen before the rewrite is returned.
            env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(Compound.nil), null, globals).forceAllSolutions();

            return env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot017 != null ? FormSymbols.CompoundSlot017 : FormSymbols.CompoundSlot017 = new Compound(FormSymbols.BringToFrontSymbol, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Call functor check for the no-argument ZOrder pattern.
        /// </summary>
        public Flowable MatchZOrderNoArgsCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return MatchZOrderNoArgsCallArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target, then continues with label 1 (MatchZOrderNoArgsRest) on the parts
        /// after it.
        /// </summary>
        public Flowable MatchZOrderNoArgsCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderNoArgsTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the parameter list, then uses label 0 to require the TRUE flag after it.
        /// </summary>
        public Flowable MatchZOrderNoArgsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchZOrderNoArgsParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element equal to Globals.TRUE must remain.
        /// </summary>
        public Flowable MatchZOrderNoArgsTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part after the target needs the ParamList functor.
        /// </summary>
        public Flowable MatchZOrderNoArgsParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return MatchZOrderNoArgsParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only an empty parameter list matches; any parameter leaves the call to the front, back
        /// or general patterns.
        /// </summary>
        public Flowable MatchZOrderNoArgsParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The no-argument target must be a DotRef.
        /// </summary>
        public Flowable MatchZOrderNoArgsTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return MatchZOrderNoArgsTargetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the receiver to X and requires exactly one identifier element after it.
        /// </summary>
        public Flowable MatchZOrderNoArgsTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchZOrderNoArgsIdRef(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identifier must carry the IdRef functor.
        /// </summary>
        public Flowable MatchZOrderNoArgsIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return MatchZOrderNoArgsIdRefArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the single element equals ZOrderSymbol.
        /// </summary>
        public Flowable MatchZOrderNoArgsIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormSymbols.ZOrderSymbol))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatcher invoked by GenericInternalFunction and GenericPromise with the
        /// label each was built with. For most labels, state holds (remaining expression,
        /// environment, globals) and arg is the frame produced by the previous matcher. For labels
        /// 7 and 3, from promises, state carries the frame itself at index 1. Labels 6 and 2
        /// receive one answer of an IsRefTo test as arg and the candidate frame as state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;

            switch (label) {
                // Each case pairs with exactly one flatmap or promise site above, so a label
                // number changed there must be changed here too.
                case 20:
                    result = MatchActiveFormCallRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 19:
                    result = MatchActiveFormFlaggedCallRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 18:
                    result = MatchActiveFormFlaggedCallTrueFlag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 17:
                    result = MatchActiveFormAssignValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    result = MatchIsMdiContainerAssignValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    result = MatchArrangeRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    result = MatchArrangeTrueFlag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    result = BindZOrderExpr((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    result = MatchZOrderGeneralRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    result = MatchZOrderGeneralTrueFlag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    result = BindZOrderFuncName((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    result = MatchZOrderBackRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    result = MatchZOrderBackTrueFlag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = MatchZOrderBackConstant((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 6:
                    // Keeps the stored frame for a non-FALSE answer and drops it for FALSE.
                    if (arg != Globals.FALSE) {
                        do {
                            result = (Flowable)state[0];
                        } while (false);
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    result = MatchZOrderFrontRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = MatchZOrderFrontTrueFlag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = MatchZOrderFrontConstant((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    // Same per-answer filter as label 6, used by the bring-to-front constant
                    // check.
                    if (arg != Globals.FALSE) {
                        do {
                            result = (Flowable)state[0];
                        } while (false);
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    result = MatchZOrderNoArgsRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = MatchZOrderNoArgsTrueFlag((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Selects the rule apply runs: 0 ZOrder, 1 Arrange, 2 IsMdiContainer, 3 ActiveForm;
        /// getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the rule selector; env is kept by the base ClosureAtom and later adjoined with
        /// argument frames in apply.
        /// </summary>
        public MatrixSelector(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Binds the single argument for the selected rule and runs its body in the environment
        /// extended with that binding. If binding fails because the argument count is not one, the
        /// outcome depends on exp. CallXOperator gives the empty stream, a SymbolAtom is returned
        /// as is, and anything else raises OutOfTheLanguageException carrying exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable obj = null;

            switch (closureid) {
                case 3:
                    obj = BindActiveFormArgs(args, env, globals);

                    if (obj != KStream.theEmptyStream) {
                        // Only the first frame of the bind result is adjoined; the body may still
                        // return Compound.nil when no pattern matches.
                        result = ActiveFormBody(env.adjoin((Frame)obj.getHead()), globals);
                    }
                    break;
                case 2:
                    obj = BindIsMdiContainerArgs(args, env, globals);

                    if (obj != KStream.theEmptyStream) {
                        result = IsMdiContainerBody(env.adjoin((Frame)obj.getHead()), globals);
                    }
                    break;
                case 1:
                    obj = BindArrangeArgs(args, env, globals);

                    if (obj != KStream.theEmptyStream) {
                        result = ArrangeBody(env.adjoin((Frame)obj.getHead()), globals);
                    }
                    break;
                case 0:
                    obj = BindZOrderArgs(args, env, globals);

                    if (obj != KStream.theEmptyStream) {
                        result = ZOrderBody(env.adjoin((Frame)obj.getHead()), globals);
                    }
                    break;
            }

            // Checked after the switch so all four rules share one failure path for a wrong
            // argument count.
            if (obj == KStream.theEmptyStream) {
                if (exp == SymbolRegistry.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps closureid and takes the given environment, so the same rule runs against different
        /// bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new MatrixSelector(closureid, env, null);
        }
    }

}
