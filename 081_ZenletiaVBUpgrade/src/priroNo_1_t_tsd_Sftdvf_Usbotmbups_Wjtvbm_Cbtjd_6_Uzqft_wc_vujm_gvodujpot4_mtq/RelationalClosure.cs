/*
 * Implements four argument-matching relations in one closure class, and the id given at
 * construction decides which one apply runs. Each relation first matches the argument list against
 * a fixed shape and builds a Frame of bindings, or returns KStream.theEmptyStream when the shape
 * does not fit. It then evaluates a body in the closure's environment extended with that frame,
 * calling helper functions that it looks up by symbol in the environment. For ids 0 and 1, passing
 * CallXOperatorSymbol as exp makes every matched frame go through flatmap and the numbered
 * continuations in call; otherwise only the first frame is used. Lazy continuations carry their
 * arguments in object arrays whose layout must match what call casts them back to.
 */
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
    [System.Serializable]
    public class RelationalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only on a one-element list, since the condition negates "empty or has a second
        /// element". For (x) it returns the empty PairFrame.nil as a match with no bindings; for ()
        /// or (x y) it returns theEmptyStream. The element itself is never bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closureid 3: it ignores the frame and environment and returns Globals.FALSE, so
        /// every one-argument call gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Fail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Matches exactly three arguments and binds them in order to Value, Type and Default; for
        /// example (v t d) gives Value=v, Type=t and Default=d. Any other length yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The length is checked first because the three car reads below assume three cells.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

                // Each cdr step moves to the next argument before its car is bound, so the binding
                // order follows the argument order.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DefaultSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

                exp = exp.cdr;

                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closureid 2, entered with Value, Type and Default already bound; it forwards
        /// unchanged to TryAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return TryAlternatives(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Calls the GetExtendedEnumName function bound in env on the list (Value Type) and
            // keeps only the head of its result stream as mexpr, which both alternatives below
            // test.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp mexpr = env.lookupVariable(SymbolRegistry.GetExtendedEnumNameSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null);
            // First alternative: when mexpr is the same object as Compound.nil, RequireEmptyList
            // hands back the empty frame and the Default argument is returned instead of a name.
            if ((object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = RequireEmptyList(mexpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The first alternative binds nothing, so the adjoined frame adds no names and
                // Default still resolves from the frame bound by BindThreeArguments.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result).getHead()));

                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.DefaultSymbol));
            }

            // Second alternative: any other mexpr is bound to X and returned, so a non-nil head
            // from GetExtendedEnumName becomes the result.
            if ((object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = BindSecondAlternative(mexpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result).getHead()));

                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.XSymbol));
            }

            // Reached only when neither alternative returns something other than theEmptyStream;
            // the exception carries UpgradeAtomTable.MatchCaseMarker rather than the input.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtomTable.MatchCaseMarker);
        }

        /// <summary>
        /// Catch-all pattern: binds the whole expression to X without inspecting it, extending the
        /// frame it is given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr)));

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
        }

        /// <summary>
        /// Matches only when expr is reference-equal to Compound.nil, and any other object yields
        /// theEmptyStream. On success the incoming frame is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(expr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
        }

        /// <summary>
        /// Pattern for closureid 1, which needs exactly two arguments. The first is bound to
        /// Expression; the second must pass CheckFunctor, whose segment scan adds the OrigType,
        /// Name and Opcs bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // An empty argument list fails at once, before anything is bound.
                bool tcond0 = (object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (tcond0)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                // After the first argument is taken, the rest must be a single cell, so (e f) goes
                // on while (e) or (e f g) give theEmptyStream.
                bool tcond1 = (object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!tcond1)
                {
                    return CheckFunctor(exp.car, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Calls WfeHelper.wfeFunctorCheckExpression with ArgSymbol. A non-null return replaces
        /// exp, and the cdr of that returned compound, the part after its head, is scanned for
        /// segments. A null return gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolRegistry.ArgSymbol))) != (object)(null))
            {
                return ExpandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the scan with both the segment start and the current position at the head of the
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks successive suffixes of iseg until MatchPairBinding accepts one. The elements
        /// passed over so far form a segment from iseg up to the current suffix, which is held in a
        /// SegmentAtom bound to Opcs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ccframe keeps the frame from before the Opcs binding, so a resumed scan binds a
            // fresh segment instead of stacking a second Opcs binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null);

            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // The segment is bound only once, here; setEnd below is then called on this same
            // object as exp advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OpcsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg)));

            while ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // At the first accepted suffix the scan stops and returns that frame interleaved
                // with a promise for the rest. Call label 2 later resumes at exp.cdr with the same
                // iseg and ccframe, so further matches are produced only when demanded.
                if ((object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = MatchPairBinding(exp, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result)).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, ccframe, env, globals }));
                }

                // Advancing exp and moving the segment end together keeps the segment ending
                // exactly where the suffix being tried begins.
                exp = exp.cdr;
                seg.setEnd(exp);
            }

            // The empty tail is tried once after the loop, and it fails because MatchPairBinding
            // needs length 2. For example, with (a b c) only the suffix (b c) has length 2, so at
            // most one frame comes out, with Opcs spanning from (a b c) to (b c).
            return MatchPairBinding(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a two-element list whose first element AMHelper.isType reports as VbType,
        /// binding that element to OrigType and the second to Name. For (T n) with T a VbType, the
        /// frame gains OrigType=T and Name=n; a non-type head or any other length gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The result of isType is unboxed with a (bool) cast, so it must be a boxed
                // boolean.
                if ((bool)(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.VbTypeSymbol, exp.car, env, globals)))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OrigTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

                exp = exp.cdr;

                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closureid 1: it calls GetExtendedEnumName on the list (Expression OrigType) and
        /// returns its whole result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.GetExtendedEnumNameSymbol).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons(env.lookupVariable(SymbolRegistry.OrigTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
        }

        /// <summary>
        /// Pattern for closureid 0, which needs exactly two arguments: the first is bound to
        /// Expression and the second goes to BindExpression, and SelectMatch then filters the
        /// resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // An empty argument list fails before anything is bound.
                bool tcond2 = (object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (tcond2)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            {
                // Same single-remaining-cell test as in MatchPair: (e T) proceeds, while (e) or (e
                // T u) fail.
                bool tcond3 = (object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!tcond3)
                {
                    // For (e T), Expression=e and EnumType=T are both bound before IsEnum is
                    // called on T.
                    return SelectMatch(BindExpression(exp.car, cframe, env, globals), env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Keeps matchresult only when the IsEnum filter, run with that frame in scope, does not
        /// answer FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // An empty match returns before the filter is called.
                bool tcond4 = (object)(matchresult) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!tcond4)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null);

            // The filter sees the closure's environment extended with the candidate frame, which
            // is how it reads EnumType.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyFilter(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals));

            {
                // An empty filter result drops the match.
                bool tcond6 = (object)(result) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!(tcond6))
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                }
                else
                {
                    // A single-valued filter result is decided here: anything other than the FALSE
                    // object keeps matchresult. A multi-valued result is flatmapped through call
                    // label 0, which turns each non-FALSE value into matchresult and each FALSE
                    // into the empty stream, so the frame appears once for each non-FALSE value.
                    bool tcond5 = (result).isSingletonStream();
                    if (tcond5)
                    {
                        {
                            bool tcond7 = (object)(result) != (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            if (tcond7)
                            {
                                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult);
                            }
                            else
                            {
                                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                            }
                        }
                    }
                    else
                    {
                        result = (result).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Calls the IsEnum function bound in env on the one-element list (EnumType) and returns
        /// its result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsEnumSymbol).apply(env.lookupVariable(SymbolRegistry.EnumTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
        }

        /// <summary>
        /// Always succeeds, adding an EnumType binding for exp to the frame that already holds
        /// Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EnumTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
        }

        /// <summary>
        /// Body for closureid 0. It obtains the complete name of EnumType and of Expression through
        /// the function that MUtils.the_sexecuting returns for GetCompleteName with SymbolTable,
        /// applies GetLeftSide to the Expression name, and compares the two with IsEqual. When the
        /// head of IsEqual is the FALSE object, the value comes from ExecuteSteps; otherwise
        /// Expression is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((object)(env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.EnumTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(SymbolRegistry.GetLeftSideSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead()) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ExecuteSteps(env, globals)) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.ExpressionSymbol));
        }

        /// <summary>
        /// Fills ConstantValue from Expression and then maps it through MapEnumElem. ConstantValue
        /// is first defined as nil, and if IsLiteral(Expression) is not FALSE it becomes
        /// Expression. Next, only if IsNull(ConstantValue) is not FALSE, IsEnumElement is tried and
        /// GetValueFromEnumMember supplies the value; after that comes IsConstantReference with
        /// GetConstValue. Choosing Globals.FALSE in each inner ternary skips that test, so a later
        /// source is consulted only when earlier ones left ConstantValue null. Each statement is
        /// forced with forceAllSolutions before the next one reads ConstantValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env).defineVariable(SymbolRegistry.ConstantValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();

            ((object)env.lookupVariable(SymbolRegistry.IsLiteralSymbol).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.ConstantValueSymbol, env.lookupVariable(SymbolRegistry.ExpressionSymbol))).forceAllSolutions();

            ((object)((object)env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.ConstantValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.IsEnumElementSymbol).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.ConstantValueSymbol, env.lookupVariable(SymbolRegistry.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))).forceAllSolutions();

            ((object)((object)env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.ConstantValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.IsConstantReferenceSymbol).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.ConstantValueSymbol, env.lookupVariable(SymbolRegistry.GetConstValueSymbol).apply(env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))).forceAllSolutions();

            // MapEnumElem receives the three-element list (ConstantValue EnumType nil), with
            // Compound.nil as an explicit third element, and its stream is the result.
            return env.lookupVariable(SymbolRegistry.MapEnumElemSymbol).apply(env.lookupVariable(SymbolRegistry.ConstantValueSymbol).crossCons(env.lookupVariable(SymbolRegistry.EnumTypeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
        }

        /// <summary>
        /// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects
        /// created in this class: label 2 resumes InterleaveSegments, while labels 0, 1 and 3 serve
        /// the flatmaps. state is the object array given at creation, and its positions must match
        /// what each case casts.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            switch (label)
            {
                case 3:
                {
                    // Each frame from the MatchPair stream is adjoined to the closure's own env
                    // field, not a parameter, passed on through the static
                    // InternalFunction.addjoinresult, and evaluated by ApplyRelation; state[0]
                    // holds the Globals captured when apply built the flatmap.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg).getHead()));


                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ApplyRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                }
                break;

                case 2:
                {
                    // Resumes the scan one suffix past the matched position state[0], using the
                    // original segment start, the pre-Opcs frame, env and globals, stored by
                    // InterleaveSegments in that order.
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                }
                break;

                case 1:
                {
                    // Same adjoin-then-evaluate step as label 3, but for MatchSingle frames, which
                    // are evaluated by ResolveCondition.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg).getHead()));


                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ResolveCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                }
                break;

                case 0:
                {
                    {
                        // arg is one value from the IsEnum result: any object other than
                        // Globals.FALSE passes the stored match frame state[0] through, and FALSE
                        // drops it.
                        bool tcond8 = (object)(arg) != (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                        if (tcond8)
                        {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                }
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects which of the four relations apply runs; only ids 0 and 1 consult
        /// CallXOperatorSymbol after a successful match.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply and call later read it as env.
        /// </summary>
        public RelationalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the pattern for closureid on args, then its body on the matched frame; exp is
        /// compared to CallXOperatorSymbol by reference.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

            switch (closureid)
            {
                // One argument gives FALSE; any other argument count falls through to the no-match
                // handling below.
                case 3:
                {
                    res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchSingleArgument(args, env, globals);

                    {
                        bool tcond96 = (object)(res) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (tcond96)
                        {
                            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Fail(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res).getHead()))), globals);
                        }
                    }
                }
                break;

                // Three arguments are bound and resolved through the two alternatives in
                // TryAlternatives, which throws if neither applies.
                case 2:
                {
                    res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindThreeArguments(args, env, globals);

                    {
                        bool tcond97 = (object)(res) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (tcond97)
                        {
                            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)DispatchAlternatives(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res).getHead()))), globals);
                        }
                    }
                }
                break;

                case 1:
                {
                    res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchPair(args, env, globals);

                    {
                        bool tcond98 = (object)(res) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (tcond98)
                        {
                            {
                                // Without the marker only res.getHead(), the first frame, is
                                // evaluated; with it, every frame is flatmapped through call label
                                // 3, so each candidate segment split gives its own results.
                                bool tcond100 = (object)(exp) != (object)SymbolRegistry.CallXOperatorSymbol;
                                if (tcond100)
                                {
                                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ApplyRelation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res).getHead()))), globals);
                                }
                                else
                                {
                                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((res).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals })));
                                }
                            }
                        }
                    }
                }
                break;

                case 0:
                {
                    res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchSingle(args, env, globals);

                    {
                        bool tcond99 = (object)(res) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (tcond99)
                        {
                            {
                                // Same split as for closureid 1, with call label 1 and
                                // ResolveCondition as the per-frame body.
                                bool tcond101 = (object)(exp) != (object)SymbolRegistry.CallXOperatorSymbol;
                                if (tcond101)
                                {
                                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ResolveCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res).getHead()))), globals);
                                }
                                else
                                {
                                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((res).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals })));
                                }
                            }
                        }
                    }
                }
                break;
            }

            {
                // No-match handling for every id: with the marker the call yields theEmptyStream;
                // otherwise a SymbolAtom exp is returned as itself and any other exp raises
                // OutOfTheLanguageException. For an id outside 0–3, res stays null, which is not
                // theEmptyStream, so null is returned.
                bool tcond102 = (object)(res) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (tcond102)
                {
                    {
                        bool tcond103 = (object)(exp) != (object)SymbolRegistry.CallXOperatorSymbol;
                        if (!(tcond103))
                        {
                            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        }
                        else
                        {
                            {
                                bool tcond104 = (bool)((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
                                if (tcond104)
                                {
                                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp);
                                }
                                else
                                {
                                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A copy keeps the same closureid but is bound to the environment passed in, with null
        /// given for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RelationalClosure(closureid, env, null);
        }
    }
}
