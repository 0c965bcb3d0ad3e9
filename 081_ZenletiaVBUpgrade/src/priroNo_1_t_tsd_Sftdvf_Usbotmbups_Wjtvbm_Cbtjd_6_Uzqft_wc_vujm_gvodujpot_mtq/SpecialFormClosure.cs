/*
 * Implements four special forms chosen by closureid: assignment with type coercion (0), assignment
 * of a coerced point value to a user control's location (1), a call routed through the skeleton
 * evaluator (2), and taking a segment's first item or a default (3). apply matches the argument
 * list into a Frame of bindings, or the empty stream when the shape is wrong. It then looks up
 * operators such as assign and ForceType in the environment adjoined with that frame and invokes
 * them. When the caller passes CallXOperator, forms 1 and 2 defer through flatmap, and each
 * element re-enters call with a numeric label that picks the next step. Labels 3 and 4 also write
 * the adjoined environment into the shared static InternalFunction.addjoinresult.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// Special forms used by the upgrade rules: assignment with type coercion,
    /// location assignment on user controls, call evaluation and type-or-default.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the form run by apply: 0 assignment, 1 location assignment, 2 call, 3 type or
        /// default. getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the id and the base environment are kept; the globals argument is not stored.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Compound.nil typed as a Compound, used to end built argument lists.
        /// </summary>
        private static Compound Nil
        {
            get { return (Compound)Compound.nil; }
        }

        /// <summary>
        /// The same nil object typed as a Flowable, used as the tail when consing or appending
        /// streams.
        /// </summary>
        private static Flowable NilStream
        {
            get { return (Flowable)Compound.nil; }
        }

        /// <summary>
        /// Identity test against Compound.nil, which ends every argument list walked here.
        /// </summary>
        private static bool IsNil(Compound exp)
        {
            return (object)exp == (object)Compound.nil;
        }

        /// <summary>
        /// Matchers signal failure by returning KStream.theEmptyStream, so this identity test
        /// separates a failed match from a frame.
        /// </summary>
        private static bool IsEmpty(Flowable stream)
        {
            return (object)stream == (object)KStream.theEmptyStream;
        }

        /// <summary>
        /// Wraps one value as a one-element argument list by consing it onto nil; List(v) gives
        /// (v).
        /// </summary>
        private static Compound List(Flowable value)
        {
            return value.crossCons(NilStream);
        }

        /// <summary>
        /// Applies a runtime function to a built argument list, passing null as the calling
        /// expression.
        /// </summary>
        private static Flowable Invoke(Flowable function, Compound args, Globals globals)
        {
            return function.apply(args, (Flowable)null, globals);
        }

        /// <summary>
        /// Each element of stream comes back into call with this label and this state array, so the
        /// order of state must match what that label's branch casts.
        /// </summary>
        private Flowable FlatMapTo(Flowable stream, int label, params object[] state)
        {
            return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, label, state));
        }

        // Closure 3: type segment or default type.

        public Flowable MatchTypeOrDefaultArgs(Compound exp, Environment env, Globals globals)
        {
            // Needs exactly two arguments: (s d) binds IsType=s and DefaultType=d, while one or
            // three arguments give the empty stream. The Frame itself is returned as the match
            // result.
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.IsType, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.DefaultType, (Flowable)exp.car));
            return frame;
        }

        public Flowable EvalTypeOrDefault(Environment env, Globals globals)
        {
            Flowable isEmpty = Invoke(env.lookupVariable(Symbols.IsEmptySegment), List(env.lookupVariable(Symbols.IsType)), globals);
            // Only a head identical to Globals.FALSE, meaning the segment is not empty, takes the
            // first-element path.
            if ((object)isEmpty.getHead() == (object)Globals.FALSE)
            {
                Flowable first = Invoke(env.lookupVariable(Symbols.SegmentFirst), List(env.lookupVariable(Symbols.IsType)), globals);
                // The first element goes through ToResult; an empty segment instead yields the
                // DefaultType binding as it was matched.
                return Invoke(env.lookupVariable(Symbols.ToResult), List(first), globals);
            }
            return env.lookupVariable(Symbols.DefaultType);
        }

        // Closure 2: call through the skeleton evaluator.

        public Flowable MatchCallArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // At least one argument is required; the first becomes X, the callee.
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.X, (Flowable)exp.car));
            exp = exp.cdr;
            return MatchCallParams(exp, exp, frame, env, globals);
        }

        public Flowable MatchCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to the end of the list: (f a b) binds Params to the
            // segment (a b), and (f) binds an empty one.
            cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Nil)));
            return cframe;
        }

        public Flowable EvalCall(Environment env, Globals globals)
        {
            // Appending Params onto nil splices the segment's items in as separate arguments to
            // the skeleton-evaluating form for X.
            return MUtils.the_sexecuting(Symbols.SkeletonEval, env.lookupVariable(Symbols.X))
                .apply(env.lookupVariable(Symbols.Params).crossAppend(NilStream), (Flowable)null, globals);
        }

        // Closure 1: assignment to the location of a user control.

        public Flowable MatchLocationAssignArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            // The first argument must have the shape (dot controlRef (id location)). Frames from
            // that match are filtered by the user-control guard (label 1) and then extended by
            // matching the rest (label 2).
            Flowable matched = MatchControlLocation(exp.car, frame, env, globals);
            Flowable guarded = FlatMapTo(matched, 1, env, globals);
            // exp.cdr travels as state so label 2 can match the arguments after the location form
            // against each surviving frame.
            return FlatMapTo(guarded, 2, exp.cdr, env, globals);
        }

        public Flowable MatchLocationAssignRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three arguments must remain: RefType, Value and a (type pointTypeName) form;
            // fewer or more give the empty stream.
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.RefType, (Flowable)exp.car));
            exp = exp.cdr;

            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Value, (Flowable)exp.car));
            exp = exp.cdr;

            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            // The last argument only has to match; it adds no binding.
            return MatchPointTypeFunctor(exp.car, cframe, env, globals);
        }

        public Flowable MatchPointTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp is not a form headed by the given symbol; otherwise its cdr
            // holds that form's arguments.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.TypeSymbol);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchPointTypeArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchPointTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The type form must carry exactly one argument, and that argument must equal
            // DrawingPointTypeName.
            if (IsNil(exp) || !IsNil(exp.cdr) || !exp.car.equalp((Sexp)UpgradeSymbols.DrawingPointTypeName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable IsUserControlGuard(Environment env, Globals globals)
        {
            // IsAUsercontrol may yield no value, one value or several; call's label 1 handles each
            // case separately.
            return Invoke(env.lookupVariable(Symbols.IsAUsercontrol), List(env.lookupVariable(Symbols.ControlRef)), globals);
        }

        public Flowable MatchControlLocation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDotFunctor(exp, cframe, env, globals);
        }

        public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.DotSymbol);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchDotArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            // The dot form needs exactly two arguments: the control reference, bound as
            // ControlRef, and an id form.
            cframe = cframe.addBinding(new Binding(Symbols.ControlRef, (Flowable)exp.car));
            exp = exp.cdr;

            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return MatchIdFunctor(exp.car, cframe, env, globals);
        }

        public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IdSymbol);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchLocationId(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchLocationId(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The id form must hold exactly LocationName, so only assignments to the control's
            // location match.
            if (IsNil(exp) || !IsNil(exp.cdr) || !exp.car.equalp((Sexp)UpgradeSymbols.LocationName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable EvalLocationAssign(Environment env, Globals globals)
        {
            Flowable assign = env.lookupVariable(Symbols.AssignSymbol);
            Flowable dot = env.lookupVariable(Symbols.DotMarker);
            // Builds assign(dot(ToResult(ControlRef), id(LocationName)),
            // ForceType(type(DrawingPointTypeName), Value)).
            Flowable control = Invoke(env.lookupVariable(Symbols.ToResult), List(env.lookupVariable(Symbols.ControlRef)), globals);
            Flowable id = env.lookupVariable(Symbols.IdMarker);

            // The list (LocationName) is built on first use and kept in the shared
            // UpgradeSymbols.CompoundSlot57, so later calls reuse the same object.
            Compound locationArgs = UpgradeSymbols.CompoundSlot57;
            if ((object)locationArgs == null)
            {
                locationArgs = new Compound((Sexp)UpgradeSymbols.LocationName, Nil);
                UpgradeSymbols.CompoundSlot57 = locationArgs;
            }
            Flowable location = Invoke(dot, control.crossCons(List(Invoke(id, locationArgs, globals))), globals);

            Flowable force = env.lookupVariable(Symbols.ForceType);
            Flowable type = env.lookupVariable(Symbols.TypeSymbol);

            // The list (DrawingPointTypeName) is built on first use and cached the same way, in
            // CompoundSlot56.
            Compound typeArgs = UpgradeSymbols.CompoundSlot56;
            if ((object)typeArgs == null)
            {
                typeArgs = new Compound((Sexp)UpgradeSymbols.DrawingPointTypeName, Nil);
                UpgradeSymbols.CompoundSlot56 = typeArgs;
            }
            // The value is coerced to the point type before it is assigned.
            Flowable forced = Invoke(force, Invoke(type, typeArgs, globals).crossCons(List(env.lookupVariable(Symbols.Value))), globals);

            return Invoke(assign, location.crossCons(List(forced)), globals);
        }

        // Closure 0: plain assignment with type coercion.

        public Flowable MatchAssignArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Needs exactly four arguments, bound in order: (x Integer y Long) gives Ref=x,
            // RefType=Integer, Value=y and ValueType=Long.
            if (exp.Length() != 4)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.Ref, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.RefType, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.Value, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.ValueType, (Flowable)exp.car));
            return frame;
        }

        public Flowable EvalAssign(Environment env, Globals globals)
        {
            Flowable assign = env.lookupVariable(Symbols.AssignSymbol);
            // For the example above, the result is assign(ToResult(x), ForceType(Integer, y)).
            Flowable target = Invoke(env.lookupVariable(Symbols.ToResult), List(env.lookupVariable(Symbols.Ref)), globals);
            Flowable forced = Invoke(env.lookupVariable(Symbols.ForceType), env.lookupVariable(Symbols.RefType).crossCons(List(env.lookupVariable(Symbols.Value))), globals);
            return Invoke(assign, target.crossCons(List(forced)), globals);
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Labels come from FlatMapTo. Labels 4 and 3 evaluate a call or a location assignment
            // for one element, labels 2 and 1 are steps of the location-assignment match, and
            // label 0 finishes label 1's guard over several values.
            switch (label)
            {
                case 4:
                    // Labels 3 and 4 take the head of arg as the frame, and state holds only the
                    // globals.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvalCall(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvalLocationAssign(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    // state is (rest of args, env, globals) as built in MatchLocationAssignArgs,
                    // and arg is a frame that passed the guard.
                    result = MatchLocationAssignRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // state is (env, globals), and arg is a frame from the location match that is
                    // checked with the guard.
                    Flowable guard = IsUserControlGuard(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
                    if (IsEmpty(guard))
                    {
                        result = KStream.theEmptyStream;
                    }
                    else if (guard.isSingletonStream())
                    {
                        // A single-value guard is compared as one object with Globals.FALSE; any
                        // other value keeps the frame by returning it unchanged.
                        if ((object)guard != (object)Globals.FALSE)
                        {
                            return arg;
                        }
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        // With several guard values, each is checked under label 0 with the frame
                        // as state, so the frame is yielded once for each value that is not false.
                        return FlatMapTo(guard, 0, arg);
                    }
                    break;
                case 0:
                    // A false guard value drops the frame; any other value returns the frame held
                    // in state[0].
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    result = (Flowable)state[0];
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            // A closureid outside 0 to 3 leaves both frames and result null, so null is returned.
            switch (closureid)
            {
                case 3:
                    frames = MatchTypeOrDefaultArgs(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        // Only the first frame is used, and the result is computed immediately.
                        result = EvalTypeOrDefault(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
                case 2:
                    frames = MatchCallArgs(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        // Without CallXOperator only the head frame is evaluated; with it, every
                        // frame is evaluated lazily through label 4.
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            result = EvalCall(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            result = FlatMapTo(frames, 4, globals);
                        }
                    }
                    break;
                case 1:
                    frames = MatchLocationAssignArgs(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            result = EvalLocationAssign(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            // Label 3 evaluates the location assignment for each frame that
                            // survived both the guard and the rest-match.
                            result = FlatMapTo(frames, 3, globals);
                        }
                    }
                    break;
                case 0:
                    frames = MatchAssignArgs(args, env, globals);
                    if (!IsEmpty(frames))
                    {
                        result = EvalAssign(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
            }

            // On a failed match the result is the empty stream under CallXOperator. A symbol
            // expression is returned as its own value, and any other expression throws
            // OutOfTheLanguageException.
            if (IsEmpty(frames))
            {
                if ((object)exp == (object)Symbols.CallXOperator)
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

        public override ClosureAtom getcopy(Environment env)
        {
            // Copies keep the form id but bind to the new environment; the constructor does not
            // use globals.
            return new SpecialFormClosure(closureid, env, null);
        }
    }
}
