/*
 * Decides what the value bound to ParamSymbol maps to. It compares the value with ZeroValue,
 * OneValue and TwoValue in that order, and each match yields a cached content-alignment compound
 * (MiddleLeft, MiddleCenter or MiddleRight) passed through IdKeyword and then MarkConstant. When
 * no clause matches, it checks whether the parameter is a constant or an enum element, stores
 * those predicate results in the environment, and then either turns an integer value into a text
 * alignment for the control or builds a forced-type expression from the AlignmentConstants rule.
 * Each clause matcher returns its incoming frame on success or the empty stream on failure.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    public partial class AmbFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Tries the three clauses in a fixed order and returns from the first one whose match
        /// stream is not the empty stream, so a later clause is never evaluated once an earlier one
        /// succeeds; only the fallback branch reaches EvaluateTestResults.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the parameter's value stream is matched, so later values bound to
            // ParamSymbol play no part in clause selection.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
                args  =
                env.lookupVariable(RuleSymbols.ParamSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                binds = null;
            // Matching starts from the empty PairFrame; the keyword matchers return the frame they
            // were given unchanged, so a successful clause adds no bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame 
                frame =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match stream in binds so the branch
            // body can take its head frame.
            if (((binds = EvaluateClauseOne(
                args,
                frame,
                env,
                globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Only the first frame of the match stream is joined into the environment; any
                // further solutions the interleaved stream could produce are not used.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead()));
                // Both procedures are looked up after the adjoin, so they resolve through the
                // extended environment.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    cons      =
                    env.lookupVariable(RuleSymbols.MarkConstantSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    idKeyword =
                    env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                    rule;
                // The one-element compound (MiddleLeft followed by Compound.nil) is built on first
                // use and stored on VbConstantMappings, so later calls reuse the same instance.
                if (VbConstantMappings.CompoundRule169 != null)
                {
                    rule = 
                        VbConstantMappings.CompoundRule169;
                }
                else
                {
                    rule =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleLeft, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule169 = rule;
                }
                // IdKeyword is applied to the rule first; its result, consed onto Compound.nil as
                // a one-item argument list, is then given to MarkConstant, whose stream is the
                // method's result.
                return cons.apply(idKeyword.apply(rule, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (((binds = EvaluateClauseTwo(
                args,
                frame,
                env,
                globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Same steps as the first clause, taken only when exp equals OneValue or the
                // deferred alternative for clause two yields a result.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead()));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    cons      =
                    env.lookupVariable(RuleSymbols.MarkConstantSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    idKeyword =
                    env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                    rule;
                // Cached separately in CompoundRule168 with MiddleCenter as its single element, so
                // each clause keeps its own shared instance.
                if (VbConstantMappings.CompoundRule168 != null)
                {
                    rule = 
                        VbConstantMappings.CompoundRule168;
                }
                else
                {
                    rule =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleCenter, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule168 = rule;
                }
                // Result is MarkConstant applied to IdKeyword's result for the MiddleCenter rule,
                // built in the same inner-to-outer order as clause one.
                return cons.apply(idKeyword.apply(rule, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (((binds = EvaluateClauseThree(
                args,
                frame,
                env,
                globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Third clause, reached only when the first two produced the empty stream; it is
                // keyed on TwoValue.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead()));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    cons      =
                    env.lookupVariable(RuleSymbols.MarkConstantSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    idKeyword =
                    env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                    rule;
                // CompoundRule167 holds the MiddleRight one-element compound once it has been
                // created.
                if (VbConstantMappings.CompoundRule167 != null)
                {
                    rule = 
                        VbConstantMappings.CompoundRule167;
                }
                else
                {
                    rule =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleRight, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule167 = rule;
                }
                // Result is MarkConstant applied to IdKeyword's result for the MiddleRight rule.
                return cons.apply(idKeyword.apply(rule, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // No clause matched. The environment is still extended from PairFrame.nil, in the
                // same way as in the matched branches, before the value-based tests run.
                binds =
                    Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env   =
                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead()));
                // From here the result depends on whether the parameter is a constant or an enum
                // element, not on a literal match.
                return EvaluateTestResults(env, globals);
            }
        }

        /// <summary>
        /// Runs in a fixed order. First it defines ConstPredicateSymbol as IsConst applied to the
        /// parameter, then EnumPredicateSymbol as IsEnumElement applied to it. Each result is
        /// forced with forceAllSolutions before anything reads it back. It then maps the
        /// const-predicate stream through an internal function and branches on the head of the
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTestResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Read back through the environment after being defined, so it sees the forced stream
            // rather than a fresh call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                constPredicate = env.lookupVariable(RuleSymbols.ConstPredicateSymbol);
            AmbFormAtom 
                closure        = this;
            // The internal function is identified by index 21 on this closure. Its argument array
            // carries env first and globals second, and the function receives these together with
            // each element of the stream.
            int 
                callIndex      = 21;
            object[] 
                callArgs       = new object[2];
            callArgs[0] = env;
            callArgs[1] = globals;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                result;
            // Any head other than Globals.FALSE counts as success here, so every non-FALSE value,
            // not just a boolean true, leads to ApplyPredicate.
            if (constPredicate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, callArgs)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                result = ApplyPredicate(
                    env,
                    globals);
            }
            else
            {
                // Neither test passed, so the result becomes ForceType applied to two arguments:
                // Type's result for the AlignmentConstants rule, and the parameter.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    forceType = env.lookupVariable(RuleSymbols.ForceTypeSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                    type      = env.lookupVariable(RuleSymbols.TypeSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                    rule;
                // CompoundRule170 is shared with ApplyPredicate, and whichever method runs first
                // creates it. The cached list holds AlignmentConstants as its single element.
                if (VbConstantMappings.CompoundRule170 != null)
                {
                    rule = 
                        VbConstantMappings.CompoundRule170;
                }
                else
                {
                    rule =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AlignmentConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule170 = rule;
                }
                // The argument list is built by crossCons: Type's result comes first, followed by
                // the parameter, ending in Compound.nil.
                result = forceType.apply(type.apply(rule, null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            return result;
        }

        /// <summary>
        /// Condition step for the const check. A symbolic value cannot be decided and aborts
        /// evaluation, and any other non-FALSE value passes through as the answer. When the value
        /// is FALSE, the answer comes from the enum-predicate stream instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A value that is still symbolic is rejected with UnknownErrorException rather than
            // treated as true or false.
            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            // For FALSE, each value of the EnumPredicateSymbol stream goes through the internal
            // function with index 20, using the same env-then-globals argument order.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[2] {env, globals}));
            return arg;
        }
        /// <summary>
        /// Condition step that rejects symbolic values and otherwise hands the value back. FALSE
        /// stays FALSE, and every other value reaches the caller unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            return arg;
        }
        /// <summary>
        /// Defines ConstValueSymbol from one of two getters, then forces it. When the stored const
        /// predicate's head is FALSE, the value comes from GetValueFromEnumMember; otherwise it
        /// comes from GetConstValue. If that value passes IntegerPredicate, the result is
        /// GetTextAlignment applied to the control and the value; otherwise it is the same
        /// forced-type expression that EvaluateTestResults builds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The integer test reads ConstValueSymbol back after the forcing step, so the getter
            // has already run. Any head other than FALSE counts as an integer.
            if (env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The argument order is the control first and the constant value second, consed
                // onto Compound.nil.
                return env.lookupVariable(RuleSymbols.GetTextAlignmentSymbol).apply(env.lookupVariable(RuleSymbols.ControlSymbol).crossCons(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // A constant or enum value that is not an integer falls back to ForceType over Type's
            // result for AlignmentConstants and the parameter.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                forceType = env.lookupVariable(RuleSymbols.ForceTypeSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                type      = env.lookupVariable(RuleSymbols.TypeSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                rule;
            // Same shared cache as in EvaluateTestResults, so both paths build their expression
            // from one Compound instance.
            if (VbConstantMappings.CompoundRule170 != null)
            {
                rule = 
                    VbConstantMappings.CompoundRule170;
            }
            else
            {
                rule =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AlignmentConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbConstantMappings.CompoundRule170 = rule;
            }
            return forceType.apply(type.apply(rule, null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        #region "EvaluateClauseThree"
        /// <summary>
        /// Builds the match stream for clause three. The direct keyword test against TwoValue is
        /// interleaved with a promise that stands for a second alternative and is computed only
        /// when the interleaved stream needs it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Captured before matching so the deferred alternative starts from the same frame the
            // keyword test received.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame 
                savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                ret        = null;
            ret = MatchThreeKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                stream     = ret;
            AmbFormAtom 
                closure    = this;
            // Index 19 names the deferred call on this closure. Its arguments must stay in the
            // order exp, frame, env, globals.
            int 
                callIndex  = 19;
            object[] 
                callArgs   = new object[4];
            callArgs[0] = exp;
            callArgs[1] = savedFrame;
            callArgs[2] = env;
            callArgs[3] = globals;
            // Interleaving takes solutions alternately from both sources, so a result from either
            // alternative makes the returned stream non-empty.
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, callIndex, callArgs));
        }
        /// <summary>
        /// Alternative entry point for clause three that goes straight to the Id-form body matcher
        /// with the same four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClauseThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
           return MatchClauseThreeBody(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Equality is tested with equalp, a structural comparison rather than reference
            // identity. For any other value the result is the empty stream, which tells the caller
            // that the clause failed.
            if (!exp.equalp(VbConstantMappings.TwoValue)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseThreeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When the helper accepts exp for IdSymbol, it returns a Compound whose cdr (the items
            // after the head) is checked for its single argument. A null return means no match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return MatchClauseThreeEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseThreeEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list must hold exactly one item equal to SbrRight. For example,
            // (SbrRight) matches, while an empty list or (SbrRight x) does not.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.SbrRight)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        #endregion

        #region "EvaluateClauseTwo"
        /// <summary>
        /// Clause two follows the same pattern as clause three: the OneValue keyword test is
        /// interleaved with a promise deferred under index 18.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame 
                savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                ret        = null;
            ret = MatchClauseTwoKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                stream     = ret;
            AmbFormAtom 
                closure    = this;
            int 
                callIndex  = 18;
            object[] 
                callArgs   = new object[4];
            callArgs[0] = exp;
            callArgs[1] = savedFrame;
            callArgs[2] = env;
            callArgs[3] = globals;
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, callIndex, callArgs));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClauseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
           return MatchClauseTwoBody(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only when exp equals OneValue, returning the frame it was given.
            if (!exp.equalp(VbConstantMappings.OneValue)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts an Id-headed expression and passes its cdr on to the end check, which
            // requires SbrCenter.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return MatchClauseTwoEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument equal to SbrCenter is required. A missing argument or any extra
            // trailing item gives the empty stream.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.SbrCenter)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        #endregion

        #region "EvaluateClauseOne"
        /// <summary>
        /// Clause one: the ZeroValue keyword test is interleaved with a promise deferred under
        /// index 17. This clause is tried before the other two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame 
                savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                ret        = null;
            ret = MatchClauseOneKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                stream     = ret;
            AmbFormAtom 
                closure    = this;
            int 
                callIndex  = 17;
            object[] 
                callArgs   = new object[4];
            callArgs[0] = exp;
            callArgs[1] = savedFrame;
            callArgs[2] = env;
            callArgs[3] = globals;
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, callIndex, callArgs));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClauseOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
           return MatchClauseOneBody(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only when exp equals ZeroValue.
            if (!exp.equalp(VbConstantMappings.ZeroValue)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same Id-form check as in the other clauses, with SbrLeft as the required single
            // argument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return MatchClauseOneEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // For example, (SbrLeft) yields the frame, while (SbrCenter) or (SbrLeft SbrLeft)
            // yields the empty stream.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.SbrLeft)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        #endregion

        #region "MatchElseBody"
        /// <summary>
        /// Matches an expression that the helper accepts for ArrowStatusbarSymbol, then requires
        /// that nothing follows its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ArrowStatusbarSymbol)) != null) return MatchElseEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any argument after the head makes the match fail, so only the bare form returns the
            // frame.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        #endregion
    }
}
