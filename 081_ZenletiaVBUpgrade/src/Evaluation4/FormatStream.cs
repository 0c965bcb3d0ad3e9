/*
 * Implements a closure whose behavior is chosen by closureid: 2 matches a three-argument replace
 * form, 1 a three-argument form that yields its third argument, and 0 a two-argument form checked
 * against an id keyword expression. apply runs the matching Match method to build binding frames,
 * then evaluates in env adjoined with a frame. When exp is CallXOperatorSymbol, cases 2 and 0
 * instead flatmap every frame through a GenericInternalFunction that calls back into call with
 * label 1 or 0. KStream.theEmptyStream, compared by reference, marks a failed match throughout,
 * and the nested matchers test expressions against values already bound in the frame.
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

namespace Zenletia.VBUpgrade.Evaluation4
{
    [System.Serializable]
    public class FormatStream : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply, and getcopy carries it into copies; values other than 0, 1
        /// and 2 match no case, so apply then returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only cid and env, passed to the base, are kept.
        /// </summary>
        public FormatStream(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds ArgSymbol to the first argument and NewArgSymbol to the second, then hands the
        /// third to MatchSchArgs with a single ArgEqualsMatcher, flatmapping the outcome with a
        /// SchMatcherInternalFunction that targets SchSymbol.
        /// </summary>
        public Flowable MatchReplaceArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(GeneratorSymbols.ArgSymbol, (Flowable)exp.car));
            exp = exp.cdr;

            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(GeneratorSymbols.NewArgSymbol, (Flowable)exp.car));
            exp = exp.cdr;

            // exp must now hold exactly one element: nil here means only two arguments were given,
            // and a non-nil cdr means four or more, so (a b) and (a b c d) both give the empty
            // stream.
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;

            return new MatchSchArgs()
                .apply(new SchMatcherFuncList(new ArgEqualsMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals)
                .flatmap(new SchMatcherInternalFunction(GeneratorSymbols.SchSymbol, new SchMatcherFuncList(new ArgEqualsMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }

        /// <summary>
        /// Runs in env adjoined with a frame holding Arg, NewArg and Sch. It first applies the
        /// CaretSymbol value to (Sch NewArg), then applies the ReplaceArgToSymbol value to (Arg
        /// NewArg caretResult), so the caret result becomes the third argument.
        /// </summary>
        public Flowable EvaluateReplaceArg(Environment env, Globals globals)
        {
            Flowable caretResult = env.lookupVariable(GeneratorSymbols.CaretSymbol).apply(
                env.lookupVariable(GeneratorSymbols.SchSymbol).crossCons(
                    env.lookupVariable(GeneratorSymbols.NewArgSymbol).crossCons((Flowable)Compound.nil)),
                (Flowable)null,
                globals);

            return env.lookupVariable(GeneratorSymbols.ReplaceArgToSymbol).apply(
                env.lookupVariable(GeneratorSymbols.ArgSymbol).crossCons(
                    env.lookupVariable(GeneratorSymbols.NewArgSymbol).crossCons(
                        caretResult.crossCons((Flowable)Compound.nil))),
                (Flowable)null,
                globals);
        }

        /// <summary>
        /// Length must be exactly 3; the elements are bound in order to ArgSymbol, NewArgSymbol and
        /// CodeSymbol with no further check, and the frame itself is returned as the match.
        /// </summary>
        public Flowable MatchCodeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 3)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(GeneratorSymbols.ArgSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(GeneratorSymbols.NewArgSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(GeneratorSymbols.CodeSymbol, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Returns the third argument captured by MatchCodeArgs as it was bound, without evaluating
        /// it.
        /// </summary>
        public Flowable EvaluateCode(Environment env, Globals globals)
        {
            return env.lookupVariable(GeneratorSymbols.CodeSymbol);
        }

        /// <summary>
        /// Requires exactly two arguments: the first is bound to ArgNameSymbol, and the second must
        /// satisfy IdKeywordMatcher against that binding; an empty list or a third argument gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchIdArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(GeneratorSymbols.ArgNameSymbol, (Flowable)exp.car));
            exp = exp.cdr;

            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;

            return new MatchSchArgs()
                .apply(new SchMatcherFuncList(new IdKeywordMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals)
                .flatmap(new SchMatcherInternalFunction(GeneratorSymbols.SchSymbol, new SchMatcherFuncList(new IdKeywordMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }

        /// <summary>
        /// Case 0 only reports success, so the value is the constant TRUE whatever was bound.
        /// </summary>
        public Flowable EvaluateTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Callback used by GenericInternalFunction during flatmap: arg's head is one binding frame
        /// and state[0] is the Globals passed in apply. Label 1 serves closureid 2 and label 0
        /// serves closureid 0; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult, shared by every caller, before it is
                    // evaluated.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvaluateReplaceArg(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvaluateTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// exp is the form under evaluation; it picks between first-frame and all-frames evaluation
        /// and decides the fallback when matching fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 2:
                    bindings = MatchReplaceArgs(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        // Outside CallX only the first frame of the stream is used; under CallX
                        // every frame is evaluated and the results are flattened into one stream.
                        if (!ReferenceEquals(exp, GeneratorSymbols.CallXOperatorSymbol))
                            result = EvaluateReplaceArg(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                    break;
                case 1:
                    bindings = MatchCodeArgs(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                        result = EvaluateCode(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
                case 0:
                    bindings = MatchIdArgs(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, GeneratorSymbols.CallXOperatorSymbol))
                            result = EvaluateTrue(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                    break;
            }

            // On a failed match, CallX gets the empty stream, a symbol exp is returned as is, and
            // any other exp raises OutOfTheLanguageException.
            if (ReferenceEquals(bindings, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, GeneratorSymbols.CallXOperatorSymbol))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same closureid to a new environment; globals is passed as null because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormatStream(closureid, env, null);
        }

        /// <summary>
        /// Succeeds, returning cframe unchanged, only when exp is equalp to the first value bound
        /// to ArgSymbol; with ArgSymbol bound to foo, exp foo matches and bar gives the empty
        /// stream.
        /// </summary>
        [System.Serializable]
        public class ArgEqualsMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public ArgEqualsMatcher(Environment e)
            {
                env = e;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!cframe.getBinding(GeneratorSymbols.ArgSymbol).firstValue().equalp(exp))
                    return KStream.theEmptyStream;
                return cframe;
            }
        }

        [System.Serializable]
        public class IdKeywordMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public IdKeywordMatcher(Environment e)
            {
                env = e;
            }

            /// <summary>
            /// A non-null result from wfeFunctorCheckExpression is treated as a compound headed by
            /// IdKeywordSymbol, and its argument list, the cdr, goes to MatchIdArguments; null
            /// means the functor check failed.
            /// </summary>
            public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.IdKeywordSymbol);
                if (exp != null)
                    return MatchIdArguments(((Compound)(object)exp).cdr, cframe, env, globals);
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Needs exactly one argument, equalp to the first value bound to ArgNameSymbol; with
            /// ArgName bound to x, the arguments (x) match while (), (y) or (x y) fail.
            /// </summary>
            public Flowable MatchIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!ReferenceEquals(exp, Compound.nil)
                    && ReferenceEquals(exp.cdr, Compound.nil)
                    && cframe.getBinding(GeneratorSymbols.ArgNameSymbol).firstValue().equalp(exp.car))
                {
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Entry point called through the matcher list; it delegates to the functor check, then
            /// to the argument check.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchIdExpression(exp, cframe, env, globals);
            }
        }
    }
}
