/*
 * Implements a closure whose behaviour is chosen by closureid, with apply as its single entry
 * point. Each case binds the argument list into a frame, extends the captured environment with it,
 * and then runs a body. Ids 0, 2 and 3 need exactly one argument and id 1 needs none. Each body
 * calls closures looked up by symbol in that environment. Id 0 maps a VB type expression to a
 * DbType constant for IdMarker, id 1 returns a new id 2 closure, id 2 builds a not-supported pair
 * for Extend, and id 3 resolves a reference's name and logs the expression as not upgraded. When
 * binding fails, apply decides from the calling expression whether to fail quietly, return a
 * symbol or throw.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    [System.Serializable]
    public class SpecialFormClosure6 : ClosureAtom
    {
        /// <summary>
        /// Selects the body apply runs; only 0, 1, 2 and 3 have cases, and for any other value no
        /// case runs and result stays null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base class and cid to closureid; the globals argument is not
        /// stored.
        /// </summary>
        public SpecialFormClosure6(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Emptiness is tested by identity with the shared empty-stream instance, which is what
        /// every binding and matching failure in this class returns.
        /// </summary>
        private static bool IsEmpty(Flowable stream)
        {
            return ReferenceEquals(stream, KStream.theEmptyStream);
        }

        /// <summary>
        /// Takes the head of the bindings stream, casts it to Frame through object and adjoins it
        /// to env; a head that is not a Frame raises InvalidCastException.
        /// </summary>
        private static Environment Extend(Environment env, Flowable bindings)
        {
            return env.adjoin((Frame)(object)bindings.getHead());
        }

        /// <summary>
        /// Accepts a list of exactly one element and binds it to Expr in a fresh frame. Example:
        /// (a) gives a frame with Expr = a, while () or (a b) gives the empty stream, which apply
        /// treats as an arity mismatch.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.Expr, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure id 3, run where Expr is bound. It applies GetRef to (Expr) and defines
        /// the result as Ref, forcing all solutions of the defined value before Ref is read below.
        /// The result of the final LogWasNotUpgraded call is the method's result.
        /// </summary>
        public Flowable EvaluateAndApply(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Ref,
                env.lookupVariable(Symbols.GetRef).apply(
                    env.lookupVariable(Symbols.Expr).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();

            // Argument lists are built with crossCons onto Compound.nil, so this is the
            // one-element list (Ref).
            Compound refArgs = env.lookupVariable(Symbols.Ref).crossCons((Flowable)Compound.nil);
            // The name-lookup closure comes from MUtils.the_sexecuting over the SymbolTable value
            // rather than from a direct lookup; its result goes to GetRightSide, whose result is
            // defined as RefName and forced like Ref above.
            Flowable completeName = MUtils.the_sexecuting(Symbols.GetCompleteNameSafe, env.lookupVariable(Symbols.SymbolTable))
                .apply(refArgs, null, globals);
            ((Sexp)env.defineVariable(Symbols.RefName,
                env.lookupVariable(Symbols.GetRightSide).apply(
                    completeName.crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();

            // Argument order is RefName first, then Expr, giving (RefName Expr).
            Compound logArgs = env.lookupVariable(Symbols.RefName).crossCons(
                env.lookupVariable(Symbols.Expr).crossCons((Flowable)Compound.nil));
            return env.lookupVariable(Symbols.LogWasNotUpgraded).apply(logArgs, null, globals);
        }

        /// <summary>
        /// Body of closure id 1: calling that closure with no arguments yields a one-argument
        /// closure with id 2 over the same environment, whose later call runs ApplyToOperand.
        /// </summary>
        public Flowable CreateTailClosure(Environment env, Globals globals)
        {
            return new SpecialFormClosure6(2, env, globals);
        }

        /// <summary>
        /// Same one-argument rule as BindSingleArgument, but binds Expression, the name
        /// ApplyToOperand reads.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.Expression, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure id 2. Extend here is a closure looked up by symbol, not this class's
        /// private Extend helper.
        /// </summary>
        public Flowable ApplyToOperand(Environment env, Globals globals)
        {
            // Builds the two-element list (ClassNotSupportedCode Expression) as Epair's arguments.
            Compound pairArgs = ((Sexp)UpgradeSymbols.ClassNotSupportedCode).crossCons(
                env.lookupVariable(Symbols.Expression).crossCons((Flowable)Compound.nil));
            Flowable pair = env.lookupVariable(Symbols.Epair).apply(pairArgs, null, globals);
            // Extend receives the pair as a one-element list, and its result is the result of the
            // id 2 closure.
            return env.lookupVariable(Symbols.Extend).apply(pair.crossCons((Flowable)Compound.nil), null, globals);
        }

        /// <summary>
        /// Same one-argument rule again, binding VbType for TryAlternatives.
        /// </summary>
        public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.VbType, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure id 0; the work happens in TryAlternatives.
        /// </summary>
        public Flowable DispatchAlternatives(Environment env, Globals globals)
        {
            return TryAlternatives(env, globals);
        }

        /// <summary>
        /// env is extended with the matched frame before IdMarker is looked up, and typeArgs
        /// becomes the marker's whole argument list.
        /// </summary>
        private Flowable ApplyIdMarker(Environment env, Flowable match, Compound typeArgs, Globals globals)
        {
            env = Extend(env, match);
            Flowable marker = env.lookupVariable(Symbols.IdMarker);
            return marker.apply(typeArgs, null, globals);
        }

        /// <summary>
        /// Tests the VbType value against nine type patterns in a fixed order and stops at the
        /// first non-empty match. Example: a Long type symbol with no arguments fails the Integer
        /// test, matches the second alternative, and IdMarker receives (DbTypeInt64).
        /// </summary>
        public Flowable TryAlternatives(Environment env, Globals globals)
        {
            // Only the first element of the bound value is examined.
            Sexp type = env.lookupVariable(Symbols.VbType).getHead();
            // Every alternative starts from this empty frame, and the tail checks return it
            // unchanged, so a successful match always passes this same frame on.
            Frame frame = PairFrame.nil;
            Flowable match;

            if (!IsEmpty(match = MatchFirstAlternative(type, frame, env, globals)))
            {
                // Each one-element argument list is built on first use and cached in a static
                // UpgradeSymbols slot, so later calls reuse the same Compound; slots run from 18
                // for Int32 down to 09 for Object.
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot18 ?? (UpgradeSymbols.CompoundSlot18 = new Compound((Sexp)UpgradeSymbols.DbTypeInt32, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchSecondAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot17 ?? (UpgradeSymbols.CompoundSlot17 = new Compound((Sexp)UpgradeSymbols.DbTypeInt64, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchThirdAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot16 ?? (UpgradeSymbols.CompoundSlot16 = new Compound((Sexp)UpgradeSymbols.DbTypeString, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchFourthAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot15 ?? (UpgradeSymbols.CompoundSlot15 = new Compound((Sexp)UpgradeSymbols.DbTypeBoolean, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchFifthAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot14 ?? (UpgradeSymbols.CompoundSlot14 = new Compound((Sexp)UpgradeSymbols.DbTypeDouble, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchSixthAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot13 ?? (UpgradeSymbols.CompoundSlot13 = new Compound((Sexp)UpgradeSymbols.DbTypeSingle, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchSeventhAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot12 ?? (UpgradeSymbols.CompoundSlot12 = new Compound((Sexp)UpgradeSymbols.DbTypeCurrency, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchEighthAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot11 ?? (UpgradeSymbols.CompoundSlot11 = new Compound((Sexp)UpgradeSymbols.DbTypeDateTime, Compound.nil)), globals);
            }
            if (!IsEmpty(match = MatchNinthAlternative(type, frame, env, globals)))
            {
                return ApplyIdMarker(env, match, UpgradeSymbols.CompoundSlot10 ?? (UpgradeSymbols.CompoundSlot10 = new Compound((Sexp)UpgradeSymbols.DbTypeByte, Compound.nil)), globals);
            }
            // Reached only when all nine tests return the empty stream; DbTypeObject is then used
            // with the empty frame.
            return ApplyIdMarker(env, PairFrame.nil, UpgradeSymbols.CompoundSlot09 ?? (UpgradeSymbols.CompoundSlot09 = new Compound((Sexp)UpgradeSymbols.DbTypeObject, Compound.nil)), globals);
        }

        /// <summary>
        /// Byte type symbol, tested last of the nine and mapped to DbTypeByte. A null result from
        /// wfeFunctorCheckExpression means a different functor and gives the empty stream;
        /// otherwise the result's cdr goes to the tail check.
        /// </summary>
        public Flowable MatchNinthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.ByteTypeSymbol)) != null)
            {
                return CheckNinthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tail checks accept only an empty remainder, so the type must carry no arguments; any
        /// argument makes the alternative fail.
        /// </summary>
        public Flowable CheckNinthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Date type symbol, mapped to DbTypeDateTime.
        /// </summary>
        public Flowable MatchEighthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.DateTypeSymbol)) != null)
            {
                return CheckEighthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEighthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Currency type symbol, mapped to DbTypeCurrency.
        /// </summary>
        public Flowable MatchSeventhAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.CurrencyTypeSymbol)) != null)
            {
                return CheckSeventhTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckSeventhTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Single symbol, mapped to DbTypeSingle.
        /// </summary>
        public Flowable MatchSixthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.SingleSymbol)) != null)
            {
                return CheckSixthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckSixthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Double type symbol, mapped to DbTypeDouble.
        /// </summary>
        public Flowable MatchFifthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.DoubleTypeSymbol)) != null)
            {
                return CheckFifthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckFifthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Boolean type symbol, mapped to DbTypeBoolean.
        /// </summary>
        public Flowable MatchFourthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.BooleanTypeSymbol)) != null)
            {
                return CheckFourthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckFourthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// String type symbol, mapped to DbTypeString.
        /// </summary>
        public Flowable MatchThirdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.StringTypeSymbol)) != null)
            {
                return CheckThirdTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Long type symbol, mapped to DbTypeInt64.
        /// </summary>
        public Flowable MatchSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.LongTypeSymbol)) != null)
            {
                return CheckSecondTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Integer type symbol, tested first and mapped to DbTypeInt32.
        /// </summary>
        public Flowable MatchFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IntegerTypeSymbol)) != null)
            {
                return CheckFirstTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// args is the evaluated argument list, and exp is the calling expression, consulted only
        /// when binding fails. Each case binds first and runs its body only on a non-empty binding.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 2:
                    bindings = BindFirstOperand(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        result = ApplyToOperand(Extend(env, bindings), globals);
                    }
                    break;
                case 3:
                    bindings = BindSingleArgument(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        result = EvaluateAndApply(Extend(env, bindings), globals);
                    }
                    break;
                // Id 1 takes no arguments; a non-empty list sets bindings to the empty stream so
                // the mismatch handling below runs.
                case 1:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        bindings = PairFrame.nil;
                        result = CreateTailClosure(Extend(env, bindings), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    bindings = BindHeadArgument(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        result = DispatchAlternatives(Extend(env, bindings), globals);
                    }
                    break;
            }

            // Arity mismatch handling. A CallXOperator caller makes the call fail with the empty
            // stream, and any other symbol is returned as the result. Anything else throws
            // OutOfTheLanguageException carrying exp.
            if (IsEmpty(bindings))
            {
                if (ReferenceEquals(exp, Symbols.CallXOperator))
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
        /// Rebuilds the closure with the same closureid over the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure6(closureid, env, null);
        }
    }
}
