/*
 * Implements four special forms as one closure class whose apply picks a form by closureid: 0
 * takes a single AmpId form, 1 a single AmpType form, 2 any single argument, and 3 a single
 * AmpType or AmpTypeDot form. Each form first matches its argument list into a Frame of bindings
 * through chains of small helpers that test a functor symbol and bind the parts; a failed match is
 * signalled by KStream.theEmptyStream. A successful frame is adjoined to the closure's environment
 * and the body runs there, either at once or deferred through flatmap with a numeric label that
 * call maps back to the right method. The bodies of forms 0 and 1 return the Info of the matched
 * expression when it is already non-null, and otherwise compute a value and store it with SetInfo.
 * The Reduce… methods and EvaluateNegatedCondition build short-circuit OR chains: a non-FALSE
 * value passes through, FALSE triggers the next test, and a symbolic value throws
 * UnknownErrorException.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{

    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// A closure atom whose closureid, 0 to 3, selects one of four special forms. All forms share the
/// pattern helpers, the label dispatcher call and the env inherited from ClosureAtom; getcopy
/// rebuilds an instance for another environment with the same closureid.
/// </summary>
[System.Serializable()]
    public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for closureid 3. It starts from the empty PairFrame.nil and accepts only an
        /// argument list of exactly one element, which must be an AmpType or AmpTypeDot form. The
        /// result is a stream of frames, each binding TypeSymbol to that element. An empty list, or
        /// one with two or more elements, gives theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests compare references with Compound.nil: exp must be non-empty and its cdr
            // must be nil. For example, (a) passes, while () and (a b) do not.
            if (((object)(object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)(object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateAndFlatten(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Gets the frames of both alternative patterns from InterleaveWithPromise, then extends
        /// each one through label 15 (BindExpressionValue) with TypeSymbol bound to the whole
        /// expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = InterleaveWithPromise(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            // Label 15 must match the case in call that casts state[0] to Sexp, state[1] to
            // Environment and state[2] to Globals, so the order of auxParams here is part of that
            // contract.
            int __id = 15;
			object[] auxParams = new object[]{exp, env, globals};
            return p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer, __id, auxParams));
        }

        /// <summary>
        /// Adds a binding of TypeSymbol to the whole matched expression onto the incoming frame and
        /// returns the extended frame as the stream element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// Tries the AmpType pattern now and wraps the AmpTypeDot pattern in a GenericPromise with
        /// label 14, so call produces the second pattern's frames only when the interleaved stream
        /// asks for them. cframe0 holds the starting frame that is handed to the deferred
        /// alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = CheckMatchedFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            int __id = 14;
			object[] auxParams = new object[]{exp, cframe0, env, globals};
            return p.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayer, __id, auxParams));
        }

        /// <summary>
        /// Target of promise label 14: runs the second alternative, the AmpTypeDot pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandFunctorCdr(exp, cframe, env, globals);
        }

        /// <summary>
        /// Second alternative of closureid 3's argument pattern. The expression must have
        /// AmpTypeDot as its functor, and all of its arguments, however many, become one segment
        /// bound to S1. Any other shape gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr,
            // the arguments after the functor, is passed on; null means the functor test failed.
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpTypeDot)))) != (object)null))
            {
                return ForwardSegmentCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the argument list to BindSegmentAtom as both the segment start and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSegmentCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S1 to a SegmentAtom that runs from exp to Compound.nil, that is, the whole
        /// argument list. It always returns the extended frame, so this pattern succeeds whenever
        /// the functor matched, even with zero arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// First alternative of closureid 3. The expression must have AmpType as its functor; its
        /// arguments, possibly none, are bound as segment S.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpType)))) != (object)null))
            {
                return ForwardRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the argument list to BindRestSegment as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S to a SegmentAtom over the whole argument list and always returns the extended
        /// frame, so even (AmpType) with no arguments matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Body of closureid 3, run in an environment where TypeSymbol is bound. It defines
        /// TestType by applying, with no arguments, what the_sexecuting gives for Clone on
        /// TypeSymbol, then calls GetInfo on TestType. The returned stream is an OR of two tests:
        /// EqualP of TestType's TypeSymbol value with MinusOneAtom first, and, when that is FALSE,
        /// label 13 compares the same value with the result of AmpUnresolvedType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApplyBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The stream from the definition is forced and its value dropped; only the new
            // TestType binding in env matters to the lines below.
            env.defineVariable(SymbolCatalog.TestType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Clone, env.lookupVariable(SymbolCatalog.TypeSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
            // GetInfo is called on TestType only for its effect; its stream is forced and the
            // value discarded.
            env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.TestType).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // First operand of the OR. The argument list is built with crossCons onto
            // Compound.nil, so EqualP receives the two-element list (value MinusOneAtom).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.TestType)).crossCons(WellKnownAtoms.MinusOneAtom.crossCons(Compound.nil)), null, globals);
            // Label 13 is ReduceTrueCondition: a non-FALSE result from the first comparison passes
            // through unchanged, and FALSE leads on to the second comparison.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = i.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{env, globals}));
            return h;
        }

        /// <summary>
        /// Second step of the OR started in DefineAndApplyBindings. A symbolic arg cannot be tested
        /// and throws UnknownErrorException; otherwise an identity test against Globals.FALSE
        /// decides. For example, if the first comparison gave FALSE, this returns EqualP of
        /// TestType's TypeSymbol value and AmpUnresolvedType(), filtered through label 12. Any
        /// other constant, such as TRUE, is returned as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTrueCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((object)(object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // AmpUnresolvedType is applied to an empty argument list, and its result becomes
                // the second operand of EqualP.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy0 = env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.TestType)).crossCons(env.lookupVariable(SymbolCatalog.AmpUnresolvedType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
                return sm_dummy0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Label 12, the last link of an OR chain. A symbolic arg throws UnknownErrorException; any
        /// other value comes back unchanged, because both branches return either FALSE or arg
        /// itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((object)(object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Matcher for closureid 2. A list of exactly one element matches and yields the empty
        /// PairFrame.nil, so no variables are bound and the element itself is never examined. An
        /// empty or longer list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseEmptyCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object)(object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)(object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closureid 2: ignores env and always yields Globals.FALSE, whatever the single
        /// argument was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Matcher for closureid 1. It needs exactly one argument and hands it to
        /// EvaluateFormThenFlatten. For example, args ((AmpType T a b)) yield a frame with TypeName
        /// = T, R = the segment (a b), and X = (AmpType T a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)(object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)(object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateFormThenFlatten(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the AmpType head-and-rest pattern, then, through label 10
        /// (BindEnvironmentFrame), adds X bound to the whole expression to each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormThenFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = CheckEnvironmentFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            int __id = 10;
			object[] auxParams = new object[]{exp, env, globals};
            return p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer, __id, auxParams));
        }

        /// <summary>
        /// Binds X to the complete argument form; the closureid 1 body reads Info and
        /// TypeDotLeftSide through X and writes back through SetInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEnvironmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp));
            return cframe;
        }

        /// <summary>
        /// Requires AmpType as the functor, then matches its arguments with BindHeadAndRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnvironmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpType)))) != (object)null))
            {
                return BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one argument: the first is bound to TypeName, and the rest, possibly
        /// empty, becomes segment R. (AmpType) with no arguments gives theEmptyStream here, whereas
        /// closureid 3's AmpType pattern accepts it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // At this point exp and iseg are both the list that follows the first argument.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds R to a SegmentAtom over the arguments after TypeName and always returns the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Body of closureid 1. It first defines Result, TheModule, TheType and MappingP as
        /// Compound.nil in the body environment; the helpers below later assign to them with
        /// setVariable, so these definitions come first. If Info of X is already non-null, it is
        /// returned without recomputation; otherwise EvaluateConditionalBranch computes the value,
        /// stores it and returns it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeLetBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolCatalog.Result, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.TheModule, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.TheType, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.MappingP, Compound.nil).forceAllSolutions();
            // NullP giving FALSE means Info of X is present, so the stored value is returned and
            // nothing below is redone.
            if ((env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X));
            }
            else
            {
                return EvaluateConditionalBranch(env, globals);
            }
        }

        /// <summary>
        /// Computes Result for closureid 1 and stores it on X with SetInfo. When TypeDotLeftSide of
        /// X equals MinusOneAtom, Result is GetTypeInfo(TypeName); otherwise it is the Bag built by
        /// ExecuteBranchSequence. Example: with a left side of MinusOneAtom, the first test is
        /// non-FALSE, so sm_dummy2 becomes FALSE and the conditional picks GetTypeInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment sm_dummy0 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sm_dummy1 = SymbolCatalog.Result;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy2;
            // sm_dummy2 is the negation of this EqualP test: FALSE when the left side is
            // MinusOneAtom, TRUE otherwise.
            if ((env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).crossCons(WellKnownAtoms.MinusOneAtom.crossCons(Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy3 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                sm_dummy2 = sm_dummy3;
            }
            else
            {
                sm_dummy2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }

            // A C# conditional evaluates only the chosen branch, so ExecuteBranchSequence, with
            // all its setVariable side effects, runs only when the left side is not MinusOneAtom.
            // The target env and the Result symbol were captured in sm_dummy0 and sm_dummy1 before
            // the test.
            sm_dummy0.setVariable(sm_dummy1, sm_dummy2.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.GetTypeInfo).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals) : ExecuteBranchSequence(env, globals)).forceAllSolutions();
            // Later evaluations with the same X read Info of X in InitializeLetBindings, and
            // storing Result here through SetInfo is what lets them return early.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Resolves the module, type and mapping flag for X and returns Bag(TheModule, TheType,
        /// MappingP). The order matters: ResolveBodyExpression sets TheModule and MappingP;
        /// IntrinsicP is defined before it is combined with TestRemainingMatch; TheType is set
        /// before ResolveModuleFromType reads it; and that last step may overwrite TheModule again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBranchSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Throws OutOfTheLanguageException when the complete name lacks the two-part Epair
            // shape; nothing in this file catches it, so the whole body is abandoned.
            ResolveBodyExpression(env, globals).forceAllSolutions();
            // IntrinsicP is IsIntrinsicP applied to GetDotCompleteName of X's left side; it is
            // read both just below and in ResolveModuleFromType.
            env.defineVariable(SymbolCatalog.IntrinsicP, env.lookupVariable(SymbolCatalog.IsIntrinsicP).apply(env.lookupVariable(SymbolCatalog.GetDotCompleteName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment sm_dummy0 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sm_dummy1 = SymbolCatalog.TheType;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy2;
            // sm_dummy2 acts as an AND: FALSE when TypeDotLeftSide of X lacks the AmpType shape,
            // otherwise the value of IntrinsicP.
            if ((TestRemainingMatch(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                sm_dummy2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                sm_dummy2 = env.lookupVariable(SymbolCatalog.IntrinsicP);
            }

            // Label 7 turns sm_dummy2 into an OR with ResolveNegatedPattern. If the combined test
            // is FALSE, TheType comes from GetDotType on GlobalSymbolTable with the left side
            // itself as the first argument. Otherwise the first argument is GethashMultiple of the
            // left side's complete reference name in LibraryGlobals. Both calls pass
            // AmpId(TypeName) and TRUE as the remaining arguments. Only the first solution of the
            // test is examined, through getHead.
            sm_dummy0.setVariable(sm_dummy1, sm_dummy2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{env, globals})).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetDotType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Compound.nil))), null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetDotType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.GethashMultiple).apply(env.lookupVariable(SymbolCatalog.ReferenceToCompleteName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            // Must run after TheType is assigned, because it matches on TheType's head.
            ResolveModuleFromType(env, globals).forceAllSolutions();
            // Bag receives the three current values as one list, in the order TheModule, TheType,
            // MappingP.
            return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.TheModule).crossCons(env.lookupVariable(SymbolCatalog.TheType).crossCons(env.lookupVariable(SymbolCatalog.MappingP).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Adjusts TheModule based on TheType. If TheType is not a ToTypeDefinition form, TheModule
        /// becomes TypeName when it equals MinusOneAtom or ProjectName, and StringAppend(TheModule,
        /// DotStringAtom, TypeName) otherwise. If it is such a form, IntrinsicP is FALSE and
        /// PpInfoExistsEnumNameP(TypeName) holds, TheModule becomes GetMostRight of
        /// PpInfoGetEnumClassName(TypeName). In the remaining cases the method returns TRUE and
        /// changes nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveModuleFromType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sm_dummy0 = env.lookupVariable(SymbolCatalog.TheType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sm_dummy1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // NotTypeDefinition returns the empty frame it was given when TheType is not a
            // ToTypeDefinition form, and theEmptyStream when it is; the comparison is by
            // reference.
            if ((o = NotTypeDefinition(sm_dummy0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The adjoined frame carries no bindings, so lookups below see the same TheModule,
                // TypeName and IntrinsicP as the caller.
                env = env.adjoin(o.getHead());
                Zenletia.Kablok.Runtime.evaluator.environments.Environment sm_dummy2 = env;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sm_dummy3 = SymbolCatalog.TheModule;
                // First test of the OR continued by label 9: whether TheModule equals
                // MinusOneAtom.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy4 = env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.TheModule).crossCons(WellKnownAtoms.MinusOneAtom.crossCons(Compound.nil)), null, globals);
                // Example: if the OR is FALSE with TheModule = M and TypeName = T, TheModule
                // becomes StringAppend(M, DotStringAtom, T); if TheModule was MinusOneAtom or
                // ProjectName, it becomes just T. The method returns the value of setVariable.
                return sm_dummy2.setVariable(sm_dummy3, sm_dummy4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{env, globals})).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.TheModule).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.TypeName));
            }
            else
            {
                // The failed match is replaced by the empty PairFrame.nil, so the adjoin below has
                // a frame head to use.
                o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(o.getHead());
                // Only a non-intrinsic type looks at the enum tables; for an intrinsic type this
                // method leaves TheModule unchanged.
                if ((env.lookupVariable(SymbolCatalog.IntrinsicP).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    // When PpInfoExistsEnumNameP(TypeName) is FALSE the result is TRUE and nothing
                    // changes; otherwise TheModule is set to GetMostRight of the enum class name.
                    return env.lookupVariable(SymbolCatalog.PpInfoExistsEnumNameP).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.TheModule, env.lookupVariable(SymbolCatalog.GetMostRight).apply(env.lookupVariable(SymbolCatalog.PpInfoGetEnumClassName).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
        }

        /// <summary>
        /// Label 9, the second step of the module OR. A symbolic arg throws UnknownErrorException
        /// and a non-FALSE arg passes through; FALSE leads to EqualP(TheModule, ProjectName), which
        /// is itself filtered by label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceModuleCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((object)(object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy0 = env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.TheModule).crossCons(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(Compound.nil)), null, globals);
                return sm_dummy0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Label 8, the end of the module OR: a symbolic value throws, and any other value comes
        /// back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceModuleFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((object)(object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// A negated pattern: it succeeds with the untouched cframe exactly when
        /// CheckTypeDefinitionFunctor fails, and gives theEmptyStream when that check matches. Any
        /// Elements binding made by the positive match is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NotTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((CheckTypeDefinitionFunctor(expr, cframe, env, globals) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Matches a form whose functor is ToTypeDefinition; any number of arguments are bound as
        /// segment Elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeDefinitionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.ToTypeDefinition)))) != (object)null))
            {
                return ForwardTypeDefinitionSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardTypeDefinitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindElementsSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Elements to the whole argument list and always returns the extended frame once the
        /// functor test has passed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Elements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Turns the AmpType shape test on TypeDotLeftSide of X into TRUE or FALSE and drops the
        /// bindings the match produced. For example, a left side of (AmpType a) gives TRUE, and a
        /// left side with any other functor gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRemainingMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sm_dummy0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sm_dummy1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((o = CheckPatternFunctor(sm_dummy0, sm_dummy1, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Tests for the AmpType functor; its arguments, even none, are bound to S through
        /// MatchRestPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpType)))) != (object)null))
            {
                return MatchRestPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindPatternSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Makes the same binding as BindRestSegment: S over the whole argument list, always
        /// succeeding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Label 7, the OR step in ExecuteBranchSequence. A symbolic arg throws
        /// UnknownErrorException. A non-FALSE arg, meaning the left side is AmpType and IntrinsicP
        /// holds, passes through. FALSE falls back to ResolveNegatedPattern, filtered by label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((object)(object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy0 = ResolveNegatedPattern(env, globals);
                return sm_dummy0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Compares TypeDotLeftSide of X with TypeName in one of two ways. If it is AmpType with
        /// exactly one argument, the result is EqualP of that argument and TypeName. If it is
        /// AmpTypeDot with the two arguments Item and Id, or AmpFunType whose first argument has
        /// that shape, the result is FALSE unless the complete reference names of Item and of the
        /// left side are equal, in which case it is EqualP(Id, AmpId(TypeName)). Any other shape
        /// gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sm_dummy0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sm_dummy1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The cases are tried in order: the interleaved AmpTypeDot/AmpFunType match runs only
            // when the one-argument AmpType shape fails.
            if ((!((object)(o = CheckTwoArgSymbol(sm_dummy0, sm_dummy1, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // Only the first frame of the match is used, through getHead.
                env = env.adjoin(o.getHead());
                return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.TypeNameToCheck).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                if (((!((object)(o = InterleaveNegation(sm_dummy0, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil)), env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    env = env.adjoin(o.getHead());
                    return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.ReferenceToCompleteName).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ReferenceToCompleteName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    // None of the recognised shapes matched, so the comparison result is FALSE.
                    o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Tries the direct two-argument AmpTypeDot shape now and defers the AmpFunType shape to
        /// promise label 5, which call routes to EvaluateInterleavedForm with the same starting
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = CheckTwoArgFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            int __id = 5;
			object[] auxParams = new object[]{exp, cframe0, env, globals};
            return p.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayer, __id, auxParams));
        }

        /// <summary>
        /// Target of promise label 5: the deferred AmpFunType shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckFormFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires AmpFunType as the functor and passes its argument list to ApplyPairwiseForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpFunType)))) != (object)null))
            {
                return ApplyPairwiseForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one argument. The first must match the AmpTypeDot pair pattern that binds
        /// Item and Id, and label 4 then extends each resulting frame with Rest bound to the
        /// remaining arguments. Example: (AmpFunType (AmpTypeDot i d) x y) gives Item = i, Id = d
        /// and Rest = the segment (x y). An empty argument list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairwiseForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy0 = CheckPairFunctor(exp.car, cframe, env, globals);
                return sm_dummy0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Target of label 4: forwards the remaining arguments as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestPairSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom over the arguments after the first and always succeeds, so a
        /// pair with nothing after it still matches, with a Rest that covers no elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Requires AmpTypeDot as the functor, with exactly two arguments checked by
        /// BindTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpTypeDot)))) != (object)null))
            {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first argument to Item and the second to Id; a list of one or three arguments
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() == 2 guarantees that both exp.car reads below refer to real elements.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Makes the same two-argument AmpTypeDot test as CheckPairFunctor, but for the direct case
        /// in InterleaveNegation, binding Item and Id through BindTwoArgsAlternate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTwoArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpTypeDot)))) != (object)null))
            {
                return BindTwoArgsAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Item and Id exactly as BindTwoArguments does. ResolveNegatedPattern reads Item and
        /// Id the same way for the direct AmpTypeDot case and the AmpFunType case, so the two
        /// methods have to keep binding the same variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgsAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires AmpType as the functor with exactly one argument, which BindSingleArgument
        /// binds to TypeNameToCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTwoArgSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpType)))) != (object)null))
            {
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only a one-element list: (a) binds TypeNameToCheck to a, while () and (a b) give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeNameToCheck, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 6, the last link after ResolveNegatedPattern: rejects a symbolic value and
        /// otherwise returns it unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((object)(object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Looks up GetTypedotCompleteName of X's left side and requires its first result to be an
        /// Epair form with exactly two arguments, bound to ModuleRef and IsMappingP; FinishBinding
        /// then copies them into TheModule and MappingP. Any other shape throws
        /// OutOfTheLanguageException with MatchCaseBangAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBodyExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sm_dummy0 = env.lookupVariable(SymbolCatalog.GetTypedotCompleteName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sm_dummy1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!((object)(o = CheckBindingFunctor(sm_dummy0, sm_dummy1, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(o.getHead());
                return FinishBinding(env, globals);
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((WellKnownAtoms.MatchCaseBangAtom));
            }
        }

        /// <summary>
        /// Copies the two matched parts into variables defined by InitializeLetBindings: TheModule
        /// first, forced at once, then MappingP, whose setVariable stream is returned for the
        /// caller to force.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolCatalog.TheModule, env.lookupVariable(SymbolCatalog.ModuleRef)).forceAllSolutions();
            return env.setVariable(SymbolCatalog.MappingP, env.lookupVariable(SymbolCatalog.IsMappingP));
        }

        /// <summary>
        /// Requires Epair as the functor, with its arguments checked by BindTwoPatternArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.Epair)))) != (object)null))
            {
                return BindTwoPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two arguments: the first is bound to ModuleRef, the second to IsMappingP.
        /// Any other length gives theEmptyStream, which makes ResolveBodyExpression throw.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModuleRef, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsMappingP, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matcher for closureid 0. It needs exactly one argument, which must be AmpId with exactly
        /// one argument of its own. For example, args ((AmpId n)) yield IdName = n and X = (AmpId
        /// n), while (AmpId) and (AmpId n m) do not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)(object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)(object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ApplyHeadFlatten(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After the AmpId test binds IdName, label 2 adds X bound to the whole form to each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = CheckSequenceFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            int __id = 2;
			object[] auxParams = new object[]{exp, env, globals};
            return p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer, __id, auxParams));
        }

        /// <summary>
        /// Target of label 2: binds X to the complete AmpId form, so the body can read and write
        /// its Info.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp));
            return cframe;
        }

        /// <summary>
        /// Requires AmpId as the functor and passes its argument list to BindSequenceSingle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpId)))) != (object)null))
            {
                return BindSequenceSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only a single argument, binding it to IdName; empty or longer lists give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closureid 0. It defines Result and IgnoreLocalScopeP, fills Info of X through
        /// BindSequenceReturn only while that Info is still null, and in both cases returns Info of
        /// X read back from X rather than the value of Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeSequenceBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolCatalog.Result, Compound.nil).forceAllSolutions();
            // IgnoreLocalScopeP is FALSE when IdName differs from CurrentSubName, and InsideCallP
            // is then not consulted; when the two are equal, it takes what the_sexecuting gives
            // for InsideCallP on X.
            env.defineVariable(SymbolCatalog.IgnoreLocalScopeP, env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InsideCallP, env.lookupVariable(SymbolCatalog.X))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy0;
            // A non-null Info means it was stored earlier, so sm_dummy0 becomes TRUE and nothing
            // is recomputed.
            if ((env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                sm_dummy0 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                sm_dummy0 = BindSequenceReturn(env, globals);
            }

            // The chosen stream is forced before Info of X is read back on the next line.
            sm_dummy0.forceAllSolutions();
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X));
        }

        /// <summary>
        /// Sets Result and stores it on X. When CharacterType of X is null, Result is
        /// GetIdInfo(IdName, IgnoreLocalScopeP); otherwise ResolveSequenceFallback decides. SetInfo
        /// stores FixArrayInfoDimensions(IdName, Result), not Result itself, and the stream of that
        /// SetInfo call is returned for the caller to force.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CharacterType, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ResolveSequenceFallback(env, globals) : env.lookupVariable(SymbolCatalog.GetIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.IgnoreLocalScopeP).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.FixArrayInfoDimensions).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.Result).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Reached when CharacterType of X is non-null. It takes the first result of
        /// GetIdInfo(IdName, IgnoreLocalScopeP). If that is a three-part Bag whose first part is
        /// not a bare ToLocal or ToModule form, Mod, TypeSymbol, Map and Info are bound. Then, when
        /// Gethash of StringAppend(Mod, DotStringAtom, IdName) in TypedFunctions equals
        /// CharacterType of X, it returns GetIdInfo of IdName joined with DollarSignAtom, with
        /// FALSE as the second argument; otherwise it returns Info. Any value of another shape is
        /// returned unchanged through Other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequenceFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sm_dummy0 = env.lookupVariable(SymbolCatalog.GetIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.IgnoreLocalScopeP).crossCons(Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sm_dummy1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!((object)(o = EvaluateSequenceForm(sm_dummy0, sm_dummy1, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(o.getHead());
                // C# groups the nested conditional to the right: a FALSE hash test leads to the
                // inner test on the head of Globals.TRUE, which picks between FALSE and Info, and
                // a non-FALSE test leads to GetIdInfo on the suffixed name. GetIdInfo is looked up
                // again here instead of reusing sm_dummy0.
                return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Mod).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypedFunctions).crossCons(Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CharacterType, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.Info) : env.lookupVariable(SymbolCatalog.GetIdInfo).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(WellKnownAtoms.DollarSignAtom.crossCons(Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // BindResultFrame binds any value to Other, so a value that is not a Bag is
                // returned as it is.
                if (((!((object)(o = BindResultFrame(sm_dummy0, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil)), env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    env = env.adjoin(o.getHead());
                    return env.lookupVariable(SymbolCatalog.Other);
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((WellKnownAtoms.MatchCaseBangAtom));
                }
            }
        }

        /// <summary>
        /// Catch-all pattern: binds Other to expr and always returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Other, expr));
            return cframe;
        }

        /// <summary>
        /// Matches the three-part Bag shape and, through label 1, adds Info bound to the whole
        /// value to each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = CheckExpressionFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            int __id = 1;
			object[] auxParams = new object[]{exp, env, globals};
            return p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer, __id, auxParams));
        }

        /// <summary>
        /// Target of label 1: binds Info to the whole Bag value, which ResolveSequenceFallback
        /// returns when the typed-function check does not pick the suffixed name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Info, exp));
            return cframe;
        }

        /// <summary>
        /// Requires Bag as the functor and passes its arguments to ValidateThreeArgForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpressionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.Bag)))) != (object)null))
            {
                return ValidateThreeArgForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly three arguments, bound in order to Mod, TypeSymbol and Map. Before
        /// binding, the first argument is rejected if it is ToLocal or ToModule with no arguments.
        /// Example: (Bag (ToLocal) t m) fails, while (Bag M t m) with a plain M binds Mod = M.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateThreeArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 3))
            {
                // A negated subpattern: a non-empty stream means the first argument matched
                // ToLocal or ToModule, so the whole pattern fails. The inner frames are discarded,
                // and binding continues from the original cframe.
                if ((InterleaveExpressionForm(exp.car, cframe, env, globals) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                // Each binding consumes one element, so after three cdr steps exp is nil, which
                // agrees with the Length() == 3 check.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mod, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Map, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tries the ToLocal shape now and the ToModule shape through promise label 0. Both accept
        /// only a form with no arguments and bind nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpressionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
            o = CheckEmptyFormArgs(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = o;
            SpecialFormClosure2 delayer = this;
            int __id = 0;
			object[] auxParams = new object[]{exp, cframe0, env, globals};
            return p.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayer, __id, auxParams));
        }

        /// <summary>
        /// Target of promise label 0: the deferred ToModule test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardExpressionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckEmptyFormFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires ToModule as the functor; ReturnEmptyFrame then checks that there are no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFormFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.ToModule)))) != (object)null))
            {
                return ReturnEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only when there are no arguments and returns the frame unchanged; (ToModule x)
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires ToLocal as the functor; ReturnEmptyFrameList then checks that there are no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(object)(exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.ToLocal)))) != (object)null))
            {
                return ReturnEmptyFrameList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only an empty argument list and returns the frame unchanged; any argument gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrameList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Dispatcher for every GenericInternalFunction and GenericPromise created in this class. label is
/// the __id given at creation and state is its auxParams array, so each case must cast the state
/// entries in the order they were stored. For the labels that extend a match (15, 10, 4, 2, 1), arg
/// is the frame from the upstream stream. For the promise labels (14, 5, 0), arg is not read. For
/// the OR-chain labels (13, 12, 9, 8, 7, 6), arg is the value being tested. Labels 16, 11 and 3 run
/// deferred bodies. Any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv=null;
	switch(label)
	{
		    case 16:
			    // Deferred body of closureid 3, created in apply when exp is CallXOperator. The
			    // head of the incoming frame is adjoined to the closure's env; the result is
			    // stored in the static InternalFunction.addjoinresult and used as the body
			    // environment, with state[0] holding the Globals saved at creation.
			    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
			    rv= DefineAndApplyBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			    break;
		    case 15:
			    // Continuation of a match: state holds exp, env and globals from
			    // EvaluateAndFlatten, and arg is the frame to extend with TypeSymbol.
			    rv= BindExpressionValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			    break;
		    case 14:
			    // Promise: state holds exp, the starting frame, env and globals from
			    // InterleaveWithPromise.
			    rv= DelegateEvaluation((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			    break;
		    case 13:
			    // OR-chain steps take arg as the value to test, with env and globals in state.
			    rv= ReduceTrueCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			    break;
		    case 12:
			    rv= ReduceFalseCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			    break;
		    case 11:
			    // Deferred body of closureid 1: the same adjoin step as label 16, followed by
			    // InitializeLetBindings.
			    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
			    rv= InitializeLetBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			    break;
		    case 10:
			    rv= BindEnvironmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			    break;
		    case 9:
			    rv= ReduceModuleCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			    break;
		    case 8:
			    rv= ReduceModuleFalseCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			    break;
		    case 7:
			    rv= EvaluateNegatedCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			    break;
		    case 6:
			    rv= ReduceNegatedConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			    break;
		    case 5:
			    rv= EvaluateInterleavedForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			    break;
		    case 4:
			    // state[0] is the list of remaining arguments, a Compound, stored by
			    // ApplyPairwiseForm.
			    rv= BindPairSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			    break;
		    case 3:
			    // Deferred body of closureid 0, not closureid 3: the same adjoin step, followed by
			    // InitializeSequenceBindings.
			    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
			    rv= InitializeSequenceBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			    break;
		    case 2:
			    rv= BindFrameArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			    break;
		    case 1:
			    rv= BindSequenceExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			    break;
		    case 0:
			    rv= ForwardExpressionForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			    break;
            }
            return rv;
        }
        /// <summary>
        /// Selects the form that apply runs: 3, 2, 1 or 0. Any other value matches no case in
        /// apply, so both cframe and rv stay null and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores only cid; env is passed to the ClosureAtom base and the globals argument is not
        /// kept.
        /// </summary>
        public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Entry point for calling the form. The case for closureid runs its matcher on args using
        /// the closure's env. On a match, the frame is adjoined to env and the body runs, or, when
        /// exp is the CallXOperator object, the frame stream is handed to flatmap with the body's
        /// label so call does the adjoin. Without a match: a CallXOperator exp gives
        /// theEmptyStream, a SymbolAtom exp is returned as it is, and anything else throws
        /// OutOfTheLanguageException(exp).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch(closureid)
            {
					case 3:
					// On the direct path, only the first frame, taken with getHead, reaches the
					// body.
					cframe= EvaluateSingleArgument(args, env,globals);
					if((object)(object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if((object)(object)exp != (object)SymbolCatalog.CallXOperator)
						{
							rv = DefineAndApplyBindings(env.adjoin(cframe.getHead()), 
globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy56 = cframe;
							SpecialFormClosure2 delayer = this;
							int __id = 16;
							object[] auxParams = new object[]{ globals};
							rv=sm_dummy56.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer,__id,auxParams));
						}
					}
					break;
					
					case 2:
					cframe= ParseEmptyCompound(args, env,globals);
					if((object)(object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Closureid 2 has no deferred path: any single argument gives FALSE,
						// whatever exp is.
						rv = ReturnFalse(env.adjoin(cframe.getHead()),globals);
					}
					break;
					
					case 1:
					cframe= ProcessFirstForm(args, env,globals);
					if((object)(object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if((object)(object)exp != (object)SymbolCatalog.CallXOperator)
						{
							rv = InitializeLetBindings(env.adjoin(cframe.getHead()), 
globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy49 = cframe;
							SpecialFormClosure2 delayer = this;
							int __id = 11;
							object[] auxParams = new object[]{ globals};
							rv=sm_dummy49.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer,__id,auxParams));
						}
					}
					break;
					
					case 0:
					cframe= ProcessHeadForm(args, env,globals);
					if((object)(object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if((object)(object)exp != (object)SymbolCatalog.CallXOperator)
						{
							rv = InitializeSequenceBindings(env.adjoin(cframe.getHead()), 
globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable sm_dummy42 = cframe;
							SpecialFormClosure2 delayer = this;
							int __id = 3;
							object[] auxParams = new object[]{ globals};
							rv=sm_dummy42.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayer,__id,auxParams));
						}
					}
					break;
            }
            // No-match handling shared by every closureid. The comparisons are by reference, so
            // exp must be the CallXOperator object itself.
            if((object)(object)cframe == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if((object)(object)exp == (object)SymbolCatalog.CallXOperator)
                {
                    rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    rv = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return rv;
        }

        /// <summary>
        /// Builds a closure with the same closureid bound to another env; null is passed for
        /// globals because the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure2(closureid, env,null);
        }
    }
}
