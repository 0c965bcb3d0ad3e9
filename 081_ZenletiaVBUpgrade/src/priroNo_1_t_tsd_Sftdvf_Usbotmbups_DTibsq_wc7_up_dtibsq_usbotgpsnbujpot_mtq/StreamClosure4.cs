/*
 * Runs four pattern-driven rewrite closures, chosen by closureid, that each match a one-element
 * argument list against a fixed shape, collect variable bindings into frames, and then apply the
 * procedure bound to TransformationSymbols.GetRef in the environment extended with those bindings.
 * Matching is done with lazy streams: each matcher returns either a frame or
 * KStream.theEmptyStream, keyword alternatives are merged with interleave over a deferred
 * GenericPromise, and later steps are chained with flatmap over a GenericInternalFunction. Both
 * deferred objects carry an integer label and a state array, and they come back through call,
 * which unpacks the array in the order it was packed and runs the method for that label. apply
 * runs the matcher for closureid and uses only the first frame for an ordinary call, or every
 * frame when the call marker is CallXOperator. With no match it returns an empty stream, returns a
 * symbol as itself, or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
    /// <summary>
    /// Each instance runs one matcher, fixed at construction by closureid. The env passed to the
    /// base constructor is the environment that matched frames are adjoined to, and in which
    /// GetRef, ForElem and Ref are looked up.
    /// </summary>
    [System.Serializable]
    public class StreamClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for closureid 3. It accepts only a one-element argument list: non-nil with a nil
        /// cdr. For example, args (e) goes on with e and the empty PairFrame.nil as the starting
        /// frame, while () or (e f) gives the empty stream. The casts to object make both tests
        /// reference comparisons, so no overloaded equality on Compound takes part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame zframevar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object)((object)exp) != (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((System.Object)((object)exp.cdr) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateExpression(exp.car, zframevar, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeCheckExpression returns either a replacement expression, which is stored back
            // into exp, or null. Only a non-null result goes on, and the next line casts it to
            // Compound, so a successful check has to yield a list.
            if (((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)))) != null)) {
                return EvaluateCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A nil list has no head to match, so it yields no frames.
            if (!((System.Object)((object)exp) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Matches the list's head against the two assignment keywords. For every frame
                // that match yields, label 6 later calls BindTwoArguments on the operand tail
                // exp.cdr with that frame. The state array holds {tail, env, globals}, the order
                // that case 6 unpacks.
                return InterleaveWithPromise(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 6, new Object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 6; it requires exactly two operands. For operands (x y) it
        /// extends the frame with ForElem bound to x and then ValueName bound to y, and returns the
        /// extended frame itself as the result. Any other count, such as (x) or (x y z), gives the
        /// empty stream, which drops that match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                // addBinding returns the extended frame, so cframe is reassigned each time and the
                // second binding is added on top of the first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ForElem, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ValueName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                // The frame is returned where a Flowable is expected, so a successful bind passes
                // on exactly this one frame.
                return cframe;
            } else {
                // A wrong operand count ends this branch of the match without an error.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the head against PlusAssign at once, and against MinusAssign through a promise
        /// with label 5 that runs only when the stream is forced. Interleaving the two results puts
        /// frames from either alternative into one stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // gvar keeps the incoming frame, so the deferred alternative starts from the same
            // bindings as the eager one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame gvar = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchvar = null;
            matchvar = MatchSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), env, globals);
            // The state order {exp, frame, env, globals} must match the unpacking in case 5.
            return matchvar.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 5, new Object[]{exp, gvar, env, globals}));
        }
        /// <summary>
        /// Alternative for label 5. It succeeds when exp equals MinusAssign, either directly or as
        /// the inner expression of a typed expression, and returns the frame unchanged because a
        /// keyword binds nothing. Otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.MinusAssign)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.MinusAssign)))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Eager alternative. The same test as MatchFirstKeyword, but against PlusAssign, including
        /// the typed-expression form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.PlusAssign)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.PlusAssign)))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result step for closureid 3. It looks up the procedure bound to GetRef in the extended
        /// environment and applies it to a one-element list built by crossCons of the ForElem value
        /// onto nil, passing null as the call expression. With ForElem bound to x, the argument
        /// list is (x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNamedProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(TransformationSymbols.GetRef).apply(env.lookupVariable(TransformationSymbols.ForElem).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }
        /// <summary>
        /// Entry for closureid 2, with the same rule: only a one-element list reaches
        /// CheckFunctorExpression, and any other list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame zframevar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object)((object)exp) != (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((System.Object)((object)exp.cdr) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckFunctorExpression(exp.car, zframevar, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression checks exp against the AssignmentOp functor. A non-null
            // result is stored back into exp and cast to Compound, and its cdr, the part after the
            // first element, is what gets bound.
            if (((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.AssignmentOp)))) != null)) {
                return BindFunctorPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the two operands the same way as BindTwoArguments: for (x y), ForElem is x and
        /// ValueName is y. There is no keyword interleaving on this path, so at most one frame
        /// results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ForElem, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ValueName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result step for closureid 2. Like ApplyNamedProcedure, it applies GetRef to the
        /// one-element list holding the ForElem value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLoopProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(TransformationSymbols.GetRef).apply(env.lookupVariable(TransformationSymbols.ForElem).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }
        /// <summary>
        /// Entry for closureid 1. A one-element list goes on with an empty starting frame, and any
        /// other list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame zframevar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object)((object)exp) != (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((System.Object)((object)exp.cdr) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckFunctorHead(exp.car, zframevar, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Checks against the ForElemMarker functor instead of AssignmentOp, then binds the
            // elements after the first.
            if (((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TransformationSymbols.ForElemMarker)))) != null)) {
                return BindFunctorPairAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two elements, but binds different names than the other binders. For (r t),
        /// Ref is bound to r and then TypeKeyword to t; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Ref, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.TypeKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result step for closureid 1. It applies GetRef to a one-element list holding the Ref
        /// value rather than ForElem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(TransformationSymbols.GetRef).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }
        /// <summary>
        /// Entry for closureid 0. A one-element list goes on with an empty starting frame, and any
        /// other list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame zframevar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object)((object)exp) != (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((System.Object)((object)exp.cdr) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckGuardExpression(exp.car, zframevar, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the same wfeCheckExpression test as closureid 3. A non-null replacement must be a
        /// Compound for the cast in the next step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)))) != null)) {
                return EvaluateGuardBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A nil list has no head to match, so it yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((System.Object)((object)exp) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Matches the head against the increment and decrement keywords. Each resulting
                // frame then goes through label 1, which binds the operand tail; the state array
                // holds {tail, env, globals}.
                return InterleaveGuard(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 1, new Object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 1; it requires exactly one operand. For (r) it binds Ref to r and
        /// returns the extended frame. Both () and (r s) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((System.Object)((object)exp) != (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((System.Object)((object)exp.cdr) == (System.Object)((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Ref, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the head against PosIncrement at once, and against PosDecrement through a promise
        /// with label 0. The deferred alternative reuses the incoming frame, kept in gvar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame gvar = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchvar = null;
            matchvar = MatchGuardAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), env, globals);
            // The state order {exp, frame, env, globals} must match the unpacking in case 0.
            return matchvar.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 0, new Object[]{exp, gvar, env, globals}));
        }
        /// <summary>
        /// Deferred alternative for label 0. It matches PosDecrement, either directly or inside a
        /// typed expression, and returns the frame unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.PosDecrement)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.PosDecrement)))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Eager alternative. It matches PosIncrement the same way as MatchGuardKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.PosIncrement)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TransformationSymbols.PosIncrement)))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result step for closureid 0. It applies GetRef to the one-element list holding the Ref
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuardProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(TransformationSymbols.GetRef).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }
        /// <summary>
        /// The single dispatch point for every promise and mapped function created in this class.
        /// label selects the method, state is the array packed when the object was created, and arg
        /// is the stream element being mapped; cases 0 and 5 do not use arg. Labels 0 and 5 are
        /// keyword alternatives, 1 and 6 bind operands, and 2, 3, 4 and 7 apply the procedure for
        /// closureid 0, 1, 2 and 3. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvar = null;
            switch (((System.Int32) label)) {
                case (System.Int32) 7:
                    // Takes the frame as the head of arg and adjoins it onto this closure's own
                    // env, not one from state. The result goes through the static
                    // InternalFunction.addjoinresult, which is written just before it is read.
                    // State holds only globals, at index 0.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    retvar = ApplyNamedProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 0]));
                    break;
                case (System.Int32) 6:
                    // arg is the frame produced by the keyword match, and state holds {operand
                    // tail, env, globals} as packed in EvaluateCall.
                    retvar = BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(System.Int32) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(System.Int32) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 2]));
                    break;
                case (System.Int32) 5:
                    // Runs the deferred MinusAssign test with the {exp, frame, env, globals}
                    // packed in InterleaveWithPromise.
                    retvar = MatchFirstKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[(System.Int32) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[(System.Int32) 1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(System.Int32) 2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 3]));
                    break;
                case (System.Int32) 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    // For closureid 2 under the call marker: adjoins each frame and applies GetRef
                    // to the ForElem value.
                    retvar = ApplyLoopProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 0]));
                    break;
                case (System.Int32) 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    // For closureid 1 under the call marker: adjoins each frame and applies GetRef
                    // to the Ref value.
                    retvar = ApplyPairProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 0]));
                    break;
                case (System.Int32) 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    // For closureid 0 under the call marker: adjoins each frame and applies GetRef
                    // to the Ref value.
                    retvar = ApplyGuardProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 0]));
                    break;
                case (System.Int32) 1:
                    // arg is the frame from the increment or decrement match, and state holds
                    // {operand tail, env, globals} as packed in EvaluateGuardBody.
                    retvar = BindGuardSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(System.Int32) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(System.Int32) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 2]));
                    break;
                case (System.Int32) 0:
                    // Runs the deferred PosDecrement test with the state packed in
                    // InterleaveGuard.
                    retvar = MatchGuardKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[(System.Int32) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[(System.Int32) 1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(System.Int32) 2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(System.Int32) 3]));
                    break;
                default:
                    retvar = null;
                    break;
            }
            return retvar;
        }
        /// <summary>
        /// Selects the matcher that apply runs. Only 0 to 3 are handled; for any other value apply
        /// runs no matcher and returns null.
        /// </summary>
        public System.Int32 closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only env reaches the base class, and cid alone
        /// decides behaviour.
        /// </summary>
        public StreamClosure4(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is the list to match, and exp is the call marker. When exp is the same object as
        /// CallXOperator, every matching frame is used; otherwise only the first frame is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultvar = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable zframevar = null;
            // For an unknown closureid, zframevar stays null. The final check then sees a value
            // other than theEmptyStream and returns the null resultvar.
            switch (((System.Int32) closureid)) {
                case (System.Int32) 3:
                    zframevar = EvaluateHead(args, env, globals);
                    // Compared by reference against the shared theEmptyStream instance.
                    if ((zframevar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Ordinary call: only the first frame, zframevar.getHead(), extends env
                        // before the procedure runs, so later alternative matches are never used.
                        if ((exp != TransformationSymbols.CallXOperator)) {
                            resultvar = ApplyNamedProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) zframevar.getHead())), globals);
                        } else {
                            // Call-marker case: flatmaps every frame through label 7, so each
                            // match applies the procedure in its own extended environment, and the
                            // results come back as one stream.
                            resultvar = zframevar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 7, new Object[]{globals}));
                        }
                    }
                    break;
                // Same scheme for closureid 2: the functor match, with label 4 for the call-marker
                // case.
                case (System.Int32) 2:
                    zframevar = EvaluateFunctorBody(args, env, globals);
                    if ((zframevar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != TransformationSymbols.CallXOperator)) {
                            resultvar = ApplyLoopProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) zframevar.getHead())), globals);
                        } else {
                            resultvar = zframevar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 4, new Object[]{globals}));
                        }
                    }
                    break;
                // Same scheme for closureid 1: the ForElemMarker match, with label 3 for the
                // call-marker case.
                case (System.Int32) 1:
                    zframevar = EvaluateFunctorHead(args, env, globals);
                    if ((zframevar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != TransformationSymbols.CallXOperator)) {
                            resultvar = ApplyPairProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) zframevar.getHead())), globals);
                        } else {
                            resultvar = zframevar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 3, new Object[]{globals}));
                        }
                    }
                    break;
                // Same scheme for closureid 0: the increment and decrement match, with label 2 for
                // the call-marker case.
                case (System.Int32) 0:
                    zframevar = EvaluateGuardClause(args, env, globals);
                    if ((zframevar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != TransformationSymbols.CallXOperator)) {
                            resultvar = ApplyGuardProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) zframevar.getHead())), globals);
                        } else {
                            resultvar = zframevar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 2, new Object[]{globals}));
                        }
                    }
                    break;
                default:
                    break;
            }
            // Handles a failed match. With the call marker, the caller gets an empty stream.
            // Otherwise a SymbolAtom marker is returned as itself, and any other value throws
            // OutOfTheLanguageException carrying exp.
            if ((zframevar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == TransformationSymbols.CallXOperator)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        return exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            } else {
                return resultvar;
            }
        }
        /// <summary>
        /// Builds a closure with the same closureid over a different environment. Passing null for
        /// globals changes nothing, since the constructor does not use that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new StreamClosure4(closureid, env, ((Zenletia.Kablok.Runtime.evaluator.Globals) null));
        }
    }
}
