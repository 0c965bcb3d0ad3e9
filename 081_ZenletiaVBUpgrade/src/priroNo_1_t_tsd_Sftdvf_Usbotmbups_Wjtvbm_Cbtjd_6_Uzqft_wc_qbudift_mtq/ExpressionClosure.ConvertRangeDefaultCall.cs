/*
 * Rewrites a default-member call on a range, and an assignment to one, into an explicit cast
 * followed by a Value2 access. ConvertRangeDefaultCall takes the head of the Expression variable
 * and tries two matcher chains in turn: the assignment chain first, then the plain call chain.
 * Each chain is a set of small Match methods that return either a Frame of bindings or
 * KStream.theEmptyStream on failure, joined by flatmap continuations. On success the frame is
 * adjoined to the environment so that Range, Params and Value can be looked up while the
 * replacement expression is built from environment-provided constructors. The two single-element
 * compounds are built once and cached in OfficeSymbolTable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.matcher;
    
    public partial class ExpressionClosure : ClosureAtom {

        /// <summary>
        /// Both chains start from an empty PairFrame. Only the head of the first matching frame is
        /// used. If neither pattern matches, Compound.nil is returned rather than the empty stream.
        /// </summary>
        public Flowable ConvertRangeDefaultCall(Environment env, Globals globals) {
            Sexp q0 = env.lookupVariable(Symbols.Expression).getHead();
            Flowable bindings = null;
            Frame frame = PairFrame.nil;
            if ((bindings = MatchAssignPattern(q0, frame, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the matched frame is what makes the later Range, Params and Value
                // lookups resolve to the matched subterms.
                env = env.adjoin((Frame)bindings.getHead());
                Flowable q1 = env.lookupVariable(Symbols.Assign);
                Flowable q2 = env.lookupVariable(Symbols.Dot);
                Flowable q3 = env.lookupVariable(Symbols.Cast);
                // Builds Valinarray(range, params...). The range is consed as the first argument
                // and the params are appended after it, so Range=r with Params=(1, 2) gives
                // Valinarray(r, 1, 2). The same expression is rebuilt in the call branch.
                Flowable q4 = env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Range).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
                Flowable q5 = env.lookupVariable(Symbols.Constructor);
                Compound q6;
                // The compound is created on the first call and stored in the static cache. Every
                // later call, from either branch, reuses that same instance.
                if (OfficeSymbolTable.CompoundCache31
                 != null) {
                    q6 = OfficeSymbolTable.CompoundCache31;
                }
                else {
                    q6 = new Compound(OfficeSymbolTable.InteropExcelRangeName, Compound.nil);
                    OfficeSymbolTable.CompoundCache31
                    = q6;
                }
                // q7 wraps the Valinarray result in Cast, with a Constructor of the range type
                // name as the second argument.
                Flowable q7 = q3.apply(q4.crossCons(q5.apply(q6, null, globals).crossCons(Compound.nil)), null, globals);
                Flowable q8 = env.lookupVariable(Symbols.Id);
                Compound q9;
                if (OfficeSymbolTable.CompoundCache20
                 != null) {
                    q9 = OfficeSymbolTable.CompoundCache20;
                }
                else {
                    q9 = new Compound(OfficeSymbolTable.Value2Name, Compound.nil);
                    OfficeSymbolTable.CompoundCache20
                    = q9;
                }
                // Produces Assign(Dot(cast, Id(Value2)), value). The right-hand side is the Value
                // bound by the assignment pattern, so the assigned value is carried over
                // unchanged.
                return q1.apply(q2.apply(q7.crossCons(q8.apply(q9, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else {
                // Reached only when the expression is not an assignment of the expected shape. In
                // that case the result is the cast alone, without the Value2 access.
                if ((bindings = MatchCallPattern(q0, frame, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)bindings.getHead());
                    Flowable q10 = env.lookupVariable(Symbols.Cast);
                    Flowable q11 = env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Range).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
                    Flowable q12 = env.lookupVariable(Symbols.Constructor);
                    Compound q13;
                    if (OfficeSymbolTable.CompoundCache31
                     != null) {
                        q13 = OfficeSymbolTable.CompoundCache31;
                    }
                    else {
                        q13 = new Compound(OfficeSymbolTable.InteropExcelRangeName, Compound.nil);
                        OfficeSymbolTable.CompoundCache31
                        = q13;
                    }
                    // Returns Cast(Valinarray(range, params...), Constructor(range type)), the
                    // same cast the assignment branch wraps.
                    return q10.apply(q11.crossCons(q12.apply(q13, null, globals).crossCons(Compound.nil)), null, globals);
                }
                else {
                    bindings = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// A null result from the functor check means the expression is not a CallRef compound, so
        /// the match fails with the empty stream.
        /// </summary>
        public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null) {
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must be a DotRef on the default name. flatmap passes each frame from
        /// that match, together with the remaining arguments, env and globals, to the continuation
        /// tagged 31. An empty argument list fails.
        /// </summary>
        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchDotRef(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new Object [] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first element as a ParamListRef, then continues through the continuation
        /// tagged 30 with the rest. This works the same way as MatchCallArguments.
        /// </summary>
        public Flowable MatchCallParamList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchParamListRef(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new Object [] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindCallRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Stat to a segment of the whole remaining list. Because any list, including an
        /// empty one, is accepted, this step cannot fail.
        /// </summary>
        public Flowable BindCallRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Stat, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchParamListRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null) {
                return MatchParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Params is bound to a segment holding every argument of the ParamListRef, so zero or more
        /// parameters all match.
        /// </summary>
        public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null) {
                return MatchDotRefArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments. The first is bound to Range without further checks, and
        /// the second must be an IdRef of the default name.
        /// </summary>
        public Flowable MatchDotRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                Boolean test = exp == Compound.nil;
                if (test == false) {
                    cframe = cframe.addBinding(new Binding(Symbols.Range, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            {
                // The check fails when the second argument is missing or more follow. For example,
                // DotRef(r) and DotRef(r, a, b) both fail, while DotRef(r, IdRef(DefaultName))
                // yields a frame with Range=r.
                Boolean test = exp == Compound.nil || exp.cdr != Compound.nil;
                if (test == false) {
                    return MatchDefaultIdRef(exp.car, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchDefaultIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null) {
                return MatchDefaultName(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a single-argument IdRef whose argument is equalp to
        /// OfficeSymbolTable.DefaultName. It adds no binding and returns the incoming frame as is.
        /// </summary>
        public Flowable MatchDefaultName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(OfficeSymbolTable.DefaultName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The assignment is expected as EqualsRef(target, value), where target has the CallRef
        /// shape of the default-name call.
        /// </summary>
        public Flowable MatchAssignPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EqualsRef)) != null) {
                return MatchAssignArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // The continuation tagged 29 receives each frame produced by matching the target,
                // together with the arguments after it.
                return MatchAssignTargetCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new Object [] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The assigned side must be exactly one expression, which is bound to Value. A missing
        /// value or extra trailing items make the match fail.
        /// </summary>
        public Flowable BindAssignedValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.Value, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssignTargetCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null) {
                return MatchAssignTargetArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssignTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // This is the same DotRef-then-continuation step as the plain call chain, using
                // continuation 28 for the target's remaining arguments.
                return MatchAssignDotRef(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new Object [] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike the plain call chain, the assignment target must have exactly one remaining
        /// argument, and that argument must be a ParamListRef.
        /// </summary>
        public Flowable MatchAssignTargetParamList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchAssignParamListRef(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssignParamListRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null) {
                return MatchAssignParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssignParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAssignParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// This has the same binding as BindParams. Any number of indexer arguments, including
        /// none, ends up under Params.
        /// </summary>
        public Flowable BindAssignParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchAssignDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null) {
                return MatchAssignDotRefArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// This applies the same two-argument rule as MatchDotRefArgs, binding the range expression
        /// before the second argument is checked. If the check then fails, that binding is
        /// discarded along with the frame.
        /// </summary>
        public Flowable MatchAssignDotRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                Boolean test = exp == Compound.nil;
                if (test == false) {
                    cframe = cframe.addBinding(new Binding(Symbols.Range, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            {
                Boolean test = exp == Compound.nil || exp.cdr != Compound.nil;
                if (test == false) {
                    return MatchAssignDefaultIdRef(exp.car, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchAssignDefaultIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null) {
                return MatchAssignDefaultName(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The name test is identical to MatchDefaultName. A match adds nothing to the frame and
        /// only confirms that the target member is the default one.
        /// </summary>
        public Flowable MatchAssignDefaultName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(OfficeSymbolTable.DefaultName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
