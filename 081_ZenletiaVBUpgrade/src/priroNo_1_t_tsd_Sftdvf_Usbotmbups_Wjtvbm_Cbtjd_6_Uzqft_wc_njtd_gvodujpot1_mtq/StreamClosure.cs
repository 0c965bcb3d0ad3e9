/*
 * Classifies one bound value and turns it into a converted result through chained rule streams.
 * MakeOperandFrame binds the single operand to ValueSymbol. EvaluateDisjunction tries two pattern
 * alternatives on that value and answers TRUE or FALSE as soon as one yields a non-empty stream.
 * Otherwise it defines constant and enum predicates in a new frame and picks a conversion. The
 * Scan and Match helpers walk nested DotSymbol and IdSymbol forms; each returns the incoming frame
 * on success or the shared empty stream on failure, and they chain through flatmap with numbered
 * internal functions.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    [Serializable]
    public partial class StreamClosure : ClosureAtom {
        /// <summary>
        /// Accepts only a one-element operand list: for (x) it returns a new frame with ValueSymbol
        /// bound to x. For nil, or for a list of two or more elements, it returns the empty stream,
        /// which signals no match.
        /// </summary>
        public Flowable MakeOperandFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.ValueSymbol, (Flowable) exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The environment must already bind ValueSymbol, because every later step looks it up.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals) {
    		return EvaluateDisjunction(env, globals);
        }

        public Flowable EvaluateDisjunction(Environment env, Globals globals) {
            // Only the head of the bound value is matched, and both alternatives start from an
            // empty frame, so no earlier bindings take part in them.
            Sexp unifAtom = env.lookupVariable(RuleSymbols.ValueSymbol).getHead();
            Flowable reductionResult = null;
            Frame noCframe = PairFrame.nil;
            // Any solution at all from the first alternative settles the answer as TRUE; the
            // stream is only compared with the empty stream, and its contents are never inspected.
            if ((reductionResult = (InterleaveWithPromise3(unifAtom, noCframe, env, globals))) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            // Reached only when the first alternative fails. A value equalp to OneValue, or any
            // solution from the promised branch interleaved in InterleaveAlternatives2, gives
            // FALSE.
            if ((reductionResult = (InterleaveAlternatives2(unifAtom, noCframe, env, globals))) != KStream.theEmptyStream) {
                return Globals.FALSE;
            }
            Flowable initialFrame = PairFrame.nil;
            // A new frame is adjoined before EvaluateWithBindings defines its predicate variables,
            // and that extended environment is what every later step reads.
            env = env.adjoin((Frame) initialFrame.getHead());
            return EvaluateWithBindings(env, globals);
        }

        /// <summary>
        /// Defines ConstPredicateSymbol and EnumPredicateSymbol as the results of IsConstSymbol and
        /// IsEnumElementSymbol applied to the list (value), forcing all solutions of each right
        /// away. ApplyDeferredTest and the continuations read both of them back.
        /// </summary>
        public Flowable EvaluateWithBindings(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol)
                .apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol)
                .apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // The constant-predicate stream is flatmapped through internal function 64 and only
            // its head is tested. Any head other than FALSE leads to ApplyDeferredTest, and FALSE
            // leads to the forced-type fallback.
            if (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this, 64, new object[] { env, globals })).getHead() != Globals.FALSE) {
                return ApplyDeferredTest(env, globals);
            } else {
                // Lazy cache: the first call builds the one-element list (ListLabelEditConstants)
                // and stores it in VbConstantMappings.CompoundRule64. Later calls reuse that list,
                // including the identical block in ApplyDeferredTest.
                Compound typeArgs = VbConstantMappings.CompoundRule64;
                if (typeArgs == null) {
                    typeArgs = new Compound(VbConstantMappings.ListLabelEditConstants, Compound.nil);
                    VbConstantMappings.CompoundRule64 = typeArgs;
                }
                // Fallback result: ForceType applied to the list (T value), where T is what
                // TypeSymbol returns for the cached type arguments.
                return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(typeArgs, null, globals)
                    .crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// A symbolic, unreduced argument raises UnknownErrorException. FALSE defers to the enum
        /// predicate stream flatmapped through internal function 63, and any other constant is
        /// returned as is, so the enum predicate is consulted here only after a FALSE.
        /// </summary>
        public Flowable SelectWhenTrue(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this, 63, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Same symbolic check as SelectWhenTrue, but with no fallback: a non-symbolic argument,
        /// FALSE included, comes back unchanged.
        /// </summary>
        public Flowable ReduceConstantTest(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Defines ConstValueSymbol and forces all its solutions before the integer test reads it.
        /// When the constant predicate's head is FALSE it applies GetValueFromEnumMemberSymbol to
        /// (value); otherwise it applies GetConstValueSymbol.
        /// </summary>
        public Flowable ApplyDeferredTest(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.ConstPredicateSymbol)
                .getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // An integer constant value is mapped through GetMscomctllibLabelEditSymbol. A
            // non-integer one falls back to the same ForceType rewrite that EvaluateWithBindings
            // uses.
            if (env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol)
                .crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                return env.lookupVariable(RuleSymbols.GetMscomctllibLabelEditSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol)
                    .crossCons(Compound.nil), null, globals);
            } else {
                // Same shared cache as in EvaluateWithBindings; whichever method runs first builds
                // the list.
                Compound typeArgs = VbConstantMappings.CompoundRule64;
                if (typeArgs == null) {
                    typeArgs = new Compound(VbConstantMappings.ListLabelEditConstants, Compound.nil);
                    VbConstantMappings.CompoundRule64 = typeArgs;
                }
                return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(typeArgs, null, globals)
                    .crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// The immediate OneValue match is interleaved with a promise for internal function 62,
        /// which holds exp, the starting frame, env and globals. The deferred branch therefore
        /// starts from the same frame as the direct match.
        /// </summary>
        public Flowable InterleaveAlternatives2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame noCframe = cframe;
            Flowable reductionResult = null;
            reductionResult = (MatchGuardFrame(exp, cframe, env, globals));
            return reductionResult.interleave(new GenericPromise(this, 62, new object[] { exp, noCframe, env, globals }));
        }

        /// <summary>
        /// These four Expand methods add no logic of their own; each only forwards its arguments to
        /// one matcher.
        /// </summary>
        public Flowable ExpandSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ScanMatchedOperands(exp, cframe, env, globals);
        }

        public Flowable ExpandSequenceFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ScanGuardedForm(exp, cframe, env, globals);
        }

        public Flowable ExpandSequenceFrames(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateFunctorTail(exp, cframe, env, globals);
        }

        public Flowable ExpandSequenceTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateCdrForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches only when exp is equalp to OneValue. Success returns the incoming frame
        /// unchanged, adding no bindings.
        /// </summary>
        public Flowable MatchGuardFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VbConstantMappings.OneValue)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives back the form when exp is a DotSymbol form, and the cdr,
        /// holding its operands, is scanned. Any other shape fails with the empty stream.
        /// </summary>
        public Flowable ScanMatchedOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
                return ScanOperandList2(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first operand must match ScanFirstOperand2, and each frame it yields goes with the
        /// remaining operands to internal function 58. For operands (a b), a is scanned, and every
        /// resulting frame is passed to function 58 with (b). An empty operand list fails.
        /// </summary>
        public Flowable ScanOperandList2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable reductionResult = ScanFirstOperand2(exp.car, cframe, env, globals);
                return reductionResult.flatmap(new GenericInternalFunction(this, 58, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one remaining operand: for (x) it scans x, while nil or two or more
        /// operands fail.
        /// </summary>
        public Flowable ScanSingleOperand2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ScanWrappedOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an IdSymbol form and passes its argument list on.
        /// </summary>
        public Flowable ScanWrappedOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchNilKeywordFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchNilKeywordFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The id form must have exactly one argument, equalp to LvwManual; a missing, extra or
            // different argument fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbConstantMappings.LvwManual)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A nested DotSymbol form inside the first operand; its operands are scanned by
        /// ScanOperandListTail.
        /// </summary>
        public Flowable ScanFirstOperand2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
                return ScanOperandListTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ScanOperandListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable reductionResult = ScanTail(exp.car, cframe, env, globals);
                // The first operand is checked by ScanTail, and each frame it yields goes with the
                // remaining operands to internal function 57. An empty list fails.
                return reductionResult.flatmap(new GenericInternalFunction(this, 57, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one operand is allowed, and it is checked by ScanFunctorOperand.
        /// </summary>
        public Flowable ScanSingleOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ScanFunctorOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ScanFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchBodyKeywordFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBodyKeywordFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for a one-argument id form whose argument is equalp to
            // ListLabelEditConstants.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbConstantMappings.ListLabelEditConstants)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ScanTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchClauseKeywordFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchClauseKeywordFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for a one-argument id form whose argument is equalp to MsComCtlLib.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbConstantMappings.MsComCtlLib)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A second DotSymbol pattern with the same shape as ScanMatchedOperands. Its first operand
        /// is checked by ScanFormTail and the rest by internal function 56.
        /// </summary>
        public Flowable ScanGuardedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
                return ScanGuardedTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ScanGuardedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable reductionResult = ScanFormTail(exp.car, cframe, env, globals);
                return reductionResult.flatmap(new GenericInternalFunction(this, 56, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one operand is allowed, and it is checked by ScanFormOperand.
        /// </summary>
        public Flowable ScanSingleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ScanFormOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ScanFormOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchExceptKeywordFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchExceptKeywordFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for a one-argument id form whose argument is equalp to LvwManual, the
            // same test as MatchNilKeywordFrame.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbConstantMappings.LvwManual)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an IdSymbol form and hands its argument list to CheckLoneKeywordList; any other
        /// shape fails.
        /// </summary>
        public Flowable ScanFormTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return CheckLoneKeywordList(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
    }
}
