/*
 * Matches s-expressions against fixed shapes and constants, and from the result picks a value
 * through functions looked up in the environment. Each matcher takes an expression and a current
 * frame. It returns that frame when the shape fits and KStream.theEmptyStream when it does not, so
 * callers test for success by reference comparison with the empty stream. Functor checks through
 * WfeHelper.wfeFunctorCheckExpression strip a head symbol (IdSymbol or DotSymbol) and pass the
 * argument list on to shape checks. Those checks usually demand exactly one element equal to a
 * VbConstantMappings constant. EvaluateAmbBody reads the Value binding and tries two matchers in
 * order; if neither fits, it falls through to a predicate-driven path that defines ConstPredicate,
 * EnumPredicate and ConstValue in the environment before choosing a result. One-element argument
 * compounds are cached lazily in VbConstantMappings and shared by every later call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts only a one-element list and matches that element with EvalSexpOperand. For (x)
        /// the result is whatever EvalSexpOperand gives for x; nil, (a b) or any longer list yields
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCarOfCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // The nil test must come first so that cdr is read only on a non-empty compound.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.EvalSexpOperand(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The functor check returns null when exp is not an IdSymbol form. Otherwise its result is
        /// stored back into exp and cast to Compound, and its cdr, the argument list, goes to
        /// FrameForSingleSymbolA.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexpOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return this.FrameForSingleSymbolA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an argument list of exactly one element that is equalp to LvwIcon. For example,
        /// (LvwIcon) matches, while (LvwIcon x) fails because cdr is not nil, and an empty list
        /// fails on the first test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameForSingleSymbolA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwIcon)))) {
                // A match adds no bindings; the caller's frame itself is returned as the single
                // solution.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same IdSymbol functor check as EvalSexpOperand, but the argument list is tested by
        /// FrameForSingleSymbolB against a different constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexpCdrOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return this.FrameForSingleSymbolB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element shape as FrameForSingleSymbolA, except that the single element must be
        /// equalp to MsComCtlLib.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameForSingleSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.MsComCtlLib)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// IdSymbol functor check whose argument list goes to FrameForSingleSymbolC.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexpCdrSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return this.FrameForSingleSymbolC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly the lists FrameForSingleSymbolA accepts: one element equalp to LvwIcon,
        /// with the caller's frame returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameForSingleSymbolC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwIcon)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the matchers, builds a new frame starting from PairFrame.nil rather than from a
        /// caller frame. For the list (x), the returned frame holds one binding, ValueSymbol to x;
        /// any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame returned by addBinding is kept in returnValue, and that frame is the
                // one returned.
                returnValue = returnValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ValueSymbol, exp.car));
                return returnValue;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point that hands straight over to EvaluateAmbBody with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateAmbBody(env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Expects ValueSymbol to be bound in env; only the head of that binding's stream is
            // matched below.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __tmpExpr = env.lookupVariable(RuleSymbols.ValueSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpResult = null;
            // Both alternatives start from an empty frame, so any bindings they produce come from
            // the matchers alone.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __tmpFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First alternative: if z161005 yields a non-empty stream, only its head frame is used
            // and later solutions are ignored.
            if (((__tmpResult = this.z161005(__tmpExpr, __tmpFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The cast assumes the stream's head is a Frame; adjoin gives a new environment,
                // and the rest of this branch uses that.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmpResult.getHead())));
                // The one-element argument list (SortOrderAscending) is built once on first use
                // and reused by every later call.
                if ((VbConstantMappings.CompoundRule63 == null)) {
                    VbConstantMappings.CompoundRule63 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SortOrderAscending, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // The result is the function bound to IdKeywordSymbol applied to that cached list,
                // with null passed as the second argument.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule63, null, globals);
            }
            else {
                // Second alternative, tried only when the first gave the empty stream:
                // InterleaveAlternatives, which succeeds at once when the value is equalp to
                // OneValue.
                if (((__tmpResult = this.InterleaveAlternatives(__tmpExpr, __tmpFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmpResult.getHead())));
                    // Same lazy caching as above, here for the list (SortOrderDescending).
                    if ((VbConstantMappings.CompoundRule62 == null)) {
                        VbConstantMappings.CompoundRule62 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SortOrderDescending, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    }
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule62, null, globals);
                }
                else {
                    // Reached when neither matcher fits. Resolution then moves to predicate tests
                    // in DefineAndSolveAlternatives.
                    __tmpResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmpResult.getHead())));
                    return this.DefineAndSolveAlternatives(env, globals);
                }
            }
        }
        
        /// <summary>
        /// Defines ConstPredicate as IsConst applied to (Value), then EnumPredicate as
        /// IsEnumElement applied to (Value), forcing every solution of each. Both must exist before
        /// the test below and before ApplyFailureBranch reads ConstPredicate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolveAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // ConstPredicate is flatmapped through an internal function (index 0x12) that captures
            // env and globals. Any head other than Globals.FALSE, not only a true value, selects
            // ApplyFailureBranch.
            if ((env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x12, new object[] {
                        env,
                        globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return this.ApplyFailureBranch(env, globals);
            }
            else {
                // Shares the lazily built (ListSortOrderConstants) cache with ApplyFailureBranch,
                // so whichever method runs first creates it.
                if ((VbConstantMappings.CompoundRule61 == null)) {
                    VbConstantMappings.CompoundRule61 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.ListSortOrderConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // Fallback result: Type is applied to (ListSortOrderConstants), that result is
                // crossCons'd onto (Value), and ForceType is applied to the combined list.
                return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule61, null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
        
        /// <summary>
        /// Symbolic input throws, so only constants pass. A non-FALSE constant is returned as is.
        /// FALSE instead returns EnumPredicate flatmapped through internal function index 0x11, so
        /// the enum result decides only when the first condition is false.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardedConditionEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Reads EnumPredicate from env, so this relies on that variable having been
                // defined earlier, as DefineAndSolveAlternatives does.
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x11, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Same guard as GuardedConditionEvaluation with no second condition. Any non-symbolic
        /// argument, FALSE included, comes back as itself, and only symbolic input throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionToConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Defines ConstValue from ConstPredicate's head. When that head is FALSE, the value comes
        /// from GetValueFromEnumMember applied to (Value); otherwise it comes from GetConstValue
        /// applied to (Value). All solutions are then forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFailureBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ConstValueSymbol, ((env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))))).forceAllSolutions();
            // If IntegerPredicate on (ConstValue) has a non-FALSE head, the result is
            // GetMscomctllibSortOrder applied to (ConstValue).
            if ((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return env.lookupVariable(RuleSymbols.GetMscomctllibSortOrderSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // A non-integer ConstValue falls back to the same ForceType-over-Type computation
                // used in DefineAndSolveAlternatives.
                if ((VbConstantMappings.CompoundRule61 == null)) {
                    VbConstantMappings.CompoundRule61 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.ListSortOrderConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // The fallback coerces the original Value, not ConstValue.
                return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule61, null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
        
        /// <summary>
        /// Gives the FrameIfEqualsTagB result for exp and interleaves it with a GenericPromise
        /// (index 0x10). The promise captures exp, the frame as a Flowable, env and globals, so the
        /// second stream is only reached through interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeF = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_innerFlowable1 = null;
            aux_innerFlowable1 = this.FrameIfEqualsTagB(exp, cframe, env, globals);
            return aux_innerFlowable1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0x10, new object[] {
                        exp,
                        cframeF,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Forwards its arguments unchanged to EvaluateFunctorSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToSubforms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateFunctorSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards its arguments unchanged to z161031.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToFunctors(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.z161031(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards its arguments unchanged to m61024.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToCallChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.m61024(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards its arguments unchanged to z161017.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.z161017(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares the whole expression, not a list element, with MinusOneValue using equalp. On a
        /// match it returns the caller's frame with no new bindings; otherwise it returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEqualsTagA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(VbConstantMappings.MinusOneValue))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same test as FrameIfEqualsTagA against OneValue; InterleaveAlternatives uses it as its
        /// first stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEqualsTagB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(VbConstantMappings.OneValue))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Accepts only DotSymbol forms and passes their argument list to ApplyCdrSequence;
        /// anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)))) {
                return this.ApplyCdrSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-empty list matches its first element with EvaluateNestedFunctorHead. Each
        /// resulting frame is flatmapped through an internal function (index 11) that captures the
        /// remaining cdr, env and globals. A Dot form with no arguments never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCdrSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.EvaluateNestedFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list and matches that element with EvaluateNestedFunctorCdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.EvaluateNestedFunctorCdr(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// IdSymbol functor check whose argument list goes to FrameIfSingleFlag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return this.FrameIfSingleFlag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches only the list (LvwDescending) and returns the caller's frame unchanged; every
        /// other list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSingleFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwDescending)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// DotSymbol functor check whose argument list goes to ApplyNestedSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)))) {
                return this.ApplyNestedSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Has the same structure as ApplyCdrSequence, but the first element is matched by z161035
        /// and the captured continuation uses index 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.z161035(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list and passes its element to z161037; nil or longer lists
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstSubform(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.z161037(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
