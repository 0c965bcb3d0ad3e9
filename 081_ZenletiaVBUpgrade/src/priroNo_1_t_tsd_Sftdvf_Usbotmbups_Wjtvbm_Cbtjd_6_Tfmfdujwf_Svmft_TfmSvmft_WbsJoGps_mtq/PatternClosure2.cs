/*
 * Runs one of four fixed argument checks, chosen by closureid, and returns a value computed in env
 * adjoined with the resulting frame. Ids 3 and 1 bind the first argument under VariableSymbol,
 * then run the second argument through MatchSchArgs with a nested matcher. Ids 2 and 0 accept
 * exactly two arguments and bind them under VariableSymbol and CodeSymbol. On success, id 3
 * returns the value bound to OtherSymbol, id 1 returns TRUE, and ids 2 and 0 return FALSE. When
 * exp is CallXOperatorSymbol, ids 3 and 1 instead flatmap every frame through call with labels 1
 * and 0, and a failed match falls back on the exp-based handling at the end of apply.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq
{
    [System.Serializable]
    public class PatternClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken in apply; a value outside 0–3 leaves frames null, so apply
        /// skips the fallback and returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the base class and globals is not kept, so the null globals passed by
        /// getcopy has no effect here.
        /// </summary>
        public PatternClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        // Binds the first argument, then matches the second one with the binding pattern.
        public Flowable MatchWithBinding(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // With no arguments the empty stream is returned, which apply treats as a failed
            // match.
            if (exp == Compound.nil)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(LispSymbols.VariableSymbol, (Flowable)exp.car));
            exp = exp.cdr;

            // Requires exactly one argument after the first: for (a b) exp is now (b) and passes,
            // while (a) leaves nil and (a b c) leaves a non-nil cdr, both failing.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;

            // The starting frame already holds VariableSymbol, so BindingPatternMatcher can
            // compare the pattern's first element with the first argument.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new BindingPatternMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals)
                .flatmap(new SchMatcherInternalFunction(LispSymbols.SchSymbol, new SchMatcherFuncList(new BindingPatternMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }

        public Flowable LookupBoundVariable(Environment env, Globals globals)
        {
            // OtherSymbol is only added by BindingPatternMatcher.MatchBindingFrame, so this lookup
            // is meant for env adjoined with a frame produced by that matcher.
            return env.lookupVariable(LispSymbols.OtherSymbol);
        }

        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // Exactly two arguments: (a b) binds VariableSymbol to a and CodeSymbol to b, while
            // (a) or (a b c) yields the empty stream.
            if (exp.Length() != 2)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(LispSymbols.VariableSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(LispSymbols.CodeSymbol, (Flowable)exp.car));
            return frame;
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        // Binds the first argument, then checks that the second one is a single element equal to it.
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp == Compound.nil)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(LispSymbols.VariableSymbol, (Flowable)exp.car));
            exp = exp.cdr;

            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;

            // Same flow as MatchWithBinding, but SingleElementMatcher adds no binding, so success
            // only confirms the pattern held the bound value.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SingleElementMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals)
                .flatmap(new SchMatcherInternalFunction(LispSymbols.SchSymbol, new SchMatcherFuncList(new SingleElementMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }

        public Flowable ReturnTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        public Flowable BindArgumentPair(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // Same shape check as BindTwoArguments: only a two-element argument list produces a
            // frame.
            if (exp.Length() != 2)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(LispSymbols.VariableSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(LispSymbols.CodeSymbol, (Flowable)exp.car));
            return frame;
        }

        public Flowable ReturnFalseOnEmpty(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Labels mirror the GenericInternalFunction objects built in apply: 1 for closure id 3 and
        /// 0 for closure id 1, with Globals carried in state[0]; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 1:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult, which is shared by every closure instance,
                    // before being used for the lookup.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = LookupBoundVariable(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }

            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;

            switch (closureid)
            {
                case 3:
                    frames = MatchWithBinding(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        // exp is compared by reference; outside the CallXOperatorSymbol case only
                        // the head frame of the match stream is used.
                        if (exp != LispSymbols.CallXOperatorSymbol)
                            result = LookupBoundVariable(env.adjoin((Frame)frames.getHead()), globals);
                        else
                            result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                    break;
                case 2:
                    frames = BindTwoArguments(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                        result = ReturnFalse(env.adjoin((Frame)frames.getHead()), globals);
                    break;
                case 1:
                    frames = MatchSingleElement(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != LispSymbols.CallXOperatorSymbol)
                            result = ReturnTrue(env.adjoin((Frame)frames.getHead()), globals);
                        else
                            result = frames.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                    break;
                case 0:
                    frames = BindArgumentPair(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                        result = ReturnFalseOnEmpty(env.adjoin((Frame)frames.getHead()), globals);
                    break;
            }

            // Compared by reference to the shared empty stream: a failed match gives the empty
            // stream for CallXOperatorSymbol, echoes a symbol exp back (for example id 3 with args
            // (a)), and throws for any other exp.
            if (frames == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the branch id but captures the given environment.
            return new PatternClosure2(closureid, env, null);
        }

        [System.Serializable]
        public class BindingPatternMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public BindingPatternMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // When WfeHelper.wfeFunctorCheckExpression accepts exp against EqualsMarker and
                // returns non-null, the cdr of that returned value holds the pattern's arguments.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker)) != null)
                    return MatchBindingFrame(((Compound)exp).cdr, cframe, env, globals);

                return KStream.theEmptyStream;
            }

            public Flowable MatchBindingFrame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp.Length() != 2)
                    return KStream.theEmptyStream;

                // With VariableSymbol bound to a, pattern arguments (a c) pass this check and (d
                // c) fail, because the first element must be equalp to the bound value.
                if (!cframe.getBinding(LispSymbols.VariableSymbol).firstValue().equalp(exp.car))
                    return KStream.theEmptyStream;

                exp = exp.cdr;
                // Binds the second pattern element, c in the example, under OtherSymbol;
                // LookupBoundVariable later returns it.
                cframe = cframe.addBinding(new Binding(LispSymbols.OtherSymbol, (Flowable)exp.car));
                return cframe;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFunctorArguments(exp, cframe, env, globals);
            }
        }

        [System.Serializable]
        public class SingleElementMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public SingleElementMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // The IdSymbol check plays the same role as EqualsMarker in BindingPatternMatcher.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdSymbol)) != null)
                    return MatchSingleFrame(((Compound)exp).cdr, cframe, env, globals);

                return KStream.theEmptyStream;
            }

            public Flowable MatchSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Accepts exactly one element equal to the bound value: with VariableSymbol bound
                // to a, (a) passes, while (), (b) and (a b) give the empty stream.
                if (exp != Compound.nil
                    && exp.cdr == Compound.nil
                    && cframe.getBinding(LispSymbols.VariableSymbol).firstValue().equalp(exp.car))
                {
                    // The frame comes back unchanged, so a successful match adds no binding.
                    return cframe;
                }

                return KStream.theEmptyStream;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFunctorSingle(exp, cframe, env, globals);
            }
        }
    }
}
