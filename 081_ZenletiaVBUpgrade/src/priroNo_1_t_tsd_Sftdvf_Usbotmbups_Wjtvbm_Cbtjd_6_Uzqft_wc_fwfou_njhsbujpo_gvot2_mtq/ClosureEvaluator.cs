/*
 * Implements nine pattern-matching closures, chosen by closureid, that rewrite parsed VB sub
 * declarations and the statement trees inside their bodies. Each apply case first matches its
 * argument list against a fixed shape, producing a Frame of bindings or KStream.theEmptyStream,
 * and then evaluates a body in the closure's environment adjoined with that frame. The body builds
 * new expressions by applying symbols looked up in the environment. When a match step can yield
 * several frames, further work is deferred through GenericInternalFunction and GenericPromise
 * objects that call back into call with a numeric label and saved state. Closure 3 rewrites a
 * two-parameter handler body and installs closures 4, 5, 6 and 8 as tree-rewriting helpers, and
 * closure 6 uses closure 7 per operand. Closure 0, helped by closure 1, extends a sub's Handles
 * clause, and closure 2 replaces a sub's parameter list.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    /// <summary>
    /// A ClosureAtom whose matcher and body are fixed by closureid. Instances for ids 1, 4, 5, 6, 7
    /// and 8 are created inside other closures' bodies with the environment current at that point,
    /// so their lookups and setVariable calls reach that environment's bindings.
    /// </summary>
    [System.Serializable()]
    public class ClosureEvaluator : ClosureAtom
    {
        /// <summary>
        /// Closure 3's matcher takes an argument list of exactly three items and binds them in
        /// order to EventParamName, Args and Body. Any other length is no match. Each cdr step
        /// moves to the next item.
        /// </summary>
        public Flowable BindThreeFrames(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.EventParamName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Body, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 3's body only forwards to RunLoopBody, using the environment that already holds
        /// the three bindings.
        /// </summary>
        public Flowable RunLoopEntry(Environment env, Globals globals)
        {
            return RunLoopBody(env, globals);
        }

        /// <summary>
        /// Looks for a parameter list of exactly two VbArg forms. On a match it returns a sequence
        /// with three parts: a definition of the first parameter's name from the event parameter's
        /// KeyCodeName member, a definition of the second's from its KeyDataName member divided by
        /// SixtyFiveKInt, and then the body. Unless the error handler check below keeps it as is,
        /// the body is wrapped in a try form.
        /// </summary>
        public Flowable RunLoopBody(Environment env, Globals globals)
        {
            // Args is read as one expression. Only a SegmentAtom whose elements match two VbArg
            // forms gets past ExpandSegmentValue.
            Sexp _a = env.lookupVariable(Symbols.Args).getHead();
            Flowable _matchresult = null;
            Frame _scope = PairFrame.nil;
            // When there is no match, Body is returned untouched. Examples are Args not being a
            // segment, or a segment of one or three arguments. The empty frame adjoined first adds
            // no bindings.
            if (KStream.theEmptyStream == (_matchresult = ExpandSegmentValue(_a, _scope, env, globals)))
            {
                env = env.adjoin((Frame)PairFrame.nil.getHead());
                return env.lookupVariable(Symbols.Body);
            }

            // Only the first solution is used. It binds SymbolF1, Type1 and KeyCode from the first
            // argument and SymbolF2, Type2 and Shift from the second, so KeyCode and Shift hold
            // the third fields that the definitions below use as names.
            env = env.adjoin((Frame)_matchresult.getHead());
            Flowable sequence = env.lookupVariable(Symbols.SeqSymbol);

            // Builds Dot(Id(event parameter), Id(KeyCodeName)). Each constructor receives a list
            // built with crossCons and ending in Compound.nil. CompoundSlot032 caches Id's
            // argument list the first time it is needed, and later calls reuse it.
            Flowable keyCodeAccess = env.lookupVariable(Symbols.DotSymbol).apply(
                env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(
                    env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot032 ?? (CachedConstants.CompoundSlot032 = new Compound(CachedConstants.KeyCodeName, Compound.nil)), null, globals).crossCons(
                        Compound.nil)), null, globals);
            Flowable keyCodeDefinition;
            // When GenerateCsharp is not FALSE, the member access is wrapped as Cast(access,
            // Integer()), giving Def(KeyCode, Integer(), Cast(access, Integer())). Otherwise the
            // access is the defined value directly.
            if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Globals.FALSE)
            {
                keyCodeDefinition = env.lookupVariable(Symbols.DefSymbol).apply(
                    env.lookupVariable(Symbols.KeyCode).crossCons(
                        env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(
                            env.lookupVariable(Symbols.CastSymbol).apply(
                                keyCodeAccess.crossCons(
                                    env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(
                                        Compound.nil)), null, globals).crossCons(
                                Compound.nil))), null, globals);
            }
            else
            {
                keyCodeDefinition = env.lookupVariable(Symbols.DefSymbol).apply(
                    env.lookupVariable(Symbols.KeyCode).crossCons(
                        env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(
                            keyCodeAccess.crossCons(
                                Compound.nil))), null, globals);
            }

            // Same shape as keyCodeAccess but reads the KeyDataName member, with Id's argument
            // list cached in CompoundSlot031.
            Flowable shiftAccess = env.lookupVariable(Symbols.DotSymbol).apply(
                env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(
                    env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot031 ?? (CachedConstants.CompoundSlot031 = new Compound(CachedConstants.KeyDataName, Compound.nil)), null, globals).crossCons(
                        Compound.nil)), null, globals);
            Flowable shiftDefinition;
            // Shift is defined as the key data member divided by the constant SixtyFiveKInt. For
            // C# output the member is cast to Integer first, so the dividend becomes Cast(access,
            // Integer()).
            if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Globals.FALSE)
            {
                shiftDefinition = env.lookupVariable(Symbols.DefSymbol).apply(
                    env.lookupVariable(Symbols.Shift).crossCons(
                        env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(
                            env.lookupVariable(Symbols.DivideOperator).apply(
                                env.lookupVariable(Symbols.CastSymbol).apply(
                                    shiftAccess.crossCons(
                                        env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(
                                            Compound.nil)), null, globals).crossCons(
                                    CachedConstants.SixtyFiveKInt.crossCons(
                                        Compound.nil)), null, globals).crossCons(
                                Compound.nil))), null, globals);
            }
            else
            {
                shiftDefinition = env.lookupVariable(Symbols.DefSymbol).apply(
                    env.lookupVariable(Symbols.Shift).crossCons(
                        env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(
                            env.lookupVariable(Symbols.DivideOperator).apply(
                                shiftAccess.crossCons(
                                    CachedConstants.SixtyFiveKInt.crossCons(
                                        Compound.nil)), null, globals).crossCons(
                                Compound.nil))), null, globals);
            }

            // GenerateCsharp negated into TRUE or FALSE.
            Flowable notCsharp = env.lookupVariable(Symbols.GenerateCsharp).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            Flowable keepsErrorHandler = Globals.FALSE;
            // The error handler check runs only when not generating C# and the
            // SwitchableFeatureManager reports SwFeatureOnErrorLeaveSame as on. Because of the &&,
            // the feature query is skipped for C# output, and keepsErrorHandler then stays FALSE.
            if (notCsharp.getHead() != Globals.FALSE
                && MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureOnErrorLeaveSame).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                // Renders Body to text with Format and the SpaceTildeAText control string. It then
                // applies StringContains to OnErrorGotoMarker and that text.
                keepsErrorHandler = env.lookupVariable(Symbols.StringContains).apply(
                    CachedConstants.OnErrorGotoMarker.crossCons(
                        env.lookupVariable(Symbols.Format).apply(
                            Compound.nil.crossCons(
                                CachedConstants.SpaceTildeAText.crossCons(
                                    env.lookupVariable(Symbols.Body).crossCons(
                                        Compound.nil))), null, globals).crossCons(
                        Compound.nil)), null, globals);
            }

            Flowable body;
            // A body for which the check above is not FALSE is kept exactly as written. Every
            // other body gets the try wrapper.
            if (keepsErrorHandler.getHead() != Globals.FALSE)
            {
                body = env.lookupVariable(Symbols.Body);
            }
            else
            {
                Flowable trySymbol = env.lookupVariable(Symbols.TrySymbol);
                // DefineHelperProcedures installs the helper closures in env and returns the
                // rewritten Body. crossAppend splices that result's elements in as the arguments
                // of Seq, instead of nesting the body as a single argument.
                Flowable tryBody = env.lookupVariable(Symbols.SeqSymbol).apply(DefineHelperProcedures(env, globals).crossAppend(Compound.nil), null, globals);
                // Builds Assign(Dot(Id(event parameter), Id(HandledName)), Equals(Id(KeyCode),
                // ZeroInt)). This sets the event's HandledName member from comparing the KeyCode
                // parameter with ZeroInt.
                Flowable handledAssignment = env.lookupVariable(Symbols.AssignSymbol).apply(
                    env.lookupVariable(Symbols.DotSymbol).apply(
                        env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(
                            env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot030 ?? (CachedConstants.CompoundSlot030 = new Compound(CachedConstants.HandledName, Compound.nil)), null, globals).crossCons(
                                Compound.nil)), null, globals).crossCons(
                        env.lookupVariable(Symbols.EqualsSymbol).apply(
                            env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.KeyCode).crossCons(Compound.nil), null, globals).crossCons(
                                CachedConstants.ZeroInt.crossCons(
                                    Compound.nil)), null, globals).crossCons(
                            Compound.nil)), null, globals);
                // The wrapper has the form Try(Seq(body...),
                // Catches(Finally(Seq(handledAssignment)))). Finally is passed as the only
                // argument of Catches.
                body = trySymbol.apply(
                    tryBody.crossCons(
                        env.lookupVariable(Symbols.CatchesSymbol).apply(
                            env.lookupVariable(Symbols.FinallySymbol).apply(
                                env.lookupVariable(Symbols.SeqSymbol).apply(
                                    handledAssignment.crossCons(Compound.nil), null, globals).crossCons(
                                Compound.nil), null, globals).crossCons(
                            Compound.nil), null, globals).crossCons(
                        Compound.nil)), null, globals);
            }

            // Returns Seq(keyCodeDefinition, shiftDefinition, body), so both parameter definitions
            // come before the body in the generated sequence.
            return sequence.apply(keyCodeDefinition.crossCons(shiftDefinition.crossCons(body.crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Installs the rewriting helpers in env and runs them over Body. EvalNewStruct becomes
        /// closure 4. SchReplaceTempFunction is defined in turn as the bare symbol and then as
        /// closures 5, 6 and 8. Each definition is forced before the next line runs.
        /// Environment.defineVariable decides how repeated definitions of one name combine.
        /// Closures 6 and 8 capture this env, so closure 8 sees the Shift binding from
        /// RunLoopBody's match.
        /// </summary>
        public Flowable DefineHelperProcedures(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.EvalNewStruct, new ClosureEvaluator(4, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, Symbols.SchReplaceTempFunction).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new ClosureEvaluator(5, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new ClosureEvaluator(6, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new ClosureEvaluator(8, env, globals)).forceAllSolutions();
            // Applies whatever SchReplaceTempFunction resolves to at this point, with Body as its
            // only argument.
            return env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.Body).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Closure 8's matcher accepts exactly one argument of the form Cast(Id(name), Integer()),
        /// where name must equal the Shift binding. The chain below checks, in order, the Cast
        /// functor, the Id operand, the equality test and the trailing Integer() with no operands.
        /// </summary>
        public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateTaggedArguments(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateTaggedArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the functor is not CastSymbol and
            // the argument is no match. A non-null result is cast to Compound, and its cdr holds
            // the operands.
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastSymbol)))
            {
                return MapArgumentsFlatten(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first Cast operand with EvaluateCallTarget. Each resulting frame is then
        /// flatmapped through call label 14, which matches the remaining operands. An empty operand
        /// list is no match.
        /// </summary>
        public Flowable MapArgumentsFlatten(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable a = EvaluateCallTarget(exp.car, cframe, env, globals);
                return a.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 14 with the operands after the first one. Exactly one must remain,
        /// so Cast(Id(x)) and Cast(Id(x), Integer(), y) both fail.
        /// </summary>
        public Flowable EvaluateFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckOperandFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The remaining operand must have IntegerSymbol as its functor.
        /// </summary>
        public Flowable CheckOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerSymbol)))
            {
                return CollectOperandFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Integer must have no operands, so Integer(y) is no match. On success the frame built by
        /// the earlier steps is passed through unchanged.
        /// </summary>
        public Flowable CollectOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return (cframe);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first Cast operand must be an Id form. Its operands go on to EvaluateBindingList.
        /// </summary>
        public Flowable EvaluateCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)))
            {
                return EvaluateBindingList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Id must have exactly one operand. That operand is bound to Name, and the frame is then
        /// filtered by ReduceMatchResult.
        /// </summary>
        public Flowable EvaluateBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ReduceMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps the frame only when the IsEqualValue test in MatchPatternCall is not FALSE. A
        /// singleton result is decided here. A result with several values is flatmapped through
        /// label 13, which yields the frame once for each non-FALSE value. Example: if Name is
        /// bound to the same value as Shift, the test gives a non-FALSE singleton and the frame is
        /// returned. A different name gives FALSE and an empty stream.
        /// </summary>
        public Flowable ReduceMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;

            Flowable return_value = null;
            // The test runs in env adjoined with the candidate frame. Name therefore resolves to
            // the matched Id operand, while Shift resolves in the closure's own environment.
            return_value = MatchPatternCall(env.adjoin((Frame)matchresult), globals);
            if (return_value == KStream.theEmptyStream) return KStream.theEmptyStream;
            if (return_value.isSingletonStream())
            {
                if (return_value != Globals.FALSE) return_value = matchresult; else return_value = KStream.theEmptyStream;
            }
            else return_value = return_value.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
            return return_value;
        }

        /// <summary>
        /// Compares the matched Id operand with the Shift binding using IsEqualValue.
        /// </summary>
        public Flowable MatchPatternCall(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.Name).crossCons(
                    env.lookupVariable(Symbols.Shift).crossCons(
                        Compound.nil)), null, globals);
        }

        public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Name, exp));
            return cframe;
        }

        /// <summary>
        /// Closure 8's body replaces the matched form with Id(Shift), dropping the cast. Example:
        /// with Shift bound to s, Cast(Id(s), Integer()) is rewritten to Id(s).
        /// </summary>
        public Flowable ApplyCollectedValues(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.Shift).crossCons(
                    Compound.nil), null, globals);
        }

        /// <summary>
        /// Closure 6's matcher takes exactly one argument, which must pass wfeCheckExpression. It
        /// binds Functor to the form's head, Rest to a segment over the operands and
        /// OriginalStructure to the whole form.
        /// </summary>
        public Flowable BindSegmentHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateSegmentItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Splits the form into its parts first. Then label 11 adds the OriginalStructure binding
        /// to each resulting frame; exp is saved in the state so that the unsplit form is what gets
        /// bound.
        /// </summary>
        public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = CheckSegmentExpression(exp, cframe, env, globals);
            return a.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, env, globals }));
        }

        public Flowable AddSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure, exp));
            return cframe;
        }

        /// <summary>
        /// When wfeCheckExpression returns null the argument is no match. Otherwise its result is
        /// treated as a Compound and split.
        /// </summary>
        public Flowable CheckSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeCheckExpression(exp)))
            {
                return BindSegmentItems((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty compound has no functor and is no match. Otherwise the head goes to Functor and
        /// the operands to Rest.
        /// </summary>
        public Flowable BindSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Functor, exp.car));
            exp = exp.cdr;
            return WrapSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest is a SegmentAtom running from the first operand to Compound.nil, so it covers every
        /// operand.
        /// </summary>
        public Flowable WrapSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Closure 6's body rewrites each operand through closure 7 and rebuilds the form only if
        /// some operand changed. IsChanged is defined FALSE here. Closure 7 is created with this
        /// env, so its setVariable reaches this binding. If nothing changed, the original form
        /// object is returned as is. Otherwise EvalNewStruct, which is closure 4, builds a new node
        /// from OriginalStructure, Functor and NewElements.
        /// </summary>
        public Flowable EvaluateTopLevelForm(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.IsChanged, Globals.FALSE).forceAllSolutions();
            // MapSegment applies closure 7 to each operand in Rest. Forcing all solutions makes
            // every call, and so every IsChanged update, happen before the test below reads the
            // flag.
            env.defineVariable(Symbols.NewElements, env.lookupVariable(Symbols.MapSegment).apply(new ClosureEvaluator(7, env, globals).crossCons(
                    env.lookupVariable(Symbols.Rest).crossCons(
                        Compound.nil)), null, globals)).forceAllSolutions();
            if (env.lookupVariable(Symbols.IsChanged).getHead() == Globals.FALSE)
            {
                return env.lookupVariable(Symbols.OriginalStructure);
            }
            return env.lookupVariable(Symbols.EvalNewStruct).apply(env.lookupVariable(Symbols.OriginalStructure).crossCons(
                    env.lookupVariable(Symbols.Functor).crossCons(
                        env.lookupVariable(Symbols.NewElements).crossCons(
                            Compound.nil))), null, globals);
        }

        /// <summary>
        /// Closure 7's matcher takes exactly one argument and binds it to X. Zero or two arguments
        /// are no match.
        /// </summary>
        public Flowable BindNamedSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.X, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 7's body rewrites one operand X through SchReplaceTempFunction, which recurses
        /// into nested forms, and returns the result Res. When IsEqual reports that X and Res
        /// differ, IsChanged in the creating environment becomes TRUE. An operand that comes back
        /// equal leaves the flag as it was.
        /// </summary>
        public Flowable UpdateFlagVariable(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.Res, env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            Flowable notEqual = env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Res).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            if (notEqual.getHead() != Globals.FALSE)
            {
                env.setVariable(Symbols.IsChanged, Globals.TRUE).forceAllSolutions();
            }
            return env.lookupVariable(Symbols.Res);
        }

        /// <summary>
        /// Closure 5's matcher has the same one-argument shape as closure 7 and binds X.
        /// </summary>
        public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.X, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 5's body returns X unchanged, so closure 5 is the identity on a single argument.
        /// </summary>
        public Flowable LookupBoundSymbol(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.X);
        }

        /// <summary>
        /// Closure 4's matcher takes exactly three arguments and binds them in order to OldStruct,
        /// Functor and NewElements. This matches the three-argument EvalNewStruct call in
        /// EvaluateTopLevelForm.
        /// </summary>
        public Flowable BindThreeSymbols(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.OldStruct, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Functor, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewElements, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 4's body builds the replacement node by applying a constructor to NewElements,
        /// spliced in as separate arguments by crossAppend. When IsNull of env.optimize() is FALSE,
        /// the constructor comes from evaluating Functor with Eval against that value. Otherwise
        /// Functor itself is applied.
        /// </summary>
        public Flowable EvaluateDefinitionForm(Environment env, Globals globals)
        {
            Flowable newStruct;
            if (env.lookupVariable(Symbols.IsNull).apply(((Sexp)env.optimize()).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
            {
                newStruct = env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(
                        ((Sexp)env.optimize()).crossCons(
                            Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewElements).crossAppend(Compound.nil), null, globals);
            }
            else
            {
                newStruct = env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.NewElements).crossAppend(Compound.nil), null, globals);
            }
            // The node is stored as NewStruct, and the value returned at the end is read back from
            // that variable.
            env.defineVariable(Symbols.NewStruct, newStruct).forceAllSolutions();

            Flowable isNull = env.lookupVariable(Symbols.IsNull).apply(CachedConstants.CompoundSlot033
                ?? (CachedConstants.CompoundSlot033 = new Compound(Compound.nil, Compound.nil)), null, globals);
            Flowable notNull = isNull.getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            if (notNull.getHead() != Globals.FALSE)
            {
                env.setVariable(Symbols.NewStruct, ((Sexp)Compound.nil).apply(env.lookupVariable(Symbols.OldStruct).crossCons(
                        env.lookupVariable(Symbols.NewStruct).crossCons(
                            Compound.nil)), null, globals)).forceAllSolutions();
            }
            return env.lookupVariable(Symbols.NewStruct);
        }

        /// <summary>
        /// Matches the parameter list used by RunLoopBody. Only a SegmentAtom is accepted, and its
        /// elements are matched in order.
        /// </summary>
        public Flowable ExpandSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp as SegmentAtom))
            {
                return MapSegmentElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element as VbArg(f1, t1, n), binding SymbolF1, Type1 and KeyCode.
        /// Label 10 then requires exactly one more VbArg, binding SymbolF2, Type2 and Shift.
        /// Example: two VbArg forms whose third fields are a and b give KeyCode a and Shift b. A
        /// segment of one or three elements gives no match.
        /// </summary>
        public Flowable MapSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable a = CheckFunctorExpression(exp.car, cframe, env, globals);
                return a.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 10 with the elements after the first one. Exactly one must remain.
        /// </summary>
        public Flowable EvaluateFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckFunctorSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second element must be a VbArg form.
        /// </summary>
        public Flowable CheckFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol)))
            {
                return BindThreeRecords(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second VbArg must have exactly three operands. Its third operand is bound to Shift.
        /// </summary>
        public Flowable BindThreeRecords(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.SymbolF2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Type2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Shift, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element must be a VbArg form.
        /// </summary>
        public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol)))
            {
                return BindThreeOperators(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first VbArg must have exactly three operands. Its third operand is bound to KeyCode.
        /// </summary>
        public Flowable BindThreeOperators(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.SymbolF1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Type1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.KeyCode, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 2's matcher takes one argument of the form VbSubDecl(modifiers, type, name,
        /// args, imps, body, handles), whose name string must contain the CharAtomUnderscore
        /// character. The steps below do the following in order: bind Modifiers and TypeName, split
        /// the name into CompName and EventName, bind MethodName to the whole name, and bind the
        /// last four operands.
        /// </summary>
        public Flowable EvaluateStartExpression(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckStartFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckStartFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)))
            {
                return BindStartOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Each of the first three operands must exist, so a shorter list is no match. The third
        /// operand is matched by EvaluateStartValue, and the rest goes to label 8, which needs
        /// exactly four more. The form therefore needs seven operands in all.
        /// </summary>
        public Flowable BindStartOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.TypeName, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable a = EvaluateStartValue(exp.car, cframe, env, globals);
            return a.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Binds Args, Imps, Body and HandlesName in that order. Any count other than four
        /// remaining operands is no match.
        /// </summary>
        public Flowable BindFourStartSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Body, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.HandlesName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Splits the name string first. Then label 7 binds MethodName to the whole, unsplit name
        /// in each resulting frame.
        /// </summary>
        public Flowable EvaluateStartValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = ExpandStringAtom(exp, cframe, env, globals);
            return a.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }

        public Flowable BindStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.MethodName, exp));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom name is accepted. Its characters are matched as a list.
        /// </summary>
        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp as StringAtom))
            {
                return MapCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MapCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateCharSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries split points from left to right. CompName is bound to a SegmentAtom from the start
        /// of the name to the current position, and setEnd moves its end forward as the loop
        /// advances. At the first position that produces a match, the match is returned interleaved
        /// with a promise (label 6) that resumes the search one character later, so later split
        /// points are produced lazily.
        /// </summary>
        public Flowable EvaluateCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            Frame _cframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, segment));
            while (exp != Compound.nil)
            {
                if (KStream.theEmptyStream != (a = SkipLeadingMarker(exp, cframe, env, globals)))
                {
                    return a.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, _cframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // After the loop exp is nil, and SkipLeadingMarker on nil is no match. A name without
            // the marker character therefore fails, and so does an empty name.
            return SkipLeadingMarker(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the current character is the CharAtomUnderscore marker. The
        /// characters after it are matched as EventName.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return EvaluateSegmentList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EventName to the segment after the marker and walks it, failing as soon as another
        /// marker appears, so only a split at the last marker succeeds. Example: for a_b_c, the
        /// split after a fails because b_c holds a marker. The split after a_b succeeds with
        /// CompName a_b and EventName c. A marker as the last character gives an empty EventName.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            Frame _cframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, segment));
            while (exp != Compound.nil)
            {
                // Each character is checked against _cframe, the frame without EventName. A single
                // result replaces _cframe, and a result with several values continues through
                // label 5.
                if (KStream.theEmptyStream != (a = FinishSegmentEvaluation(exp.car, _cframe, env, globals)))
                {
                    exp = exp.cdr;
                    if (a.isSingletonStream())
                    {
                        _cframe = (Frame)a.getHead();
                    }
                    else
                    {
                        return a.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // Reaching a marker stops the walk with exp not nil, so ReturnFrameIfEmpty
                    // gives no match.
                    return ReturnFrameIfEmpty(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            // The walk reached nil, so the frame holding both CompName and EventName is returned.
            return ReturnFrameIfEmpty(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts CheckEqualityMarker: a marker character is a failure, and any other character
        /// passes the frame through.
        /// </summary>
        public Flowable FinishSegmentEvaluation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (CheckEqualityMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEqualityMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Closure 2's body. It first replaces Body with the result of
        /// RubyEventMouseUpDownMoveParameterCorrection. That call receives the name prefix as a
        /// string, EventArgsVarName, Args and the old Body; StringName gets CompName's characters
        /// spliced in by crossAppend. setVariable updates the Body binding from the match frame, so
        /// the declaration rebuilt below sees the new body.
        /// </summary>
        public Flowable AssignStreamVariable(Environment env, Globals globals)
        {
            env.setVariable(Symbols.Body, env.lookupVariable(Symbols.RubyEventMouseUpDownMoveParameterCorrection).apply(
                env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(
                    CachedConstants.EventArgsVarName.crossCons(
                        env.lookupVariable(Symbols.Args).crossCons(
                            env.lookupVariable(Symbols.Body).crossCons(
                                Compound.nil)))), null, globals)).forceAllSolutions();

            // The new parameter list is Segment(VbArg(FALSE, Constructor(ObjectTypeName),
            // EventSenderName), VbArg(FALSE, Constructor(MouseEventArgsTypeName),
            // EventArgsVarName)). The argument lists passed to Constructor are cached in
            // CompoundSlot062 and CompoundSlot100 the first time they are needed.
            Flowable senderArgument = env.lookupVariable(Symbols.VbArgSymbol).apply(
                Globals.FALSE.crossCons(
                    env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot062
                        ?? (CachedConstants.CompoundSlot062 = new Compound(CachedConstants.ObjectTypeName, Compound.nil)), null, globals).crossCons(
                        CachedConstants.EventSenderName.crossCons(
                            Compound.nil))), null, globals);
            Flowable eventArgsArgument = env.lookupVariable(Symbols.VbArgSymbol).apply(
                Globals.FALSE.crossCons(
                    env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot100
                        ?? (CachedConstants.CompoundSlot100 = new Compound(CachedConstants.MouseEventArgsTypeName, Compound.nil)), null, globals).crossCons(
                        CachedConstants.EventArgsVarName.crossCons(
                            Compound.nil))), null, globals);
            Flowable parameters = env.lookupVariable(Symbols.Segment).apply(
                senderArgument.crossCons(
                    eventArgsArgument.crossCons(
                        Compound.nil)), null, globals);
            // Rebuilds the VbSubDecl with its seven parts in their original order, still carrying
            // the old Args. ChangeRubyEventParamsToWfcEvents then receives the new parameter list
            // together with this declaration.
            Flowable subDeclaration = env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(
                env.lookupVariable(Symbols.TypeName).crossCons(
                    env.lookupVariable(Symbols.MethodName).crossCons(
                        env.lookupVariable(Symbols.Args).crossCons(
                            env.lookupVariable(Symbols.Imps).crossCons(
                                env.lookupVariable(Symbols.Body).crossCons(
                                    env.lookupVariable(Symbols.HandlesName).crossCons(
                                        Compound.nil))))))), null, globals);
            return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(
                parameters.crossCons(
                    subDeclaration.crossCons(
                        Compound.nil)), null, globals);
        }

        /// <summary>
        /// Closure 0's matcher uses the same VbSubDecl shape as closure 2. The name is split at its
        /// last CharAtomUnderscore character into CompName and EventName, and the other parts are
        /// bound under the same names. The steps run through labels 0 to 3 instead of 5 to 8.
        /// </summary>
        public Flowable EvaluateDefinitionList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckDefinitionFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)))
            {
                return BindDefinitionOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least three operands. The third goes through EvaluateDefinitionValue, and the
        /// remainder goes to label 3, which needs exactly four.
        /// </summary>
        public Flowable BindDefinitionOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.TypeName, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable a = EvaluateDefinitionValue(exp.car, cframe, env, globals);
            return a.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Binds Args, Imps, Body and HandlesName. Any count other than four remaining operands is
        /// no match.
        /// </summary>
        public Flowable BindFourDefinitionSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Body, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.HandlesName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Splits the name, then label 2 binds MethodName to the whole string in each frame.
        /// </summary>
        public Flowable EvaluateDefinitionValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = ExpandDefinitionString(exp, cframe, env, globals);
            return a.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        public Flowable BindDefinitionMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.MethodName, exp));
            return cframe;
        }

        public Flowable ExpandDefinitionString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp as StringAtom))
            {
                return MapDefinitionChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MapDefinitionChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateDefinitionSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same left-to-right split search as EvaluateCharSegment, with the lazy resumption going
        /// through label 1.
        /// </summary>
        public Flowable EvaluateDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            Frame _cframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, segment));
            while (exp != Compound.nil)
            {
                if (KStream.theEmptyStream != (a = SkipDefinitionMarker(exp, cframe, env, globals)))
                {
                    return a.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, _cframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return SkipDefinitionMarker(exp, cframe, env, globals);
        }

        public Flowable SkipDefinitionMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return EvaluateDefinitionChain(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as EvaluateSegmentList. EventName is the text after the marker and must hold
        /// no further marker, and a result with several values continues through label 0.
        /// </summary>
        public Flowable EvaluateDefinitionChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            Frame _cframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, segment));
            while (exp != Compound.nil)
            {
                if (KStream.theEmptyStream != (a = FinishDefinitionStep(exp.car, _cframe, env, globals)))
                {
                    exp = exp.cdr;
                    if (a.isSingletonStream())
                    {
                        _cframe = (Frame)a.getHead();
                    }
                    else
                    {
                        return a.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return ReturnDefinitionFrame(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return ReturnDefinitionFrame(exp, cframe, env, globals);
        }

        /// <summary>
        /// A marker character fails this step, and any other character keeps the current frame.
        /// </summary>
        public Flowable FinishDefinitionStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (CheckDefinitionEquality(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable ReturnDefinitionFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckDefinitionEquality(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Closure 0's body rebuilds the sub with its Handles clause extended. HandlesElements
        /// starts from the existing clause. NewHandlesElements is looked up by MethodName and, if
        /// that gives an empty segment, by CurrentSubName. Closure 1, created with this env,
        /// appends each new entry to HandlesElements, and HandlesName is then rebuilt from the
        /// result.
        /// </summary>
        public Flowable InitializeModuleState(Environment env, Globals globals)
        {
            // RunModuleInitializer returns the single operand of an existing Handles(x) form. When
            // HandlesName has any other shape it returns an empty Segment().
            env.defineVariable(Symbols.HandlesElements, RunModuleInitializer(env, globals)).forceAllSolutions();
            // Defined as an empty segment first, so the name exists in this env before the
            // setVariable calls below update it.
            env.defineVariable(Symbols.NewHandlesElements, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();

            env.setVariable(Symbols.NewHandlesElements, env.lookupVariable(Symbols.RetrieveNewHandlesElements).apply(env.lookupVariable(Symbols.MethodName).crossCons(
                        Compound.nil), null, globals)).forceAllSolutions();
            // The fallback lookup by CurrentSubName happens only when the lookup by MethodName
            // yields an empty segment.
            if (env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.NewHandlesElements).crossCons(
                        Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                env.setVariable(Symbols.NewHandlesElements, env.lookupVariable(Symbols.RetrieveNewHandlesElements).apply(env.lookupVariable(Symbols.CurrentSubName).crossCons(
                            Compound.nil), null, globals)).forceAllSolutions();
            }

            // The result of MapSegment is not kept. It is forced for closure 1's updates to
            // HandlesElements, which must finish before HandlesName is rebuilt.
            env.lookupVariable(Symbols.MapSegment).apply(new ClosureEvaluator(1, env, globals).crossCons(
                    env.lookupVariable(Symbols.NewHandlesElements).crossCons(
                        Compound.nil)), null, globals).forceAllSolutions();
            env.setVariable(Symbols.HandlesName, env.lookupVariable(Symbols.HandlesSymbol).apply(env.lookupVariable(Symbols.HandlesElements).crossCons(
                        Compound.nil), null, globals)).forceAllSolutions();

            // The returned VbSubDecl keeps every part except HandlesName, which now wraps the
            // extended element list.
            return env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(
                    env.lookupVariable(Symbols.TypeName).crossCons(
                        env.lookupVariable(Symbols.MethodName).crossCons(
                            env.lookupVariable(Symbols.Args).crossCons(
                                env.lookupVariable(Symbols.Imps).crossCons(
                                    env.lookupVariable(Symbols.Body).crossCons(
                                        env.lookupVariable(Symbols.HandlesName).crossCons(
                                            Compound.nil))))))), null, globals);
        }

        /// <summary>
        /// Closure 1's matcher takes exactly one argument and binds it to NewElement.
        /// </summary>
        public Flowable BindSingleFrameSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.NewElement, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 1's body sets HandlesElements to StringAppend(HandlesElements,
        /// CommaSpaceSeparator, NewElement). The variable is set in the environment the closure was
        /// created with, so each call builds on the previous call's result.
        /// </summary>
        public Flowable AppendToStreamVariable(Environment env, Globals globals)
        {
            return env.setVariable(Symbols.HandlesElements, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.HandlesElements).crossCons(
                        CachedConstants.CommaSpaceSeparator.crossCons(
                            env.lookupVariable(Symbols.NewElement).crossCons(
                                Compound.nil)))
                , null, globals));
        }

        /// <summary>
        /// Reads HandlesName and matches it against Handles(x) with exactly one operand. On a
        /// match, x is bound as CurrentHandlesElements and returned. Handles with zero or several
        /// operands, or any other form, yields Segment().
        /// </summary>
        public Flowable RunModuleInitializer(Environment env, Globals globals)
        {
            Sexp a = env.lookupVariable(Symbols.HandlesName).getHead();
            Flowable _matchresult = null;
            Frame _scope = PairFrame.nil;
            if (KStream.theEmptyStream != (_matchresult = this.CheckExportFunctor(a, _scope, env, globals)))
            {
                env = env.adjoin((Frame)_matchresult.getHead());
                return env.lookupVariable(Symbols.CurrentHandlesElements);
            }
            env = env.adjoin((Frame)PairFrame.nil.getHead());
            return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
        }

        public Flowable CheckExportFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.HandlesSymbol)))
            {
                return BindExportSymbol(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindExportSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.CurrentHandlesElements, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry point for the GenericInternalFunction and GenericPromise objects
        /// created above. label picks the step, and state holds the values saved when the object
        /// was made. For flatmap continuations, arg is the frame from the previous step. The
        /// promises (labels 1 and 6) take everything from state and advance the saved position by
        /// one with cdr. Labels not listed return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable r = null;
            switch (label)
            {
                // Labels 0 to 3 continue closure 0's matching. Label 0 resumes the EventName walk,
                // 1 retries later split points, 2 binds MethodName and 3 binds the final four
                // operands.
                case 0:
                    r = EvaluateDefinitionChain((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    r = EvaluateDefinitionSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    r = BindDefinitionMarker((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    r = BindFourDefinitionSymbols((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 4, 9, 12 and 15 run a closure body for one match frame. Each adjoins the
                // frame to the closure's env, stores the result in InternalFunction.addjoinresult
                // and passes that environment to the body.
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    r = InitializeModuleState(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 5 to 8 mirror labels 0 to 3 for closure 2's matcher.
                case 5:
                    r = EvaluateSegmentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 6:
                    r = EvaluateCharSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 7:
                    r = BindStartMarker((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    r = BindFourStartSymbols((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    r = AssignStreamVariable(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 10, 11 and 14 continue the matchers for RunLoopBody's parameter list,
                // closure 6 and closure 8 respectively.
                case 10:
                    r = EvaluateFirstSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    r = AddSegmentFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    r = EvaluateTopLevelForm(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Filters the multi-valued test from ReduceMatchResult. Each non-FALSE value
                // yields the saved frame, and FALSE returns an empty stream directly.
                case 13:
                    if (arg != Globals.FALSE)
                    {
                        r = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 14:
                    r = EvaluateFirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    r = ApplyCollectedValues(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return r;
        }

        /// <summary>
        /// Selects which matcher and body apply uses. It is set by the constructor and carried over
        /// by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored. Only the id, and the environment through the base constructor,
        /// are kept.
        /// </summary>
        public ClosureEvaluator(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args for this closureid and evaluates the body. When exp is CallXOperator, ids
        /// 0, 2, 6 and 8 run their body for every match frame through a flatmap continuation. For
        /// any other exp, and always for ids 1, 3, 4, 5 and 7, only the first frame is used. On no
        /// match, CallXOperator gets an empty stream, a SymbolAtom exp is returned as the result
        /// and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            switch (closureid)
            {
                case 0:
                    match = EvaluateDefinitionList(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = InitializeModuleState(env.adjoin((Frame)match.getHead()), globals);
                        }
                        else
                        {
                            result = match.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    match = BindSingleFrameSymbol(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        result = AppendToStreamVariable(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;
                case 2:
                    match = EvaluateStartExpression(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = AssignStreamVariable(env.adjoin((Frame)match.getHead()), globals);
                        }
                        else
                        {
                            result = match.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
                        }
                    }
                    break;
                case 3:
                    match = BindThreeFrames(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        result = RunLoopEntry(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;
                case 4:
                    match = BindThreeSymbols(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        result = EvaluateDefinitionForm(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;
                case 5:
                    match = BindSingleSymbol(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        result = LookupBoundSymbol(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;
                case 6:
                    match = BindSegmentHead(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = EvaluateTopLevelForm(env.adjoin((Frame)match.getHead()), globals);
                        }
                        else
                        {
                            result = match.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                    }
                    break;
                case 7:
                    match = BindNamedSymbol(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        result = UpdateFlagVariable(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;
                case 8:
                    match = EvaluateFirstArgument(args, env, globals);
                    if (match != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyCollectedValues(env.adjoin((Frame)match.getHead()), globals);
                        }
                        else
                        {
                            result = match.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
                        }
                    }
                    break;
            }
            // For a closureid outside 0 to 8, match is still null, so this test is false and apply
            // returns null.
            if (match == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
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

        /// <summary>
        /// Makes an equivalent closure over another environment. The same closureid gives the same
        /// matcher and body, and passing null for globals changes nothing because the constructor
        /// does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ClosureEvaluator(closureid, env, null);
        }
    }
}
