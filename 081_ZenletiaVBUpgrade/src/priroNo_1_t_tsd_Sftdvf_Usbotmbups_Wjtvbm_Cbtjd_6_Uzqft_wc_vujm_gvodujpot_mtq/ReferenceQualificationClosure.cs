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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// Closure whose only field, closureid, selects the rule that apply runs. Every label passed to
    /// a GenericInternalFunction or GenericPromise here must have a matching case in call. Its
    /// casts must also agree with the values its creators pass.
    /// </summary>
    [Serializable]
    public class ReferenceQualificationClosure : ClosureAtom
    {
        /// <summary>
        /// Rule selector used by apply's switch: 3 is the operator rule, 2 the enum element rule, 1
        /// the project reference rule and 0 the id reference rule.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, so getcopy can pass null for it.
        /// </summary>
        public ReferenceQualificationClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        #region overriden methods
        /// <summary>
        /// Matches args against the selected rule and evaluates its body. When exp is not
        /// CallXOperator, only the first frame of the match is used and one body result is
        /// returned. With CallXOperator, every frame is mapped through the body by flatmap, which
        /// gives one solution per match. Example: for closureid 0 a match with frames F1 and F2
        /// returns IdRefBody(env + F1) normally, but under CallXOperator it returns the bodies for
        /// both F1 and F2.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            // Holds the stream of match frames; the no-match test after the switch reads it.
            Flowable cclosureenv = null;
            switch (closureid)
            {
                // Operator rule. Per-frame bodies go through label 32 in call.
                case 3:
                    cclosureenv = MatchOperatorArgs(args, env, globals);
                    // These ifs have no braces, so the else pairs with the inner CallXOperator
                    // test. An empty match skips both branches and is handled after the switch.
                    if (cclosureenv != KStream.theEmptyStream)
                        if (exp != Symbols.CallXOperator)
                        {
                            // getHead takes the first frame only; any further matches are dropped
                            // on this path.
                            res = OperatorBody(env.adjoin(cclosureenv.getHead()), globals);
                        }
                        else
                        {
                            // Each frame becomes arg of call(32, ...), with globals as state[0].
                            res = cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 32, globals));
                        }
                    break;
                case 2:
                    // Enum element rule, continued per frame by label 31.
                    cclosureenv = MatchEnumElementArgs(args, env, globals);
                    if (cclosureenv != KStream.theEmptyStream)
                        if (exp != Symbols.CallXOperator)
                        {
                            // First frame only, as for the other rules.
                            res = EnumElementBody(env.adjoin(cclosureenv.getHead()), globals);
                        }
                        else
                        {
                            // Each frame reaches EnumElementBody through call(31, ...).
                            res = cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 31, globals));
                        }
                    break;
                case 1:
                    // Project reference rule, continued per frame by label 27.
                    cclosureenv = MatchProjectRefArgs(args, env, globals);
                    if (cclosureenv != KStream.theEmptyStream)
                        if (exp != Symbols.CallXOperator)
                        {
                            // First frame only; ProjectRefBody reads QualifiedRef and Params from
                            // it.
                            res = ProjectRefBody(env.adjoin(cclosureenv.getHead()), globals);
                        }
                        else
                        {
                            // Each frame reaches ProjectRefBody through call(27, ...).
                            res = cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 27, globals));
                        }
                    break;
                case 0:
                    // Id reference rule, continued per frame by label 14.
                    cclosureenv = MatchIdRefArgs(args, env, globals);
                    if (cclosureenv != KStream.theEmptyStream)
                        if (exp != Symbols.CallXOperator)
                        {
                            // First frame only; IdRefBody reads QualifiedRef and Params from it.
                            res = IdRefBody(env.adjoin(cclosureenv.getHead()), globals);
                        }
                        else
                        {
                            // Each frame reaches IdRefBody through call(14, ...).
                            res = cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 14, globals));
                        }
                    break;
            }
            // No match. Outside CallXOperator a bare symbol is returned unchanged, and any other
            // expression raises OutOfTheLanguageException. Under CallXOperator the result is the
            // empty stream, meaning no solutions rather than an error.
            if (cclosureenv == KStream.theEmptyStream)
                if (exp != Symbols.CallXOperator)
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new OutOfTheLanguageException(exp);
                else
                    res = KStream.theEmptyStream;
            return res;
        }
        /// <summary>
        /// Rebinds the same rule to another environment. The null globals has no effect because the
        /// constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ReferenceQualificationClosure(closureid, env, null);
        }
        /// <summary>
        /// Continuation dispatcher. label is the number given to a GenericInternalFunction or
        /// GenericPromise, state holds the extra constructor values in order, and arg is the
        /// element being mapped, normally a Frame. Example: new GenericInternalFunction(this, 26,
        /// exp.cdr, env, globals) arrives as label 26 with state = [exp.cdr, env, globals]. A case
        /// that casts state differently from what its creator passes fails at runtime with
        /// InvalidCastException.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            Flowable filtered;
            switch (label)
            {
                case 32:
                    // addjoinresult is a static slot on InternalFunction; it is written and then
                    // read back as the body environment. arg is a stream here, and its head is the
                    // frame.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = OperatorBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 31:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EnumElementBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 30:
                    // Enum short-name guard, evaluated with the frame's bindings. An empty result
                    // rejects the frame. A single non-FALSE value passes the frame through
                    // unchanged, and FALSE rejects it. A result with several values is handled
                    // value by value through label 29, so the frame is kept once for each
                    // non-FALSE value.
                    filtered = IsEnumShortNameGuard(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (filtered == KStream.theEmptyStream)
                        result = KStream.theEmptyStream;
                    else if (filtered.isSingletonStream())
                    {
                        if (filtered != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return filtered.flatmap((InternalFunction)new GenericInternalFunction(this, 29, arg));
                    break;
                // Per-value step of the label 30 guard: state[0] is the frame under test and is
                // kept only when this guard value is not FALSE.
                case 29:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 28:
                    // Adds the whole dot expression, carried in state[0], as Dot to the frame that
                    // MatchDotFunctor built with Item and Id.
                    result = BindDot((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 27:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // Body step for the project reference rule, with globals in state[0].
                    result = ProjectRefBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 26:
                    // The argument list after the head (state[0]) becomes Params on each frame
                    // produced for the head.
                    result = BindProjectRefParams((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 25:
                    // The head has passed the module qualification guard; this step computes its
                    // QualifiedRef and keeps it only if it changed.
                    result = MatchProjectRefQualified((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 24:
                    // Changed-reference guard for the project rule, using the same empty,
                    // singleton and multi-value handling as label 30, with label 23 as its
                    // per-value step.
                    filtered = IsProjectRefChanged(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (filtered == KStream.theEmptyStream)
                        result = KStream.theEmptyStream;
                    else if (filtered.isSingletonStream())
                    {
                        if (filtered != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return filtered.flatmap((InternalFunction)new GenericInternalFunction(this, 23, arg));
                    break;
                case 23:
                    // Per-value step of the label 24 guard: the frame in state[0] survives only
                    // for a non-FALSE value.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 22:
                    // Unlike most labels, arg is the computed qualified reference and state[0] is
                    // the frame it is added to.
                    result = BindProjectQualifiedRef(arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    // Module qualification guard for the project rule. Its per-value step is label
                    // 20.
                    filtered = ProjectModuleQualificationGuard(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (filtered == KStream.theEmptyStream)
                        result = KStream.theEmptyStream;
                    else if (filtered.isSingletonStream())
                    {
                        if (filtered != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return filtered.flatmap((InternalFunction)new GenericInternalFunction(this, 20, arg));
                    break;
                case 20:
                    // Per-value step of the label 21 guard.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 19:
                    // Applied to each value of ApplyModuleQualification; a symbolic value throws
                    // instead of rejecting.
                    result = CheckProjectConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 18:
                    // Binds Ref to the whole head expression once its functor and operands have
                    // matched.
                    result = BindProjectRef((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 17:
                    // state[0] is the operand list that follows the Dot or TypeDot functor.
                    result = BindProjectRefAndId((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    // Records the functor exactly as written, which may be a typed expression
                    // wrapping the symbol.
                    result = BindFunctor((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    // Promise body that interleave runs lazily. It tries TypeDot on the starting
                    // frame carried in state[1], so arg is not read.
                    result = MatchTypeDotSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 14:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // Body step for the id reference rule.
                    result = IdRefBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 13:
                    // The argument list after the head becomes Params.
                    result = BindIdRefParams((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    // The head has passed its guard; this step computes QualifiedRef and tests
                    // whether it changed.
                    result = MatchIdRefQualified((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    // Changed-reference guard for the id rule, with label 10 as its per-value
                    // step.
                    filtered = IsIdRefChanged(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (filtered == KStream.theEmptyStream)
                        result = KStream.theEmptyStream;
                    else if (filtered.isSingletonStream())
                    {
                        if (filtered != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return filtered.flatmap((InternalFunction)new GenericInternalFunction(this, 10, arg));
                    break;
                case 10:
                    // Per-value step of the label 11 guard.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 9:
                    // As in label 22, arg is the qualified reference and state[0] is the frame.
                    result = BindIdQualifiedRef(arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    // Module qualification guard for the id rule, with label 7 as its per-value
                    // step.
                    filtered = IdModuleQualificationGuard(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (filtered == KStream.theEmptyStream)
                        result = KStream.theEmptyStream;
                    else if (filtered.isSingletonStream())
                    {
                        if (filtered != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return filtered.flatmap((InternalFunction)new GenericInternalFunction(this, 7, arg));
                    break;
                case 7:
                    // Per-value step of the label 8 guard.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 6:
                    // Applied to each ApplyModuleQualification value; FALSE triggers the conflict
                    // check rather than rejecting at once.
                    result = CheckConflictCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 5:
                    // Applied to each value of IsThereConflictDefinition(Ref).
                    result = CheckIdConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 4:
                    // Binds Ref to the whole id head once its functor and single-string operand
                    // have matched.
                    result = BindIdRef((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    // state[0] is the operand list after the Id or Type functor.
                    result = MatchSingleNameArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    // Binds the dot-free string as SingleName.
                    result = BindSingleName((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Resumes the dot scan from the next character (state[0]) for each frame the
                    // previous character produced.
                    result = MatchCharsWithoutDotsSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    // Promise body that interleave runs lazily. It tries the Type symbol on the
                    // starting frame in state[1].
                    result = MatchTypeSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }
        #endregion overriden methods
        /// <summary>
        /// Accepts exactly two arguments. The first is bound to X, and the second must be a
        /// ShiftWithoutMap call with no operands. Example: (v, ShiftWithoutMap()) yields the frame
        /// {X = v}, while (v) or (v, s, t) yield the empty stream.
        /// </summary>
        public Flowable MatchOperatorArgs(Compound exp, Environment env, Globals globals)
        {
            Frame eframe = PairFrame.nil;
            // bWasReduced marks that the pattern cannot continue; at this point that means the
            // list is empty.
            bool bWasReduced = exp == Compound.nil;
            if (!bWasReduced)
            {
                eframe = eframe.addBinding(new Binding(Symbols.X, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // After X exactly one element must remain, so the match fails if there is none or if
            // more follow.
            bWasReduced = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!bWasReduced)
            {
                return MatchShiftWithoutMapCall(exp.car, eframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives a compound whose cdr is the call's operand list when exp
        /// has the ShiftWithoutMap functor. It gives null otherwise, and the match then fails.
        /// </summary>
        public Flowable MatchShiftWithoutMapCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShiftWithoutMap);
            if (iseg != null)
                return MatchNoArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with the incoming frame only when the operand list is empty.
        /// </summary>
        public Flowable MatchNoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs once the frame has bound X.
        /// </summary>
        public Flowable OperatorBody(Environment env, Globals globals)
        {
            return MapOperator(env, globals);
        }
        /// <summary>
        /// Chooses the output for X by testing its value against fixed patterns in order and taking
        /// the first match: a list led by a Vb6FunctorHavingWithoutMap value, then each operator
        /// form from Plus to GreaterOrEqual, then any value through BindX. Every branch except the
        /// last calls the environment's ShiftWithoutMap with no arguments and passes the result on
        /// with the matched parts. Only the first frame of each match is used.
        /// </summary>
        public Flowable MapOperator(Environment env, Globals globals)
        {
            // Only the first solution of X is inspected.
            Sexp headval = env.lookupVariable(Symbols.X).getHead();
            Flowable st = null;
            Frame nframe = PairFrame.nil;
            // This pattern comes before the operator forms, so it takes precedence over them.
            if ((st = MatchVb6Functor(headval, nframe, env, globals))
                  != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                // Applies the_sexecuting(ToRes, X) to a one-element list holding the
                // ShiftWithoutMap result.
                return MUtils.the_sexecuting(Symbols.ToRes, env.lookupVariable(Symbols.X)).apply(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchPlus(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.PlusMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchMinus(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.MinusMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchMultiply(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.StarMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchDivide(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.SlashMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchAnd(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.AndMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchOr(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.OrMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchXor(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.XorMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchNot(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.NotMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchEquals(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.EqualsMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchNotEqual(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.NotEqualMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchLess(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.LessMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchGreater(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.GreaterMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchLessOrEqual(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.LessOrEqualMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = MatchGreaterOrEqual(headval, nframe, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.GreaterOrEqualMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossAppend(Compound.nil), ((Flowable)null), globals);
            }
            else if ((st = BindX(headval, PairFrame.nil, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), ((Flowable)null), globals);
            }
            else
                throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
        }
        /// <summary>
        /// Always succeeds; the returned frame is itself the match.
        /// </summary>
        public Flowable BindX(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.X, expr));
            return cframe;
        }
        /// <summary>
        /// Each operator is matched in three steps: a functor check, an Args method that forwards
        /// the operand list, and a Bind method that binds Params to a segment of all operands. Any
        /// number of operands is accepted, zero included.
        /// </summary>
        public Flowable MatchGreaterOrEqual(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.GreaterOrEqualSymbol);
            if (iseg != null)
                return MatchGreaterOrEqualArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchGreaterOrEqualArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGreaterOrEqualParams(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment runs from the start of exp to Compound.nil, so Params covers the whole
        /// operand list. Example: GreaterOrEqual(a, b) gives Params = a b.
        /// </summary>
        public Flowable BindGreaterOrEqualParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for LessOrEqualSymbol.
        /// </summary>
        public Flowable MatchLessOrEqual(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LessOrEqualSymbol);
            if (iseg != null)
                return MatchLessOrEqualArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchLessOrEqualArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLessOrEqualParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindLessOrEqualParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for GreaterSymbol.
        /// </summary>
        public Flowable MatchGreater(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.GreaterSymbol);
            if (iseg != null)
                return MatchGreaterArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchGreaterArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGreaterParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindGreaterParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for LessSymbol.
        /// </summary>
        public Flowable MatchLess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LessSymbol);
            if (iseg != null)
                return MatchLessArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchLessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLessParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindLessParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for NotEqualSymbol.
        /// </summary>
        public Flowable MatchNotEqual(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NotEqualSymbol);
            if (iseg != null)
                return MatchNotEqualArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchNotEqualArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNotEqualParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindNotEqualParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for EqualsSymbol.
        /// </summary>
        public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EqualsSymbol);
            if (iseg != null)
                return MatchEqualsArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEqualsParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindEqualsParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for NotSymbol; the operand count is not checked here either.
        /// </summary>
        public Flowable MatchNot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NotSymbol);
            if (iseg != null)
                return MatchNotArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchNotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNotParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindNotParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for XorSymbol.
        /// </summary>
        public Flowable MatchXor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.XorSymbol);
            if (iseg != null)
                return MatchXorArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchXorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindXorParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindXorParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for OrSymbol.
        /// </summary>
        public Flowable MatchOr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OrSymbol);
            if (iseg != null)
                return MatchOrArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchOrArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOrParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindOrParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for AndSymbol.
        /// </summary>
        public Flowable MatchAnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AndSymbol);
            if (iseg != null)
                return MatchAndArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchAndArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAndParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindAndParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for DivideSymbol.
        /// </summary>
        public Flowable MatchDivide(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DivideSymbol);
            if (iseg != null)
                return MatchDivideArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchDivideArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDivideParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindDivideParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for MultiplySymbol.
        /// </summary>
        public Flowable MatchMultiply(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MultiplySymbol);
            if (iseg != null)
                return MatchMultiplyArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchMultiplyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMultiplyParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindMultiplyParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for MinusOperatorSymbol.
        /// </summary>
        public Flowable MatchMinus(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MinusOperatorSymbol);
            if (iseg != null)
                return MatchMinusArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchMinusArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMinusParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindMinusParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same three-step match for PlusSymbol.
        /// </summary>
        public Flowable MatchPlus(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PlusSymbol);
            if (iseg != null)
                return MatchPlusArgs(((Compound)iseg).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchPlusArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPlusParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindPlusParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// wfeCheckExpression gives the expression as a list or null. With null the match fails;
        /// otherwise the list's elements are checked by MatchVb6FunctorArgs.
        /// </summary>
        public Flowable MatchVb6Functor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = null;
            if (((iseg = WfeHelper.wfeCheckExpression(exp)) != null))
            {
                return MatchVb6FunctorArgs((Compound)iseg, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first element must have type Vb6FunctorHavingWithoutMap in this environment, and the
        /// remaining elements are bound to Rest. An empty list fails.
        /// </summary>
        public Flowable MatchVb6FunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!AMHelper.isType(Symbols.Vb6FunctorHavingWithoutMap, exp.car, env, globals))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest spans from exp to the end of the list, possibly empty.
        /// </summary>
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts exactly one argument, which must be a Dot expression with two operands. Each
        /// resulting frame, holding Item, Id and Dot, then passes through the IsEnumShortName guard
        /// at label 30. Example: (Dot(a, B)) gives {Item = a, Id = B, Dot = Dot(a, B)} when
        /// IsEnumShortName accepts Dot(a, B).
        /// </summary>
        public Flowable MatchEnumElementArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchEnumDot(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 30, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Evaluates IsEnumShortName on the bound Dot value; label 30 treats FALSE as rejection.
        /// </summary>
        public Flowable IsEnumShortNameGuard(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsEnumShortName).apply(env.lookupVariable(Symbols.Dot).crossCons(Compound.nil), ((Flowable)null), globals);
        }
        public Flowable MatchEnumDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDotExpression(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the functor and operands first, and then label 28 adds the whole expression as
        /// Dot to each frame.
        /// </summary>
        public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchDotFunctor(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 28, exp, env, globals));
        }
        public Flowable BindDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Dot, exp));
            return cframe;
        }
        /// <summary>
        /// Fails unless exp has the Dot functor; the operand list goes to BindItemAndId.
        /// </summary>
        public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = null;
            if (((iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null))
            {
                return BindItemAndId(((Compound)iseg).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two operands: the first is bound to Item and the second to Id. Example:
        /// Dot(x, y) gives Item = x, Id = y, while Dot(x) and Dot(x, y, z) fail.
        /// </summary>
        public Flowable BindItemAndId(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Item, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Id, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines EnumType and then EnumName in the environment and builds the result from them,
        /// so the two definitions must run in this order. When IsEnumElement(Dot) is FALSE, the
        /// type comes from the symbol table: GetModule is applied to Id, and CompleteNameToTypeDot
        /// is applied to that result. Otherwise GetType is called on the Dot value.
        /// forceAllSolutions forces each definition before the next line reads the variable.
        /// </summary>
        public Flowable EnumElementBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.EnumType, env.lookupVariable(Symbols.IsEnumElement).apply(env.lookupVariable(Symbols.Dot).crossCons(Compound.nil), ((Flowable)null), globals).getHead() == Globals.FALSE ? MUtils.the_sexecuting(Symbols.CompleteNameToTypeDot, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil), ((Flowable)null), globals).crossCons(Compound.nil), ((Flowable)null), globals) : MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.Dot)).apply(Compound.nil, ((Flowable)null), globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.EnumName, this.ComputeEnumName(env, globals))).forceAllSolutions();
            // Example: with Item = a, EnumName = E and Id = B, ToResult receives Dot(Dot(a,
            // Id(E)), B), which puts the enum name between the item and the element.
            return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EnumName).crossCons(Compound.nil), ((Flowable)null), globals).crossCons(Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(Symbols.Id).crossCons(Compound.nil)), ((Flowable)null), globals).crossCons(Compound.nil), ((Flowable)null), globals);
        }
        /// <summary>
        /// Reduces EnumType with ReduceTypeDots and reads the name from a one-operand Type form.
        /// Example: Type(E) gives E. Any other shape falls through to BindOtherType, which always
        /// matches, and is then reported.
        /// </summary>
        public Flowable ComputeEnumName(Environment env, Globals globals)
        {
            Sexp headval = env.lookupVariable(Symbols.ReduceTypeDots).apply(env.lookupVariable(Symbols.EnumType).crossCons(Compound.nil), ((Flowable)null), globals).getHead();
            Flowable st = null;
            Frame nframe = PairFrame.nil;
            if ((st = MatchTypeFunctor(headval, nframe, env, globals))
                 != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                return env.lookupVariable(Symbols.EName);
            }
            else if ((st = BindOtherType(headval, PairFrame.nil, env, globals))
                    != KStream.theEmptyStream)
            {
                env = env.adjoin(st.getHead());
                // The error branch still returns a value, so EnumElementBody can build its result.
                return ReportUnexpectedEnumType(env, globals);
            }
            else
                throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
        }
        /// <summary>
        /// Sends UnexpectedEnumTypeMessage and the offending value to ReportErrorToConsole, forcing
        /// the call so the report is made right away. It returns EnumNameMarker in place of a real
        /// name.
        /// </summary>
        public Flowable ReportUnexpectedEnumType(Environment env, Globals globals)
        {
            env.lookupVariable(Symbols.ReportErrorToConsole).apply(((Sexp)UpgradeSymbols.UnexpectedEnumTypeMessage).crossCons(env.lookupVariable(Symbols.OtherType).crossCons(Compound.nil)), ((Flowable)null), globals).forceAllSolutions();
            return UpgradeSymbols.EnumNameMarker;
        }
        /// <summary>
        /// Always succeeds, binding the unmatched value as OtherType for the report.
        /// </summary>
        public Flowable BindOtherType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.OtherType, expr));
            return cframe;
        }
        /// <summary>
        /// Fails unless the value has the Type functor; its operands go to BindEName.
        /// </summary>
        public Flowable MatchTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = null;
            if (((iseg = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null))
            {
                return BindEName(((Compound)iseg).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one operand: Type(E) binds EName = E, while Type() and Type(a, b) fail.
        /// </summary>
        public Flowable BindEName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.EName, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a non-empty argument list. The first element must be a project reference head,
        /// and the rest become Params through label 26. Example: (Dot(p, X), a, b) yields Params =
        /// a b when the head matches and its qualified form differs from it.
        /// </summary>
        public Flowable MatchProjectRefArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return MatchProjectRefHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 26, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds every argument after the head, possibly none, as the Params segment.
        /// </summary>
        public Flowable BindProjectRefParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindProjectRefParamsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindProjectRefParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Steps run in a fixed order: structural match, the ApplyModuleQualification guard (label
        /// 21), then qualification and the changed check (label 25). Because the guard comes first,
        /// ComputeModifiedRef and its CloneRef call only run for heads that pass it.
        /// </summary>
        public Flowable MatchProjectRefHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchProjectRefExpression(exp, cframe, env, globals);
            cclosureenv = cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 21, env, globals));
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 25, exp, env, globals));
        }
        /// <summary>
        /// Each frame returned by the qualification step carries QualifiedRef and is kept only if
        /// that reference differs from Ref (label 24).
        /// </summary>
        public Flowable MatchProjectRefQualified(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = QualifyProjectRef(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 24, env, globals));
        }
        /// <summary>
        /// Returns FALSE when Equal(Ref, QualifiedRef) gives a non-FALSE value and TRUE otherwise.
        /// An unchanged reference therefore fails the whole match, and apply then treats the
        /// arguments as not matched.
        /// </summary>
        public Flowable IsProjectRefChanged(Environment env, Globals globals)
        {
            return (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.QualifiedRef).crossCons(Compound.nil)), ((Flowable)null), globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
        }
        public Flowable QualifyProjectRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return QualifyProjectRefInFrame(cframe, env, globals);
        }
        /// <summary>
        /// Computes ModifiedRef in the environment extended by the frame. Label 22 then adds each
        /// resulting value to the frame as QualifiedRef.
        /// </summary>
        public Flowable QualifyProjectRefInFrame(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            Flowable cclosureenv = ComputeModifiedRef(env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 22, cframe, env, globals));
        }
        /// <summary>
        /// IdResult: when Functor equals TypeDotSymbol and IsNull of Info(Id) is not FALSE, the
        /// name of Id is wrapped in a Type form, qualified, and converted by TypeDotToDot.
        /// Otherwise Id itself is qualified. Both paths call AddModuleQualificationIfNeeded with
        /// TRUE as the second argument. ModifiedRef then joins Functor, Id(ProjectNameGlobal) and
        /// IdResult with ComposeDots.
        /// </summary>
        public Flowable ComputeModifiedRef(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.IdResult, ((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)Symbols.TypeDotSymbol).crossCons(Compound.nil)), ((Flowable)null), globals).getHead() == Globals.FALSE) ? ((Flowable)Globals.FALSE) : env.lookupVariable(Symbols.IsNull).apply(MUtils.the_sexecuting(Symbols.Info, env.lookupVariable(Symbols.Id)).crossCons(Compound.nil), ((Flowable)null), globals)).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.AddModuleQualificationIfNeeded).apply(env.lookupVariable(Symbols.Id).crossCons(((Sexp)(Atom)Globals.TRUE).crossCons(Compound.nil)), ((Flowable)null), globals) : env.lookupVariable(Symbols.TypeDotToDot).apply(env.lookupVariable(Symbols.AddModuleQualificationIfNeeded).apply(env.lookupVariable(Symbols.TypeSymbol).apply(MUtils.the_sexecuting(Symbols.IdName, env.lookupVariable(Symbols.Id)).crossCons(Compound.nil), ((Flowable)null), globals).crossCons(((Sexp)(Atom)Globals.TRUE).crossCons(Compound.nil)), ((Flowable)null), globals).crossCons(Compound.nil), ((Flowable)null), globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ModifiedRef, env.lookupVariable(Symbols.ComposeDots).apply(env.lookupVariable(Symbols.Functor).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.ProjectNameGlobal).crossCons(Compound.nil), ((Flowable)null), globals).crossCons(env.lookupVariable(Symbols.IdResult).crossCons(Compound.nil))), ((Flowable)null), globals))).forceAllSolutions();
            // CloneRef(Ref, ModifiedRef) is forced for its effect before ModifiedRef is returned.
            env.lookupVariable(Symbols.CloneRef).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.ModifiedRef).crossCons(Compound.nil)), ((Flowable)null), globals).forceAllSolutions();
            return env.lookupVariable(Symbols.ModifiedRef);
        }
        /// <summary>
        /// exp is the computed reference, and cframe is the frame that receives it as QualifiedRef.
        /// </summary>
        public Flowable BindProjectQualifiedRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.QualifiedRef, exp));
            return cframe;
        }
        /// <summary>
        /// ApplyModuleQualification is read as a stream, and each of its values goes through
        /// CheckProjectConstantCondition (label 19). An unresolved symbolic value raises
        /// UnknownErrorException rather than failing the match.
        /// </summary>
        public Flowable ProjectModuleQualificationGuard(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ApplyModuleQualification).flatmap((InternalFunction)new GenericInternalFunction(this, 19, env, globals));
        }
        public Flowable MatchProjectRefExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchProjectRefCompound(exp, cframe, env, globals);
        }
        /// <summary>
        /// FALSE makes the label 21 guard reject the frame; any other non-symbolic value is
        /// returned and counts as true.
        /// </summary>
        public Flowable CheckProjectConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            else if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }
        /// <summary>
        /// After the structural match, label 18 binds the whole head as Ref.
        /// </summary>
        public Flowable MatchProjectRefCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchProjectRefWfe(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 18, exp, env, globals));
        }
        public Flowable BindProjectRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
            return cframe;
        }
        /// <summary>
        /// wfeCheckExpression gives the head as a list, functor first, or null, in which case the
        /// match fails.
        /// </summary>
        public Flowable MatchProjectRefWfe(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = null;
            if (((iseg = WfeHelper.wfeCheckExpression(exp)) != null))
            {
                return MatchProjectRefFunctor((Compound)iseg, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first element must be Dot or TypeDot (bound as Functor); label 17 checks the
        /// operands that follow.
        /// </summary>
        public Flowable MatchProjectRefFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorAndBind(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 17, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two operands. The first must have type Vb6RefToCurrentProject and is bound to
        /// ProjectRef, and the second is bound to Id. Example: Dot(p, X) with p of that type gives
        /// ProjectRef = p and Id = X; any other operand count fails.
        /// </summary>
        public Flowable BindProjectRefAndId(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                if (AMHelper.isType(Symbols.Vb6RefToCurrentProject, exp.car, env, globals))
                    cframe = cframe.addBinding(new Binding(Symbols.ProjectRef, exp.car));
                else
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Id, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 16 binds Functor to the symbol as written, which may be a typed expression
        /// wrapping Dot or TypeDot.
        /// </summary>
        public Flowable MatchFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchDotOrTypeDot(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 16, exp, env, globals));
        }
        public Flowable BindFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Functor, exp));
            return cframe;
        }
        /// <summary>
        /// Dot solutions come first. The TypeDot alternative is built lazily by a promise (label
        /// 15) from the same starting frame, and interleave merges the two streams.
        /// </summary>
        public Flowable MatchDotOrTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame bframe = cframe;
            Flowable cclosureenv = null;
            cclosureenv = MatchDotSymbol(exp, cframe, env, globals);
            return cclosureenv.interleave((Forzable)new GenericPromise(this, 15, exp, bframe, env, globals));
        }
        /// <summary>
        /// Accepts TypeDotSymbol itself or a typed expression whose inner expression is that
        /// symbol; no binding is added.
        /// </summary>
        public Flowable MatchTypeDotSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.TypeDotSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDotSymbol)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts DotSymbol itself or a typed expression wrapping it; no binding is added.
        /// </summary>
        public Flowable MatchDotSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.DotSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotSymbol)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// ToResult receives QualifiedRef followed by the Params segment spliced in by crossAppend.
        /// Example: with QualifiedRef q and Params = a b, the call is ToResult(q, a, b).
        /// </summary>
        public Flowable ProjectRefBody(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.QualifiedRef).crossCons(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil)), ((Flowable)null), globals);
        }
        /// <summary>
        /// Requires a non-empty argument list. The head must be an Id or Type form whose single
        /// operand is a string without dots, and the rest become Params through label 13. Example:
        /// (Id("x"), a) gives Ref = Id("x"), Params = a and the qualified form as QualifiedRef, as
        /// long as that form differs from Ref.
        /// </summary>
        public Flowable MatchIdRefArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return MatchIdRefHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 13, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds every argument after the head, possibly none, as the Params segment.
        /// </summary>
        public Flowable BindIdRefParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindIdRefParamsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindIdRefParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Steps run in a fixed order: structural match, the qualification guard (label 8), then
        /// qualification and the changed check (label 12).
        /// </summary>
        public Flowable MatchIdRefHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchIdRefExpression(exp, cframe, env, globals);
            cclosureenv = cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 8, env, globals));
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 12, exp, env, globals));
        }
        /// <summary>
        /// Each frame returned by the qualification step carries QualifiedRef and is kept only if
        /// that reference differs from Ref (label 11).
        /// </summary>
        public Flowable MatchIdRefQualified(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = QualifyIdRef(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 11, env, globals));
        }
        /// <summary>
        /// Returns TRUE exactly when Equal(Ref, QualifiedRef) is FALSE, which is the same test as
        /// IsProjectRefChanged written the other way round.
        /// </summary>
        public Flowable IsIdRefChanged(Environment env, Globals globals)
        {
            return (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.QualifiedRef).crossCons(Compound.nil)), ((Flowable)null), globals).getHead() == Globals.FALSE) ? Globals.TRUE : Globals.FALSE;
        }
        public Flowable QualifyIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return QualifyIdRefInFrame(cframe, env, globals);
        }
        /// <summary>
        /// Calls AddModuleQualificationIfNeeded with Ref and the environment's
        /// AddModuleQualification value. Label 9 adds each returned reference to the frame as
        /// QualifiedRef.
        /// </summary>
        public Flowable QualifyIdRefInFrame(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            Flowable cclosureenv = env.lookupVariable(Symbols.AddModuleQualificationIfNeeded).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.AddModuleQualification).crossCons(Compound.nil)), ((Flowable)null), globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 9, cframe, env, globals));
        }
        public Flowable BindIdQualifiedRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.QualifiedRef, exp));
            return cframe;
        }
        /// <summary>
        /// Each ApplyModuleQualification value goes to CheckConflictCondition (label 6).
        /// </summary>
        public Flowable IdModuleQualificationGuard(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ApplyModuleQualification).flatmap((InternalFunction)new GenericInternalFunction(this, 6, env, globals));
        }
        public Flowable MatchIdRefExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIdRefCompound(exp, cframe, env, globals);
        }
        /// <summary>
        /// A non-FALSE value passes as is. FALSE does not reject on its own: the frame still passes
        /// when IsThereConflictDefinition(Ref) gives a non-FALSE value, as checked by
        /// CheckIdConstantCondition. A symbolic value at either step throws UnknownErrorException.
        /// </summary>
        public Flowable CheckConflictCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            else if (arg == Globals.FALSE)
                return env.lookupVariable(Symbols.IsThereConflictDefinition).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), ((Flowable)null), globals).flatmap((InternalFunction)new GenericInternalFunction(this, 5, env, globals));
            else
                return arg;
        }
        /// <summary>
        /// FALSE rejects the frame in the label 8 guard; any other non-symbolic value counts as
        /// true.
        /// </summary>
        public Flowable CheckIdConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            else if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }
        /// <summary>
        /// After the structural match, label 4 binds the whole head as Ref.
        /// </summary>
        public Flowable MatchIdRefCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchIdRefWfe(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 4, exp, env, globals));
        }
        public Flowable BindIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
            return cframe;
        }
        /// <summary>
        /// wfeCheckExpression gives the head as a list, functor first, or null, in which case the
        /// match fails.
        /// </summary>
        public Flowable MatchIdRefWfe(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp iseg = null;
            if (((iseg = WfeHelper.wfeCheckExpression(exp)) != null))
            {
                return MatchIdRefFunctor((Compound)iseg, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The functor must be Id or Type; label 3 checks that exactly one string operand follows.
        /// </summary>
        public Flowable MatchIdRefFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchIdOrTypeSymbol(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one operand is allowed, and it must be a string with no dot character.
        /// </summary>
        public Flowable MatchSingleNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchSingleName(exp.car, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 2 binds the accepted string as SingleName.
        /// </summary>
        public Flowable MatchSingleName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            cclosureenv = MatchStringWithoutDots(exp, cframe, env, globals);
            return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 2, exp, env, globals));
        }
        public Flowable BindSingleName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SingleName, exp));
            return cframe;
        }
        /// <summary>
        /// Non-string operands fail; a string is turned into its character list for the dot scan.
        /// </summary>
        public Flowable MatchStringWithoutDots(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharsWithoutDots(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchCharsWithoutDots(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCharsWithoutDotsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the character list. A dot stops the walk, and MatchEndOfChars then fails because
        /// the list is not yet empty. At the end the incoming cframe is returned. Example: "ab"
        /// passes with the incoming frame, while "a.b" fails at the dot. A stream of several frames
        /// from MatchNonDotChar is continued per frame through label 1, starting from the next
        /// character.
        /// </summary>
        public Flowable MatchCharsWithoutDotsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable cclosureenv = null;
            Frame bframe = cframe;
            while (exp != Compound.nil)
            {
                if ((cclosureenv = MatchNonDotChar(exp.car, bframe, env, globals))
                        != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (cclosureenv.isSingletonStream())
                        bframe = (Frame)cclosureenv.getHead();
                    else
                        return cclosureenv.flatmap((InternalFunction)new GenericInternalFunction(this, 1, exp, iseg, env, globals));
                }
                else
                    return MatchEndOfChars(exp, cframe, env, globals);
            }
            return MatchEndOfChars(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchDotChar: it succeeds with the frame only for a character that is not
        /// UpgradeSymbols.DotChar.
        /// </summary>
        public Flowable MatchNonDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchDotChar(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Succeeds only when every element has been consumed.
        /// </summary>
        public Flowable MatchEndOfChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(UpgradeSymbols.DotChar))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts TypeSymbol itself or a typed expression wrapping it; no binding is added.
        /// </summary>
        public Flowable MatchTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.TypeSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeSymbol)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts IdSymbol itself or a typed expression wrapping it; no binding is added.
        /// </summary>
        public Flowable MatchIdSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.IdSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IdSymbol)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Id solutions come first. The Type alternative is built lazily by a promise (label 0)
        /// from the same starting frame, and interleave merges the two streams.
        /// </summary>
        public Flowable MatchIdOrTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame bframe = cframe;
            res = MatchIdSymbol(exp, cframe, env, globals);
            return res.interleave((Forzable)new GenericPromise(this, 0, exp, bframe, env, globals));
        }
        /// <summary>
        /// Builds the same ToResult(QualifiedRef, Params...) call as ProjectRefBody, using the
        /// frame bound by the id rule.
        /// </summary>
        public Flowable IdRefBody(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.QualifiedRef).crossCons(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil)), ((Flowable)null), globals);
        }
    }
}
