/*
 * A closure that matches an argument list against one of four clause patterns, picked by
 * closureid, and evaluates that clause's body in the closure environment adjoined with the frame
 * the match produced. Each pattern walks the list, binds Value (and for some clauses ArgType) into
 * a frame, and for clauses 1–3 runs a guard that can reject the frame. When exp is Callxoperator,
 * every surviving frame is fed through flatmap to call, whose labels resume the work. In any other
 * mode only the first frame's body runs. The continuation labels share the static
 * InternalFunction.addjoinresult, and clauses 3 and 2 lazily fill cached static VbNameTable slots.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Closures20
{
    [System.Serializable]
    public class MatchClosure4 : ClosureAtom
    {
        /// <summary>
        /// Selects the clause apply runs. Only 0 to 3 are handled; any other id leaves matchresult
        /// null, so apply returns the null successresult.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the base class and becomes the environment every clause body adjoins its
        /// match frame to.
        /// </summary>
        public MatchClosure4(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// For example, with closureid 0 and args (T v), BindTwoArguments yields a frame binding
        /// ArgType=T and Value=v. ReturnFirstBinding then applies ForceType to (T v) in env
        /// extended by that frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable matchresult = null, successresult = null;
            switch (closureid)
            {
                case 3:
                    // Outside Callxoperator mode only getHead, the first frame of the match
                    // stream, is used, so later frames are ignored.
                    matchresult = MatchFirstArgument(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            return EmitClauseOutput(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                        }
                        else
                        {
                            // Label 8 in call adjoins each frame and runs EmitClauseOutput, so
                            // every matching frame contributes output to one combined stream.
                            return matchresult.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    matchresult = MatchListElements(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            return DefineResultVariable(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                        }
                        else
                        {
                            // Label 6 makes call run DefineResultVariable for each frame of the
                            // stream.
                            return matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matchresult = MatchSecondArgument(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            return BuildPairList(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 makes call run BuildPairList for each frame of the stream.
                            return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    matchresult = BindTwoArguments(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        // Clause 0 has no Callxoperator branch: BindTwoArguments returns at most
                        // one frame, and its body is always run once on that frame.
                        return ReturnFirstBinding(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                    }
                    break;
            }
            // A failed match never throws in Callxoperator mode; it gives the empty stream so the
            // caller can try other alternatives.
            if (matchresult == KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.Callxoperator)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    // Outside Callxoperator mode, a symbol exp is handed back unchanged on
                    // failure, and any other exp raises OutOfTheLanguageException.
                    if (exp is SymbolAtom)
                    {
                        return exp;
                    }
                }
                throw new OutOfTheLanguageException(exp);
            }
            return successresult;
        }

        /// <summary>
        /// Keeps the clause id but binds to the given environment. globals is passed as null
        /// because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure4(closureid, env, null);
        }

        /// <summary>
        /// Dispatches continuations created by flatmap. Labels 8, 6 and 2 run a clause body on one
        /// matched frame. Labels 5, 3 and 1 resume a list match with state laid out as [remaining
        /// list, env, globals]. Labels 7, 4 and 0 filter guard results.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 8:
                    // The adjoined environment goes through the static addjoinresult and is read
                    // back at once, so the value only holds until the next continuation overwrites
                    // it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EmitClauseOutput(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                case 4:
                case 0:
                    // arg is one element of a guard's result stream. FALSE drops it, and any other
                    // value yields the frame saved in state[0] when the guard was set up.
                    if ((object)arg == Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    result = (Flowable)state[0];
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = DefineResultVariable(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    // arg is the frame produced by matching the first list element; state[0] is
                    // the rest of the list that still has to match.
                    result = MatchLastElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = ExpectNoRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildPairList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    result = MatchThirdArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Needs exactly two arguments. The first is bound to ArgType unconditionally. The second
        /// must satisfy AMHelper.isType with VbIdReference before it is bound to Value. Example: (T
        /// x) passes; (T) and (T x y) give the empty stream.
        /// </summary>
        public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(UpgradeSymbols.ArgType, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return ContinueAfterFirst(BindIfType(exp.car, frame, env, globals), env, globals);
        }

        /// <summary>
        /// The guard pattern repeated in ContinueAfterElement and ContinueAfterThird. An empty
        /// guard fails. A single result passes the frame through unless it is FALSE. A longer
        /// stream is filtered element by element through label 7.
        /// </summary>
        public Flowable ContinueAfterFirst(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                // matchresult is the frame returned by BindIfType, so it is cast back to Frame to
                // extend the environment the guard reads Value from.
                result = ExecuteSubgoal(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream() == true)
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// The guard for clause 3: runs the_sexecuting on IsRefParam with the Value bound by the
        /// match.
        /// </summary>
        public Flowable ExecuteSubgoal(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(UpgradeSymbols.IsRefParam, env.lookupVariable(UpgradeSymbols.Value));
        }

        /// <summary>
        /// Fails with the empty stream unless exp has the VbIdReference type. Otherwise it returns
        /// a new frame that also binds Value.
        /// </summary>
        public Flowable BindIfType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(UpgradeSymbols.VbIdReference, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The SetIsRefParam call is applied to (FALSE) and forced before the output is built, so
        /// its effect happens first and its solutions are discarded. The argument list (FALSE) is
        /// created once and cached in VbNameTable.CompoundSlot28.
        /// </summary>
        public Flowable EmitClauseOutput(Environment env, Globals globals)
        {
            Flowable setResult;
            setResult = MUtils.the_sexecuting(UpgradeSymbols.SetIsRefParam, env.lookupVariable(UpgradeSymbols.Value));
            if (VbNameTable.CompoundSlot28 == null)
            {
                VbNameTable.CompoundSlot28 = new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil);
            }
            setResult.apply(VbNameTable.CompoundSlot28, null, globals).forceAllSolutions();
            // The crossCons chain gives MakeDotnetParamByref, in order: TRUE, StatementsControl,
            // ArgType, ToRes applied to ArgType, Value, and ForceType applied to (ArgType Value).
            return env.lookupVariable(UpgradeSymbols.MakeDotnetParamByref).apply(((Sexp)Globals.TRUE).crossCons(
                 env.lookupVariable(UpgradeSymbols.StatementsControl).crossCons(env.lookupVariable(UpgradeSymbols.ArgType).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.ArgType).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Value).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.ArgType).crossCons(env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)))))
              ), null, globals);
        }

        /// <summary>
        /// The first element must be a form headed by AmpVariant with nothing after it. Label 5
        /// then requires exactly one more element, binds it to Value and runs TestNegatedCondition.
        /// Example: ((AmpVariant) v) matches; an empty list or a missing v fails.
        /// </summary>
        public Flowable MatchListElements(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return MatchFunctorArgs(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                    exp.cdr, env, globals
                    }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Gets the list left after the first element. Exactly one element must remain.
        /// </summary>
        public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return ContinueAfterElement(BindSingleValue(exp.car, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Same guard handling as ContinueAfterFirst, but it filters streamed guard results through
        /// label 4.
        /// </summary>
        public Flowable ContinueAfterElement(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                result = null;
                result = TestNegatedCondition(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream() == true)
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 4, new object[] {
                        matchresult
                        }));
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the type of Value by running GetType on SymbolTableStar, then applies TypeIsColor
        /// to (that type, FALSE). A FALSE head rejects the frame. Otherwise the GenerateCsharp
        /// value becomes the guard result, so the clause also fails when GenerateCsharp holds
        /// FALSE.
        /// </summary>
        public Flowable TestNegatedCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.TypeIsColor).apply(
                MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE ?
                Globals.FALSE : env.lookupVariable(UpgradeSymbols.GenerateCsharp);
        }

        /// <summary>
        /// Binds the remaining element to Value without any type check; the guard does the
        /// filtering.
        /// </summary>
        public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Succeeds only for a form headed by AmpVariant. Its arguments are handed to EndOfArgs,
        /// which requires there be none.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
            {
                return EndOfArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EndOfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First defines ResValue as ToRes applied to Value and forces it. If CheckAnyMatch finds
        /// ResValue is not already a KeywordFuncall of the KeywordId
        /// DrawingColorTranslatorToOleName, ResValue is replaced by that call wrapped around it. An
        /// already wrapped value is therefore not wrapped twice.
        /// </summary>
        public Flowable DefineResultVariable(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.ResValue, env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            if (CheckAnyMatch(env, globals).getHead() == Globals.FALSE)
            {
                if (VbNameTable.CompoundSlot29 == null)
                {
                    // The one-element list holding DrawingColorTranslatorToOleName is built once
                    // and cached in a static slot shared by every instance.
                    VbNameTable.CompoundSlot29 = new Compound((Sexp)VbNameTable.DrawingColorTranslatorToOleName, (Compound)Compound.nil);
                }
                env.setVariable(UpgradeSymbols.ResValue, env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot29, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResValue).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            }
            return env.lookupVariable(UpgradeSymbols.ResValue);
        }

        /// <summary>
        /// Reduces the pattern match on ResValue's head to TRUE or FALSE. Only whether a frame
        /// exists matters; the frame itself is discarded.
        /// </summary>
        public Flowable CheckAnyMatch(Environment env, Globals globals)
        {
            Sexp result = env.lookupVariable(UpgradeSymbols.ResValue).getHead();
            Flowable matchresult = null;
            matchresult = MatchPatternAgainst(result, PairFrame.nil, env, globals);
            if (matchresult != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// ResValue must be a form headed by KeywordFuncall. Its arguments go on to
        /// MatchRemainingArgs.
        /// </summary>
        public Flowable MatchPatternAgainst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordFuncall)) != null)
            {
                return MatchRemainingArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match MatchSymbolExpression. Label 3 then requires exactly one
        /// further argument. An argument list with no elements fails.
        /// </summary>
        public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchSymbolExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                    exp.cdr, env, globals
                    }));
            }
            else
            {

                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Accepts only a list with exactly one element, returning the incoming frame unchanged
        /// because that element is not bound.
        /// </summary>
        public Flowable ExpectNoRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }

        /// <summary>
        /// The element must be a form headed by KeywordId. Its arguments are checked by
        /// MatchNamedAtom.
        /// </summary>
        public Flowable MatchSymbolExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null)
            {
                return MatchNamedAtom(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The KeywordId form must have exactly one argument, equalp to
        /// DrawingColorTranslatorToOleName; anything else fails.
        /// </summary>
        public Flowable MatchNamedAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbNameTable.DrawingColorTranslatorToOleName))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }

        /// <summary>
        /// Same shape as MatchListElements: an AmpVariant form with no arguments, then exactly one
        /// element bound to Value through label 1. The guard here is TestSecondCondition instead.
        /// </summary>
        public Flowable MatchSecondArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return MatchSecondExpression(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                    exp.cdr, env, globals
                    }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return ContinueAfterThird(BindSecondValue(exp.car, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Same guard handling as ContinueAfterFirst, with streamed guard results filtered through
        /// label 0.
        /// </summary>
        public Flowable ContinueAfterThird(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                result = null;
                result = TestSecondCondition(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream() == true)
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new object[] {
                        matchresult
                        }));
                }
                return result;
            }
        }

        /// <summary>
        /// Applies IsEnum to the type GetType gives for Value. A FALSE head rejects the frame, and
        /// otherwise the guard result is the GenerateCsharp value.
        /// </summary>
        public Flowable TestSecondCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsEnum).apply(
                MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals
              ).getHead() == Globals.FALSE ? Globals.FALSE
                : env.lookupVariable(UpgradeSymbols.GenerateCsharp);
        }

        public Flowable BindSecondValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp));
            return cframe;
        }

        public Flowable MatchSecondExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
            {
                return EndOfSecondArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EndOfSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The clause 1 body: applies KeywordCast to two values, ToRes of Value and the result of
        /// KeywordInteger called with no arguments.
        /// </summary>
        public Flowable BuildPairList(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordInteger).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Uses Length, so only a list of exactly two elements matches. ArgType takes the first
        /// element and Value the second, and no type check is made.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.ArgType, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The clause 0 body: applies ForceType to (ArgType Value). This is the same call
        /// EmitClauseOutput places last in its output list.
        /// </summary>
        public Flowable ReturnFirstBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.ArgType).crossCons(env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil)), null, globals);
        }
    }
}
