/*
 * Pattern-closure steps that check the shape of s-expression argument lists, bind their parts into
 * frames, and build output forms from those bindings. A failed shape or match is signalled by
 * returning KStream.theEmptyStream, and success by returning a Frame as the Flowable. The binding
 * methods fill frames with names such as Type, Expression, Body and X. The building methods read
 * names of that kind back through env.lookupVariable and apply the functions bound to symbols like
 * %Throw, %Seq and ^ to the lists they assemble with crossCons and crossAppend.
 * DefineAndRunPipeline must define ExceptionName before it calls MatchNestedPatterns, because the
 * forms that method builds look that name up.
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
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
    [Serializable()]
    public partial class PatternClosure2 : ClosureAtom
    {
        /// <summary>
        /// Expects a list of exactly two elements. For (T E), Type is bound to T and E goes on to
        /// the functor check. For () or (T), and for (T E F), the result is the empty stream,
        /// because after the first element exactly one must remain.
        /// </summary>
        public Flowable EvaluateBinding(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(ParserSymbols.Type, exp.car));
                exp = exp.cdr;
            }
            else
            {
               return KStream.theEmptyStream;
            }
            // The remainder must hold exactly one element: nil means nothing follows Type, and a
            // non-nil cdr means more than one thing does.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
               return KStream.theEmptyStream;
            }
            return CheckFunctorThenBind(exp.car, frame, env, globals);
        }

        public Flowable CheckFunctorThenBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns null when the expression is not headed by the PercentRefParam
            // functor. Otherwise the returned value is treated as a Compound, and its cdr (the
            // functor's arguments) is passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentRefParam)) != null)
            {
                return AddSingleBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is accepted. Zero or several arguments give the empty stream,
            // so only a one-argument functor form yields a frame.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
               return KStream.theEmptyStream;
            }
            // The frame from the earlier steps already holds Type; adding Expression completes the
            // pair that ComputeListResult reads.
            cframe = cframe.addBinding(new Binding(ParserSymbols.Expression, exp.car));
            return cframe;
        }

        public Flowable ComputeListResult(Environment env, Globals globals)
        {
            // Builds %RefParam applied to the single-element list (%Cast applied to (Type
            // Expression)), so the cast sits inside the reference-param form.
            return env.lookupVariable(ParserSymbols.PercentRefParam).apply(env.lookupVariable(ParserSymbols.PercentCast).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Expression).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable DispatchFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Same one-element rule as AddSingleBinding: an empty list, or one with more than one
            // element, gives the empty stream.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
               return KStream.theEmptyStream;
            }
            return ExpandWithGenericFunction(exp.car, frame, env, globals);
        }

        public Flowable ExpandWithGenericFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            // Body is bound before the flatmap so the frame handed to the generic function already
            // carries it.
            cframe = cframe.addBinding(new Binding(ParserSymbols.Body, exp));
            result = cframe;
            // The one-frame stream is flat-mapped through a GenericInternalFunction that receives
            // this closure, the constant 2, the expression, env and globals. Its results replace
            // the frame as the method's output.
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals));
        }

        public Flowable MatchOrKeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only whether the EnvBindingMatcher match under Sch2 succeeds matters here; the test
            // is a reference comparison with the shared empty-stream instance.
            if (new MatchSchArgs().apply(new SchMatcherFuncList(new EnvBindingMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch2, new SchMatcherFuncList(new EnvBindingMatcher(env), null), exp, env)) == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // On success the caller's frame is returned unchanged, so the bindings the match
            // produced are discarded.
            return cframe;
        }

        public Flowable MatchSchArgsFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Unlike MatchOrKeepFrame, this returns the stream of match frames itself, using
            // BeginMatcher under Sch1.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new BeginMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch1, new SchMatcherFuncList(new BeginMatcher(env), null), exp, env));
        }

        public Flowable DefineAndRunPipeline(Environment env, Globals globals)
        {
            // forceAllSolutions makes the definition take effect right away; MatchNestedPatterns,
            // called on the next line, builds forms that look up ExceptionName.
            env.defineVariable(ParserSymbols.ExceptionName, KeywordAtomTable.ExceptionKeyword).forceAllSolutions();
            // ResultantBody holds whatever MatchNestedPatterns returns; if no branch there
            // matches, the exception it throws ends this method before anything is built.
            env.defineVariable(ParserSymbols.ResultantBody, MatchNestedPatterns(env, globals)).forceAllSolutions();
            // Builds %Catch over two items: the exception clause
            // %Exception(%UserType(ExceptionType), ExceptionName), and ResultantBody. The
            // one-element (ExceptionType) list is created on first use and then reused from
            // KeywordAtomTable.CachedCompound12.
            return 
            env.lookupVariable(ParserSymbols.PercentCatch).apply(env.lookupVariable(ParserSymbols.PercentException).apply(env.lookupVariable(ParserSymbols.PercentUserType).apply(KeywordAtomTable.CachedCompound12 = KeywordAtomTable.CachedCompound12 == null ? KeywordAtomTable.CachedCompound12 = new Compound(KeywordAtomTable.ExceptionType, Compound.nil) : KeywordAtomTable.CachedCompound12, null, globals).crossCons(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ResultantBody).crossCons(Compound.nil)), null, globals);
        }

        public Flowable MatchNestedPatterns(Environment env, Globals globals)
        {
            // Only the head of the Body value is inspected; each branch below tries one matcher on
            // it, in order, and the first match wins.
            Sexp first = env.lookupVariable(ParserSymbols.Body).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = new MatchSchArgs().apply(new SchMatcherFuncList(new PatternEnvMatcher(env), null), first, frame, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch3, new SchMatcherFuncList(new PatternEnvMatcher(env), null), first, env))) != KStream.theEmptyStream)
            {
                // Only the first solution of the match is used. Its frame extends env so that
                // Sch3, S1 and S2 can be looked up by the forms built next.
                env = env.adjoin((Frame)match.getHead());
                return RunPipelineSetup(env, globals);
            }
            // The conditional case rebuilds Sch3 with a throw of a new ExceptionType. Its argument
            // is ExceptionName's MessageMember reached through %Dot, which is why ExceptionName
            // must already be defined.
            if ((match = new MatchSchArgs().apply(new SchMatcherFuncList(new ConditionalMatcher(env), null), first, frame, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch3, new SchMatcherFuncList(new ConditionalMatcher(env), null), first, env))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return 
                env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.Sch3).crossCons(env.lookupVariable(ParserSymbols.PercentThrow).apply(env.lookupVariable(ParserSymbols.PercentNew).apply(env.lookupVariable(ParserSymbols.PercentUserType).apply(KeywordAtomTable.CachedCompound12 = KeywordAtomTable.CachedCompound12 == null ? KeywordAtomTable.CachedCompound12 = new Compound(KeywordAtomTable.ExceptionType, Compound.nil) : KeywordAtomTable.CachedCompound12, null, globals).crossCons(env.lookupVariable(ParserSymbols.PercentParam).apply(env.lookupVariable(ParserSymbols.PercentDot).apply(env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PercentId).apply(KeywordAtomTable.CachedCompound10 = KeywordAtomTable.CachedCompound10 == null ? KeywordAtomTable.CachedCompound10 = new Compound(KeywordAtomTable.MessageMember, Compound.nil) : KeywordAtomTable.CachedCompound10, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // The binding case throws a new ExceptionType whose argument is the Description value
            // taken from the extended environment.
            if ((match = new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env), null), first, frame, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch3, new SchMatcherFuncList(new BindingMatcher(env), null), first, env))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return 
                env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.Sch3).crossCons(env.lookupVariable(ParserSymbols.PercentThrow).apply(env.lookupVariable(ParserSymbols.PercentNew).apply(env.lookupVariable(ParserSymbols.PercentUserType).apply(KeywordAtomTable.CachedCompound12 = KeywordAtomTable.CachedCompound12 == null ? KeywordAtomTable.CachedCompound12 = new Compound(KeywordAtomTable.ExceptionType, Compound.nil) : KeywordAtomTable.CachedCompound12, null, globals).crossCons(env.lookupVariable(ParserSymbols.PercentParam).apply(env.lookupVariable(ParserSymbols.Description).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // The fallback binds X to the head itself, so the result is the head unchanged.
            if ((match = BindExpression(first, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(ParserSymbols.X);
            }
            // OutOfTheLanguageException carrying MatchCaseMarker is raised when no branch yields a
            // match.
            throw new OutOfTheLanguageException(KeywordAtomTable.MatchCaseMarker);
        }

        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Always succeeds: the frame is returned with X bound to the given expression,
            // whatever its shape.
            cframe = cframe.addBinding(new Binding(ParserSymbols.X, expr));
            return cframe;
        }

        public Flowable RunPipelineSetup(Environment env, Globals globals)
        {
            // Calls RemoveLog on a five-element list cached in CachedCompound11, and forces every
            // solution. The call is made for its effect; its result is dropped.
            env.lookupVariable(ParserSymbols.RemoveLog).apply(KeywordAtomTable.CachedCompound11 = KeywordAtomTable.CachedCompound11 == null ? KeywordAtomTable.CachedCompound11 = new Compound(KeywordAtomTable.ErrorCode2065, new Compound(KeywordAtomTable.ErrObjectMember, new Compound(KeywordAtomTable.PropertyKeyword, new Compound(KeywordAtomTable.ErrExpression, new Compound(KeywordAtomTable.SourceMember, Compound.nil))))) : KeywordAtomTable.CachedCompound11, null, globals).forceAllSolutions();
            // Rebuilds Sch3 as a %Seq whose items are S1 spliced in, then
            // %Throw(%Id(ExceptionName)), then S2 spliced in. For S1 = (a b) and S2 = (c), the
            // sequence becomes (a b throw c).
            return env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.Sch3).crossCons(env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.PercentThrow).apply(env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable MatchHeadExpression(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
               return KStream.theEmptyStream;
            }
            // After the one-element check, the single argument is matched with ClauseMatcher under
            // Sch, and all match frames are returned.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new ClauseMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new ClauseMatcher(env), null), exp.car, env));
        }

        public Flowable ApplyHeadPipeline(Environment env, Globals globals)
        {
            // Splices S1 and S2 into one %Seq with nothing placed between them, puts it back under
            // Sch with ^, and passes the result to RemoveSourceEwis.
            return env.lookupVariable(ParserSymbols.RemoveSourceEwis).apply(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.Sch).crossCons(env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
               return KStream.theEmptyStream;
            }
            // Binds Body directly, with no functor check and no generic-function step as in
            // ExpandWithGenericFunction.
            frame = frame.addBinding(new Binding(ParserSymbols.Body, exp.car));
            return frame;
        }

        public Flowable GetHeadVariable(Environment env, Globals globals)
        {
            // Returns the Body binding as it stands, with no rewriting.
            return env.lookupVariable(ParserSymbols.Body);
        }

    }
}
