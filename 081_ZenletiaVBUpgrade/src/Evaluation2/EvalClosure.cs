/*
 * Implements four pattern-matching procedures, selected by closureid, that each match their
 * argument list against a fixed form, bind the matched pieces into a Frame, and then compute a
 * name from those bindings through procedures looked up in the environment. Matching is a chain of
 * small methods: each checks one functor or list shape and returns either the extended frame or
 * KStream.theEmptyStream. Alternative and per-solution steps are deferred as
 * GenericInternalFunction or GenericPromise objects that carry a numeric label and a state array,
 * and call dispatches on that label later. apply runs the matcher for the selected procedure, then
 * either maps the body over every matching frame (CallXOperator mode) or evaluates it once, and
 * handles a failed match according to exp.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation2
{
    /// <summary>
    /// The same instance is both the procedure (apply) and the continuation target (call) for its
    /// own deferred steps, so every label number created here must match a case in call.
    /// </summary>
    [System.Serializable()]
    public class EvalClosure : ClosureAtom
    {
        /// <summary>
        /// Procedure 3's matcher, starting from the empty frame PairFrame.nil: args must hold one
        /// element, an AmpDotWith form with exactly one argument, and that argument is bound to
        /// RightSide.
        /// </summary>
        public Flowable EvalFirstExpression(Compound exp,Environment env,Globals globals)
            {
            Frame cframe = PairFrame.nil;

            // Exactly-one-element test, used throughout: it passes for a list like (a) and fails
            // for () and for (a b).
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return ScanExpressionForm(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is used as a Compound whose cdr is the
        /// argument list of the form headed by the given symbol; null means no match, giving the
        /// empty stream.
        /// </summary>
        public Flowable ScanExpressionForm(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDotWith)) != null)
                return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Requires exactly one argument and returns the frame extended with RightSide; the
        /// returned Frame is itself the single result of a successful match.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSide, exp.car));
                return cframe;
                }

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Body of procedure 3, run with the match frame adjoined: calls
        /// GetFirstElementFromWithExpressionStack with no arguments, passes its value and RightSide
        /// to AmpDot, and passes that result to GetLowerCompleteName. Every nested apply call
        /// receives null as exp.
        /// </summary>
        public Flowable ReturnListResult(Environment env,Globals globals)
            {return env.lookupVariable(SymbolCatalog.GetLowerCompleteName).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RightSide).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);}

        /// <summary>
        /// Procedure 2's matcher: the single argument must be an AmpDot form whose first operand is
        /// one of three accepted AmpId forms and whose second operand is an AmpId form with one
        /// argument.
        /// </summary>
        public Flowable EvalFirstOperand(Compound exp,Environment env,Globals globals)
            {
            Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return CheckFunctorThenRest(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable CheckFunctorThenRest(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
                return EvaluateTwoOperands(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// The first operand is matched through DelegateToSequence; label 9 then keeps only frames
        /// for which EvaluateConditional is not FALSE; label 11 then matches the remaining
        /// operands. Each flatmap runs its step once per frame from the step before, so a frame
        /// dropped at any stage produces no result. Only a non-empty list is required here;
        /// BindFirstOperand enforces that exactly one operand remains.
        /// </summary>
        public Flowable EvaluateTwoOperands(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (exp != Compound.nil)
                return DelegateToSequence(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals})).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Requires exactly one operand after the first: for the operands (x y) the rest (y)
        /// passes, while (x) or (x y z) drops the frame.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return FlatmapOperands(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Matches the second operand as an AmpId form, binding IdName. Label 10 then binds Id to
        /// the whole operand, so the body can see both the name and the form that encloses it.
        /// </summary>
        public Flowable FlatmapOperands(Sexp exp,Frame cframe,Environment env,Globals globals)
            {Flowable localstream = null;
            localstream = CheckFunctorForwardCdr(exp, cframe, env, globals);

            return localstream.flatmap(new GenericInternalFunction(this, 10, new object[]{exp, env, globals}));}

        public Flowable BindRawSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, exp));
            return cframe;
            }

        /// <summary>
        /// Accepts an AmpId form; its argument list must then hold exactly one element, which is
        /// bound as IdName.
        /// </summary>
        public Flowable CheckFunctorForwardCdr(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
                return BindCarAsBinding(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Same one-argument rule as BindFirstArgument, but it binds IdName instead of RightSide.
        /// </summary>
        public Flowable BindCarAsBinding(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
                }

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Filter used by label 9, evaluated with the frame adjoined. If Library equals the value
        /// of AmpId applied to CurrentModuleName, the result is FALSE and the frame is dropped.
        /// Otherwise HasSolution decides, so a frame survives only when Library is not that module
        /// form and LibraryInfo has the expected shape.
        /// </summary>
        public Flowable EvaluateConditional(Environment env,Globals globals)
            {return (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Library).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : HasSolution(env, globals));}

        public Flowable DelegateToSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
            {{
                return EvaluateSequenceFlatmap(exp, cframe, env, globals);
            }
            }

        /// <summary>
        /// Returns TRUE when the current LibraryInfo value is a ToMultipleHashtable form with no
        /// arguments. It returns FALSE for anything else, including that form with arguments. The
        /// match frame is discarded because only success matters.
        /// </summary>
        public Flowable HasSolution(Environment env,Globals globals)
            {Sexp goal = env.lookupVariable(SymbolCatalog.LibraryInfo).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            if ((result = CheckFunctorCdrFrame(goal, cframe, env, globals)) != KStream.theEmptyStream)
                return Globals.TRUE;

            result = PairFrame.nil;
            return Globals.FALSE;}

        public Flowable CheckFunctorCdrFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null)
                return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Matches only an empty argument list.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (exp == Compound.nil)
                return cframe;

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Produces the frames for which the first operand is an accepted AmpId form. Label 7 then
        /// binds Library to that operand and continues into the symbol-table lookup.
        /// </summary>
        public Flowable EvaluateSequenceFlatmap(Sexp exp,Frame cframe,Environment env,Globals globals)
            {Flowable localstream = null;
            localstream = InterleaveEvaluation(exp, cframe, env, globals);

            return localstream.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));}

        public Flowable ForwardToSubclause(Sexp exp,Frame cframe,Environment env,Globals globals)
            {{
                return ApplyAdjoinedOperator(cframe, env, globals);
            }
            }

        public Flowable BindRawExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Library, exp));
            return cframe;
            }

        /// <summary>
        /// Calls GetType on GlobalSymbolTable twice: first with Library as the argument, then with
        /// that result as the argument. Label 5 turns each value of the final stream into a
        /// separate LibraryInfo binding. The binding is added to cframe, the frame from before the
        /// adjoin, so only the new binding is carried forward and not the lookup environment.
        /// </summary>
        public Flowable ApplyAdjoinedOperator(Frame cframe,Environment env,Globals globals)
            {
            // Adjoining is needed so that Library, which is bound only in cframe, can be looked up
            // below.
            env = env.adjoin(cframe);

            Flowable localstream = MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Library).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);

            Flowable bound = localstream.flatmap(new GenericInternalFunction(this, 5, new object[]{cframe, env, globals}));

            return bound;}

        public Flowable BindExpressionSlot(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LibraryInfo, exp));
            return cframe;
            }

        /// <summary>
        /// Tries three alternatives for the first operand: (AmpId VbAtom) here, (AmpId VbaAtom)
        /// through promise label 4, and (AmpId VbRunAtom) through label 3. Each alternative returns
        /// the frame unchanged on success, so the result holds one copy of the frame per
        /// alternative that matched. bframe holds the starting frame for the deferred alternatives.
        /// </summary>
        public Flowable InterleaveEvaluation(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
            Frame bframe = cframe;
            Flowable localstream = null;
            localstream = CheckFunctorAlt(exp, cframe, env, globals);

            Flowable interleaved = localstream.interleave(new GenericPromise(this, 4, new object[]{exp, bframe, env, globals}));

            return interleaved;}

        public Flowable DelegateSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
            {{
                return CheckFunctorEvaluateBody(exp, cframe, env, globals);
            }
            }

        public Flowable DelegateToFlatExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
            {{
                return CheckFunctorThenSecond(exp, cframe, env, globals);
            }
            }

        public Flowable CheckFunctorEvaluateBody(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
                return ReturnFrameIfNotEmptyAtom(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Succeeds only for a one-element argument list whose element is equalp to VbRunAtom. It
        /// returns the frame unchanged because nothing is bound.
        /// </summary>
        public Flowable ReturnFrameIfNotEmptyAtom(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.VbRunAtom)))
                return cframe;

            return KStream.theEmptyStream;
            }

        public Flowable CheckFunctorThenSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
                return ReturnFrameIfNotEmptyAtomAlt(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Same test against VbaAtom.
        /// </summary>
        public Flowable ReturnFrameIfNotEmptyAtomAlt(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.VbaAtom)))
                return cframe;

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// AmpId check shared by all three first-operand alternatives; only the atom compared
        /// afterwards differs.
        /// </summary>
        public Flowable CheckFunctorAlt(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
                return ReturnFrameIfNotEmptyAtomAlt2(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Same test against VbAtom.
        /// </summary>
        public Flowable ReturnFrameIfNotEmptyAtomAlt2(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.VbAtom)))
                return cframe;

            return KStream.theEmptyStream;
            }

        public Flowable DelegateToFindSolutions(Environment env,Globals globals)
            {
            return EvaluateOneArgumentQuery(env, globals);}

        /// <summary>
        /// Body of procedure 2: calls GetBag on the LibraryInfo value with IdName and FALSE, and
        /// takes the head of the result as goal. If goal is a Bag form with exactly two arguments,
        /// its first argument becomes ModuleNameKey and the result is ModuleNameKey, DotStringAtom
        /// and IdName joined by StringAppend. Any other goal gives UnresolvedAtom.
        /// </summary>
        public Flowable EvaluateOneArgumentQuery(Environment env,Globals globals)
            {Sexp goal = MUtils.the_sexecuting(SymbolCatalog.GetBag, env.lookupVariable(SymbolCatalog.LibraryInfo)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            if ((result = CheckFunctorMatchExpression(goal, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the match stream is the Frame holding ModuleNameKey; adjoining it
                // makes that binding visible to the lookup below.
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil))), null, globals);
            }


            result = PairFrame.nil;
            return WellKnownAtoms.UnresolvedAtom;
            }

        public Flowable CheckFunctorMatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Needs exactly two arguments. For (m x), m is bound to ModuleNameKey and x is accepted
        /// without a binding; one or three arguments drop the match.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (exp.Length() == 2)
                {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ModuleNameKey, exp.car));
                exp = (Compound)exp.cdr;
                exp = (Compound)exp.cdr;
                return cframe;
                }

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Procedure 1's matcher: the single argument must be an AmpDot form with two arguments.
        /// The first is bound to LeftSideOnly, and the second must be an AmpId form whose one
        /// argument is bound to IdName.
        /// </summary>
        public Flowable EvalFirstArgument(Compound exp,Environment env,Globals globals)
            {
            Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return CheckFunctorForArg(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable CheckFunctorForArg(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
                return BindTwoAtoms(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Binds the first argument without inspecting it, then requires exactly one argument to
        /// remain. For example (a (AmpId n)) passes, while (a) and (a b c) fail.
        /// </summary>
        public Flowable BindTwoAtoms(Compound exp,Frame cframe,Environment env,Globals globals)
            {bool fvtest;fvtest = (exp == Compound.nil);if (!fvtest)
                {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSideOnly, exp.car));
                exp = (Compound)exp.cdr;
                }
            else
                return KStream.theEmptyStream;
            fvtest = (exp == Compound.nil || exp.cdr != Compound.nil);if (!fvtest)
                return CheckFunctorForThird(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable CheckFunctorForThird(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
                return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
                }

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Body of procedure 1, written as environment statements that must run in this order
        /// because each reads variables set by earlier ones. Each statement's stream is forced with
        /// forceAllSolutions before the next runs. It resolves LeftSideOnly to CompleteLeftSideType
        /// through GetType, takes its complete name, and asks ComponentInTypeP about IdName only
        /// when CheckSolutionPresent reports a match. If IsComponentInType stays FALSE, a name
        /// equal to MinusOneAtom becomes UnresolvedAtom, and any other name goes through
        /// TryAlternateBinding.
        /// </summary>
        public Flowable DefineAndSolveQuery(Environment env,Globals globals)
            {((Sexp)env.defineVariable(SymbolCatalog.CompleteLeftSideType, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.CompleteLeftSideName, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSideType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.IsComponentInType, Globals.FALSE)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ParentType, Compound.nil)).forceAllSolutions();

            (CheckSolutionPresent(env, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.IsComponentInType, env.lookupVariable(SymbolCatalog.ComponentInTypeP).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSideType).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            (env.lookupVariable(SymbolCatalog.IsComponentInType).getHead() != Globals.FALSE ? Globals.TRUE : (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSideName).crossCons(WellKnownAtoms.MinusOneAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? TryAlternateBinding(env, globals) : env.setVariable(SymbolCatalog.CompleteLeftSideName, WellKnownAtoms.UnresolvedAtom))).forceAllSolutions();
            // CompleteLeftSideName now holds the GetCompleteName value, a parent's lower complete
            // name, or UnresolvedAtom. A name N with IdName x gives N, DotStringAtom and x
            // appended in that order.
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSideName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil))), null, globals);}

        /// <summary>
        /// Fallback used when IsComponentInType is FALSE. It sets ParentType from
        /// GetAncestorAllSources on CompleteLeftSideName. If NullP reports that value empty, the
        /// name stays as it is; otherwise it becomes GetLowerCompleteName of ParentType. The caller
        /// only forces the result, so the variable updates are what count.
        /// </summary>
        public Flowable TryAlternateBinding(Environment env,Globals globals)
            {env.setVariable(SymbolCatalog.ParentType, env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSideName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.ParentType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.CompleteLeftSideName, env.lookupVariable(SymbolCatalog.GetLowerCompleteName).apply(env.lookupVariable(SymbolCatalog.ParentType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // This MinusOneAtom check runs after the ancestor step, so a parent whose lower
            // complete name is MinusOneAtom also ends as UnresolvedAtom.
            return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSideName).crossCons(WellKnownAtoms.MinusOneAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.CompleteLeftSideName, WellKnownAtoms.UnresolvedAtom);}

        /// <summary>
        /// TRUE unless matching the head of CompleteLeftSideType against the AmpType and AmpTypeDot
        /// alternatives returns KStream.theEmptyStream. The Name and R bindings made by the match
        /// are discarded.
        /// </summary>
        public Flowable CheckSolutionPresent(Environment env,Globals globals)
            {Sexp goal = env.lookupVariable(SymbolCatalog.CompleteLeftSideType).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            if ((result = InterleaveAlternate(goal, cframe, env, globals)) != KStream.theEmptyStream)
                return Globals.TRUE;

            result = PairFrame.nil;
            return Globals.FALSE;}

        /// <summary>
        /// The first alternative is an AmpType form with at least one argument; promise label 1
        /// adds an AmpTypeDot form with any arguments.
        /// </summary>
        public Flowable InterleaveAlternate(Sexp exp,Frame cframe,Environment env,Globals globals)
            {Frame bframe = cframe;
            Flowable localstream = null;
            localstream = CheckFunctorAlternateSecond(exp, cframe, env, globals);

            Flowable interleaved = localstream.interleave(new GenericPromise(this, 1, new object[]{exp, bframe, env, globals}));

            return interleaved;}

        public Flowable DelegateToSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
            {{
                return CheckSegmentFunctor(exp, cframe, env, globals);
            }
            }

        public Flowable CheckSegmentFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot)) != null)
                return SegmentRestBinding(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable SegmentRestBinding(Compound exp,Frame cframe,Environment env,Globals globals)
            {return BindSegmentAtom(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Binds R to a SegmentAtom over all arguments of the AmpTypeDot form, so an empty argument
        /// list also matches.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
            {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, new SegmentAtom(exp, Compound.nil)));
            }

        public Flowable CheckFunctorAlternateSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
                return BindFirstSegmentElement(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Needs at least one argument. For (t a b), Name is t and R is a segment over (a b); for
        /// () the frame is dropped.
        /// </summary>
        public Flowable BindFirstSegmentElement(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (exp != Compound.nil)
                {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
                exp = (Compound)exp.cdr;
                }
            else
                return KStream.theEmptyStream;
            return BindSegmentRemainder(exp, exp, cframe, env, globals);}

        public Flowable BindSegmentRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
            {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, new SegmentAtom(exp, Compound.nil)));
            }

        /// <summary>
        /// Procedure 0's matcher: accepts only a single AmpMe form with no arguments and binds
        /// nothing.
        /// </summary>
        public Flowable EvalCdrFlatmap(Compound exp,Environment env,Globals globals)
            {
            Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return CheckFunctorSecond(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable CheckFunctorSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
            {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpMe)) != null)
                return ReturnFrameIfNilAlt(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
            }

        public Flowable ReturnFrameIfNilAlt(Compound exp,Frame cframe,Environment env,Globals globals)
            {if (exp == Compound.nil)
                return cframe;

            return KStream.theEmptyStream;
            }

        /// <summary>
        /// Body of procedure 0: resolves CurrentModuleName through GetType on GlobalSymbolTable and
        /// returns GetLowerCompleteName of that type.
        /// </summary>
        public Flowable EvaluateFirstProcedure(Environment env,Globals globals)
            {
            return env.lookupVariable(SymbolCatalog.GetLowerCompleteName).apply(MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);}


        /// <summary>
        /// Continuation dispatcher: each GenericInternalFunction or GenericPromise created in this
        /// class carries a label, and the label picks the case here. In flatmap steps, arg is one
        /// element of the previous stream, usually a Frame; the promise cases 4, 3 and 1 take all
        /// their inputs from state. State slots are read by position, so each array built at a
        /// creation site must match the casts in its case.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
            {
            Flowable lvalue = null;


            Flowable localstream;
            bool fvtest;
            object[] statearray;
            switch (label)
            {
              // Labels 13, 12, 2 and 0 are the per-frame bodies for apply's CallXOperator mode.
              // Each extends the closure's own env with the frame at the head of arg, keeps it in
              // InternalFunction.addjoinresult, and runs the procedure body once for each matching
              // frame.
              case 13:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                lvalue = ReturnListResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
              case 12:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                lvalue = DelegateToFindSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
              // Second-operand match of procedure 2, run for each frame that passed label 9;
              // state[0] holds the operands after the first.
              case 11:
                lvalue = BindFirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
              case 10:
                lvalue = BindRawSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
              // Keeps arg, the frame, when EvaluateConditional is not FALSE. An empty result drops
              // the frame, and a singleton is compared directly with Globals.FALSE. A longer
              // stream goes through label 8, which yields the frame once per element that is not
              // FALSE, so one frame can come out more than once.
              case 9:
                localstream = null;
                localstream = EvaluateConditional(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);

                fvtest = (localstream != KStream.theEmptyStream);
                if (!fvtest)
                {
                    lvalue = KStream.theEmptyStream;
                }
                else
                {
                    fvtest = !localstream.isSingletonStream();
                    if (!fvtest)
                    {
                        fvtest = localstream == Globals.FALSE;
                        if (!fvtest)
                            return arg;

                        lvalue = KStream.theEmptyStream;
                    }
                    else
                    {
                        Flowable source = localstream;
                        EvalClosure target = this;
                        int nextLabel = 8;
                        statearray = new object[1];statearray[0] = arg;
                        return source.flatmap(new GenericInternalFunction(target, nextLabel, statearray));
                    }
                }
                break;
              // state[0] is the frame saved by label 9; it is returned in place of the condition
              // value.
              case 8:
                fvtest = (arg == Globals.FALSE);
                if (!fvtest)
                    lvalue = (Flowable)state[0];
                else
                    return KStream.theEmptyStream;

                break;
              // After Library is bound, label 6 continues into the symbol-table lookup. Slot 1 of
              // the new state is filled from this closure's env field.
              case 7:
                Flowable boundStream = BindRawExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                EvalClosure boundTarget = this;
                int boundLabel = 6;
                statearray = new object[3];statearray[0] = (Sexp)state[0];statearray[1] = env;statearray[2] = (Globals)state[2];
                lvalue = boundStream.flatmap(new GenericInternalFunction(boundTarget, boundLabel, statearray));
                break;
              case 6:
                lvalue = ForwardToSubclause((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
              // arg is one value from the GetType lookup stream; state[0] is the frame it is bound
              // into as LibraryInfo.
              case 5:
                lvalue = BindExpressionSlot(arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                break;
              // Deferred VbaAtom alternative for procedure 2's first operand, itself interleaved
              // with label 3 for the VbRunAtom alternative. Both start from the same saved frame.
              case 4:
                Flowable firstStream = DelegateToFlatExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                EvalClosure interleaveTarget = this;
                int interleaveLabel = 3;
                statearray = new object[4];statearray[0] = (Sexp)state[0];statearray[1] = (Frame)state[1];statearray[2] = (Environment)state[2];statearray[3] = (Globals)state[3];
                lvalue = firstStream.interleave(new GenericPromise(interleaveTarget, interleaveLabel, statearray));
                break;
              case 3:
                lvalue = DelegateSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
              case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                lvalue = DefineAndSolveQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
              // Deferred AmpTypeDot alternative for CheckSolutionPresent.
              case 1:
                lvalue = DelegateToSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
              case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                lvalue = EvaluateFirstProcedure(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return lvalue;}




        /// <summary>
        /// Selects which procedure apply runs (0, 1, 2 or 3); getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        public EvalClosure(int cid, Environment env, Globals globals) : base(env)
            {
            closureid = cid;}

        /// <summary>
        /// Runs the matcher for closureid on args. When exp is CallXOperator, the body is
        /// flatmapped over every matching frame and the result is a stream. Otherwise the body runs
        /// once, against the first matching frame only: with two matching frames, CallXOperator
        /// mode yields results for both and the other mode yields only the first.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
            {Flowable lvalue = null;
            Flowable localstream = null;


            bool fvtest;
            object[] statearray;
            switch (closureid)
            {
              case 3:
                localstream = EvalFirstExpression(args, env, globals);

                fvtest = (localstream == KStream.theEmptyStream);
                if (!fvtest)
                {
                    fvtest = (exp != SymbolCatalog.CallXOperator);
                    if (!fvtest)
                    {
                        Flowable source = localstream;
                        EvalClosure target = this;
                        int nextLabel = 13;
                        statearray = new object[1];statearray[0] = globals;
                        lvalue = source.flatmap(new GenericInternalFunction(target, nextLabel, statearray));
                    }
                    else
                        lvalue = ReturnListResult(env.adjoin((Frame)localstream.getHead()), globals);
                }
                break;
              case 2:
                localstream = EvalFirstOperand(args, env, globals);

                fvtest = (localstream == KStream.theEmptyStream);
                if (!fvtest)
                {
                    fvtest = (exp != SymbolCatalog.CallXOperator);
                    if (!fvtest)
                    {
                        Flowable source = localstream;
                        EvalClosure target = this;
                        int nextLabel = 12;
                        statearray = new object[1];statearray[0] = globals;
                        lvalue = source.flatmap(new GenericInternalFunction(target, nextLabel, statearray));
                    }
                    else
                        lvalue = DelegateToFindSolutions(env.adjoin((Frame)localstream.getHead()), globals);
                }
                break;
              case 1:
                localstream = EvalFirstArgument(args, env, globals);

                fvtest = (localstream == KStream.theEmptyStream);
                if (!fvtest)
                {
                    fvtest = (exp != SymbolCatalog.CallXOperator);
                    if (!fvtest)
                    {
                        Flowable source = localstream;
                        EvalClosure target = this;
                        int nextLabel = 2;
                        statearray = new object[1];statearray[0] = globals;
                        lvalue = source.flatmap(new GenericInternalFunction(target, nextLabel, statearray));
                    }
                    else
                        lvalue = DefineAndSolveQuery(env.adjoin((Frame)localstream.getHead()), globals);
                }
                break;
              case 0:
                localstream = EvalCdrFlatmap(args, env, globals);

                fvtest = (localstream == KStream.theEmptyStream);
                if (!fvtest)
                {
                    fvtest = (exp != SymbolCatalog.CallXOperator);
                    if (!fvtest)
                    {
                        Flowable source = localstream;
                        EvalClosure target = this;
                        int nextLabel = 0;
                        statearray = new object[1];statearray[0] = globals;
                        lvalue = source.flatmap(new GenericInternalFunction(target, nextLabel, statearray));
                    }
                    else
                        lvalue = EvaluateFirstProcedure(env.adjoin((Frame)localstream.getHead()), globals);
                }
                break;
            }
                      
            // Reached with localstream equal to theEmptyStream when the matcher rejected args.
            // CallXOperator mode returns no solutions. Otherwise a SymbolAtom exp is returned as
            // the value, and any other exp, including null, raises OutOfTheLanguageException.
            fvtest = (localstream != KStream.theEmptyStream);
            if (!fvtest)
            {
                fvtest = (exp != SymbolCatalog.CallXOperator);
                    if (!fvtest)
                        lvalue = KStream.theEmptyStream;
                    else
                    {
                        fvtest = !(exp is SymbolAtom);
                        if (!fvtest)
                            lvalue = exp;
                        else
                            throw new OutOfTheLanguageException(exp);
                    }
            }
            return lvalue;}

        
        
        /// <summary>
        /// Returns a new closure with the same closureid bound to the given env, so the copy runs
        /// the same procedure in that environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
            {
            return new EvalClosure(closureid, env, null);}
    }
}
