/*
 * Evaluates a special form over layout values. EvaluateDisjunction resolves a constant for the
 * Layout binding and turns it into either an MDI layout result or a type-coerced value. Four
 * clause groups each accept either one value constant or an Id compound that names one arrangement
 * constant, and return the current frame. EvaluateDispatch picks a result for the Rtl argument,
 * the binding that BindSingleArgument builds from a one-element list. Every step reads or extends
 * a shared Environment through lookupVariable, defineVariable and adjoin, and it tests match
 * streams for emptiness by reference against KStream.theEmptyStream. Rule compounds built from
 * VbConstantMappings constants are created on first use and cached in static fields of that class,
 * and deferred work goes to GenericPromise or GenericInternalFunction objects that hold this
 * instance, a numeric continuation id and the captured arguments.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    public partial class AmbSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Stores a constant value derived from Layout under ConstValueSymbol and then returns one
        /// of two streams. If that value passes the integer predicate, it goes to the GetLayoutMdi
        /// function. Otherwise Layout is coerced by the ForceType function to the type found for
        /// the arrange-constants rule. Every function here is called through apply on a list built
        /// by crossCons onto Compound.nil, so each receives a one- or two-element argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, (object)env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.LayoutSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.LayoutSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Any head other than the Globals.FALSE object counts as passing the integer test,
            // including values that are not booleans. Only that exact object sends control to the
            // else branch.
            if ((object)env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = env.lookupVariable(RuleSymbols.GetLayoutMdiSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceType = env.lookupVariable(RuleSymbols.ForceTypeSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeLookup = env.lookupVariable(RuleSymbols.TypeSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arrangeRule;
                // The one-element rule (FormArrangeConstants) is built on the first call that
                // reaches this branch and is kept in CompoundRule188, so later calls hand the same
                // Compound instance to the type lookup.
                if ((object)VbConstantMappings.CompoundRule188 != null) arrangeRule = VbConstantMappings.CompoundRule188; else {
                    arrangeRule = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.FormArrangeConstants, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule188 = arrangeRule;
                }
                // The type found for the rule becomes the first element and the Layout binding the
                // second, so ForceType receives the list (type Layout).
                result = forceType.apply(typeLookup.apply(arrangeRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.LayoutSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            return result;
        }
        /// <summary>
        /// Matches exp in two ways merged by interleave. It succeeds at once when exp is equalp to
        /// VbConstantMappings.ThreeValue, and the promise defers a second alternative that is
        /// computed only when the stream forces it. Each success yields the frame passed in,
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchFirstKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            AmbSpecialForm self = this;
            // The id tells this object which deferred step to run when the promise is forced. The
            // arguments are stored in the same order as the clause methods' parameters: exp,
            // frame, env, globals.
            int continuationId = 11;
            object[] arguments = new object[4];
            arguments[0] = exp;
            arguments[1] = savedFrame;
            arguments[2] = env;
            arguments[3] = globals;
            // interleave merges the immediate keyword match with the promised stream, so neither
            // alternative has to be finished before results of the other can be taken.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, continuationId, arguments));
        }
        /// <summary>
        /// Runs the Id-compound check of the first clause on the arguments it receives, with
        /// nothing added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckFirstClause(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns cframe as a one-frame success when exp is equalp to ThreeValue, and the empty
        /// stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ThreeValue)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression is given exp and IdSymbol. A non-null result is reassigned
            // to exp and treated as a Compound whose cdr goes to IsFirstClauseEnd, and a null
            // result means no match and gives the empty stream.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return IsFirstClauseEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFirstClauseEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Returns cframe only when exp holds exactly one element and that element is equalp to
            // VbArrangeIcons. Example: (VbArrangeIcons) matches, while nil, (VbArrangeIcons x) and
            // (VbCascade) give the empty stream. The nil test comes first, so cdr and car are
            // never read on the empty list.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbArrangeIcons))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-way match as the first clause, with TwoValue as the direct keyword,
        /// VbTileVertical as the expected Id argument and continuation id 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchSecondKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            AmbSpecialForm self = this;
            // Each clause group uses its own id (11, 10, 9, 8), so changing one would send its
            // promise to a different deferred step.
            int continuationId = 10;
            object[] arguments = new object[4];
            arguments[0] = exp;
            arguments[1] = savedFrame;
            arguments[2] = env;
            arguments[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, continuationId, arguments));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs the Id-compound check of the second clause.
            return CheckSecondClause(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds with cframe only for exp equalp to TwoValue.
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TwoValue)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null functor check on IdSymbol passes the arguments after the head to
            // IsSecondClauseEnd; a null check gives the empty stream.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return IsSecondClauseEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSecondClauseEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only for a single-element list whose element is equalp to VbTileVertical.
            // For example, (VbTileVertical) gives cframe, and an empty or longer list gives the
            // empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbTileVertical))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third clause: the direct keyword is OneValue, the expected Id argument is
        /// VbTileHorizontal, and the continuation id is 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchThirdKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            AmbSpecialForm self = this;
            int continuationId = 9;
            object[] arguments = new object[4];
            arguments[0] = exp;
            arguments[1] = savedFrame;
            arguments[2] = env;
            arguments[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, continuationId, arguments));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs the Id-compound check of the third clause.
            return CheckThirdClause(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds with cframe only for exp equalp to OneValue.
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.OneValue)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same functor check on IdSymbol as the other clauses, continuing with
            // IsThirdClauseEnd.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return IsThirdClauseEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsThirdClauseEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts exactly (VbTileHorizontal); nil or a list with a second element fails before
            // or after the car test.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbTileHorizontal))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fourth clause: the direct keyword is ZeroValue, the expected Id argument is VbCascade,
        /// and the continuation id is 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchFourthKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            AmbSpecialForm self = this;
            int continuationId = 8;
            object[] arguments = new object[4];
            arguments[0] = exp;
            arguments[1] = savedFrame;
            arguments[2] = env;
            arguments[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, continuationId, arguments));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs the Id-compound check of the fourth clause.
            return CheckFourthClause(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds with cframe only for exp equalp to ZeroValue.
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ZeroValue)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same functor check on IdSymbol, continuing with IsFourthClauseEnd.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return IsFourthClauseEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFourthClauseEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts exactly (VbCascade); any other shape yields the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbCascade))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the frame that binds RtlSymbol to the sole element of a one-element argument
        /// list. For (x) the result is a PairFrame holding Rtl = x. For nil, or for a list with two
        /// or more elements, it is the empty stream, so a caller never gets a partial binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition passes only when exp is not nil and its cdr is nil, which means
            // exactly one element.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RtlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The body consists only of the dispatch step.
            return EvaluateDispatch(env, globals);
        }
        /// <summary>
        /// Tries four patterns on the Rtl value in a fixed order and returns from the first one
        /// that matches: ReturnIfTrue, ReturnIfFalse, the identifier clause and the With-expression
        /// clause. Only if all four give the empty stream does control reach EvaluateDefault.
        /// Reordering the tests changes which result wins when more than one pattern could match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Rtl binding is inspected, so this dispatch ignores any later
            // solutions of that stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(RuleSymbols.RtlSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each test starts from the empty PairFrame. A match counts only when the returned
            // stream is not the exact KStream.theEmptyStream object.
            bool noMatch = (object)(match = ReturnIfTrue(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                // Only the first frame of the match stream is adjoined, so lookups after this
                // point see the bindings of that first solution only.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound yesRule;
                // (RightToLeftYes) is built once and cached in CompoundRule195, and IdKeyword is
                // applied to it as its whole argument list.
                if ((object)VbConstantMappings.CompoundRule195 != null) yesRule = VbConstantMappings.CompoundRule195;
                else {
                    yesRule = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RightToLeftYes, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule195 = yesRule;
                }
                return idKeyword.apply(yesRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Reached only when ReturnIfTrue failed. It has the same shape as that branch but uses
            // ReturnIfFalse, the RightToLeftNo rule and the cache CompoundRule194.
            noMatch = (object)(match = ReturnIfFalse(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeywordNo = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noRule;
                if ((object)VbConstantMappings.CompoundRule194 != null) noRule = VbConstantMappings.CompoundRule194;
                else {
                    noRule = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RightToLeftNo, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule194 = noRule;
                }
                return idKeywordNo.apply(noRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // The identifier clause may yield several frames. flatmap runs each one through the
            // internal function built with continuation id 3 and the captured env and globals, and
            // the combined stream decides whether this branch matched.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierMatches = MatchIdentifierClause(argument, emptyFrame, env, globals);
            AmbSpecialForm self = this;
            int continuationId = 3;
            // Only env and globals are captured here, unlike the four-element arrays that the
            // clause methods store.
            object[] arguments = new object[2];
            arguments[0] = env;
            arguments[1] = globals;
            noMatch = (object)(match = identifierMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, continuationId, arguments))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
                // ArrowRes is applied to (Id1), and Id1 is looked up after the adjoin, so a
                // binding in the matched frame takes effect.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrowResult = env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.Id1Symbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeywordRtl = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rtlRule;
                if ((object)VbConstantMappings.CompoundRule193 != null) rtlRule = VbConstantMappings.CompoundRule193;
                else {
                    rtlRule = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RightToLeft, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule193 = rtlRule;
                }
                // DotKeyword receives a two-element list: the ArrowRes result followed by
                // IdKeyword applied to (RightToLeft).
                return dotKeyword.apply(arrowResult.crossCons(idKeywordRtl.apply(rtlRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Same flow as the identifier branch but with continuation id 5. It runs only when
            // neither boolean test nor the identifier clause matched.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable withMatches = MatchWithExpressionClause(argument, emptyFrame, env, globals);
            AmbSpecialForm withSelf = this;
            int withContinuationId = 5;
            // A fresh array is made rather than reusing the one held by the earlier
            // GenericInternalFunction.
            arguments = new object[2];
            arguments[0] = env;
            arguments[1] = globals;
            noMatch = (object)(match = withMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)withSelf, withContinuationId, arguments))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable withDot = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
                // The value passed to ArrowRes here is the result of
                // GetFirstElementFromWithExpressionStack called with an empty argument list, not a
                // value bound by the match.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable withArrowResult = env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.GetFirstElementFromWithExpressionStackSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable withIdKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound withRtlRule;
                // Shares CompoundRule193 with the identifier branch, so whichever branch runs
                // first builds the (RightToLeft) rule, and both use that instance from then on.
                if ((object)VbConstantMappings.CompoundRule193 != null) withRtlRule = VbConstantMappings.CompoundRule193;
                else {
                    withRtlRule = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RightToLeft, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbConstantMappings.CompoundRule193 = withRtlRule;
                }
                return withDot.apply(withArrowResult.crossCons(withIdKeyword.apply(withRtlRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
            // Fallback for an Rtl value that none of the four tests accepted. EvaluateDefault
            // receives the environment as it stands after the adjoin above.
            return EvaluateDefault(env, globals);
        }
    }
}
