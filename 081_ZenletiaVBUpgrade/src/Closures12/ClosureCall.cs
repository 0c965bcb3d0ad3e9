/*
 * Holds two pattern-driven rules, InfoVal and Year, each split into argument binding, body
 * evaluation and a chain of matchers. The Bind*Arguments methods accept exactly one argument and
 * store it under Expression in a fresh frame. The body reads that argument back and matches it
 * against a bare ParamList form or, lazily, a Call form whose second argument is a ParamList. It
 * adjoins the first matching frame to the environment and builds the result by applying functions
 * looked up there. Matchers report success as a Frame, which serves as a one-result stream, and
 * failure as KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures12
{
    [System.Serializable]
    public partial class ClosureCall : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element argument list. An empty list or two or more arguments
        /// give the empty stream, meaning no binding, and on success the returned frame doubles as
        /// the result stream.
        /// </summary>
        public Flowable BindInfoValArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Starting from the nil frame makes Expression the only binding this step
                // contributes.
                frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable InfoValBody(Environment env, Globals globals)
        {
            return EvaluateInfoVal(env, globals);
        }

        public Flowable EvaluateInfoVal(Environment env, Globals globals)
        {
            // getHead takes the first value bound to Expression, which is the single argument
            // stored by BindInfoValArguments.
            Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable match = MatchInfoValExpression(expression, emptyFrame, env, globals);
            // When neither form matched, the rule yields nil instead of failing.
            if (match == KStream.theEmptyStream)
            {
                return Compound.nil;
            }

            // Only the first matching frame is used, even if the interleaved stream holds more;
            // its Expr binding becomes visible to the lookups below.
            env = env.adjoin((Frame)(object)match.getHead());
            Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
            Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
            // The one-element list holding InfoValFunc is created on first use and kept in
            // VbFunctionMap.CompoundSlot014, so later calls reuse that same list.
            Compound nameArguments = VbFunctionMap.CompoundSlot014;
            if (nameArguments == null)
            {
                nameArguments = new Compound((Sexp)VbFunctionMap.InfoValFunc, (Compound)Compound.nil);
                VbFunctionMap.CompoundSlot014 = nameArguments;
            }
            Flowable name = id.apply(nameArguments, (Flowable)null, globals);
            Flowable forceType = env.lookupVariable(SymbolCatalog.ForceType);
            // stringType is applied with no arguments, and its result becomes the first argument
            // passed to forceType.
            Flowable stringType = env.lookupVariable(SymbolCatalog.StringType).apply((Compound)Compound.nil, (Flowable)null, globals);
            // forceType receives the list of the stringType result and the Expr value, each list
            // ending in nil; Expr comes from the adjoined match frame.
            Flowable forced = forceType.apply(stringType.crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // The rule's value is funcall applied to the two-element list of the id result and the
            // forced Expr.
            return funcall.apply(name.crossCons(forced.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// The bare ParamList form is tried first. The Call-form alternative is wrapped in a
        /// promise with dispatch code 24 and the captured arguments, so it is only computed when
        /// interleave draws past the first stream.
        /// </summary>
        public Flowable MatchInfoValExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable first = MatchInfoValParamList(exp, cframe, env, globals);
            object[] arguments = new object[] { exp, cframe, env, globals };
            return first.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 24, arguments));
        }

        public Flowable MatchInfoValCallDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchInfoValCall(exp, cframe, env, globals);
        }

        public Flowable MatchInfoValCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not headed by CallType; otherwise
            // the cdr of what it returns is the call's argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType);
            if (exp != null)
            {
                return MatchInfoValCallArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: for arguments (a (ParamList x) b c), a is skipped without inspection and
        /// (ParamList x) must bind Expr to x. The tail (b c) and env then go to callback 23 for
        /// every frame from that match. Fewer than two arguments give the empty stream.
        /// </summary>
        public Flowable MatchInfoValCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable paramList = MatchInfoValCallParamList(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return paramList.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 23, arguments));
        }

        public Flowable MatchInfoValRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchInfoValRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the list, threading the frame from each element's match into the next; iseg keeps
        /// the start of the segment and travels with the remaining tail.
        /// </summary>
        public Flowable MatchInfoValRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            while (exp != Compound.nil)
            {
                Flowable element = MatchInfoValAnyElement(exp.car, frame, env, globals);
                // A failed element stops the walk, and because exp is still non-nil,
                // EndInfoValRest returns the empty stream.
                if (element == KStream.theEmptyStream)
                {
                    return EndInfoValRest(exp, cframe, env, globals);
                }
                // The list is advanced before branching so that the callback receives only the
                // elements after the current one.
                exp = exp.cdr;
                // With several candidate frames the loop cannot follow just one. flatmap therefore
                // hands the rest of the walk to callback 22 for each frame.
                if (!element.isSingletonStream())
                {
                    object[] arguments = new object[] { exp, iseg, env, globals };
                    return element.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 22, arguments));
                }
                frame = (Frame)(object)element.getHead();
            }
            return EndInfoValRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns the incoming frame unchanged, so any element matches with exactly one frame.
        /// </summary>
        public Flowable MatchInfoValAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the whole list was consumed; a leftover tail gives the empty stream.
        /// </summary>
        public Flowable EndInfoValRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInfoValCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType);
            if (exp != null)
            {
                return BindInfoValCallParam(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element check as BindInfoValArguments, but Expr is added to the frame built so
        /// far rather than to a fresh frame.
        /// </summary>
        public Flowable BindInfoValCallParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInfoValParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType);
            if (exp != null)
            {
                return BindInfoValParam(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the bare ParamList's single element to Expr on top of cframe; zero or several
        /// elements give the empty stream.
        /// </summary>
        public Flowable BindInfoValParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Mirrors BindInfoValArguments: one argument only, stored under Expression in a new frame.
        /// </summary>
        public Flowable BindYearArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable YearBody(Environment env, Globals globals)
        {
            return EvaluateYear(env, globals);
        }

        public Flowable EvaluateYear(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Frame emptyFrame = PairFrame.nil;
            // Matching starts from an empty frame, so the only bindings in the result come from
            // the Year matchers.
            Flowable match = MatchYearExpression(expression, emptyFrame, env, globals);
            if (match == KStream.theEmptyStream)
            {
                return Compound.nil;
            }

            // When the Call form matched, this frame carries the Date bound by BindYearCallParam.
            env = env.adjoin((Frame)(object)match.getHead());
            Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
            Flowable forceType = env.lookupVariable(SymbolCatalog.ForceType);
            Flowable dateType = env.lookupVariable(SymbolCatalog.DateType).apply((Compound)Compound.nil, (Flowable)null, globals);
            // forcedDate is forceType applied to the list of the dateType result and the Date
            // value.
            Flowable forcedDate = forceType.apply(dateType.crossCons(env.lookupVariable(SymbolCatalog.Date).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
            // Same lazy caching as the InfoVal rule, using slot CompoundSlot015 and YearName.
            Compound nameArguments = VbFunctionMap.CompoundSlot015;
            if (nameArguments == null)
            {
                nameArguments = new Compound((Sexp)VbFunctionMap.YearName, (Compound)Compound.nil);
                VbFunctionMap.CompoundSlot015 = nameArguments;
            }
            // The result is dot applied to the list of forcedDate and the id result for YearName,
            // in that order.
            return dot.apply(forcedDate.crossCons(id.apply(nameArguments, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Accepts any expression by passing the frame through unchanged.
        /// </summary>
        public Flowable MatchYearFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchYearExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable first = MatchYearParamList(exp, cframe, env, globals);
            object[] arguments = new object[] { exp, cframe, env, globals };
            // The bare ParamList match comes first; the Call form waits in a promise with dispatch
            // code 21 until interleave needs it.
            return first.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 21, arguments));
        }

        public Flowable MatchYearCallDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchYearCall(exp, cframe, env, globals);
        }

        public Flowable MatchYearCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType);
            if (exp != null)
            {
                return MatchYearCallArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as MatchInfoValCallArguments: the first argument is skipped, the second must
        /// be a one-element ParamList, and the tail goes to callback 20 for each resulting frame.
        /// </summary>
        public Flowable MatchYearCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable paramList = MatchYearCallParamList(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return paramList.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 20, arguments));
        }

        public Flowable MatchYearRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchYearRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Threads frames element by element as in MatchInfoValRestSegment, handing a multi-frame
        /// match to callback 19.
        /// </summary>
        public Flowable MatchYearRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            while (exp != Compound.nil)
            {
                Flowable element = MatchYearAnyElement(exp.car, frame, env, globals);
                if (element == KStream.theEmptyStream)
                {
                    return EndYearRest(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (!element.isSingletonStream())
                {
                    object[] arguments = new object[] { exp, iseg, env, globals };
                    return element.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, arguments));
                }
                frame = (Frame)(object)element.getHead();
            }
            return EndYearRest(exp, cframe, env, globals);
        }

        public Flowable MatchYearAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds with cframe only when exp is nil; any remaining elements give the empty stream.
        /// </summary>
        public Flowable EndYearRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchYearCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType);
            if (exp != null)
            {
                return BindYearCallParam(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Differs from BindInfoValCallParam only in the variable: the single element is bound to
        /// Date, which EvaluateYear later reads.
        /// </summary>
        public Flowable BindYearCallParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For the bare ParamList form, the elements after the functor are passed with the current
        /// frame to BindSingleArgument2.
        /// </summary>
        public Flowable MatchYearParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType);
            if (exp != null)
            {
                return BindSingleArgument2(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
    }
}
